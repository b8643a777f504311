/*
 * Groups a background tile's texture with its width and height as a small value type.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SubCommander
{
    struct bgTile
    {
        public Texture2D img;
        public int width, height;
    }
}
