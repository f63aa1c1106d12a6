#region Using Statements

using System;
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

#endregion // Using Statements

namespace Ricochet
{
    /// <summary>
    /// Background screen shown behind the game over menu.
    /// </summary>
    class GameOverBackgroundScreen : Screen
    {
        #region Fields

        // Content.
        ContentManager content;
        Texture2D backgroundTexture;
        #endregion

        #region Initialization


        /// <summary>
        /// Creates the background screen and sets its transition times.
        /// </summary>
        public GameOverBackgroundScreen()
        {
            // Fades in over one second and out over half a second.
            TransitionOnTime = TimeSpan.FromSeconds(1);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        /// <summary>
        /// Loads graphics content for this screen using its own ContentManager.
        /// </summary>
        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            backgroundTexture = content.Load<Texture2D>("Images/background4");
        }


        /// <summary>
        /// Unloads this screen's content once the screen is removed.
        /// </summary>
        public override void UnloadContent()
        {
            content.Unload();
        }


        #endregion

        #region Update and Draw


        /// <summary>
        /// Updates the screen, which is never treated as covered by other screens.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // Passes false for covered so this background keeps drawing and transitioning beneath
            // the game over menu.
            base.Update(gameTime, otherScreenHasFocus, false);

        }


        /// <summary>
        /// Draws the background.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            // Fixed 772x720 area, not read from the viewport, so a different window size leaves
            // part unfilled or cut off.
            Rectangle fullscreen = new Rectangle(0, 0, 772, 720);


            // TransitionAlpha is used as a grey level, so the image darkens to black rather than
            // turning transparent.
            byte fade = TransitionAlpha;

            // No blending, so the texture overwrites whatever was drawn before it.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Opaque);

            // Draw the background rectangle.
            spriteBatch.Draw(backgroundTexture, fullscreen,
                             new Color(fade, fade, fade));

            spriteBatch.End();
        }

        #endregion
    }
}
