/*
 * Represents a mine as a texture, position, size and collision rectangle, all set by the
 * constructor and then read or replaced through plain properties. The caller supplies the texture,
 * so one loaded image can be passed to many mines.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SubCommander
{
    class mine
    {
        /// <summary>
        /// Texture2D variable.
        /// It stores the value of the current texture.
        /// </summary>
        private Texture2D _img;

        private Vector2 _position;

        private Vector2 _size;

        private Vector2 _screenSize;

        /// <summary>
        /// CollisionRect of the Mine class.
        /// </summary>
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

        public mine(Texture2D mineImg, Vector2 newPosition, Vector2 newSize, int ScreenWidth, int ScreenHeight)
        {

            img = mineImg;

            position = newPosition;
            size = newSize;
            screenSize = new Vector2(ScreenWidth, ScreenHeight);
            // The hit box starts at the position and reaches 5 pixels past the size to the right
            // and below. At (100, 50) with size 20x20, it is (100, 50, 25, 25). Setting position
            // later does not move it.
            collisionRect = new Rectangle((int)newPosition.X, (int)newPosition.Y, (int)newSize.X + 5, (int)newSize.Y + 5);
        }

    }
}
