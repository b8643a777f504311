using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SubCommander
{
    // the gamestate enum is used to track the current state of our game.
    // this enum is a disguised integer...  enums secretly keep track of numbers internally.
    public enum GameState
    {
        /// <summary>
        /// The order fixes each state's underlying number, starting at 0, so reordering changes any
        /// stored or compared value.
        /// </summary>
        MainMenu,
        Briefing,
        Level1,
        Level2,
        Level3,
        Failure,
        Victory,
        Manual,
    }
}
