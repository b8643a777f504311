using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.IO;
namespace SubCommander
{
    /// <summary>
    /// Essentially a subclass of a player, but moves on its own.
    /// </summary>
    public class enemySub : sub
    {
        /// <summary>
        /// log.txt is overwritten each time an enemySub is built and is written on every step
        /// toward a target, each line straight through to the file.
        /// </summary>
        private StreamWriter log = new StreamWriter(new FileStream("log.txt", FileMode.Create, FileAccess.Write)) { AutoFlush = true };
        
        private Vector2 direction; //Is either + or -. Used for math on moving.
        private Vector2 moveVector; //Keeps track of movement plane.
        public Vector2 target { get; set; }
        /// <summary>
        /// bounds within which the enemy can move.
        /// </summary>
        private Rectangle bounds; 
        /// <summary>
        /// Enemy's torpedo accountability
        /// </summary>
        public double lastFire { get; set; }
        /// <summary>
        /// The vector to fire a torpedo. Needed because it is always moving.
        /// </summary>
        public Vector2 firingVector { get; set; }
        /// <summary>
        /// Is used to pick a random target to move to.
        /// </summary>
        Random rand = new Random();

        /// <summary>
        /// Calls the base constructor and picks a first random target within the bounds. The enemy is mostly handled from the Game file.
        /// </summary>
        public enemySub(Texture2D subImg, Vector2 newPosition, Vector2 newSize, int ScreenWidth, int ScreenHeight, float playerHealth)
            : base(subImg, newPosition, newSize, ScreenWidth, ScreenHeight, playerHealth)
        {
            direction = new Vector2(1, 1);
            // target is still zero here, so direction is set against (0,0), not the random target
            // picked below.
            if (position.X > target.X)
            {
                direction.X = -1;
            }
            if (position.Y > target.Y)
            {
                direction.Y = -1;
            }
            size = newSize;
            // If the sub starts at (0,0) this normalizes a zero vector.
            moveVector = Vector2.Normalize(position - target) * direction;

            // Targets are drawn from x 250 to 649 and y 150 to ScreenHeight - 101; Next's upper
            // bound is exclusive.
            bounds = new Rectangle(250, 150, 400, ScreenHeight - 250);
            target = new Vector2(rand.Next(bounds.Left, bounds.Right), rand.Next(bounds.Top, bounds.Bottom));

            lastFire = 0;
        }
        /// <summary>
        /// Super similiar to player.Move, but does not handle as many inputs and bounds.
        /// </summary>
        public void move()
        {
            if (!reachedTarget())   //If its not at the target.
            {
                // direction is never recomputed, so the sub heads toward the target only when it
                // lies in the same quadrant as the constructor's choice.
                moveVector = Vector2.Normalize(position - target) * direction;

                position = position + moveVector;
                collisionRect = new Rectangle((int)position.X - 1, (int)position.Y - 1, (int)(size.X + 2), (int)(size.Y + 2));
                log.WriteLine("---------------------");
                log.WriteLine(target);
                log.WriteLine(position);
                log.WriteLine("---------------------");
            }
            else
            {
                // A new target is picked only on a call where the old one was reached, so the sub
                // rests one step there.
                target = new Vector2(rand.Next(bounds.Left, bounds.Right), rand.Next(bounds.Top, bounds.Bottom));
            }
        }
        /// <summary>
        /// Janky as hell. Why is this needed.. I guess XNA IS WEIRD.
        /// </summary>
        /// <returns>Boolean of whether or not the enemy arrived.</returns>
        private bool reachedTarget()                                            //This logic is all fucked...
        {
            // Steps are one pixel long, so an exact match rarely happens; within 2 pixels on both
            // axes counts as arrived.
            if ((Math.Abs(position.X - target.X) < 2) && (Math.Abs(position.Y - target.Y) < 2)) //No idea why XNA is weird. So we had to put this here.
            {
                return true;
            }
            else
                return false;
        }


        /// <summary>
        /// Modified so that it checks gamestate victory, because if the player is dead, the enemy has won, and the player has not.
        /// </summary>
        /// <param name="baseDamage">Value of health to remove.</param>
        /// <param name="state">Used to destroy the game.</param>
        public new void takeDamage(float baseDamage, ref GameState state)  
        {
            // new hides sub.takeDamage, so this runs only when called through an enemySub
            // reference.
            health -= baseDamage;
            if (health <= 0)
            {
                // Enemy death is the player's victory.
                state = GameState.Victory;
            }
        }
    }
}
