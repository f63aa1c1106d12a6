using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Ricochet
{
    /// <summary>
    /// Goes between two sets of screens. Load makes every current screen exit; once they have all
    /// gone, the loading screen removes itself and adds the screens to load. While a slow load is
    /// under way it shows "Loading...".
    /// </summary>
    class LoadingScreen : Screen
    {
        bool loadingIsSlow;
        bool otherScreensAreGone;
        Screen[] screensToLoad;

        private LoadingScreen(bool loadingIsSlow, Screen[] screensToLoad)
        {
            this.loadingIsSlow = loadingIsSlow;
            this.screensToLoad = screensToLoad;

            TransitionOnTime = TimeSpan.FromSeconds(0.5);
        }

        /// <summary>
        /// Exits every current screen and puts the loading screen on top of them, with the given
        /// controlling player for the screens it will add.
        /// </summary>
        public static void Load(ScreenManager screenManager, bool loadingIsSlow,
                                PlayerIndex? controllingPlayer, params Screen[] screensToLoad)
        {
            foreach (Screen screen in screenManager.GetScreens())
                screen.ExitScreen();

            screenManager.AddScreen(new LoadingScreen(loadingIsSlow, screensToLoad), controllingPlayer);
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // Set by Draw, so a slow load starts only after "Loading..." has been drawn once.
            if (otherScreensAreGone)
            {
                ScreenManager.RemoveScreen(this);

                foreach (Screen screen in screensToLoad)
                {
                    ScreenManager.AddScreen(screen, ControllingPlayer);
                }

                // The load may have taken a while, so the next update must not see it as one
                // long frame.
                ScreenManager.Game.ResetElapsedTime();
            }
        }

        public override void Draw(GameTime gameTime)
        {
            // Once this is the only screen left, every screen before it has finished exiting.
            if (ScreenState == ScreenState.Active && ScreenManager.GetScreens().Length == 1)
                otherScreensAreGone = true;

            if (loadingIsSlow)
            {
                SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
                SpriteFont font = ScreenManager.Font;
                const string message = "Loading...";

                // Centred in the play area.
                Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
                Vector2 textPosition = (new Vector2(viewport.Width, viewport.Height) - font.MeasureString(message)) / 2;

                spriteBatch.Begin();
                spriteBatch.DrawString(font, message, textPosition, new Color(TransitionAlpha, TransitionAlpha, TransitionAlpha));
                spriteBatch.End();
            }
        }
    }
}
