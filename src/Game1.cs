/*
 * Runs a submarine game as one state machine keyed on currentGameState: a main menu, briefing and
 * manual screens, three level modes, and victory and failure screens. LoadContent builds an
 * eight-tile level, the player and enemy subs, a random mine field, a row of surface ships and the
 * XACT sounds. Each Update quits on Escape or Back, moves the player in any level state, then runs
 * only the current state's rules. Collisions, damage and movement get currentGameState by ref, so
 * they can switch the state. Draw follows the same switch and shifts world objects by tileMove
 * while the player stays at a fixed screen X.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Collections;

namespace SubCommander
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;

        Rectangle viewportRect;
        Rectangle sourceRect;

        ArrayList bgImages = new ArrayList();
        bgTile bgTemp;
        List<bgTile> backgrounds = new List<bgTile>();
        /// <summary>
        /// Horizontal scroll offset, added to every world X at draw time. It is passed by ref to
        /// playerSub.Move, which can change it.
        /// </summary>
        float tileMove = 0;

        Texture2D playerSubImg;
        Texture2D enemySubImg;
        Texture2D titleImg;
        Texture2D failImg;
        Texture2D winImg;
        Texture2D briefImg;
        Texture2D controlsImg;
        Texture2D mineImg;
        Texture2D bar1;
        Texture2D bar2;

        /// <summary>
        /// Starts on the menu. Move, checkCollision, takeDamage and the torpedo constructor all
        /// receive this field by ref, so they can change the screen that is shown.
        /// </summary>
        GameState currentGameState = GameState.MainMenu;

        /// <summary>
        /// Last frame's input. Each menu or fire test asks for "down now and up last frame", so
        /// holding a key acts once.
        /// </summary>
        KeyboardState prevState;
        GamePadState prevGPState;

        /// <summary>
        /// Never assigned, so it stays at Vector2.Zero and sprites drawn with it rotate and place
        /// from their top-left corner.
        /// </summary>
        Vector2 origin;

        /// <summary>
        /// Sum of the tile widths, 8 × 800 = 6400 after LoadContent. The sub, mines and ships use
        /// it as the level's right limit.
        /// </summary>
        int levelWidth = 0;
        List<mine> mines = new List<mine>();
        List<ship> ships = new List<ship>();
        List<explosion> explosions = new List<explosion>();
        List<torpedo> torpedoes = new List<torpedo>();
        Random rand = new Random();
        mine newMine;
        sub playerSub;
        enemySub enemy;
        /// <summary>
        /// Game time in seconds of the last player shot. Starting at 0 means the first shot needs
        /// more than 2 s of game time.
        /// </summary>
        float playerLastFire = 0;

        SpriteFont Font1;
        Vector2 FontPos;
        AudioEngine audioEngine;
        WaveBank waveBank;
        SoundBank soundBank;
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            // Only the height is set. Layout later mixes PreferredBackBufferWidth and Height with
            // the device viewport size.
            graphics.PreferredBackBufferHeight = 600;
            Content.RootDirectory = "Content";
        }
        protected override void Initialize()
        {
            // In XNA, base.Initialize calls LoadContent, so all content exists before the first
            // Update.
            base.Initialize();

            // Seeding the previous states here gives the first Update's edge tests something to
            // compare against.
            prevState = Keyboard.GetState();
            prevGPState = GamePad.GetState(PlayerIndex.One);
        }
        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            viewportRect = new Rectangle(0, 0, 800, 800);
            sourceRect = new Rectangle(0, 0, 800, 800);

            // Every tile loads the same "level" texture and is 800 wide. Tile k therefore starts
            // at world X k × 800, and levelWidth ends at 6400.
            for (int i = 0; i < 8; i++){
                bgTemp.img = Content.Load<Texture2D>("level");
                bgTemp.height = 800;
                bgTemp.width = 800;
                backgrounds.Add(bgTemp);
                levelWidth += bgTemp.width;
            }

            playerSubImg = Content.Load<Texture2D>("ssn");
            playerSub = new sub(playerSubImg, new Vector2(0, 200), new Vector2(144, 26),
                                   levelWidth, graphics.PreferredBackBufferHeight, 100f);

            enemySubImg = Content.Load<Texture2D>("enemy_sub");
            enemy = new enemySub(enemySubImg, new Vector2(500, 500), new Vector2(144, 26),
                                   levelWidth, graphics.PreferredBackBufferHeight, 100.0f);

            mineImg = Content.Load<Texture2D>("mine");
            for (int i = 0; i < 500; i++)
            {
                // The X range widens with i. For example, i = 10 draws X from 250 up to 749, and i
                // = 0 always gives X = 0. Y falls in 120..549, the upper bound of Random.Next
                // being exclusive.
                newMine = new mine(mineImg, new Vector2(rand.Next(i * 25, i * 75), rand.Next(120, graphics.PreferredBackBufferHeight - 50)),
                                   new Vector2(34, 36), levelWidth, graphics.PreferredBackBufferHeight);
                // A candidate is dropped if any accepted mine is within 20 px of it horizontally,
                // or if its X is at or past levelWidth. Once i reaches 256, i × 25 is 6400, so
                // every later try fails. That leaves at most 256 mines from the 500 tries.
                int count = mines.Where(m => Math.Abs(m.position.X - newMine.position.X) <= 20).Count();
                if (newMine.position.X < levelWidth && count == 0)
                {
                    mines.Add(newMine);
                }
            }

            // With levelWidth 6400, 6400 / 300 floors to 21, so i runs 1..20. That places 20 ships
            // at X = 300, 600 … 6000, all at Y = 70, in rising X order, which the Level1 update
            // relies on.
            for(int i = 1; i < Math.Floor(levelWidth / 300.0f); i++)
            {
                ships.Add(new ship(this, new Vector2(i*300,70)));
            }
            bar1 = Content.Load<Texture2D>("bar1");
            bar2 = Content.Load<Texture2D>("bar2");

            titleImg = Content.Load<Texture2D>("title");                        //Game States
            failImg = Content.Load<Texture2D>("failed");
            winImg = Content.Load<Texture2D>("victory");
            briefImg = Content.Load<Texture2D>("briefing");
            // The controls image is picked once, from whether a pad is connected at load time. The
            // Draw prompts instead check the pad every frame.
            if (GamePad.GetState(PlayerIndex.One).IsConnected) {
                controlsImg = Content.Load<Texture2D>("manul_gp");
            } else {
                controlsImg = Content.Load<Texture2D>("manual_kb");
            }
            Font1 = Content.Load<SpriteFont>("font1");
            // FontPos is a field. The Briefing and Manual screens draw their line at its X and 50
            // px above the bottom, and leave FontPos itself as it is for the other screens.
            FontPos = new Vector2(graphics.GraphicsDevice.Viewport.Width / 2, graphics.GraphicsDevice.Viewport.Height / 3 * 2);

            // The cue name "explosion" played later must exist in this sound bank.
            audioEngine = new AudioEngine("Content\\Audio\\sounds.xgs");
            waveBank = new WaveBank(audioEngine, "Content\\Audio\\Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, "Content\\Audio\\Sound Bank.xsb");
        }
        protected override void UnloadContent()
        {
            
        }
        protected override void Update(GameTime gameTime)
        {
            // Both velocity parts default to 0, so with no input the sub's velocity is zero.
            float xValue = 0;
            float yValue = 0;
            // Checked before any state logic, so Escape or Back quits from every screen. The
            // victory and failure prompts depend on this.
            if(GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed ||
                  Keyboard.GetState().IsKeyDown(Keys.Escape))
                {
                this.Exit();
            }

            // Movement input is read only in the three level states. Menus and end screens never
            // call Move.
            if (currentGameState == GameState.Level1 || currentGameState == GameState.Level2 || currentGameState == GameState.Level3)
            {
                if (Keyboard.GetState().IsKeyDown(Keys.Left) ||
                    (GamePad.GetState(PlayerIndex.One).DPad.Left == ButtonState.Pressed ||
                      GamePad.GetState(PlayerIndex.One).ThumbSticks.Left.X < 0))
                {
                    // Level1 ignores left input.
                    if(currentGameState != GameState.Level1)
                    {
                        xValue = -2f;
                    }                    
                }

                // Right is tested after left, so holding both in Level3 gives +2.
                if (Keyboard.GetState().IsKeyDown(Keys.Right) ||
                        (GamePad.GetState(PlayerIndex.One).DPad.Right == ButtonState.Pressed ||
                            GamePad.GetState(PlayerIndex.One).ThumbSticks.Left.X > 0))
                {
                    // Level2 ignores right input.
                    if(currentGameState != GameState.Level2)
                    {
                        xValue = 2f;
                    }                    
                }

                // Down is tested after up, so holding both gives +2.
                if (Keyboard.GetState().IsKeyDown(Keys.Up) ||
                    (GamePad.GetState(PlayerIndex.One).DPad.Up == ButtonState.Pressed ||
                            GamePad.GetState(PlayerIndex.One).ThumbSticks.Left.Y > 0))
                {

                    yValue = -2f;
                }

                if (Keyboard.GetState().IsKeyDown(Keys.Down) ||
                        (GamePad.GetState(PlayerIndex.One).DPad.Down == ButtonState.Pressed ||
                            GamePad.GetState(PlayerIndex.One).ThumbSticks.Left.Y < 0))
                {
                    yValue = 2f;
                }

                // Level2 overrides any horizontal input with a constant forward drift of 1.
                if (currentGameState == GameState.Level2)
                {
                    xValue = 1f;
                }
                // move sub
                playerSub.velocity = new Vector2(xValue, yValue);
                // Move gets the scroll offset and the state by ref, plus total game seconds. A
                // state change it makes already picks the branch of the switch below in this same
                // frame.
                playerSub.Move(ref tileMove, ref currentGameState, levelWidth, gameTime.TotalGameTime.TotalSeconds);
            }
            // Only the branch for the current state runs each frame. Objects of the other levels
            // are neither moved nor checked.
            switch (currentGameState)
            {
                case GameState.MainMenu:
                    // The else-if order lets Enter/A win over B and O/X pressed in the same frame.
                    // Briefing and Manual return here on the same key. Because prevState is saved
                    // at the end of Update, that return press cannot also start Level1 on the next
                    // frame.
                    if ((Keyboard.GetState().IsKeyDown(Keys.Enter) && prevState.IsKeyUp(Keys.Enter)) ||
                        (GamePad.GetState(PlayerIndex.One).IsButtonDown(Buttons.A) && prevGPState.IsButtonUp(Buttons.A)))
                    {
                        currentGameState = GameState.Level1;
                    }
                    else if ((Keyboard.GetState().IsKeyDown(Keys.B) && prevState.IsKeyUp(Keys.B)) ||
                          (GamePad.GetState(PlayerIndex.One).IsButtonDown(Buttons.B) && prevGPState.IsButtonUp(Buttons.B)))
                    {
                        currentGameState = GameState.Briefing;
                    }
                    else if ((Keyboard.GetState().IsKeyDown(Keys.O) && prevState.IsKeyUp(Keys.O)) ||
                        (GamePad.GetState(PlayerIndex.One).IsButtonDown(Buttons.X) && prevGPState.IsButtonUp(Buttons.X)))
                    {
                        currentGameState = GameState.Manual;
                    }
                    break;

                case GameState.Briefing:
                    if ((Keyboard.GetState().IsKeyDown(Keys.Enter) && prevState.IsKeyUp(Keys.Enter)) ||
                        (GamePad.GetState(PlayerIndex.One).IsButtonDown(Buttons.A) && prevGPState.IsButtonUp(Buttons.A)))
                    {
                        currentGameState = GameState.MainMenu;
                    }
                    break;

                case GameState.Manual:
                    if ((Keyboard.GetState().IsKeyDown(Keys.Enter) && prevState.IsKeyUp(Keys.Enter)) ||
                        (GamePad.GetState(PlayerIndex.One).IsButtonDown(Buttons.A) && prevGPState.IsButtonUp(Buttons.A)))
                    {
                        currentGameState = GameState.MainMenu;
                    }
                    break;

                case GameState.Level1:
                    // Ships are in rising X order. Ships well behind the player lose their
                    // charges. Ships up to 1200 px past the sub's right edge are updated. The
                    // first ship beyond that ends the loop with break. Example: player X = 1000
                    // and size X = 144 give a limit of 2344. The ship at 600 (700 < 1000) is
                    // cleared, ships 900..2100 are updated, and the ship at 2400 breaks the loop.
                    foreach (ship s in ships)
                    {
                        if (s.position.X + 100.0f < playerSub.position.X)
                        {
                            s.charges.Clear();
                        }
                        else if (s.position.X < playerSub.position.X + playerSub.size.X + 1200)
                        {
                            // A fresh value in 0..4 is handed to the ship before each Update.
                            s.random = rand.Next(0, 5);
                            s.Update(gameTime);
                            // Removing with RemoveAt(i--) steps the index back, so the charge that
                            // slides into slot i is not skipped.
                            for(int i = 0; i < s.charges.Count; i++)
                            {
                                s.charges[i].move();
                                if(s.charges[i].checkCollision(ref playerSub, ref currentGameState))
                                {
                                    soundBank.PlayCue("explosion");
                                    s.charges.RemoveAt(i--);
                                }
                            }
                        }
                        else
                            break;
                    }
                    break;

                case GameState.Level2:
                    // Every remaining mine is checked each frame, with no early break. A hit costs
                    // 25 and removes the mine. The continue skips the behind-the-player test for
                    // the slot just emptied.
                    for (int i = 0; i < mines.Count; i++)
                    {                       
                        if (mines[i].collisionRect.Intersects(playerSub.collisionRect))
                        {
                            playerSub.takeDamage(25, ref currentGameState);
                            soundBank.PlayCue("explosion");
                            mines.RemoveAt(i--);
                            continue;
                        }
                        // Mines more than 100 px behind the player's X are dropped, so the list
                        // shrinks as the level scrolls.
                        if (mines[i].position.X < playerSub.position.X - 100)
                        {
                            mines.RemoveAt(i--);
                        }
                    }
                    break;

                case GameState.Level3:
                    // Space, A or the right trigger fire, each only on a fresh press.
                    if ((Keyboard.GetState().IsKeyDown(Keys.Space) && prevState.IsKeyUp(Keys.Space)) ||
                        (GamePad.GetState(PlayerIndex.One).IsButtonDown(Buttons.A) && prevGPState.IsButtonUp(Buttons.A)) ||
                        (GamePad.GetState(PlayerIndex.One).IsButtonDown(Buttons.RightTrigger) && prevGPState.IsButtonUp(Buttons.RightTrigger)))
                    {
                        // Player torpedoes have a 2 second cooldown based on game time since the
                        // last shot.
                        if(gameTime.TotalGameTime.TotalSeconds > playerLastFire + 2)
                        {
                            // Player torpedoes spawn 100 px right and 25 px below the sub's
                            // position.
                            torpedoes.Add(new torpedo(this, new Vector2(playerSub.position.X + 100, playerSub.position.Y + 25),
                                                          ref currentGameState, true));
                            playerLastFire = (float)gameTime.TotalGameTime.TotalSeconds;
                        }                       
                    }
                    if (torpedoes.Count > 0)
                    {
                        for (int i = 0; i < torpedoes.Count; i++)
                        {
                            // Bounds are tested before moving. A torpedo outside X 0..1000 (both
                            // ends excluded), above Y 150 or below the back buffer height is
                            // removed before it moves again.
                            if (torpedoes[i].position.X >= 1000 || torpedoes[i].position.X <= 0 ||torpedoes[i].position.Y < 150 ||
                                torpedoes[i].position.Y > graphics.PreferredBackBufferHeight)
                            {
                                torpedoes.RemoveAt(i--);
                                continue;
                            }
                            torpedoes[i].move();
                            // A torpedo only damages the other side: player shots cost the enemy
                            // 20, and enemy shots cost the player 50. Each torpedo is removed on
                            // its first hit.
                            if (torpedoes[i].isPlayerOwned && torpedoes[i].checkCollision(enemy)){
                                soundBank.PlayCue("explosion");
                                enemy.takeDamage(20, ref currentGameState);
                                torpedoes.RemoveAt(i--);                               
                                continue;
                            }
                            else if(!(torpedoes[i].isPlayerOwned) && torpedoes[i].checkCollision(playerSub))
                            {
                                soundBank.PlayCue("explosion");
                                playerSub.takeDamage(50, ref currentGameState);
                                torpedoes.RemoveAt(i--);
                            }
                        }
                    }                   
                                      
                    // The enemy fires only while it is more than 50 px right of the player.
                    // Because of &&, rand.Next runs only then. The 2–5 s delay is rolled again on
                    // every frame the test runs, so once 2 s have passed, any frame that rolls 2
                    // fires.
                    if (enemy.position.X > playerSub.position.X + 50 && gameTime.TotalGameTime.TotalSeconds >= enemy.lastFire + rand.Next(2,6))
                    {
                        // If the player has not moved for 2 s since lastMoveTime, prevPos is set
                        // to the current position. The lead term below is then zero and the shot
                        // aims straight at the player.
                        if (gameTime.TotalGameTime.TotalSeconds - playerSub.lastMoveTime >= 2)
                        {
                            playerSub.prevPos = playerSub.position;
                        }
                        // Aim leads the player by the last displacement. Example: position (300,
                        // 200) and prevPos (290, 200) give a target of (310, 200).
                        enemy.firingVector = playerSub.position + (playerSub.position - playerSub.prevPos);
                        torpedoes.Add(new torpedo(this, enemy.position,
                                                  enemy.firingVector, ref currentGameState, false));
                        enemy.lastFire = gameTime.TotalGameTime.TotalSeconds;
                    }
                    // The enemy moves after its firing check, so a torpedo just fired starts from
                    // its pre-move position.
                    enemy.move();
                    break;
            }

            base.Update(gameTime);

            // Saved after all state logic, so the next frame's edge tests compare against this
            // frame's input.
            prevState = Keyboard.GetState();
            prevGPState = GamePad.GetState(PlayerIndex.One);
        }

        protected override void Draw(GameTime gameTime)
        {
            // The player is always drawn at screen X 10 with its world Y. The world scrolls past
            // it through tileMove instead.
            Vector2 DrawPos = new Vector2(10, playerSub.position.Y);
            string message = "";
            // Some states clear again inside Begin/End with another colour. This works because
            // SpriteBatch's default deferred mode draws nothing until End.
            GraphicsDevice.Clear(Color.Black);

            spriteBatch.Begin();
            int bgPos = 0;
            switch (currentGameState)
            {
                case GameState.MainMenu:
                    if (GamePad.GetState(PlayerIndex.One).IsConnected)
                    {
                        message = "(A) : Begin | (B) : Mission Briefing | (X) : Owner's Manual";
                    }
                    else
                    {
                        message = "(ENTER) : Begin | (B) : Mission Briefing | (O) : Owner's Manual";
                    }
                    // Using half the measured string size as origin centres the text on FontPos.
                    // The title is centred on the preferred back buffer size.
                    Vector2 fontorigin = Font1.MeasureString(message) / 2;
                    spriteBatch.Draw(titleImg, new Vector2((graphics.PreferredBackBufferWidth - titleImg.Width) / 2,
                                                           (graphics.PreferredBackBufferHeight - titleImg.Height)/2), Color.White);
                    spriteBatch.DrawString(Font1, message, FontPos, Color.White, 0, fontorigin, 1.0f, SpriteEffects.None, 0.5f);
                    break;

                case GameState.Briefing:
                    // White clear so the black prompt text below is readable.
                    GraphicsDevice.Clear(Color.White);
                    spriteBatch.Draw(briefImg, new Vector2((graphics.PreferredBackBufferWidth - briefImg.Width) / 2, 0), Color.White);

                    if (GamePad.GetState(PlayerIndex.One).IsConnected)
                    {
                        message = "Press \"A\" to return to the menu.";
                    }
                    else
                    {
                        message = "Press \"Enter\" to return to the menu.";
                    }
                    Vector2 fontorigin3 = Font1.MeasureString(message) / 2;
                    Vector2 fontPos3 = new Vector2(FontPos.X, graphics.PreferredBackBufferHeight - 50);
                    spriteBatch.DrawString(Font1, message, fontPos3, Color.Black, 0, fontorigin3, 1.0f, SpriteEffects.None, 0.5f);
                    break;

                case GameState.Manual:
                    GraphicsDevice.Clear(Color.White);
                    spriteBatch.Draw(controlsImg, new Vector2((graphics.PreferredBackBufferWidth - controlsImg.Width) / 2, 0), Color.White);

                    if (GamePad.GetState(PlayerIndex.One).IsConnected)
                    {
                        message = "Press \"A\" to return to the menu.";
                    }
                    else
                    {
                        message = "Press \"Enter\" to return to the menu.";
                    }
                    Vector2 fontorigin4 = Font1.MeasureString(message) / 2;
                    Vector2 fontPos4 = new Vector2(FontPos.X, graphics.PreferredBackBufferHeight - 50);
                    spriteBatch.DrawString(Font1, message, fontPos4, Color.Black, 0, fontorigin4, 1.0f, SpriteEffects.None, 0.5f);
                    break;

                case GameState.Victory:
                    // Victory clears to a fixed teal, while Failure keeps the black clear from the
                    // top.
                    GraphicsDevice.Clear(new Color(15, 94, 107));
                    if (GamePad.GetState(PlayerIndex.One).IsConnected)
                    {
                        message = "Press \"Back\" to exit.";
                    }
                    else
                    {
                        message = "Press \"Escape\" to exit.";
                    }
                    Vector2 fontorigin1 = Font1.MeasureString(message) / 2;
                    spriteBatch.Draw(winImg, new Vector2((graphics.PreferredBackBufferWidth - winImg.Width) / 2, 0), Color.White);
                    spriteBatch.DrawString(Font1, message, FontPos, Color.White, 0, fontorigin1, 1.0f, SpriteEffects.None, 0.5f);
                    break;

                case GameState.Failure:
                    if (GamePad.GetState(PlayerIndex.One).IsConnected)
                    {
                        message = "Press \"Back\" to exit.";
                    }
                    else
                    {
                        message = "Press \"Escape\" to exit.";
                    }
                    Vector2 fontorigin2 = Font1.MeasureString(message) / 2;
                    spriteBatch.Draw(failImg, new Vector2((graphics.PreferredBackBufferWidth - failImg.Width) / 2,
                                                          (graphics.PreferredBackBufferHeight - failImg.Height) / 2), Color.White);
                    spriteBatch.DrawString(Font1, message, FontPos, Color.White, 0, fontorigin2, 1.0f, SpriteEffects.None, 0.5f);
                    break;

                // Tile k is drawn at k × 800 + tileMove. Example: tileMove = -1000 puts tile 1 at
                // -200. All eight tiles are drawn every frame, even off screen.
                case GameState.Level1:
                    foreach (bgTile background in backgrounds)
                    {
                        spriteBatch.Draw(background.img, new Vector2(bgPos + tileMove, 0), Color.White);
                        bgPos += background.width;
                    }
                    foreach (ship s in ships)
                    {
                        // Ships and their charges use the same tileMove shift as the tiles, so
                        // they scroll with the background.
                        spriteBatch.Draw(s.img, new Vector2(s.position.X + tileMove, s.position.Y), Color.White);
                        foreach (depthcharge charge in s.charges)
                        {
                            spriteBatch.Draw(charge.img, new Vector2(charge.position.X + tileMove, charge.position.Y), Color.White);
                        }              
                    }
                    spriteBatch.Draw(playerSub.img, DrawPos, null, Color.White, 0, origin, 1f, 0, 0);
                    break;

                case GameState.Level2:
                    foreach (bgTile background in backgrounds)
                    {
                        spriteBatch.Draw(background.img, new Vector2(bgPos + tileMove, 0), Color.White);
                        bgPos += background.width;
                    }
                    foreach (mine m in mines)
                    {
                        spriteBatch.Draw(m.img, new Vector2(m.position.X + tileMove, m.position.Y), Color.White);
                    }
                    spriteBatch.Draw(playerSub.img, DrawPos, null, Color.White, 0, origin, 1f, 0, 0);
                    break;

                case GameState.Level3:
                    // Level3 draws only the first two tiles, 1600 px of background.
                    for(int i = 0; i < 2; i++)
                    {
                        spriteBatch.Draw(backgrounds[i].img, new Vector2(bgPos + tileMove, 0), Color.White);
                        bgPos += backgrounds[i].width;
                    }
                    foreach (torpedo t in torpedoes)
                    {
                        if (t.isPlayerOwned)
                        {
                            // Player torpedoes are rotated by π about the zero origin. The image
                            // turns around its top-left corner and so lies up and left of its
                            // position.
                            spriteBatch.Draw(t.img, new Vector2(t.position.X + tileMove, t.position.Y), null, Color.White, (float)(Math.PI), origin, 1f, 0, 0);
                        }                            
                        else
                        {
                            spriteBatch.Draw(t.img, new Vector2(t.position.X + tileMove, t.position.Y), Color.White);
                        }
                    }
                    spriteBatch.Draw(playerSub.img, DrawPos, null, Color.White, 0, origin, 1f, 0, 0);
                    spriteBatch.Draw(enemy.img, new Vector2(enemy.position.X + tileMove, enemy.position.Y), null, Color.White, 0, origin, 1f, 0, 0);
                
                    // The enemy bar draws bar1 once for each whole health unit from i = 1 to
                    // floor(health) − 1, then bar2 up to i = 99, each one pixel right of the last
                    // from X 650. Example: health 60.5 gives bar1 at 651..709 and bar2 at
                    // 710..749. X 650 itself is not drawn by either loop.
                    for (int i = 1; i < Math.Floor(enemy.health); i++)
                    {
                        spriteBatch.Draw(bar1, new Vector2((650 + i), (graphics.PreferredBackBufferHeight - 40)), Color.White);
                    }
                    for (int i = (int)Math.Floor(enemy.health); i < 100; i++)
                    {
                        spriteBatch.Draw(bar2, new Vector2((650 + i), (graphics.PreferredBackBufferHeight - 40)), Color.White);
                    }
                    break;
            }
            // The player bar uses the same split as the enemy bar, starting at X 10 on the same
            // row, 40 px above the bottom.
            if(currentGameState == GameState.Level1 || currentGameState == GameState.Level2 || currentGameState == GameState.Level3)
            {
                //draw the health bar
                for (int i = 1; i < Math.Floor(playerSub.health); i++)
                {
                    spriteBatch.Draw(bar1, new Vector2((10 + i), (graphics.PreferredBackBufferHeight - 40)), Color.White);
                }
                for (int i = (int)Math.Floor(playerSub.health); i < 100; i++)
                {
                    spriteBatch.Draw(bar2, new Vector2((10 + i), (graphics.PreferredBackBufferHeight - 40)), Color.White);
                }
            }

            // End submits every queued sprite; nothing reaches the screen before this call.
            spriteBatch.End();
            base.Draw(gameTime);
        }
    }
}
