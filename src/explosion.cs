using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SubCommander
{
    /// <summary>
    /// The class to hold the values of the position and image
    /// </summary>
    public class explosion
    {
        /// <summary>
        /// Just to recycle images..
        /// </summary>
        public int spawnTime { get; set; }
        public Vector2 position { get; set; }
        public Texture2D img { get; set; }
        /// <summary>
        /// spawn is a time value the caller compares against to retire the explosion.
        /// </summary>
        public explosion(Texture2D texture, Vector2 newPos, int spawn)
        {
            position = newPos;
            spawnTime = spawn;
            img = texture;
        }
    }
}
