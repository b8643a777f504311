using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace SubCommander
{
    /// <summary>
    /// Player submarine; enemySub reuses its state, damage and collision rectangle.
    /// </summary>
    public class sub
    {
        /// <summary>
        /// Just accounting for how some rotations work to do a full circle BY CHANGING YOUR ANGLE.
        /// </summary>
        const float circle = (2 * (float)Math.PI);

        #region Getter/setters

        public Texture2D img { get; set; }
        public Vector2 position { get; set; }
        public Vector2 prevPos { get; set; }
        public Vector2 size { get; set; }
        public Vector2 velocity { get; set; }
        /// <summary>
        /// game window size
        /// </summary>
        protected Vector2 screenSize { get; set; }
        /// <summary>
        /// radians..by changing this value, you are changing your angle.
        /// </summary>
        public float rotation { get; set; }
        public Vector2 center { 
            get{
                // position is the top-left corner, so a sub at (100, 200) of size 60 by 20 has its
                // center at (130, 210).
                return position + size / 2; 
            } }

        public float health { get; set; }
        /// <summary>
        /// This is to optimize the collision restart. If this value does not change, there is no need to calculate again.
        /// </summary>
        public Rectangle collisionRect { get; set; }

        /// <summary>
        /// This is for the subtle pings that you get that your sub is getting close.
        /// </summary>
        public double lastMoveTime { get; set; }
        #endregion

        public sub(Texture2D subImg, Vector2 newPosition, Vector2 newSize, int ScreenWidth, int ScreenHeight, float playerHealth)
        {
            img = subImg;
            position = newPosition;
            size = newSize;
            screenSize = new Vector2(ScreenWidth, ScreenHeight);                  //Keeps track of edges of screen for bounces.
            rotation = 0.0f;
            health = playerHealth;

            collisionRect = new Rectangle((int)newPosition.X, (int)newPosition.Y, (int)newSize.X, (int)newSize.Y);

        }
        /// <summary>
        /// Used to move the player.
        /// </summary>
        /// <param name="tileMove">Global offset to keep updated for sonar.</param>
        /// <param name="state">The state of the game, in order to advance the level.</param>
        /// <param name="levelSize">Size of the level, basically tileMove and here combined</param>
        /// <param name="time">Used to update lastMoveTime.</param>
        public void Move(ref float tileMove, ref GameState state, int levelSize, double time)
        {
            prevPos = position;

            // 800 is subtracted from levelSize, so crossing passes to the next level one screen
            // width before the level's end.
            if (position.X +size.X + velocity.X > levelSize - 800)                  //If position is outside the first level's bounds [as well as second level]
            {
                if (state == GameState.Level1)
                {
                    velocity = new Vector2(-velocity.X, velocity.Y);
                    // Restores 67% of the missing health: at 40 it goes to 40 + 60 * 0.67 = 80.2.
                    // Health stays at most 100 only if it started there.
                    health += ((100 - health) * 0.67f);                            //A little health restored for good behavior.
                    state = GameState.Level2;
                    // Each new level starts at the left edge with X velocity reversed.
                    position = new Vector2(0, position.Y);
                    tileMove = 0;                                               //Reset so the sonar correctly moves within level 2 from start.
                }
                else if (state == GameState.Level2)
                {
                    velocity = new Vector2(-velocity.X, velocity.Y);
                    health += ((100 - health) * 0.67f);                            //A little health restored for good behavior.
                    state = GameState.Level3;
                    position = new Vector2(0, position.Y);
                    tileMove = 0;                                               //Reset so the sonar correctly moves within level 3 from start.

                }
                // The hit box goes with the sub to the new level's start.
                collisionRect = new Rectangle((int)position.X, (int)position.Y, collisionRect.Width, collisionRect.Height);
            }
            else if (state == GameState.Level3)
            {
                // Level 3 has a fixed right wall at x 800 instead of a further level.
                if (position.X + size.X + velocity.X > 800)                  //If position is outside the third level's bounds
                {
                    velocity = new Vector2(-velocity.X, velocity.Y);
                }
            }



            // Walls reverse velocity before the move, so a step that would cross is reflected
            // instead of taken.
            if (position.Y + size.Y + velocity.Y > screenSize.Y)
                velocity = new Vector2(velocity.X, -velocity.Y);                                              //Set the new velocity, to be reversed to bounce back.
            if (position.X + velocity.X <= 0) // <= because it is so janky unless it is an integer.
                velocity = new Vector2(-velocity.X, velocity.Y);
            // y 150 is the top limit, matching the torpedo ceiling.
            if (position.Y + velocity.Y < 150)
                velocity = new Vector2(velocity.X, -velocity.Y);

            position = position + velocity; //Positions are X,Y values
            // The rectangle slides by the truncated velocity, so fractional velocity makes it
            // drift from position over time.
            collisionRect = new Rectangle(collisionRect.X + (int)velocity.X, collisionRect.Y + (int)velocity.Y, collisionRect.Width, collisionRect.Height); //Slide collision rectangle.
            // Keeps tileMove equal to minus the distance moved in X since its last reset.
            tileMove -= velocity.X; //Is the x velocity that the sonar needs to know to adjust it's reading. Else it will be extremely jumpy for whatever reason..
            lastMoveTime = time;
        }
        public void updateRotation(float delta)
        {
            // Keeps rotation within one full turn; C# % keeps the sign, so negative angles stay
            // negative.
            rotation = (rotation + delta) % circle;
        }
        /// <summary>
        /// base implementation, basically for the player.
        /// </summary>
        /// <param name="baseDamage">Value of health to remove.</param>
        /// <param name="state">Used to destroy the game.</param>
        public void takeDamage(float baseDamage, ref GameState state)   
        {
            health -= baseDamage;
            // Reaching exactly zero also counts as defeat.
            if (health <= 0)
            {
                state = GameState.Failure;
            }
        }
    }
}
