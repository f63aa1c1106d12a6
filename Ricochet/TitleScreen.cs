using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Ricochet
{
    /// <summary>
    /// This screen opens at the beginning of the game, presents the title, and then
    /// transitions to the Main Menu screen to select game mode.
    /// </summary>
    class TitleScreen : Screen
    {
        /// <summary>
        /// Content manager instance for this screen.
        /// </summary>
        private ContentManager content;

        /// <summary>
        /// Texture for the background.
        /// </summary>
        private Texture2D backgroundTexture;

        /// <summary>
        /// Texture for the background overlay when enemy is on the right.
        /// </summary>
        private Texture2D backgroundOverlayEnemy;

        /// <summary>
        /// Texture for the background overlay when the ship is on the right.
        /// </summary>
        private Texture2D backgroundOverlayShip;

        /// <summary>
        /// Represents the enemy sliding image for this screen.
        /// </summary>
        private SlidingImage enemySlidingImg;
        
        /// <summary>
        /// Represents the ship sliding image for this screen.
        /// </summary>
        private SlidingImage shipSlidingImg;

        /// <summary>
        /// Constructor.
        /// </summary>
        public TitleScreen()
        {
            // Sliding timer delay.
            TransitionOnTime = System.TimeSpan.FromSeconds(0.5f);
            // Half a second each way, for both the fade-in and the fade-out.
            TransitionOffTime = System.TimeSpan.FromSeconds(0.5f);
        }

        public override void LoadContent()
        {
            // Created once, so a second LoadContent call reuses the same manager.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            backgroundTexture = content.Load<Texture2D>("Images/titlebackground");
            backgroundOverlayEnemy = content.Load<Texture2D>("Images/basicenemytitle");
            backgroundOverlayShip = content.Load<Texture2D>("Images/shiptitle");

            // Place the background overlay towards the upper right by default for colliding with the ship.
            enemySlidingImg = new SlidingImage(this, backgroundOverlayEnemy, "right", new Point(300 , 249), new Vector2(ScreenManager.GraphicsDevice.Viewport.Width - (backgroundOverlayEnemy.Width + 20), 20f), 4 , 0 , false);

            // Place the background overlay towards the lower left by default for coliliding with the basic enemy.
            shipSlidingImg = new SlidingImage(this, backgroundOverlayShip, "left", new Point(150, 121), new Vector2(100f, ScreenManager.GraphicsDevice.Viewport.Height - (backgroundOverlayShip.Height + 100)), 4 , 0 , false);

            // These stat colours live on the shared ScreenManager, so they stay black after this
            // screen until another screen sets them.
            ScreenManager.LeftStatColor = Color.Black;
            ScreenManager.RightStatColor = Color.Black;
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            enemySlidingImg.Update(gameTime);
            shipSlidingImg.Update(gameTime);

            // Passes false for coveredByOtherScreen, so the title keeps showing under the menu and
            // fades only when exiting. The sliding images keep moving even while covered.
            base.Update(gameTime, otherScreenHasFocus, false);
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            // The background is stretched to a fixed 772 by 720 area, not to the viewport.
            Rectangle bounds = new Rectangle(0, 0, 772, 720);
            byte fadeAlpha = TransitionAlpha;

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
            // A grey tint of fadeAlpha darkens the image toward black; its alpha stays at 255.
            spriteBatch.Draw(backgroundTexture, bounds, new Color(fadeAlpha, fadeAlpha, fadeAlpha));
            spriteBatch.End();

            // Draw the sliding images.
            enemySlidingImg.Draw(spriteBatch, gameTime, fadeAlpha);
            // Drawn after the background batch ends, so the images layer over it with the same
            // fade.
            shipSlidingImg.Draw(spriteBatch, gameTime, fadeAlpha);
        }
    }
}
