using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SubCommander
{
    /// <summary>
    /// The main class
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Start of the app
        /// </summary>
        static void Main(string[] args)
        {
            // Disposing the game once Run returns releases its graphics device and content.
            using (Game1 game = new Game1())
            {
                // Run blocks until the game exits, running the update and draw loop.
                game.Run();
            }
        }
    }
}
