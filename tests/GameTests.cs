/*
 * Drives the game's classes directly rather than through the game loop: a shared fixture starts
 * Game1 and runs one frame so its graphics device and content manager exist. Each test then builds
 * ships, subs, mines, charges and torpedoes by hand and calls their move, update, collision and
 * damage methods. GameState values are kept in local variables passed by ref, so the tests never
 * change the shared game's own state, which the first test reads through reflection. Loops that
 * wait for a hit or a new target are capped, so a broken rule fails an assertion instead of
 * hanging.
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using SubCommander;
using Xunit;

/// <summary>
/// Starts Game1 once and runs its first frame, which loads all of its content.
/// </summary>
public class GameFixture
{
    /// <summary>
    /// xUnit builds one fixture for the test class, so every test uses this same game and its
    /// content cache.
    /// </summary>
    public Game1 Game = new Game1();

    public GameFixture()
    {
        Game.RunOneFrame();
        // Textures are made on the thread that owns the graphics device; the ships' and torpedoes'
        // own loads in the tests then come from the content cache.
        Game.Content.Load<Texture2D>("depthcharge");
        Game.Content.Load<Texture2D>("torpedo");
    }
}

public class GameTests : IClassFixture<GameFixture>
{
    private readonly Game game;

    public GameTests(GameFixture fixture)
    {
        game = fixture.Game;
    }

    private static sub SubAt(float x, float y)
    {
        // Null content is enough for tests that only move the sub, check collisions or deal
        // damage; the 144 by 26 size is what the rectangle checks expect, and the damage tests
        // expect the sub to start at 100 health.
        return new sub(null, new Vector2(x, y), new Vector2(144, 26), 6400, 600, 100f);
    }

    private static GameTime At(int seconds)
    {
        // Only total game time is set, and that is the clock the ship's fire schedule is tested
        // against.
        return new GameTime(TimeSpan.FromSeconds(seconds), TimeSpan.Zero);
    }

    [Fact]
    public void GameStartsOnTheMainMenuInAnEightHundredBySixHundredWindow()
    {
        Assert.Equal(800, game.GraphicsDevice.PresentationParameters.BackBufferWidth);
        Assert.Equal(600, game.GraphicsDevice.PresentationParameters.BackBufferHeight);
        // currentGameState is private, so it is read by reflection; typeof(Game1) is needed
        // because the field here is typed Game.
        FieldInfo state = typeof(Game1).GetField("currentGameState", BindingFlags.NonPublic | BindingFlags.Instance);
        Assert.Equal(GameState.MainMenu, state.GetValue(game));
    }

    [Fact]
    public void ExplosionCuePlaysFromTheAudioFilesGameOneOpens()
    {
        AudioEngine engine = new AudioEngine("Content\\Audio\\sounds.xgs");
        // The wave bank is never stored, but it has to be loaded in the engine before a cue from
        // the sound bank can find its wave data.
        new WaveBank(engine, "Content\\Audio\\Wave Bank.xwb");
        Cue cue = new SoundBank(engine, "Content\\Audio\\Sound Bank.xsb").GetCue("explosion");
        cue.Play();
        Assert.True(cue.IsPlaying);
    }

    [Fact]
    public void ShipDropsAChargeEachTimeTheClockPassesItsNextFireTime()
    {
        ship s = new ship(game, new Vector2(300, 70));
        // Pinning random to 2 fixes the drop times: the test expects a charge at second 1, nothing
        // new at 3, and a second charge at 4.
        s.random = 2;
        s.Update(At(0));
        Assert.Empty(s.charges);
        s.Update(At(1));
        // The charge starts 70 pixels below the ship, at (300, 140) for a ship at (300, 70).
        Assert.Equal(new Vector2(300, 140), Assert.Single(s.charges).position);
        s.Update(At(3));
        Assert.Single(s.charges);
        s.Update(At(4));
        Assert.Equal(2, s.charges.Count);
    }

    [Fact]
    public void DepthChargeSinksOntoTheSubAndCostsItTwenty()
    {
        depthcharge charge = new depthcharge(game, new Vector2(300, 140), new Vector2(43, 25));
        sub player = SubAt(300, 200);
        GameState state = GameState.Level1;
        int moves = 0;
        // The cap of 100 stops the loop if no hit comes; the Y check below shows each move sinks
        // the charge one pixel, from 140 to 166.
        while (!charge.checkCollision(ref player, ref state) && moves < 100)
        {
            charge.move();
            moves++;
        }
        // The box is padded by 10 pixels, so it meets the sub's top 26 pixels later.
        Assert.Equal(26, moves);
        Assert.Equal(166, charge.position.Y);
        Assert.Equal(80, player.health);
        Assert.Equal(GameState.Level1, state);
    }

    [Fact]
    public void MineHitBoxReachesFivePixelsPastItsImage()
    {
        mine m = new mine(null, new Vector2(300, 200), new Vector2(34, 36), 6400, 600);
        // The mine spans x 300 to 334 and y 200 to 236; five pixels of padding take its right edge
        // to 339 and its bottom to 241, and Rectangle.Intersects treats those edges as exclusive,
        // so a sub starting at x 339 or y 241 misses.
        Assert.True(m.collisionRect.Intersects(SubAt(338, 240).collisionRect));
        Assert.False(m.collisionRect.Intersects(SubAt(339, 240).collisionRect));
        Assert.False(m.collisionRect.Intersects(SubAt(300, 241).collisionRect));
    }

    [Fact]
    public void SubPassesFromLevelToLevelAtTheLevelsEnd()
    {
        sub player = SubAt(0, 200);
        player.health = 40;
        GameState state = GameState.Level1;
        float tileMove = 0;
        // Game1 sets the velocity each frame before it moves the sub.
        void Step(Vector2 velocity)
        {
            player.velocity = velocity;
            player.Move(ref tileMove, ref state, 6400, 0);
        }
        while (state == GameState.Level1)
            Step(new Vector2(2, 0));
        Assert.Equal(GameState.Level2, state);
        // The expected position matches the last step's velocity and tileMove its negative; health
        // is expected to rise from 40 to about 80.2.
        Assert.Equal(new Vector2(2, 200), player.position);
        Assert.Equal(new Rectangle(2, 200, 144, 26), player.collisionRect);
        Assert.Equal(-2, tileMove);
        Assert.Equal(80.2f, player.health, 3);

        while (state == GameState.Level2)
            Step(new Vector2(1, 0));
        Assert.Equal(GameState.Level3, state);
        Assert.Equal(new Vector2(1, 200), player.position);
        Assert.Equal(new Rectangle(1, 200, 144, 26), player.collisionRect);
        // A torpedo aimed at the sub's new position checks that its collision rectangle moved with
        // it into Level3.
        torpedo shot = new torpedo(game, new Vector2(600, 210), player.position, ref state, false);
        for (int i = 0; i < 200 && !shot.checkCollision(player); i++)
            shot.move();
        Assert.True(shot.checkCollision(player));

        // Level 3 has a wall at x 800.
        for (int i = 0; i < 500; i++)
        {
            Step(new Vector2(2, 0));
            // The right edge of the 144-wide sub must stay at or left of 800 for all 500 steps.
            Assert.True(player.position.X + player.size.X <= 800);
        }
    }

    [Fact]
    public void PlayerTorpedoRunsRightAndHitsTheEnemy()
    {
        GameState state = GameState.Level3;
        enemySub enemy = new enemySub(null, new Vector2(500, 200), new Vector2(144, 26), 6400, 600, 100f);
        torpedo shot = new torpedo(game, new Vector2(100, 225), ref state, true);
        shot.move();
        // One move takes a player torpedo 3 pixels to the right with no change in Y.
        Assert.Equal(new Vector2(103, 225), shot.position);
        int moves = 1;
        while (!shot.checkCollision(enemy) && moves < 1000)
        {
            shot.move();
            moves++;
        }
        Assert.True(shot.checkCollision(enemy));
        // The range lets the hit register up to 40 pixels before the enemy's left edge at 500.
        Assert.InRange(shot.position.X, 460, 500);
    }

    [Fact]
    public void EnemyTorpedoHitsTheSubItWasAimedAtAndKeepsGoingPastItsAim()
    {
        GameState state = GameState.Level3;
        sub player = SubAt(200, 300);
        // The enemy fires from below the sub and from above it.
        foreach (float y in new[] { 400f, 200f })
        {
            torpedo shot = new torpedo(game, new Vector2(600, y), player.position, ref state, false);
            int moves = 0;
            while (!shot.checkCollision(player) && moves < 1000)
            {
                shot.move();
                moves++;
            }
            Assert.True(shot.checkCollision(player));
        }

        torpedo miss = new torpedo(game, new Vector2(600, 300), new Vector2(400, 300), ref state, false);
        for (int i = 0; i < 50; i++)
            miss.move();
        // Fired from 600 at an aim point 200 pixels to its left, the torpedo is at 300 after 50
        // moves, 6 pixels a move, so it does not stop at 400.
        Assert.Equal(new Vector2(300, 300), miss.position);

        // A torpedo aimed above y 150 runs along that line instead.
        torpedo high = new torpedo(game, new Vector2(600, 160), new Vector2(300, 0), ref state, false);
        for (int i = 0; i < 50; i++)
            high.move();
        // The aim point's y of 0 is above 150, so Y must not fall under 150 while X still passes
        // below 400.
        Assert.True(high.position.Y >= 150);
        Assert.True(high.position.X < 400);
    }

    [Fact]
    public void DamageEndsInFailureForThePlayerAndVictoryForTheEnemy()
    {
        GameState state = GameState.Level3;
        sub player = SubAt(0, 200);
        player.takeDamage(50, ref state);
        Assert.Equal(GameState.Level3, state);
        player.takeDamage(50, ref state);
        // Two hits of 50 empty 100 health; the state changes only on the second.
        Assert.Equal(GameState.Failure, state);

        state = GameState.Level3;
        enemySub enemy = new enemySub(null, new Vector2(500, 500), new Vector2(144, 26), 6400, 600, 100f);
        for (int i = 0; i < 4; i++)
            enemy.takeDamage(20, ref state);
        Assert.Equal(GameState.Level3, state);
        enemy.takeDamage(20, ref state);
        // Four hits of 20 leave 20 health; the fifth ends the game in Victory.
        Assert.Equal(GameState.Victory, state);
    }

    [Fact]
    public void EnemySubReachesItsTargetThenPicksANewOne()
    {
        enemySub enemy = new enemySub(null, new Vector2(500, 500), new Vector2(144, 26), 6400, 600, 100f);
        Vector2 first = enemy.target;
        int moves = 0;
        while (enemy.target == first && moves < 2000)
        {
            enemy.move();
            moves++;
        }
        Assert.NotEqual(first, enemy.target);
        Assert.True(Math.Abs(enemy.position.X - first.X) < 2 && Math.Abs(enemy.position.Y - first.Y) < 2);
        // The enemy's box is padded by one pixel on each side of its 144 by 26 image.
        Assert.Equal(new Rectangle((int)enemy.position.X - 1, (int)enemy.position.Y - 1, 146, 28), enemy.collisionRect);
        // Each step is in the log as soon as it is taken: four lines a step.
        Assert.Equal(4 * (moves - 1), File.ReadAllLines("log.txt").Length);

        // Targets keep the whole sub on the screen, above the health bars.
        for (int i = 0; i < 20; i++)
        {
            Vector2 target = enemy.target;
            Assert.InRange(target.X, 250, 649);
            Assert.InRange(target.Y, 150, 499);
            // The enemy moves toward each target until it picks a new one, with a cap of 2000
            // moves.
            for (moves = 0; enemy.target == target && moves < 2000; moves++)
                enemy.move();
        }
    }
}
