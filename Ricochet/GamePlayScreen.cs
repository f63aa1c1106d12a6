/*
 * Runs a level of the game for one or two ships. Each frame, Update advances each player's tractor
 * beam, shots, bullet reflection and collisions, then handles game-over timing, sliding text,
 * enemy culling, explosions and enemy fire, and scrolls two starfield layers. Per-player state
 * lives in paired p1/p2 fields that are passed by ref into shared helpers, so one body of logic
 * writes back into whichever player's fields it was given. Enemies, enemy bullets and explosions
 * are shared lists that these helpers add to and remove from as hits happen. LoadContent must run
 * before Update, Draw or initializeLevel, because it creates the sprite batch, ships, thrusters
 * and status bars they use.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace Ricochet
{
    /// <summary>
    /// The gameplay screen.
    /// </summary>
    public class GamePlayScreen : Screen
    {
        /// <summary>
        /// The content manager.
        /// </summary>
        protected ContentManager content;

        /// <summary>
        /// The sprite batch used for drawing.
        /// </summary>
        protected SpriteBatch spriteBatch;

        /// <summary>
        /// Thrusters for player 1.
        /// </summary>
        protected Thruster p1LeftThruster;
        /// <summary>
        /// Each ship has a left and a right Thruster. Update feeds them the ship's LFlamePosition
        /// and RFlamePosition every frame, collisionCheck switches them off while the ship is dead,
        /// and drawPlayer hides the one on the side the ship is turned toward.
        /// </summary>
        protected Thruster p1RightThruster;

        /// <summary>
        /// Thrusters for player 2.
        /// </summary>
        protected Thruster p2LeftThruster;
        /// <summary>
        /// Player 2's pair is updated and drawn only in two-player games, and only while player 2
        /// still has 0 or more lives.
        /// </summary>
        protected Thruster p2RightThruster;

        /// <summary>
        /// Player status font.
        /// </summary>
        protected SpriteFont statusFont;

        /// <summary>
        /// Gameplay screen background.
        /// </summary>
        protected Background background;

        /// <summary>
        /// Starfield scrolling background.
        /// </summary>
        protected Background starField;

        /// <summary>
        /// Second starfield scrolling background.
        /// </summary>
        protected Background starField2;

        /// <summary>
        /// Player 1.
        /// </summary>
        protected Player player1;

        /// <summary>
        /// Player 2.
        /// </summary>
        protected Player player2;

        /// <summary>
        /// Boss status background.
        /// </summary>
        protected StatusBars bossStatusBackground;

        /// <summary>
        /// Boss status.
        /// </summary>
        protected StatusBars bossStatus;

        /// <summary>
        /// Player 1 main status.
        /// </summary>
        protected StatusBars p1MainStatus;

        /// <summary>
        /// Player 1 weapon status.
        /// </summary>
        protected StatusBars p1WeaponStatus;

        /// <summary>
        /// Player 1 beam status.
        /// </summary>
        protected StatusBars p1BeamStatus;

        /// <summary>
        /// Player 1 ammo status.
        /// </summary>
        protected StatusBars p1AmmoStatus;

        /// <summary>
        /// Player 2 main status.
        /// </summary>
        protected StatusBars p2MainStatus;

        /// <summary>
        /// Player 2 weapon status.
        /// </summary>
        protected StatusBars p2WeaponStatus;

        /// <summary>
        /// Player 2 beam status.
        /// </summary>
        protected StatusBars p2BeamStatus;

        /// <summary>
        /// Player 2 ammo status.
        /// </summary>
        protected StatusBars p2AmmoStatus;

        /// <summary>
        /// Holds the time.
        /// </summary>
        protected int playtime = 0;

        /// <summary>
        /// List of enemy bullets.
        /// </summary>
        protected List<Bullet> bulletList = new List<Bullet>();

        /// <summary>
        /// List of boss bullets.
        /// </summary>
        protected List<Bullet> bossBullets = new List<Bullet>();

        /// <summary>
        /// List of enemies.
        /// </summary>
        protected List<Enemy> enemyList = new List<Enemy>();

        /// <summary>
        /// List of enemies loaded from xml file.
        /// </summary>
        protected List<XmlEnemy> xmlEnemyList = new List<XmlEnemy>();

        /// <summary>
        /// List of explosions.
        /// </summary>
        private List<Explosion> explosionList = new List<Explosion>();

        /// <summary>
        /// List of texts.
        /// </summary>
        protected List<Text> slidingTextList = new List<Text>();

        /// <summary>
        /// Holds the time since the game over condition was met.
        /// </summary>
        protected int timeTilGameOver = 0;

        /// <summary>
        /// Holds the time before the game over screens are shown.
        /// </summary>
        protected int gameOverDelay = 1000;

        /// <summary>
        /// Holds the total number of times a player has died.
        /// </summary>
        protected int totalDeaths = 0;

        /// <summary>
        /// List of player 1 tractorbeams.
        /// </summary>
        protected List<TractorBeam> p1TBeamList = new List<TractorBeam>();

        /// <summary>
        /// List of player 1 bullets.
        /// </summary>
        protected List<Bullet> p1BulletList = new List<Bullet>();

        /// <summary>
        /// Player 1 start position.
        /// </summary>
        protected Vector2 p1StartPosition = new Vector2(150, 550);

        /// <summary>
        /// Player 1 current game score.
        /// </summary>
        protected int p1CurrentScore = 0;

        /// <summary>
        /// Holds the number of enemies killed since the last time player1 used it.
        /// </summary>
        protected int p1KillCount = 0;

        /// <summary>
        /// Holds the amount of time that player 1 has to wait to fire again.
        /// </summary>
        protected int p1PlayerShotDelay = 0;

        /// <summary>
        /// Holds the time until player 1 spawns back into the world after a death.
        /// </summary>
        protected int p1RespawnTime = 0;

        /// <summary>
        /// Holds the time of the respawn off flashing.
        /// </summary>
        protected int p1RespawnOffFlashTime = 0;

        /// <summary>
        /// Holds the time of the respawn on flashing.
        /// </summary>
        protected int p1RespawnOnFlashTime = 0;

        /// <summary>
        /// Holds the respawn flashing total time.
        /// </summary>
        protected int p1RespawnDrawTime = 0;

        /// <summary>
        /// Counter varibale that holds the points scored towards the next extra life.
        /// </summary>
        protected int p1NewLifeCount = 0;

        /// <summary>
        /// Holds the time since a player last damaged a boss with the laser.
        /// </summary>
        protected int p1LaserDelay = 0;

        /// <summary>
        /// Holds the time since a player last damaged a boss with a charge.
        /// </summary>
        protected int p1ChargeDelay = 0;

        /// <summary>
        /// Holds the time that the thruster animation remains.
        /// </summary>
        protected int p1ThrusterDrawTime = 0;

        /// <summary>
        /// Holds the number of lives remaining.
        /// </summary>
        protected int p1LivesRemaining = 3;

        /// <summary>
        /// List of player 2 tractorbeams.
        /// </summary>
        protected List<TractorBeam> p2TBeamList = new List<TractorBeam>();

        /// <summary>
        /// List of player 2 bullets.
        /// </summary>
        protected List<Bullet> p2BulletList = new List<Bullet>();

        /// <summary>
        /// Player 2 start position.
        /// </summary>
        protected Vector2 p2StartPosition = new Vector2(550, 550);

        /// <summary>
        /// Player 2 current score.
        /// </summary>
        protected int p2CurrentScore = 0;

        /// <summary>
        /// Holds the number of enemies killed since the last time player2 used it.
        /// </summary>
        protected int p2KillCount = 0;

        /// <summary>
        /// Holds the amount of time that player 2 has to wait to fire again.
        /// </summary>
        protected int p2PlayerShotDelay = 0;

        /// <summary>
        /// Holds the time until player 2 spawns back into the world after a death.
        /// </summary>
        protected int p2RespawnTime = 0;

        /// <summary>
        /// Holds the time of the respawn off flashing.
        /// </summary>
        protected int p2RespawnOffFlashTime = 0;

        /// <summary>
        /// Holds the time of the respawn on flashing.
        /// </summary>
        protected int p2RespawnOnFlashTime = 0;

        /// <summary>
        /// Holds the respawn flashing total time.
        /// </summary>
        protected int p2RespawnDrawTime = 0;

        /// <summary>
        /// Counter varibale that holds the points scored towards the next extra life.
        /// </summary>
        protected int p2NewLifeCount = 0;

        /// <summary>
        /// Holds the time since a player last damaged a boss with the laser.
        /// </summary>
        protected int p2LaserDelay = 0;

        /// <summary>
        /// Holds the time since a player last damaged a boss with a charge.
        /// </summary>
        protected int p2ChargeDelay = 0;

        /// <summary>
        /// Holds the time that the thruster animation remains.
        /// </summary>
        protected int p2ThrusterDrawTime = 0;

        /// <summary>
        /// Holds the number of lives remaining.
        /// </summary>
        protected int p2LivesRemaining = 3;

        /// <summary>
        /// Holds the wormhole count.
        /// </summary>
        protected int wormHoleCount = 0;

        /// <summary>
        /// Holds the time after the level has been completed.
        /// </summary>
        protected int levelCompleteDelay = 0;

        /// <summary>
        /// Holds the time after the boss is destroyed.
        /// </summary>
        protected int bossDelay = 0;

        /// <summary>
        /// Holds the time for which the status bar remains lit.
        /// </summary>
        protected int beamFlashOnDelay = 0;

        /// <summary>
        /// Holds the time for which the status bar remains off.
        /// </summary>
        protected int beamFlashOffDelay = 0;

        /// <summary>
        /// The number of radians to rotate.
        /// </summary>
        protected float rightAngle = (float)Math.PI / 2;

        /// <summary>
        /// The original ammo status height.
        /// </summary>
        protected double originalAmmoStatusHeight = 146;

        /// <summary>
        /// The original beam status height.
        /// </summary>
        protected double originalBeamStatusHeight = 101;

        /// <summary>
        /// Is the boss alive?
        /// </summary>
        protected bool bossIsAlive = false;

        /// <summary>
        /// Has the level been completed?
        /// </summary>
        protected bool levelComplete = false;

        /// <summary>
        /// Is the game paused?
        /// </summary>
        protected bool isPaused = false;

        /// <summary>
        /// Gets and sets if the level has been completed.
        /// </summary>
        public bool LevelComplete
        {
            get { return levelComplete; }
            set { levelComplete = value; }
        }

        /// <summary>
        /// Gets and sets if the game is paused.
        /// </summary>
        public bool IsPaused
        {
            get { return isPaused; }
            set { isPaused = value; }
        }

        /// <summary>
        /// Gets and sets the number of lives player 1 has left.
        /// </summary>
        public int P1LivesRemaining
        {
            // Lives follow one rule in this class: 0 or more keeps the ship in play, with 0 being
            // the last ship, and below 0 means the player is out. The HUD shows any negative count
            // as 0, and checkForGameOver waits for negative values.
            get { return p1LivesRemaining; }
            set { p1LivesRemaining = value; }
        }

        /// <summary>
        /// Gets and sets the number of lives player 2 has left.
        /// </summary>
        public int P2LivesRemaining
        {
            get { return p2LivesRemaining; }
            set { p2LivesRemaining = value; }
        }

        /// <summary>
        /// Gets and sets player 1's scrore.
        /// </summary>
        public int P1Score
        {
            // A score grows by an enemy's enemyScore on a tractor-beam capture, a shot kill or a
            // reflected kill. The same amount goes into the new-life counter, which pays an extra
            // ship every 2000 points.
            get { return p1CurrentScore; }
            set { p1CurrentScore = value; }
        }

        /// <summary>
        /// Gets and sets player 2's score.
        /// </summary>
        public int P2Score
        {
            get { return p2CurrentScore; }
            set { p2CurrentScore = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public GamePlayScreen()
        {
            // Half a second each way. While a transition is under way, Draw fades the back buffer
            // using TransitionPosition and TransitionAlpha.
            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        /// <summary>
        /// Loads graphical content for this screen.
        /// </summary>
        public override void LoadContent()
        {
            // The manager is created only on the first load and is rooted at the "Content" folder,
            // so every asset path below is relative to it. A later LoadContent call reuses the
            // same manager.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(ScreenManager.Game.GraphicsDevice);

            // Set up the thrusters
            p1LeftThruster = new Thruster(content.Load<Texture2D>("Images/particle"), "thruster", 15);
            // Four separate thrusters share one particle texture. The XNA ContentManager returns
            // its cached asset when the same name is loaded again, so the texture is loaded from
            // disk once.
            p1RightThruster = new Thruster(content.Load<Texture2D>("Images/particle"), "thruster", 15);
            p2LeftThruster = new Thruster(content.Load<Texture2D>("Images/particle"), "thruster", 15);
            p2RightThruster = new Thruster(content.Load<Texture2D>("Images/particle"), "thruster", 15);

            // Load fonts
            statusFont = content.Load<SpriteFont>("Fonts/Motorwerk");

            // Set up players
            player1 = new Player(content.Load<Texture2D>("Images/shipsheet3d"),
                content.Load<Texture2D>("Images/indicatorsheet"),
                content.Load<Texture2D>("Images/overshieldplayer"),
                p1StartPosition, ScreenManager.Player1, ScreenManager.PlayerNumState, ScreenManager.IsKeyboard,
                1.0f, "player1");
            // Both ships use the same sheets and scale. They differ in start position, in the
            // controller value taken from ScreenManager, and in the "player1"/"player2" label,
            // which the helpers compare against PlayerStatus to pick the left or right panel
            // colours.
            player2 = new Player(content.Load<Texture2D>("Images/shipsheet3d"),
                content.Load<Texture2D>("Images/indicatorsheet"),
                content.Load<Texture2D>("Images/overshieldplayer"),
                p2StartPosition, ScreenManager.Player2, ScreenManager.PlayerNumState, ScreenManager.IsKeyboard,
                1.0f, "player2");

            // Set up player status bars
            p1MainStatus = new StatusBars(content.Load<Texture2D>("Images/mainstatus"),
                new Vector2(180, 370), new Point(52,170), false, Color.White);            
            // Player 1's panel sits at fixed coordinates on the left, with the weapon ring, beam
            // bar and ammo bar placed a few pixels from the main panel's (180, 370). Each of these
            // passes false where player 2's matching bar passes true.
            p1WeaponStatus = new StatusBars(content.Load<Texture2D>("Images/weaponCircle"),
                new Vector2(190, 475), new Point(41,50), false, Color.Blue);
            p1BeamStatus = new StatusBars(content.Load<Texture2D>("Images/beamstatus"),
                new Vector2(182, 376), new Point(11,0), false, Color.Blue);
            p1AmmoStatus = new StatusBars(content.Load<Texture2D>("Images/ammostatus"),
                new Vector2(181, 390), new Point(47,0), false, Color.White);
            // Player 2's bars are measured back from WindowWidth so the right panel mirrors the
            // left. For example, with a 1280-wide window the main panel starts at x 1048.
            p2MainStatus = new StatusBars(content.Load<Texture2D>("Images/mainstatus"),
                new Vector2(ScreenManager.WindowWidth - 232, 370), new Point(52,170), true, Color.White);
            p2WeaponStatus = new StatusBars(content.Load<Texture2D>("Images/weaponCircle"),
                new Vector2(ScreenManager.WindowWidth - 231, 475), new Point(41, 50), true, Color.Blue);
            p2BeamStatus = new StatusBars(content.Load<Texture2D>("Images/beamstatus"),
                new Vector2(ScreenManager.WindowWidth - 193, 376), new Point(11, 0), true, Color.Blue);
            p2AmmoStatus = new StatusBars(content.Load<Texture2D>("Images/ammostatus"),
                new Vector2(ScreenManager.WindowWidth - 228, 390), new Point(47, 0), true, Color.White);
            // The boss frame is centred at half the viewport width minus 100, and the red overlay
            // starts one pixel right of and below it. With a 1280-wide viewport that puts them at
            // x 540 and x 541. The 200 here matches the 200 used when damage shrinks bossStatus by
            // Damage / MaxHealth * 200.
            bossStatusBackground = new StatusBars(content.Load<Texture2D>("Images/blankbosshealth"),
                new Vector2((ScreenManager.Game.GraphicsDevice.Viewport.Width / 2) - 100, ScreenManager.SafeArea.Top + 6), new Point(200,20), false, Color.Silver);
            bossStatus = new StatusBars(content.Load<Texture2D>("Images/bosshealthoverlay"),
                new Vector2((ScreenManager.Game.GraphicsDevice.Viewport.Width / 2) - 99, ScreenManager.SafeArea.Top + 7), new Point(0,18), false, Color.Red);

            // Set up backgrounds
            starField = new Background(content, "Images/stars");
            starField2 = new Background(content, "Images/stars2");

            // Blue is the panel colour for a ship with no captured weapon, the same colour
            // updatePlayerBullets restores when ammo reaches zero. The right panel is coloured
            // here only when a second player exists.
            ScreenManager.LeftStatColor = Color.Blue;
            if (ScreenManager.PlayerNumState == PlayerNum.twoPlayers)
                ScreenManager.RightStatColor = Color.Blue;
        }

        /// <summary>
        /// Update
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
            bool coveredByOtherScreen)
        {
            // The base screen update always runs. Everything else in this method runs only while
            // IsActive is true, so timers, movement and scrolling stand still whenever it is
            // false.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            if (IsActive)
            {
                // Update the time
                playtime += gameTime.ElapsedGameTime.Milliseconds;

                // Player 2
                if (ScreenManager.PlayerNumState == PlayerNum.twoPlayers && p2LivesRemaining >= 0)
                {
                    // Create a new life
                    if (p2NewLifeCount >= 2000)
                    {
                        // An extra ship is paid every 2000 points and the surplus is kept: a
                        // counter of 2150 gives one life and leaves 150. Only one life is added
                        // per frame, so a counter of 4100 pays out over two frames.
                        p2LivesRemaining += 1;
                        p2NewLifeCount -= 2000;
                    }

                    // Player 2 is processed before player 1. For each player the order is capture,
                    // own shots, reflection, then hits on the ship. Counters go in by ref, so each
                    // shared helper writes straight into player 2's fields.
                    updateTractorBeam(gameTime, ref player2, ref p2BeamStatus, ref p2AmmoStatus,
                    ref p2NewLifeCount, ref p2CurrentScore, ref p2TBeamList, ref p2RespawnDrawTime);

                    updatePlayerBullets(gameTime, ref player2, ref p2PlayerShotDelay, ref p2LaserDelay, ref p2CurrentScore,
                        ref p2NewLifeCount, ref p2AmmoStatus, p2BulletList, ref p2RespawnDrawTime);
                    reflectBullets(ref player2, ref p2NewLifeCount, ref p2CurrentScore, ref p2KillCount, ref p2BeamStatus);
                    collisionCheck(gameTime, ref player2, ref p2LivesRemaining, ref p2RespawnTime, ref p2RespawnDrawTime,
                        ref p2RespawnOffFlashTime, ref p2RespawnOnFlashTime, ref p2StartPosition, ref p2LeftThruster, ref p2RightThruster, ref p2ChargeDelay);

                    // At most one of these two updates runs. The ship moves while alive, and also
                    // while dead once respawnDrawTime passes 1000 ms, so it can be steered for
                    // roughly the last two seconds of the 3000 ms respawn wait. The beam and gun
                    // helpers use the same 1000 ms test.
                    if (player2.Alive)
                    {
                        player2.Update(gameTime, new Rectangle(0, 0, ScreenManager.GraphicsDevice.Viewport.Width,
                            ScreenManager.GraphicsDevice.Viewport.Height));
                    }
                    if (player2.Alive == false && p2RespawnDrawTime > 1000)
                    {
                        player2.Update(gameTime, new Rectangle(0, 0, ScreenManager.GraphicsDevice.Viewport.Width,
                            ScreenManager.GraphicsDevice.Viewport.Height));
                    }
                    // Thrusters are updated every frame, even while the ship is dead. Whether they
                    // show is decided by IsActive, which collisionCheck and drawPlayer set.
                    p2LeftThruster.Update(gameTime, new Rectangle(0, 0, ScreenManager.GraphicsDevice.Viewport.Width, ScreenManager.GraphicsDevice.Viewport.Height), player2.LFlamePosition, player2.playerWeapon);
                    p2RightThruster.Update(gameTime, new Rectangle(0, 0, ScreenManager.GraphicsDevice.Viewport.Width, ScreenManager.GraphicsDevice.Viewport.Height), player2.RFlamePosition, player2.playerWeapon);
                }

                // Player 1
                if (p1LivesRemaining >= 0)
                {
                    // Create a new life
                    if (p1NewLifeCount >= 2000)
                    {
                        // Player 1's block has no player-count test, so it runs in one- and
                        // two-player games alike until player 1's lives drop below 0. Otherwise it
                        // mirrors player 2's block using player 1's fields.
                        p1LivesRemaining += 1;
                        p1NewLifeCount -= 2000;
                    }

                    updateTractorBeam(gameTime, ref player1, ref p1BeamStatus, ref p1AmmoStatus,
                    ref p1NewLifeCount, ref p1CurrentScore, ref p1TBeamList, ref p1RespawnDrawTime);                    

                    updatePlayerBullets(gameTime, ref player1, ref p1PlayerShotDelay, ref p1LaserDelay, ref p1CurrentScore,
                        ref p1NewLifeCount, ref p1AmmoStatus, p1BulletList, ref p1RespawnDrawTime);
                    reflectBullets(ref player1, ref p1NewLifeCount, ref p1CurrentScore, ref p1KillCount, ref p1BeamStatus);
                    collisionCheck(gameTime, ref player1, ref p1LivesRemaining, ref p1RespawnTime, ref p1RespawnDrawTime,
                        ref p1RespawnOffFlashTime, ref p1RespawnOnFlashTime, ref p1StartPosition, ref p1LeftThruster, ref p1RightThruster, ref p1ChargeDelay);

                    if (player1.Alive)
                    {
                        player1.Update(gameTime, new Rectangle(0, 0, ScreenManager.GraphicsDevice.Viewport.Width,
                            ScreenManager.GraphicsDevice.Viewport.Height));                        
                    }
                    if (player1.Alive == false && p1RespawnDrawTime > 1000)
                    {
                        player1.Update(gameTime, new Rectangle(0, 0, ScreenManager.GraphicsDevice.Viewport.Width,
                            ScreenManager.GraphicsDevice.Viewport.Height));
                    }
                    p1LeftThruster.Update(gameTime, new Rectangle(0, 0, ScreenManager.GraphicsDevice.Viewport.Width, ScreenManager.GraphicsDevice.Viewport.Height), player1.LFlamePosition, player1.playerWeapon);
                    p1RightThruster.Update(gameTime, new Rectangle(0, 0, ScreenManager.GraphicsDevice.Viewport.Width, ScreenManager.GraphicsDevice.Viewport.Height), player1.RFlamePosition, player1.playerWeapon);
                }

                // These run after both ships, so they see this frame's hits and lives. New enemy
                // bullets are spawned last, which means they are first tested against the ships in
                // the next frame. updateText and updateEnemies are virtual, so a derived screen
                // can replace them.
                checkForGameOver(gameTime);
                updateText(gameTime);
                updateEnemies(gameTime);
                updateExplosions(gameTime);
                updateEnemyBullets(gameTime);

                // Update background
                starField.BackgroundOffset -= 1;
                starField2.BackgroundOffset -= 2;
            }
        }

        /// <summary>
        /// Draws only the side status panels for both players, through drawBackViewport; the
        /// playfield itself is drawn by Draw.
        /// </summary>
        public override void DrawBackground(GameTime gameTime)
        {
            drawBackViewport(gameTime);
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // The playfield is drawn first so that the transition fade, which uses 255 minus
            // TransitionAlpha, covers all of it.
            drawFrontViewport(gameTime);

            // If the screen is in transition, draw the fade
            if (TransitionPosition > 0)
                ScreenManager.FadeBackBufferToBlack(255 - TransitionAlpha);
        }

        public override void HandleInput(InputHandler input)
        {
            // The controlling player index picks which gamepad state is checked for
            // disconnection; pausing is checked for both players.
            int playerIndex = (int)ControllingPlayer;
            // Only the controlling player's pad is checked for disconnection, while pause presses
            // are read for both ScreenManager players.
            GamePadState gamepadState = input.currentPadStates[playerIndex];

            // Check if the gamepad has been disconnected
            bool gamepadDisconnected = input.padPreviouslyConnected[playerIndex] &&
                !gamepadState.IsConnected;

            // The pause screen is added on top of this one with no controlling player. A
            // disconnection counts only when padPreviouslyConnected is true for that index and the
            // current pad state is not connected.
            if (input.IsPauseGame(ScreenManager.Player1) || input.IsPauseGame(ScreenManager.Player2) || gamepadDisconnected)
            {
                ScreenManager.AddScreen(new PauseScreen(), null);
            }
        }

        /// <summary>
        /// Counts time from when the game-over condition first holds. Once the count passes
        /// gameOverDelay (1000 ms), it adds the game-over background and the game-over screen,
        /// which is handed this screen. In one-player mode, player 1 below 0 lives is enough; in
        /// two-player mode, both players must be below 0. For example, at 16 ms frames the timer
        /// reaches 1008 after 63 frames and the screens are added.
        /// </summary>
        public void checkForGameOver(GameTime gameTime)
        {
            // Check for a game over
            if (p1LivesRemaining < 0 && ScreenManager.PlayerNumState == PlayerNum.onePlayer)
            {
                timeTilGameOver += gameTime.ElapsedGameTime.Milliseconds;
                ScreenManager.LeftStatColor = Color.Black;
                if (timeTilGameOver > gameOverDelay)
                {
                    ScreenManager.AddScreen(new GameOverBackgroundScreen(), null);
                    ScreenManager.AddScreen(new GameOverScreen(this), null);
                }
            }
            else if (p1LivesRemaining < 0 && p2LivesRemaining < 0 && ScreenManager.PlayerNumState == PlayerNum.twoPlayers)
            {                
                timeTilGameOver += gameTime.ElapsedGameTime.Milliseconds;
                ScreenManager.LeftStatColor = Color.Black;
                ScreenManager.RightStatColor = Color.Black;
                if (timeTilGameOver > gameOverDelay)
                {
                    ScreenManager.AddScreen(new GameOverBackgroundScreen(), null);
                    ScreenManager.AddScreen(new GameOverScreen(this), null);
                }
            }
        }

        /// <summary>
        /// Update the sliding texts.
        /// </summary>
        public virtual void updateText(GameTime gameTime)
        {
            // Texts update themselves and are dropped once RemoveText is true; drawText draws the
            // remaining ones in list order.
            for (int i = 0; i < slidingTextList.Count; i++)
            {
                slidingTextList[i].Update(gameTime);
                if (slidingTextList[i].RemoveText == true)
                {
                    slidingTextList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Update the enemies.
        /// </summary>
        public virtual void updateEnemies(GameTime gameTime)
        {
            // An enemy marked IsOnscreen is culled once it is more than 100 px below the viewport,
            // more than 100 px above the top, more than 100 px left of the left edge, or anywhere
            // past the right edge. Enemies with IsOnscreen false are not culled here. For example,
            // with a 720-high viewport an enemy at y 821 is removed and one at y 820 stays.
            for (int i = 0; i < enemyList.Count; i++)
            {                
                if ((enemyList[i].enemyPosition.Y > ScreenManager.GraphicsDevice.Viewport.Height + 100 ||
                    enemyList[i].enemyPosition.Y < -100 ||
                    enemyList[i].enemyPosition.X < -100 ||
                    enemyList[i].enemyPosition.X > ScreenManager.GraphicsDevice.Viewport.Width) && enemyList[i].IsOnscreen)
                {
                    enemyList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Update enemy bullets.
        /// </summary>
        public void updateEnemyBullets(GameTime gameTime)
        {
            // For each enemy with fireBullet set this frame, adds a bullet pattern chosen by enemy
            // type. The type tests are separate ifs, not else-ifs, and an enemy type not listed
            // adds nothing.
            foreach (Enemy enemy in enemyList)
            {
                if (enemy.fireBullet == true)
                {
                    if (enemy is BasicEnemy || enemy is BasicEnemyAlt)
                    {
                        // Basic and runner enemies each fire one green BasicBullet with the vector
                        // (0, 5).
                        bulletList.Add(new BasicBullet(content.Load<Texture2D>("Images/3Dbullet"), enemy.bulletPosition,
                            new Vector2(0, 5), new Point(14,14), 1f, Color.Green));
                    }
                    if (enemy is RunnerEnemy || enemy is RunnerEnemyAlt)
                    {
                        bulletList.Add(new BasicBullet(content.Load<Texture2D>("Images/3Dbullet"), enemy.bulletPosition,
                            new Vector2(0, 5), new Point(14,14), 1f, Color.Green));
                    }
                    if (enemy is FlankingEnemy || enemy is FlankingEnemyAlt)
                    {                        
                        // Flanking enemies and Boss1 fire three SpreadShots, passing 0, 1 and 2 as
                        // the index argument, so the three shots differ only by that value.
                        for (int i = 0; i < 3; i++)
                        {
                            bulletList.Add(new SpreadShot(content.Load<Texture2D>("Images/3Dbullet"),
                            enemy.bulletPosition, new Vector2(0, 3), new Point(14,14), i, 1f, Color.Red));
                        }
                    }
                    if (enemy is SquidEnemy || enemy is SquidEnemyAlt)
                    {
                        // Squid lasers pass 1 when isLeftSide is set and 2 otherwise; the two
                        // shots are otherwise identical.
                        if (enemy.isLeftSide == true)
                            bulletList.Add(new Laser(content.Load<Texture2D>("Images/3Dbullet"),
                                enemy.bulletPosition, new Vector2(0, 3), new Point(14,14), 1, 1f, Color.LightBlue));
                        else
                            bulletList.Add(new Laser(content.Load<Texture2D>("Images/3Dbullet"),
                                enemy.bulletPosition, new Vector2(0, 3), new Point(14, 14), 2, 1f, Color.LightBlue));
                    }
                    if (enemy is ShieldEnemy || enemy is ShieldEnemyAlt)
                    {
                        // Shield enemies fire gold bullets, the same colour reflectBullets gives
                        // to bullets bounced off an enemy shield.
                        bulletList.Add(new BasicBullet(content.Load<Texture2D>("Images/3Dbullet"), enemy.bulletPosition,
                            new Vector2(0, 5), new Point(14,14), 1f, Color.Gold));
                    }
                    if (enemy is WormholeEnemy || enemy is WormholeEnemyAlt)
                    {
                        // Wormhole bullets are skipped by reflection and by the plain hit test in
                        // collisionCheck. Instead, collisionCheck pulls a nearby ship toward them
                        // and kills it when it touches their centre.
                        bulletList.Add(new Wormhole(content.Load<Texture2D>("Images/wormhole"), enemy.bulletPosition,
                            new Vector2(0, 5), new Point(125, 136), 0f, Color.White));
                    }
                    if (enemy is Boss1)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            bulletList.Add(new SpreadShot(content.Load<Texture2D>("Images/3Dbullet"),
                                enemy.bulletPosition, new Vector2(0, 3), new Point(14,14), i, 1f, Color.Red));
                        }
                    }
                    // Boss2 always fires a pair of lasers 70 px above its gun point, at +42 and
                    // -72 px. Its secondary shot depends on health: above 10 it fires one red
                    // bullet at -14 px, and at 10 or less it fires two three-way spreads at +47
                    // and -87 px. So health 11 gives one bullet and health 10 gives six.
                    // fireThirdBullet adds two more lasers at +17 and -47 px.
                    if (enemy is Boss2)
                    {
                        bulletList.Add(new BossLaser(content.Load<Texture2D>("Images/3Dbullet"),
                            new Vector2(enemy.bulletPosition.X + 42, enemy.bulletPosition.Y - 70),
                            new Vector2(0, 3), new Point(14,14), 1f, Color.Blue));
                        bulletList.Add(new BossLaser(content.Load<Texture2D>("Images/3Dbullet"),
                            new Vector2(enemy.bulletPosition.X - 72, enemy.bulletPosition.Y - 70),
                            new Vector2(0, 3), new Point(14,14), 1f, Color.Blue));
                        if (enemy.Health > 10 && enemy.fireSecondaryBullet)
                            bulletList.Add(new BasicBullet(content.Load<Texture2D>("Images/3Dbullet"),
                                new Vector2(enemy.bulletPosition.X - 14, enemy.bulletPosition.Y),
                                new Vector2(0, 4), new Point(14, 14), 1f, Color.Red));
                        if (enemy.Health <= 10 && enemy.fireSecondaryBullet)
                        {
                            for (int i = 0; i < 3; i++)
                            {
                                bulletList.Add(new SpreadShot(content.Load<Texture2D>("Images/3Dbullet"),
                                    new Vector2(enemy.bulletPosition.X + 47, enemy.bulletPosition.Y), 
                                    new Vector2(0, 3), new Point(14,14), i, 1f, Color.Red));
                            }
                            for (int i = 0; i < 3; i++)
                            {
                                bulletList.Add(new SpreadShot(content.Load<Texture2D>("Images/3Dbullet"),
                                    new Vector2(enemy.bulletPosition.X - 87, enemy.bulletPosition.Y),
                                    new Vector2(0, 3), new Point(14,14), i, 1f, Color.Red));
                            }
                        }
                        if (enemy.fireThirdBullet)
                        {
                            bulletList.Add(new BossLaser(content.Load<Texture2D>("Images/3Dbullet"),
                                new Vector2(enemy.bulletPosition.X + 17, enemy.bulletPosition.Y - 70),
                                new Vector2(0, 3), new Point(14,14), 1f, Color.Blue));
                            bulletList.Add(new BossLaser(content.Load<Texture2D>("Images/3Dbullet"),
                                new Vector2(enemy.bulletPosition.X - 47, enemy.bulletPosition.Y - 70),
                                new Vector2(0, 3), new Point(14,14), 1f, Color.Blue));
                        }
                    }
                    // Boss3 fires two lasers using the thin basic-bullet texture, plus four
                    // three-way spreads at (-86, -63), (+86, -63), (-66, -120) and (+66, -120).
                    // That is fourteen bullets per volley.
                    if (enemy is Boss3)
                    {
                        bulletList.Add(new BossLaser(content.Load<Texture2D>("Images/basicbullet"),
                            new Vector2(enemy.bulletPosition.X + 41, enemy.bulletPosition.Y - 43),
                            new Vector2(0, 4), new Point(9, 41), 1f, Color.Blue));
                        bulletList.Add(new BossLaser(content.Load<Texture2D>("Images/basicbullet"),
                            new Vector2(enemy.bulletPosition.X - 46, enemy.bulletPosition.Y - 43),
                            new Vector2(0, 4), new Point(9, 41), 1f, Color.Blue));
                        for (int i = 0; i < 3; i++)
                        {
                            bulletList.Add(new SpreadShot(content.Load<Texture2D>("Images/3Dbullet"),
                                new Vector2(enemy.bulletPosition.X - 86, enemy.bulletPosition.Y - 63),
                                new Vector2(0, 3), new Point(14,14), i, 1f, Color.Red));
                        }
                        for (int i = 0; i < 3; i++)
                        {
                            bulletList.Add(new SpreadShot(content.Load<Texture2D>("Images/3Dbullet"),
                                new Vector2(enemy.bulletPosition.X + 86, enemy.bulletPosition.Y - 63),
                                new Vector2(0, 3), new Point(14,14), i, 1f, Color.Red));
                        }
                        for (int i = 0; i < 3; i++)
                        {
                            bulletList.Add(new SpreadShot(content.Load<Texture2D>("Images/3Dbullet"),
                                new Vector2(enemy.bulletPosition.X + -66, enemy.bulletPosition.Y - 120),
                                new Vector2(0, 3), new Point(14,14), i, 1f, Color.Red));
                        }
                        for (int i = 0; i < 3; i++)
                        {
                            bulletList.Add(new SpreadShot(content.Load<Texture2D>("Images/3Dbullet"),
                                new Vector2(enemy.bulletPosition.X + 66, enemy.bulletPosition.Y - 120),
                                new Vector2(0, 3), new Point(14,14), i, 1f, Color.Red));
                        }
                    }

                    // This runs once per firing enemy and sets the flag on the whole list, not
                    // only on the bullets just added.
                    foreach (Bullet bullet in bulletList)
                    {
                        bullet.isActive = true;
                    }
                }
            }
            // Bullets move after spawning, so a new bullet takes its first step in the same frame
            // it was fired.
            foreach (Bullet bullet in bulletList)
            {
                bullet.Update(gameTime);
            }
            for (int i = 0; i < bulletList.Count; i++)
            {
                // Enemy bullets are dropped when they pass the top or bottom edge or are inactive;
                // there is no sideways bound.
                if (bulletList[i].bulletPosition.Y > ScreenManager.GraphicsDevice.Viewport.Height ||
                    bulletList[i].bulletPosition.Y < 0 || !bulletList[i].isActive)
                {
                    bulletList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Update tractorbeam.
        /// </summary>
        public void updateTractorBeam(GameTime gameTime, ref Player player, ref StatusBars beamStatus, ref StatusBars ammoStatus, ref int newLifeCount,
            ref int currentScore, ref List<TractorBeam> tBeam, ref int respawnDrawTime)
        {
            // Beam Refresh Indicator
            if (beamStatus.StatusBarHeight >= 100)
            {
                // Once the beam bar reaches 100, it blinks: after 75 ms it turns white, and after
                // a further 50 ms it turns blue again and both timers restart. Kills add (int)(101
                // * 0.2) = 20 each, so five kills give exactly 100. The two blink timers are
                // single fields shared by both players' calls.
                beamFlashOnDelay += gameTime.ElapsedGameTime.Milliseconds;
                if (beamFlashOnDelay > 75)
                {
                    beamStatus.StatusBarColor = Color.White;

                    beamFlashOffDelay += gameTime.ElapsedGameTime.Milliseconds;
                    if (beamFlashOffDelay > 50)
                    {
                        beamStatus.StatusBarColor = Color.Blue;
                        beamFlashOnDelay = 0;
                        beamFlashOffDelay = 0;
                    }
                }
            }

            // Beam usage
            if (player.fireTractorBeam && (player.Alive || (!player.Alive && respawnDrawTime > 1000)))
            {
                beamStatus.StatusBarColor = Color.Blue;
                if (tBeam.Count < 1)
                {
                    // The beam starts 40 px left of and 30 px above the ship's gun point.
                    tBeam.Add(new TractorBeam(content.Load<Texture2D>("Images/beamsheet"),
                        new Vector2(player.bulletPosition.X - 40, player.bulletPosition.Y - 30)));

                    foreach (TractorBeam beam in tBeam)
                    {
                        beam.isActive = true;
                    }
                }
            }

            // Update the beam
            foreach (TractorBeam beam in tBeam)
            {
                // A beam that moves more than 128 px past the top or bottom of the viewport ends,
                // and the beam bar is emptied so it has to be refilled.
                beam.Update(gameTime);
                if (beam.beamPosition.Y > ScreenManager.GraphicsDevice.Viewport.Height + 128 ||
                    beam.beamPosition.Y < -128)
                {
                    beam.isActive = false;
                    beamStatus.StatusBarHeight = 0;
                    beamStatus.StatusBarColor = Color.Blue;
                }
            }
            
            // If it hits an enemy...
            foreach (TractorBeam beam in tBeam)
            {
                // A beam touching an on-screen, non-boss enemy captures it. The enemy's type picks
                // the weapon, ship sheet, indicator colour, bullet count and panel colour: basic
                // or runner 20, flanking 10, squid 3, charge 3, shield 15, wormhole 2. An enemy of
                // any other type gives no new weapon but is still captured, scored and removed.
                for (int i = 0; i < enemyList.Count; i++)
                {
                    if (beam.collisionRect.Intersects(enemyList[i].collisionRect) && enemyList[i].IsOnscreen &&
                        !(enemyList[i] is Boss1) && !(enemyList[i] is Boss2) && !(enemyList[i] is Boss3))
                    {                        
                        if (enemyList[i] is BasicEnemy || enemyList[i] is RunnerEnemy || enemyList[i] is BasicEnemyAlt || enemyList[i] is RunnerEnemyAlt)
                        {
                            // The weapon name set here is what updatePlayerBullets matches with
                            // Equals to choose a firing pattern.
                            player.playerWeapon = "basic";
                            player.Texture = content.Load<Texture2D>("Images/shipsheetgreen");
                            player.IndColor = Color.Green;
                            player.bulletCount = 20;
                            if (player.PlayerStatus.Equals("player1"))
                            {
                                ScreenManager.LeftStatColor = Color.SeaGreen;
                                p1WeaponStatus.StatusBarColor = Color.SeaGreen;
                            }
                            else if (player.PlayerStatus.Equals("player2"))
                            {
                                ScreenManager.RightStatColor = Color.SeaGreen;
                                p2WeaponStatus.StatusBarColor = Color.SeaGreen;
                            }
                        }
                        if (enemyList[i] is FlankingEnemy || enemyList[i] is FlankingEnemyAlt)
                        {
                            player.playerWeapon = "spread";
                            player.Texture = content.Load<Texture2D>("Images/shipsheetred");
                            player.IndColor = Color.Red;
                            player.bulletCount = 10;
                            if (player.PlayerStatus.Equals("player1"))
                            {
                                ScreenManager.LeftStatColor = Color.Red;
                                p1WeaponStatus.StatusBarColor = Color.Red;
                            }
                            else if (player.PlayerStatus.Equals("player2"))
                            {
                                ScreenManager.RightStatColor = Color.Red;
                                p2WeaponStatus.StatusBarColor = Color.Red;
                            }
                        }
                        if (enemyList[i] is SquidEnemy || enemyList[i] is SquidEnemyAlt)
                        {
                            player.playerWeapon = "laser";
                            player.Texture = content.Load<Texture2D>("Images/shipsheetteal");
                            player.IndColor = Color.Teal;
                            player.bulletCount = 3;
                            if (player.PlayerStatus.Equals("player1"))
                            {
                                ScreenManager.LeftStatColor = Color.Teal;
                                p1WeaponStatus.StatusBarColor = Color.Teal;
                            }
                            else if (player.PlayerStatus.Equals("player2"))
                            {
                                ScreenManager.RightStatColor = Color.Teal;
                                p2WeaponStatus.StatusBarColor = Color.Teal;
                            }
                        }
                        if (enemyList[i] is ChargeEnemy || enemyList[i] is ChargeEnemyAlt)
                        {
                            player.playerWeapon = "charge";
                            player.Texture = content.Load<Texture2D>("Images/shipsheetorange");
                            player.IndColor = Color.DarkOrange;
                            player.bulletCount = 3;
                            if (player.PlayerStatus.Equals("player1"))
                            {
                                ScreenManager.LeftStatColor = Color.DarkOrange;
                                p1WeaponStatus.StatusBarColor = Color.DarkOrange;
                            }
                            else if (player.PlayerStatus.Equals("player2"))
                            {
                                ScreenManager.RightStatColor = Color.DarkOrange;
                                p2WeaponStatus.StatusBarColor = Color.DarkOrange;
                            }
                        }
                        if (enemyList[i] is ShieldEnemy || enemyList[i] is ShieldEnemyAlt)
                        {
                            player.playerWeapon = "shield";
                            player.Texture = content.Load<Texture2D>("Images/shipsheetgold");
                            player.IndColor = Color.Gold;
                            player.bulletCount = 15;
                            if (player.PlayerStatus.Equals("player1"))
                            {
                                ScreenManager.LeftStatColor = Color.Gold;
                                p1WeaponStatus.StatusBarColor = Color.Gold;
                            }
                            else if (player.PlayerStatus.Equals("player2"))
                            {
                                ScreenManager.RightStatColor = Color.Gold;
                                p2WeaponStatus.StatusBarColor = Color.Gold;
                            }
                        }
                        if (enemyList[i] is WormholeEnemy || enemyList[i] is WormholeEnemyAlt)
                        {
                            player.playerWeapon = "wormhole";
                            player.Texture = content.Load<Texture2D>("Images/shipsheetpurple");
                            player.IndColor = Color.Purple;
                            player.bulletCount = 2;
                            if (player.PlayerStatus.Equals("player1"))
                            {
                                ScreenManager.LeftStatColor = Color.Purple;
                                p1WeaponStatus.StatusBarColor = Color.Purple;
                            }
                            else if (player.PlayerStatus.Equals("player2"))
                            {
                                ScreenManager.RightStatColor = Color.Purple;
                                p2WeaponStatus.StatusBarColor = Color.Purple;
                            }
                        }

                        // A captured weapon always starts with a full ammo bar whatever its bullet
                        // count.
                        ammoStatus.StatusBarHeight = (int)originalAmmoStatusHeight;
                        // After any capture, the gun is enabled and the enemy's score goes into
                        // both the running score and the new-life counter. The enemy then leaves
                        // the list, the beam ends, and the beam bar is emptied and moved back to
                        // its original X.
                        player.canShoot = true;
                        newLifeCount += enemyList[i].enemyScore;
                        currentScore += enemyList[i].enemyScore;
                        enemyList.RemoveAt(i);
                        beam.isActive = false;
                        beamStatus.StatusBarHeight = 0;
                        beamStatus.StatusBarColor = Color.Blue;
                        beamStatus.PositionX = beamStatus.OriginalPositionX;
                    }
                }
            }
            
            // Remove dead beams
            for (int i = 0; i < tBeam.Count; i++)
            {
                // Removing the spent beam frees the single slot, so a new beam can be launched in
                // a later frame.
                if (!tBeam[i].isActive)
                    tBeam.RemoveAt(i);
            }
        }

        /// <summary>
        /// Update explosions.
        /// </summary>
        public void updateExplosions(GameTime gameTime)
        {
            foreach (Explosion explosion in explosionList)
            {
                explosion.Update(gameTime);
                // An explosion ends once the last of its nine frames, (2,2) on the 3x3 sheet,
                // has played: the wrap after it moves the frame to row 3.
                if (explosion.cFrame.Y == 3)
                {
                    explosion.Active = false;
                }
            }
            for (int i = 0; i < explosionList.Count; i++)
            {
                if (!explosionList[i].Active)
                {
                    // Finished explosions leave the list and are no longer drawn.
                    explosionList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Updates the player bullets.
        /// </summary>
        public void updatePlayerBullets(GameTime gameTime, ref Player player, ref int playerShotDelay, ref int laserDelay, ref int currentScore, 
            ref int newLifeCount, ref StatusBars ammoStatus, List<Bullet> playerBulletList, ref int respawnDrawTime)
        {
            // Bullet Usage
            playerShotDelay += gameTime.ElapsedGameTime.Milliseconds;
            // Elapsed milliseconds pile up, but while no shot is fired the counter is pinned at
            // 401, so idle time can't be banked. A shot subtracts 400, leaving 1; at 16 ms frames
            // the next shot is possible 25 frames later, when the counter reaches 401 again. While
            // the ship is charging the gate stays shut and the counter keeps growing.
            if (playerShotDelay > 400 && !player.IsCharging)
            {
                playerShotDelay = 401;
                // Any press resets the delay, even one that spawns nothing, such as weapon "none"
                // or a blocked charge or shield.
                if (player.fireBullet && (player.Alive || (!player.Alive && respawnDrawTime > 1000)))
                {
                    playerShotDelay -= 400;
                    if (player.playerWeapon.Equals("basic"))
                    {
                        // Flying straight fires two bolts, one at the gun point and one 24 px left
                        // of it, raised by 41 px, the second value of the Point(9, 41) passed with
                        // them. A ship turned left or right fires a single bolt at -18 or -15 px.
                        if (!player.TurnedLeft && !player.TurnedRight)
                        {
                            playerBulletList.Add(new BasicBullet(content.Load<Texture2D>("Images/basicbullet"),
                                new Vector2(player.bulletPosition.X, player.bulletPosition.Y - 41), new Vector2(0, 5), new Point(9, 41), 1f, Color.White));
                            playerBulletList.Add(new BasicBullet(content.Load<Texture2D>("Images/basicbullet"),
                                new Vector2(player.bulletPosition.X - 24, player.bulletPosition.Y - 41), new Vector2(0, 5), new Point(9, 41), 1f, Color.White));
                        }
                        if (player.TurnedLeft)
                        {
                            playerBulletList.Add(new BasicBullet(content.Load<Texture2D>("Images/basicbullet"),
                                new Vector2(player.bulletPosition.X - 18, player.bulletPosition.Y - 41), new Vector2(0, 5), new Point(9, 41), 1f, Color.White));
                        }
                        if (player.TurnedRight)
                        {
                            playerBulletList.Add(new BasicBullet(content.Load<Texture2D>("Images/basicbullet"),
                                new Vector2(player.bulletPosition.X - 15, player.bulletPosition.Y - 41), new Vector2(0, 5), new Point(9, 41), 1f, Color.White));
                        }
                        // The cost per shot is (int)(146 * 0.05 + 1) = 8, however many bolts came
                        // out, so 20 shots take 160 off a 146 bar.
                        ammoStatus.StatusBarHeight -= (int)(originalAmmoStatusHeight * .05 + 1);  // 1 bullet = 5% sub loss
                        player.bulletCount -= 1;
                    }

                    if (player.playerWeapon.Equals("spread"))
                    {
                        if (!player.TurnedLeft && !player.TurnedRight)
                        {
                            // Flying straight fires three SpreadShots with index 0, 1 and 2; a
                            // turned ship fires one red BasicBullet instead.
                            for (int i = 0; i < 3; i++)
                            {
                                playerBulletList.Add(new SpreadShot(content.Load<Texture2D>("Images/3Dbullet"),
                                    new Vector2(player.bulletPosition.X - 15, player.bulletPosition.Y), new Vector2(0, 5), new Point(14,14), i, 1f, Color.Red));
                            }
                        }
                        if (player.TurnedLeft)
                        {
                            playerBulletList.Add(new BasicBullet(content.Load<Texture2D>("Images/3Dbullet"),
                                new Vector2(player.bulletPosition.X - 18, player.bulletPosition.Y), new Vector2(0, 5), new Point(14,14), 1f, Color.Red));
                        }
                        if (player.TurnedRight)
                        {
                            playerBulletList.Add(new BasicBullet(content.Load<Texture2D>("Images/3Dbullet"),
                                new Vector2(player.bulletPosition.X - 15, player.bulletPosition.Y), new Vector2(0, 5), new Point(14,14), 1f, Color.Red));
                        }
                        // Each shot costs (int)(146 * 0.1 + 1) = 15, so ten shots take 150.
                        ammoStatus.StatusBarHeight -= (int)(originalAmmoStatusHeight * .1 + 1);  // 1 bullet = 10% sub loss
                        player.bulletCount -= 1;
                    }

                    if (player.playerWeapon.Equals("laser"))
                    {
                        if (!player.TurnedLeft && !player.TurnedRight)
                        {
                            // Each PlayerLaser is given Point(14, 600) and starts 600 px above the
                            // gun point. Lasers are not deactivated on hit, so one laser can keep
                            // dealing damage.
                            playerBulletList.Add(new PlayerLaser(content.Load<Texture2D>("Images/laser"),
                                new Vector2(player.bulletPosition.X, player.bulletPosition.Y - 600), new Vector2(0, 4), new Point(14, 600), 1f, Color.White));
                            playerBulletList.Add(new PlayerLaser(content.Load<Texture2D>("Images/laser"),
                                new Vector2(player.bulletPosition.X - 24, player.bulletPosition.Y - 600), new Vector2(0, 4), new Point(14, 600), 1f, Color.White));
                        }
                        if (player.TurnedLeft)
                        {
                            playerBulletList.Add(new PlayerLaser(content.Load<Texture2D>("Images/laser"),
                                new Vector2(player.bulletPosition.X - 18, player.bulletPosition.Y - 600), new Vector2(0, 4), new Point(14, 600), 1f, Color.White));
                        }
                        if (player.TurnedRight)
                        {
                            playerBulletList.Add(new PlayerLaser(content.Load<Texture2D>("Images/laser"),
                                new Vector2(player.bulletPosition.X - 15, player.bulletPosition.Y - 600), new Vector2(0, 4), new Point(14, 600), 1f, Color.White));
                        }
                        // Each shot costs (int)(146 / 3 + 1) = 49, so three shots take 147.
                        ammoStatus.StatusBarHeight -= (int)(originalAmmoStatusHeight * .33333333333333333333 + 1);  // 1 bullet = 33% sub loss
                        player.bulletCount -= 1;
                    }

                    // A charge starts only when the ship isn't already charging, spinning or
                    // backflipping. This branch sets IsCharging and takes ammo but doesn't change
                    // bulletCount, and while IsCharging is set the shot gate above stays closed.
                    if (player.playerWeapon.Equals("charge") && !player.IsCharging && !player.SpinningLeft && !player.SpinningRight && !player.Backflipping)
                    {
                        player.IsCharging = true;
                        // Same 49-point cost as a laser shot.
                        ammoStatus.StatusBarHeight -= (int)(originalAmmoStatusHeight * .33333333333333333333 + 1);  // 1 bullet = 33% sub loss
                    }

                    if (player.playerWeapon.Equals("wormhole"))
                    {
                        // A wormhole is placed 50 px above the gun point. Each shot costs
                        // (int)(146 * 0.5) = 73 with no +1, so two shots empty the 146 bar
                        // exactly.
                        playerBulletList.Add(new Wormhole(content.Load<Texture2D>("Images/wormhole"),
                            new Vector2(player.bulletPosition.X, player.bulletPosition.Y - 50), new Vector2(0, 5), new Point(125, 136), 1f, Color.White));
                        ammoStatus.StatusBarHeight -= (int)(originalAmmoStatusHeight * .5);  // 1 bullet = 50% sub loss
                        player.bulletCount -= 1;
                    }

                    // The shield also needs the ship flying straight. If any of these tests fails,
                    // the press still costs the shot delay but no ammo.
                    if (player.playerWeapon.Equals("shield") && !player.IsCharging && !player.SpinningLeft && !player.SpinningRight && !player.Backflipping && !player.TurnedLeft && !player.TurnedRight)
                    {
                        player.IsShielded = true;
                        // Each use costs (int)(146 * 0.0667 + 1) = 10, so fifteen uses take 150.
                        ammoStatus.StatusBarHeight -= (int)(originalAmmoStatusHeight * .06666666666666667 + 1);   // 1 bullet = 6.66667% sub loss
                        player.bulletCount -= 1;
                    }
                }
            }
            // With no ammo left, the ship goes back to the default: gun off, shield dropped,
            // default sheet and blue colours, weapon "none". This runs every frame while the count
            // is 0, including at level start, because initializeLevel sets the count to 0.
            if (player.bulletCount == 0)
            {
                ammoStatus.PositionY = ammoStatus.OriginalPositionY;
                player.canShoot = false;
                if (player.IsShielded) player.IsShielded = false;
                player.Texture = content.Load<Texture2D>("Images/shipsheet3d");
                player.IndColor = Color.Blue;
                if (player.PlayerStatus.Equals("player1"))
                {
                    ScreenManager.LeftStatColor = Color.Blue;
                    p1WeaponStatus.StatusBarColor = Color.Blue;
                }
                else if (player.PlayerStatus.Equals("player2"))
                {
                    ScreenManager.RightStatColor = Color.Blue;
                    p2WeaponStatus.StatusBarColor = Color.Blue;
                }
                player.playerWeapon = "none";
            }

            // Update bullets
            foreach (Bullet bullet in playerBulletList)
            {
                // Every player bullet is marked active again each frame before its hit tests.
                // BulletDirectionY is set after Update, so it applies from the bullet's next step.
                bullet.isActive = true;
                bullet.Update(gameTime);
                bullet.BulletDirectionY = -1;
                for (int i = 0; i < enemyList.Count; i++)
                {
                    // Pull state is recomputed for each bullet, and a bullet that doesn't pull an
                    // enemy zeroes that enemy's modifiers below. As a result, the modifiers left
                    // after the loop come from the last bullet in the list.
                    enemyList[i].BeingPulledIn = false;
                    if (bullet is Wormhole && !(enemyList[i] is Boss1) && !(enemyList[i] is Boss2) && !(enemyList[i] is Boss3))
                    {
                        float horizontalDiff;
                        float verticalDiff;
                        // Offsets are enemy centre minus wormhole centre. Within 150 px on both
                        // axes, the enemy gets (X, Y) modifiers whose signs oppose the offset:
                        // above-left (+3, +3), below-right (-3, -5), above-right (-3, +3),
                        // below-left (+3, -5). For example, an enemy 100 px left of and 80 px
                        // above the wormhole has h -100 and v -80, so it takes the first case.
                        // Bosses are never pulled.
                        horizontalDiff = enemyList[i].CenterPoint.X - bullet.Center.X;
                        verticalDiff = enemyList[i].CenterPoint.Y - bullet.Center.Y;
                        if (verticalDiff <= 0 && horizontalDiff <= 0)
                        {
                            if (verticalDiff >= -150 && horizontalDiff >= -150)
                            {
                                enemyList[i].PositionModifierY = 3;
                                enemyList[i].PositionModifierX = 3;
                                enemyList[i].BeingPulledIn = true;
                            }
                        }
                        if (verticalDiff > 0 && horizontalDiff > 0)
                        {
                            if (verticalDiff < 150 && horizontalDiff < 150)
                            {
                                enemyList[i].PositionModifierY = -5;
                                enemyList[i].PositionModifierX = -3;
                                enemyList[i].BeingPulledIn = true;
                            }
                        }
                        if (verticalDiff < 0 && horizontalDiff > 0)
                        {
                            if (verticalDiff > -150 && horizontalDiff < 150)
                            {
                                enemyList[i].PositionModifierY = 3;
                                enemyList[i].PositionModifierX = -3;
                                enemyList[i].BeingPulledIn = true;
                            }
                        }
                        if (verticalDiff >= 0 && horizontalDiff <= 0)
                        {
                            if (verticalDiff <= 150 && horizontalDiff >= -150)
                            {
                                enemyList[i].PositionModifierY = -5;
                                enemyList[i].PositionModifierX = 3;
                                enemyList[i].BeingPulledIn = true;
                            }
                        }
                        // Touching the wormhole's CenterRect costs an enemy 1 health per frame, so
                        // an enemy with 3 health is gone after three frames of contact.
                        if (enemyList[i].collisionRect.Intersects(bullet.CenterRect))
                        {
                            enemyList[i].Health -= 1;
                        }
                    }
                    if (!enemyList[i].BeingPulledIn)
                    {
                        enemyList[i].PositionModifierX = 0;
                        enemyList[i].PositionModifierY = 0;
                    }
                    if (bullet.collisionRect.Intersects(enemyList[i].collisionRect) && enemyList[i].IsOnscreen)
                    {
                        // When only one enemy is left, it drives the boss health bar whatever its
                        // type. Normal bullets deal their Damage at once and shrink the bar by
                        // Damage / MaxHealth * 200; for example, 1 / 50 * 200 = 4 px. Lasers and
                        // wormholes only deal damage once their overlap time adds up past 500 ms.
                        if (enemyList.Count == 1)
                        {
                            if (!(bullet is PlayerLaser) && !(bullet is Wormhole))
                            {
                                bossStatus.StatusBarWidth -= (int)(((double)bullet.Damage / (double)enemyList[i].MaxHealth) * 200);
                                enemyList[i].Health -= bullet.Damage;
                            }
                            if (bullet is PlayerLaser || bullet is Wormhole)
                            {
                                laserDelay += gameTime.ElapsedGameTime.Milliseconds;
                                if (laserDelay > 500)
                                {
                                    enemyList[i].Health -= bullet.Damage;
                                    laserDelay = 0;
                                    bossStatus.StatusBarWidth -= (int)(((double)bullet.Damage / (double)enemyList[i].MaxHealth) * 200);
                                }
                            }
                        }
                        // With more than one enemy, any bullet except a wormhole deals its Damage
                        // on each frame of contact. Lasers and wormholes stay active after a hit,
                        // while other bullets end.
                        if (enemyList.Count > 1 && !(bullet is Wormhole))
                            enemyList[i].Health -= bullet.Damage;
                        if (!(bullet is PlayerLaser) && !(bullet is Wormhole))
                        {
                            bullet.isActive = false;
                        }
                    }

                    // A kill is scored into both the running score and the new-life counter. Boss
                    // explosions pass 1f to Explosion and all others pass 5f.
                    if (enemyList[i].Health <= 0)
                    {
                        if ((enemyList[i] is Boss1) || (enemyList[i] is Boss2) || (enemyList[i] is Boss3))
                            explosionList.Add(new Explosion(content.Load<Texture2D>("Images/explode_9"),
                            enemyList[i].enemyPosition, 1f));
                        else
                        {
                            explosionList.Add(new Explosion(content.Load<Texture2D>("Images/explode_9"),
                            enemyList[i].enemyPosition, 5f));
                        }
                        currentScore += enemyList[i].enemyScore;
                        newLifeCount += enemyList[i].enemyScore;
                        enemyList.RemoveAt(i);
                    }
                }
            }
            // Walking back from the end, a removal at i skips no bullet, so a spent one cannot be set
            // active again next frame.
            for (int i = playerBulletList.Count - 1; i >= 0; i--)
            {
                if (!playerBulletList[i].isActive)
                    playerBulletList.RemoveAt(i);
            }
        }

        /// <summary>
        /// Check for a bullet to be reflected
        /// </summary>
        public void reflectBullets(ref Player player, ref int newLifeCount, ref int currentScore, ref int killCount, ref StatusBars beamStatus)
        {
            // An enemy bullet is reflected when it touches a ship that is spinning, backflipping,
            // charging or shielded and it hasn't been reflected yet. Wormholes are never
            // reflected, and Laser and BossLaser bullets leave this test unchanged.
            foreach (Bullet bullet in bulletList)
            {
                // Basic Reflection
                if (bullet.collisionRect.Intersects(player.collisionRect) &&
                    (player.SpinningLeft || player.SpinningRight || player.Backflipping || player.IsCharging || player.IsShielded) && !bullet.isReflected
                    && !(bullet is Wormhole))
                {
                    if (!(bullet is Laser) && !(bullet is BossLaser))
                    {
                        // Reflected bullets are turned upward, and the hit zone sets their
                        // sideways drift: centre 0, left side -0.5, right side 0.5. The tests run
                        // in that order, so a bullet touching the centre and a side takes the
                        // side's value. A backflip always sends the bullet straight up.
                        bullet.BulletDirectionY = -1;
                        if (!player.Backflipping)
                        {
                            if (bullet.collisionRect.Intersects(player.Center))
                            {
                                bullet.BulletDirectionX = 0;
                            }
                            if (bullet.collisionRect.Intersects(player.LeftSide))
                            {
                                bullet.BulletDirectionX = -0.5f;
                            }
                            if (bullet.collisionRect.Intersects(player.RightSide))
                            {
                                bullet.BulletDirectionX = 0.5f;
                            }
                        }
                        else bullet.BulletDirectionX = 0;
                        // The reflecting player is recorded so that only that player's own call
                        // can use the bullet to hurt enemies. Any label other than "player1"
                        // counts as player 2.
                        bullet.Color = Color.White;
                        bullet.isReflected = true;
                        if (player.PlayerStatus.Equals("player1"))
                        {
                            bullet.reflectedByPlayer1 = true;
                        }
                        else
                            bullet.reflectedByPlayer1 = false;
                    }
                }

                // The shield test comes first. A reflected bullet hitting any enemy's shield turns
                // gold, heads back down and loses its reflected flag, so it can hurt ships again
                // and be reflected again.
                for (int i = 0; i < enemyList.Count; i++)
                {
                    // Shield Check
                    if (bullet.isReflected && bullet.collisionRect.Intersects(enemyList[i].ShieldCollisionRect))
                    {
                        bullet.BulletDirectionY = 1;
                        bullet.Color = Color.Gold;
                        bullet.isReflected = false;
                    }
                    // Enemy Destruction
                    else if (bullet.isReflected && bullet.collisionRect.Intersects(enemyList[i].collisionRect) && enemyList[i].IsOnscreen
                        && ((player.PlayerStatus == "player1" && bullet.reflectedByPlayer1) || (player.PlayerStatus == "player2" && !bullet.reflectedByPlayer1)))
                    {
                        // A reflected bullet hurts an enemy only in the call for the player who
                        // reflected it, and the bullet ends on the hit.
                        enemyList[i].Health -= bullet.Damage;
                        bullet.isActive = false;
                        // For a lone enemy, the bar drops by 1 / MaxHealth * 200 per hit; for
                        // example, 5 px when MaxHealth is 40.
                        if (enemyList.Count == 1) bossStatus.StatusBarWidth -= (int)((1.0f / (double)enemyList[i].MaxHealth) * 200);
                        if (enemyList[i].Health <= 0)
                        {
                            newLifeCount += enemyList[i].enemyScore;
                            currentScore += enemyList[i].enemyScore;
                            if ((enemyList[i] is Boss1) || (enemyList[i] is Boss2) || (enemyList[i] is Boss3))
                                explosionList.Add(new Explosion(content.Load<Texture2D>("Images/explode_9"),
                                enemyList[i].enemyPosition, 1f));
                            else
                            {
                                explosionList.Add(new Explosion(content.Load<Texture2D>("Images/explode_9"),
                                enemyList[i].enemyPosition, 5f));
                            }
                            enemyList.RemoveAt(i);
                            // Kills count toward the beam only while the player has no beam ready
                            // and no ammo. Each counted kill adds 20 to the beam bar while the bar
                            // is under 101, and the fifth sets canUseTractorBeam and restarts the
                            // count.
                            if (!player.canUseTractorBeam && player.bulletCount == 0)
                            {
                                killCount += 1;
                                if (beamStatus.StatusBarHeight < originalBeamStatusHeight)
                                {
                                    beamStatus.StatusBarHeight += (int)((originalBeamStatusHeight) * .20);    // 20% per 5 kills
                                }
                            }
                        }
                        if (killCount >= 5)
                        {
                            player.canUseTractorBeam = true;
                            killCount = 0;
                        }
                    }
                }             
            }

            // Remove Dead Bullets
            for (int i = bulletList.Count - 1; i >= 0; i--)
            {
                // Only bullets that are both inactive and reflected are removed here. Walking
                // backwards keeps removals from skipping entries, and other spent bullets are left
                // for updateEnemyBullets.
                if (!bulletList[i].isActive && bulletList[i].isReflected)
                    bulletList.RemoveAt(i);
            }
        }

        /// <summary>
        /// Applies this frame's harm to one ship, in order: wormhole pull and wormhole deaths,
        /// deaths from plain enemy bullets, ramming with enemies, then the respawn timers. A death
        /// costs a life except in FreePlay and in the tutorial.
        /// </summary>
        public void collisionCheck(GameTime gameTime, ref Player player, ref int livesRemaining, ref int respawnTime,
            ref int respawnDrawTime, ref int respawnOffFlashTime, ref int respawnOnFlashTime, ref Vector2 startPosition,
            ref Thruster leftThruster, ref Thruster rightThruster, ref int chargeDelay)
        {
            // The pull flag starts false each frame; if no wormhole sets it, the ship's modifiers
            // are zeroed after the loop.
            player.BeingPulledIn = false;
            foreach (Bullet bullet in bulletList)
            {
                if (bullet is Wormhole && player.Alive)
                {
                    float horizontalDiff;
                    float verticalDiff;
                    // This is the same quadrant test used for enemies, with strength 2 on both
                    // axes. For example, a ship 120 px right of and 60 px below a wormhole has h
                    // 120 and v 60, so it gets (-2, -2).
                    horizontalDiff = player.CenterPoint.X - bullet.Center.X;
                    verticalDiff = player.CenterPoint.Y - bullet.Center.Y;
                    if (verticalDiff <= 0 && horizontalDiff <= 0)
                    {
                        if (verticalDiff >= -150 && horizontalDiff >= -150)
                        {
                            player.PositionModifierY = 2;
                            player.PositionModifierX = 2;
                            player.BeingPulledIn = true;
                        }
                    }
                    if (verticalDiff > 0 && horizontalDiff > 0)
                    {
                        if (verticalDiff < 150 && horizontalDiff < 150)
                        {
                            player.PositionModifierY = -2;
                            player.PositionModifierX = -2;
                            player.BeingPulledIn = true;
                        }
                    }
                    if (verticalDiff < 0 && horizontalDiff > 0)
                    {
                        if (verticalDiff > -150 && horizontalDiff < 150)
                        {
                            player.PositionModifierY = 2;
                            player.PositionModifierX = -2;
                            player.BeingPulledIn = true;
                        }
                    }
                    if (verticalDiff >= 0 && horizontalDiff <= 0)
                    {
                        if (verticalDiff <= 150 && horizontalDiff >= -150)
                        {
                            player.PositionModifierY = -2;
                            player.PositionModifierX = 2;
                            player.BeingPulledIn = true;
                        }
                    }
                    // The explosion is added before the ship is moved back to its start position,
                    // so it appears where the ship died.
                    if (player.collisionRect.Intersects(bullet.CenterRect))
                    {
                        if (ScreenManager.CurrentDifficultyState != Difficulty.FreePlay && ScreenManager.GameModeState != GameMode.Tutorial)
                        {
                            livesRemaining -= 1;
                        }
                        player.Alive = false;
                        explosionList.Add(new Explosion(content.Load<Texture2D>("Images/explode_9"),
                                player.playerPosition, 1f));
                        player.resetPlayerValues();
                        player.playerPosition = startPosition;
                    }
                }
            }
            if (!player.BeingPulledIn)
            {
                player.PositionModifierX = 0;
                player.PositionModifierY = 0;
            }
            for (int i = 0; i < bulletList.Count; i++)
            {
                // A plain enemy bullet kills the ship only while the ship is alive and not
                // spinning, backflipping or charging, so a respawning ship can't be hit. Bullets
                // marked hasBeenReflected, and wormholes, are skipped.
                if (bulletList[i].collisionRect.Intersects(player.collisionRect)
                    && !bulletList[i].hasBeenReflected && !player.SpinningLeft && !player.SpinningRight && !player.Backflipping 
                    && !player.IsCharging && player.Alive && !(bulletList[i] is Wormhole))
                {
                    // The bullet leaves the list as soon as it hits, so it can't strike the ship
                    // again in a later frame.
                    bulletList.RemoveAt(i);
                    if (ScreenManager.CurrentDifficultyState != Difficulty.FreePlay && ScreenManager.GameModeState != GameMode.Tutorial)
                    {
                        livesRemaining -= 1;
                    }
                    player.Alive = false;
                    explosionList.Add(new Explosion(content.Load<Texture2D>("Images/explode_9"),
                                player.playerPosition, 1f));
                    player.playerPosition = startPosition;
                }
            }
            for (int i = 0; i < enemyList.Count; i++)
            {
                // On ramming contact, non-boss enemies always explode and leave the list. A
                // charging ship survives and hurts a boss by 1 health per 300 ms of contact,
                // shrinking its bar by 200 / MaxHealth. Without a charge the ship dies, even
                // against a boss.
                if (enemyList[i].collisionRect.Intersects(player.collisionRect) && (player.Alive ||
                    player.IsCharging))
                {
                    if (player.IsCharging && (enemyList[i] is Boss1 || enemyList[i] is Boss2 || enemyList[i] is Boss3))
                    {
                        chargeDelay += gameTime.ElapsedGameTime.Milliseconds;
                        if (chargeDelay > 300)
                        {
                            chargeDelay = 0;
                            enemyList[i].Health -= 1;
                            bossStatus.StatusBarWidth -= (int)((1.0f / (double)enemyList[i].MaxHealth) * 200);
                        }
                    }
                    if (!(enemyList[i] is Boss1) && !(enemyList[i] is Boss2) && !(enemyList[i] is Boss3))
                    {
                        explosionList.Add(new Explosion(content.Load<Texture2D>("Images/explode_9"),
                                enemyList[i].enemyPosition, 1f));
                        enemyList.RemoveAt(i);
                    }
                    if (!player.IsCharging)
                    {
                        if (ScreenManager.CurrentDifficultyState != Difficulty.FreePlay && ScreenManager.GameModeState != GameMode.Tutorial)
                        {
                            livesRemaining -= 1;
                        }
                        player.Alive = false;
                        player.resetPlayerValues();
                        explosionList.Add(new Explosion(content.Load<Texture2D>("Images/explode_9"),
                                player.playerPosition, 1f));
                        player.playerPosition = startPosition;
                    }
                }
            }
            // While the ship is dead, the thrusters are off and both respawn timers count up.
            // After 1100 ms the blink timers run: the off timer must pass 25 ms, then the on timer
            // 25 ms, and both restart; drawPlayer reads the off timer. Past 3000 ms the ship is
            // alive again and both counters restart, which at 16 ms frames is the 188th frame
            // (3008 ms).
            if (!player.Alive)
            {
                leftThruster.IsActive = false;
                rightThruster.IsActive = false;
                respawnDrawTime += gameTime.ElapsedGameTime.Milliseconds;
                if (respawnDrawTime > 1100)
                {
                    respawnOffFlashTime += gameTime.ElapsedGameTime.Milliseconds;
                    if (respawnOffFlashTime > 25)
                    {
                        respawnOnFlashTime += gameTime.ElapsedGameTime.Milliseconds;
                        if (respawnOnFlashTime > 25)
                        {
                            respawnOnFlashTime = 0;
                            respawnOffFlashTime = 0;
                        }
                    }
                }
                respawnTime += gameTime.ElapsedGameTime.Milliseconds;
                if (respawnTime > 3000)
                {
                    player.Alive = true;
                    respawnTime = 0;
                    respawnDrawTime = 0;
                    leftThruster.IsActive = true;
                    rightThruster.IsActive = true;
                }
            }
        }

        /// <summary>
        /// Draw back viewport
        /// </summary>
        public void drawBackViewport(GameTime gameTime)
        {
            // Draws the side panels: bars first, then the labels, rotated by rightAngle (a quarter
            // turn) so they run along the bars.
            spriteBatch.Begin();

            p1MainStatus.Draw(spriteBatch);
            p1AmmoStatus.Draw(spriteBatch);
            p1BeamStatus.Draw(spriteBatch);
            p1WeaponStatus.Draw(spriteBatch);
            spriteBatch.DrawString(statusFont, "Beam Power", new Vector2(182, 375),
                Color.White, rightAngle, Vector2.Zero, 1.0f, SpriteEffects.None, 1.0f);
            spriteBatch.DrawString(statusFont, "Ammo", new Vector2(234, 402),
                Color.White, rightAngle, Vector2.Zero, 1.0f, SpriteEffects.None, 1.0f);

            // The ammo count is shown only while a weapon is held, padded to two digits: 3 shows
            // as "03" and 15 as "15".
            if (!player1.playerWeapon.Equals("none"))
            {
                if (player1.bulletCount < 10)
                    spriteBatch.DrawString(statusFont, "0" + player1.bulletCount, new Vector2(200, 487), Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 1.0f);
                else
                    spriteBatch.DrawString(statusFont, player1.bulletCount + "", new Vector2(200, 487), Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 1.0f);
            }

            // The right panel is drawn only in two-player games, positioned from the viewport
            // width.
            if (ScreenManager.PlayerNumState == PlayerNum.twoPlayers)
            {
                p2MainStatus.Draw(spriteBatch);
                p2AmmoStatus.Draw(spriteBatch);
                p2BeamStatus.Draw(spriteBatch);
                p2WeaponStatus.Draw(spriteBatch);
                spriteBatch.DrawString(statusFont, "Beam Power",
                    new Vector2(ScreenManager.GraphicsDevice.Viewport.Width - 157, 375), Color.White, rightAngle, Vector2.Zero, 1.0f, SpriteEffects.None, 1.0f);
                spriteBatch.DrawString(statusFont, "Ammo",
                    new Vector2(ScreenManager.GraphicsDevice.Viewport.Width - 209, 402), Color.White, rightAngle, Vector2.Zero, 1.0f, SpriteEffects.None, 1.0f);

                if (!player2.playerWeapon.Equals("none"))
                {
                    if (player2.bulletCount < 10)
                        spriteBatch.DrawString(statusFont, "0" + player2.bulletCount, new Vector2(ScreenManager.GraphicsDevice.Viewport.Width - 222, 487), Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 1.0f);
                    else
                        spriteBatch.DrawString(statusFont, player2.bulletCount + "", new Vector2(ScreenManager.GraphicsDevice.Viewport.Width - 222, 487), Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 1.0f);
                }
            }

            spriteBatch.End();
        }

        /// <summary>
        /// Draw front viewport.
        /// </summary>
        public void drawFrontViewport(GameTime gameTime)
        {
            // The playfield is drawn in layers. Backgrounds go first in a normal pass, then beams,
            // bullets and explosions in an additive pass so overlapping colours add up. Enemies,
            // the ships, the score text and finally the sliding text are drawn on top.
            spriteBatch.Begin();
            background.Draw(spriteBatch);
            starField.Draw(spriteBatch);
            starField2.Draw(spriteBatch);
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
            drawBullets();  
            drawExplosions();
            spriteBatch.End();
            drawEnemies(gameTime);
            // A ship is drawn only while its lives are 0 or more, the same test that keeps it
            // updating.
            if (p1LivesRemaining >= 0)
                drawPlayer(gameTime, ref player1, ref p1RespawnDrawTime, ref p1RespawnOffFlashTime,
                    ref p1RespawnOnFlashTime, ref p1ThrusterDrawTime, ref p1LeftThruster, ref p1RightThruster);
            if (ScreenManager.PlayerNumState == PlayerNum.twoPlayers && p2LivesRemaining >= 0)
            {
                drawPlayer(gameTime, ref player2, ref p2RespawnDrawTime, ref p2RespawnOffFlashTime,
                    ref p1RespawnOnFlashTime, ref p2ThrusterDrawTime, ref p2LeftThruster, ref p2RightThruster);
            }
            spriteBatch.Begin();
            drawPlayerStatus(spriteBatch);
            spriteBatch.End();
            drawText(gameTime);
        }

        /// <summary>
        /// Draw player status.
        /// </summary>
        public void drawPlayerStatus(SpriteBatch spriteBatch)
        {
            // Nothing is drawn in the tutorial. Scores sit at the top of the safe area with lives
            // 15 px below; a negative count shows as 0, and FreePlay shows "Free Play" instead.
            if (ScreenManager.GameModeState != GameMode.Tutorial)
            {
                spriteBatch.DrawString(statusFont, "P1 Score: " + p1CurrentScore,
                        new Vector2(0, ScreenManager.SafeArea.Top), Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 1.0f);

                if (ScreenManager.CurrentDifficultyState != Difficulty.FreePlay && p1LivesRemaining >= 0)
                    spriteBatch.DrawString(statusFont, "P1 Lives: " + p1LivesRemaining,
                        new Vector2(0, ScreenManager.SafeArea.Top + 15), Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 1.0f);
                else if (ScreenManager.CurrentDifficultyState != Difficulty.FreePlay && p1LivesRemaining < 0)
                    spriteBatch.DrawString(statusFont, "P1 Lives: 0",
                        new Vector2(0, ScreenManager.SafeArea.Top + 15), Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 1.0f);
                else
                    spriteBatch.DrawString(statusFont, "Free Play",
                        new Vector2(0, ScreenManager.SafeArea.Top + 15), Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 1.0f);

                if (ScreenManager.PlayerNumState == PlayerNum.twoPlayers)
                {
                    // Player 2's text starts 192 px from the right edge.
                    string p2Score, p2Lives;

                    p2Score = "P2 Score: " + p2CurrentScore;
                    p2Lives = "P2 Lives: " + p2LivesRemaining;

                    spriteBatch.DrawString(statusFont, p2Score,
                        new Vector2(ScreenManager.GraphicsDevice.Viewport.Width - 192, ScreenManager.SafeArea.Top), Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 1.0f);

                    if (ScreenManager.CurrentDifficultyState != Difficulty.FreePlay && p2LivesRemaining >= 0)
                        spriteBatch.DrawString(statusFont, p2Lives,
                            new Vector2(ScreenManager.GraphicsDevice.Viewport.Width - 192, ScreenManager.SafeArea.Top + 15), Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 1.0f);
                    else if (ScreenManager.CurrentDifficultyState != Difficulty.FreePlay && p2LivesRemaining < 0)
                    {
                        p2Lives = "P2 Lives: 0";
                        spriteBatch.DrawString(statusFont, p2Lives,
                            new Vector2(ScreenManager.GraphicsDevice.Viewport.Width - 192, ScreenManager.SafeArea.Top + 15), Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 1.0f);
                    }
                    else
                    {
                        p2Lives = "Free Play";
                        spriteBatch.DrawString(statusFont, p2Lives,
                            new Vector2(ScreenManager.GraphicsDevice.Viewport.Width - 192, ScreenManager.SafeArea.Top + 15), Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 1.0f);
                    }
                }
            }
        }

        /// <summary>
        /// Draw player.
        /// </summary>
        public void drawPlayer(GameTime gameTime, ref Player player, ref int respawnDrawTime,
            ref int respawnOffFlashTime, ref int respawnOnFlashTime, ref int thrusterDrawTime,
            ref Thruster leftThruster, ref Thruster rightThruster)
        {
            // A dead ship is drawn only while respawnOffFlashTime is over 25, a value
            // collisionCheck raises only after 1100 ms of death. Its thrusters are drawn with it
            // here because collisionCheck keeps them inactive while it is dead, so the later
            // thruster draws don't run.
            if (player.Alive)
            {
                player.Draw(gameTime, spriteBatch);
            }
            if (player.Alive == false)
            {
                if (respawnOffFlashTime > 25)
                {
                    player.Draw(gameTime, spriteBatch);
                    if (!player.TurnedLeft && !player.SpinningLeft && !player.SpinningRight)
                        leftThruster.Draw(gameTime, spriteBatch);
                    if (!player.TurnedRight && !player.SpinningLeft && !player.SpinningRight)
                        rightThruster.Draw(gameTime, spriteBatch);
                }
            }

            thrusterDrawTime += gameTime.ElapsedGameTime.Milliseconds;
            // A spin or backflip turns both thrusters off and restarts the timer. Once 90 ms have
            // passed since the last one, and the ship is alive, they come back on.
            if (player.SpinningLeft || player.SpinningRight || player.Backflipping)
            {
                rightThruster.IsActive = false;
                leftThruster.IsActive = false;
                thrusterDrawTime = 0;
            }
            if (thrusterDrawTime > 90 && player.Alive)
            {
                rightThruster.IsActive = true;
                leftThruster.IsActive = true;
            }
            // The thruster on the side the ship is turned toward isn't drawn, and neither thruster
            // is drawn during spins or backflips.
            if (leftThruster.IsActive && !player.TurnedLeft && !player.SpinningLeft && !player.SpinningRight && !player.Backflipping)
            {
                leftThruster.Draw(gameTime, spriteBatch);
            }
            if (rightThruster.IsActive && !player.TurnedRight && !player.SpinningLeft && !player.SpinningRight && !player.Backflipping)
            {
                rightThruster.Draw(gameTime, spriteBatch);
            }
        }

        /// <summary>
        /// Draw enemies.
        /// </summary>
        public void drawEnemies(GameTime gameTime)
        {
            for (int i = 0; i < enemyList.Count; i++)
            {
                // Draw order follows list order, so later enemies are drawn over earlier ones.
                enemyList[i].Draw(spriteBatch);
            }
        }

        /// <summary>
        /// Draws the text.
        /// </summary>
        public void drawText(GameTime gameTime)
        {
            for (int i = 0; i < slidingTextList.Count; i++)
            {
                slidingTextList[i].Draw(spriteBatch, gameTime);
            }
        }

        /// <summary>
        /// Draw bullets
        /// </summary>
        public void drawBullets()
        {
            // All of these draw inside the additive pass opened in drawFrontViewport: beams first,
            // then enemy bullets, then player 1's and player 2's shots.
            foreach (TractorBeam beam in p1TBeamList)
            {
                beam.Draw(spriteBatch);
            }
            foreach (TractorBeam beam in p2TBeamList)
            {
                beam.Draw(spriteBatch);
            }
            foreach (Bullet bullet in bulletList)
            {
                bullet.Draw(spriteBatch);
            }
            foreach (Bullet bullet in p1BulletList)
            {
                bullet.Draw(spriteBatch);
            }
            foreach (Bullet bullet in p2BulletList)
            {
                bullet.Draw(spriteBatch);
            }
        }

        /// <summary>
        /// Draw explosions
        /// </summary>
        public void drawExplosions()
        {
            foreach (Explosion explosion in explosionList)
            {
                explosion.Draw(spriteBatch);
            }
        }

        /// <summary>
        /// Initializes the current level.
        /// </summary>
        public void initializeLevel()
        {
            // Clear timer
            playtime = 0;

            // Clear tractorbeam stuff
            p1TBeamList.Clear();
            // Must run after LoadContent, because it writes to the status bars and ships created
            // there. Lives, scores and new-life counters aren't touched, so they carry into the
            // next level.
            p2TBeamList.Clear();

            // Clear bullet stuff
            bulletList.Clear();
            p1BulletList.Clear();
            p2BulletList.Clear();

            // Clear Explosion Stuff
            explosionList.Clear();

            // Clear player 1 stuff
            p1KillCount = 0;
            p1BeamStatus.StatusBarColor = Color.Blue;
            // Both bars restart empty; kills refill the beam bar and a capture refills the ammo
            // bar.
            p1BeamStatus.StatusBarHeight = 0;
            p1AmmoStatus.StatusBarHeight = 0;
            p1RespawnTime = 0;
            p1RespawnDrawTime = 0;
            p1RespawnOffFlashTime = 0;
            p1RespawnOnFlashTime = 0;
            // A zero count makes updatePlayerBullets restore the default ship on the next update.
            // Clearing canUseTractorBeam means the beam must be earned again with five kills.
            player1.bulletCount = 0;
            player1.canUseTractorBeam = false;

            // Clear player2 stuff
            p2KillCount = 0;
            p2BeamStatus.StatusBarColor = Color.Blue;
            p2BeamStatus.StatusBarHeight = 0;
            p2AmmoStatus.StatusBarHeight = 0;
            p2RespawnTime = 0;
            p2RespawnDrawTime = 0;
            p2RespawnOffFlashTime = 0;
            p2RespawnOnFlashTime = 0;
            player2.bulletCount = 0;
            player2.canUseTractorBeam = false;

            // Boss stuff
            bossIsAlive = false;
            bossStatus.StatusBarWidth = 0;

            // Game over stuff
            timeTilGameOver = 0;

            levelCompleteDelay = 0;

            bossDelay = 0;
        }
    }
}
