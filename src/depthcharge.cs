using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SubCommander
{
    public class depthcharge
    {
        /// <summary>
        /// Texture2D variable.
        /// It stores the value of the current texture.
        /// </summary>
        private Texture2D _img;

        private Vector2 _position;

        private Vector2 _size;

        private Vector2 _screenSize;

        private Rectangle _collisionRect;

        public Texture2D img
        {
            get { return _img; }
            set { _img = value; }
        }
        public Vector2 position
        {
            get { return _position; }
            set { _position = value; }
        }
        public Vector2 size
        {
            get { return _size; }
            set { _size = value; }
        }
        private Vector2 screenSize
        {
            get { return _screenSize; }
            set { _screenSize = value; }
        }
        public Rectangle collisionRect
        {
            get { return _collisionRect; }
            set { _collisionRect = value; }
        }

        /// <summary>
        /// The texture is loaded from the game's content manager on each construction under the
        /// asset name "depthcharge".
        /// </summary>
        public depthcharge(Game game, Vector2 newPosition, Vector2 newSize)
        {

            img = game.Content.Load<Texture2D>("depthcharge");

            position = newPosition;
            size = newSize;
            // The hit box is padded by 10 pixels on every side, so a 16x16 charge at (100, 50)
            // collides across (90, 40) to 126x36.
            collisionRect = new Rectangle((int)newPosition.X - 10, (int)newPosition.Y - 10, (int)newSize.X + 20, (int)newSize.Y + 20);
        }



        /// <summary>
        /// Moves the depthcharge down every frame.
        /// </summary>
        public void move()
        {
            // Sinking speed is one pixel per call, so it depends on how often move is called.
            position = new Vector2(position.X, position.Y + 1);
            // The hit box is shifted by the same one pixel so it stays aligned with the drawn
            // position.
            collisionRect = new Rectangle(collisionRect.X, collisionRect.Y + 1, collisionRect.Width, collisionRect.Height);
        }

        /// <summary>
        /// Checks for collision every frame.
        /// </summary>
        /// <param name="player">The submarine that is the player.</param>
        /// <returns>True if the depthcharge collides with the player, false if the depthcharge does not collide with the player.</returns>
        public bool checkCollision(ref sub player, ref GameState state)
        {
            if (collisionRect.Intersects(player.collisionRect))
            {
                // Every overlap found deals 20 damage, so a charge left in contact keeps damaging
                // on each check unless the caller removes it after a true result.
                player.takeDamage(20, ref state);
                return true;
            }
            else
                return false;
        }

    }
}
