using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SubCommander
{
    /// <summary>
    /// A torpedo moves one step per move call along the unit vector from its position toward dest,
    /// scaled by speed.
    /// </summary>
    class torpedo
    {
        public Texture2D img { get; set; }
        public Vector2 position;
        public Vector2 size { get; set; }
        private Vector2 dest;
        private Vector2 direction;
        private Vector2 moveVector;
        private Vector2 screenSize { get; set; }

        public bool isPlayerOwned;

        private GameState state;

        public Rectangle collisionRect { get; set; }

        /// <summary>
        /// Fires straight along the row toward x 1000; state holds a copy of the enum, so later
        /// changes to gamestate are not seen here.
        /// </summary>
        public torpedo(Game game, Vector2 newPosition, ref GameState gamestate, bool playerowned)
        {
            Vector2 imgSize = new Vector2(38, 7);
            img = game.Content.Load<Texture2D>("torpedo");
            
            position = newPosition;
            size = imgSize;
            // The rectangle starts at the image size and grows by one pixel each side after the
            // first move.
            collisionRect = new Rectangle((int)newPosition.X, (int)newPosition.Y, (int)imgSize.X, (int)imgSize.Y);
            state = gamestate;
            isPlayerOwned = playerowned;

            fire();
        }
        public torpedo(Game game, Vector2 newPosition, Vector2 targetPos, ref GameState gamestate, bool playerowned)
        {
            Vector2 imgSize = new Vector2(38, 7);
            img = game.Content.Load<Texture2D>("torpedo");

            position = newPosition;
            size = imgSize;
            collisionRect = new Rectangle((int)newPosition.X, (int)newPosition.Y, (int)imgSize.X, (int)imgSize.Y);
            state = gamestate;
            isPlayerOwned = playerowned;
            fireAt(targetPos);
        }

        public void fire()
        {
            dest = new Vector2(1000, position.Y);
            //This keeps track of if the target is behind the player.
            direction = new Vector2(1, 1);
            // Normalize(position - dest) points away from dest, so the sign flip turns it toward
            // dest. From x 100, X becomes -1 and the step points right.
            if (position.X < dest.X)   //Sign change if target is ahead.
                direction.X = -1;
            if (position.Y < dest.Y)   //Sign change if target is below.
                direction.Y = -1;
            // If position equals dest, Normalize yields NaN components and the torpedo never moves
            // validly.
            moveVector = Vector2.Normalize(position - dest) * direction;
        }
        public void fireAt(Vector2 targetLoc)
        {
            dest = targetLoc;
            //This keeps track of if the target is behind the player.
            // Normalize(position - dest) points away from targetLoc on both axes, so both signs
            // flip, whichever side of the torpedo the target is on.
            direction = new Vector2(-1, -1);
            moveVector = Vector2.Normalize(position - dest) * direction;
        }


        public bool checkCollision(sub targetsub)
        {
            if (collisionRect.Intersects(targetsub.collisionRect))
                return true;
            else
                return false;
        }
        public void move()
        {
            // Player torpedoes go 3 pixels per step, others 6.
            if(isPlayerOwned)
                moveVector = Vector2.Normalize(position - dest) * direction * new Vector2(3, 3);
            else
            {
                // Once an enemy torpedo gets within 2 pixels of dest in X, dest moves to x -100 so
                // it keeps going left instead of stopping or flipping.
                if (Math.Abs(position.X - dest.X) <= 2)
                {
                    dest.X = -100;
                }
                moveVector = Vector2.Normalize(position - dest) * direction * new Vector2(6, 6);
            }
            // Above y 150 only horizontal motion applies, so torpedoes cannot rise past that line.
            if (position.Y + moveVector.Y < 150)
            {
                position.X = position.X + moveVector.X;
            }

            else
                position = position + moveVector;

            //Collision rectangle is slightly bigger than image to accomodate the collision.
            collisionRect = new Rectangle((int)position.X - 1, (int)position.Y - 1, (int)(size.X + 2), (int)(size.Y + 2));
        }

        public Vector2 getDest()
        {
            return dest;
        }
    }
}
