/*
 * A full-screen backdrop for the credits. It loads one texture, stays active even when other
 * screens cover it, and draws the texture tinted by the transition alpha, so it fades in over one
 * second and out over half a second.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Ricochet
{
    class CreditsBackgroundScreen : Screen
    {
        #region Fields

        ContentManager content;
        Texture2D backgroundTexture;
        #endregion

        public CreditsBackgroundScreen()
        {
            TransitionOnTime = TimeSpan.FromSeconds(1.0);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        /// <summary>
        /// Load graphics content for the screen.
        /// </summary>
        public override void LoadContent()
        {
            // The ContentManager is created only on the first load, so later loads reuse it.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            backgroundTexture =
           content.Load<Texture2D>("Images/background3");
        }

        /// <summary>
        /// Updates the background screen.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // The background stays on even when covered by other screens.
            base.Update(gameTime, otherScreenHasFocus, false);
        }

        /// <summary>
        /// Draws the background screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            // This is a fixed 772 by 720 area, so the texture is stretched to fill it whatever its
            // own size.
            Rectangle bgRect = new Rectangle(0, 0, 772, 720);


            byte fadeAlpha = TransitionAlpha;

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Opaque);

            // All three color channels come from the transition alpha and blending is opaque, so
            // the image darkens toward black during transitions instead of turning see-through.
            spriteBatch.Draw(backgroundTexture, bgRect, new Color(fadeAlpha,
            fadeAlpha, fadeAlpha));
            spriteBatch.End();
        }
    }
}
