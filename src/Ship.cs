using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SubCommander
{
    /// <summary>
    /// Surface ship that drops a depth charge each time the whole-second game clock passes
    /// nextFireTime, then waits random more seconds.
    /// </summary>
    public class ship
    {
        public Texture2D img;
        public Vector2 position{get; set;}
        public Vector2 size{get; set;}
        private Vector2 screenSize{get; set;}
        /// <summary>
        /// The list of the charges placed by the ship.
        /// </summary>
        public List<depthcharge> charges = new List<depthcharge>();
        /// <summary>
        /// Tracks the next firing time of the ship.
        /// </summary>
        private int nextFireTime;
        private Game game;
        /// <summary>
        /// in seconds.
        /// </summary>
        public int random {get; set;}

        public ship(Game thegame, Vector2 newPos)
        {
            position = newPos;
            game = thegame;
            img = game.Content.Load<Texture2D>("ddg");
        }

        public void Update(GameTime gameTime)
        {
            // Seconds are truncated before comparing, so with random at zero a charge drops once
            // per whole second.
            if ((int)gameTime.TotalGameTime.TotalSeconds > nextFireTime)
            {
                // The charge spawns 70 pixels below the ship's position, at size 43 by 25.
                charges.Add(new depthcharge(game, new Vector2(position.X, position.Y + 70), new Vector2(43, 25)));

                nextFireTime = (int)gameTime.TotalGameTime.TotalSeconds + random;
            }
        }
    }
}
