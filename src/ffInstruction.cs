/*
 * Stores a left value, a right value and a duration as one instruction.
 */
namespace SubCommander
{
    class ffInstruction
    {
        public float left;
        public float right;
        public double duration;

        public ffInstruction(float l, float r, float d)
        {
            left = l;
            right = r;
            // The float argument widens exactly into the double field.
            duration = d;
        }
    }
}
