/*
 * Draws a full-window backdrop with a controls picture on top. It picks the keyboard or gamepad
 * picture from ScreenManager.IsKeyboard on every frame, so a change to that flag shows on the next
 * draw. The textures are loaded through the screen's own ContentManager, and both layers fade with
 * the screen's transition.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using System.IO.IsolatedStorage;

namespace Ricochet
{
    /// <summary>
    /// Background screen showing the controls for the chosen controller type.
    /// </summary>
    class ControlsBackgroundScreen : Screen
    {
        #region Fields
        ContentManager content;
        Texture2D backgroundTexture;
        Texture2D gamepadTexture;
        Texture2D keyboardTexture;
        #endregion

        #region Initialization

        public ControlsBackgroundScreen()
        {
            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(.5);
        }

        public override void LoadContent()
        {
            // The ContentManager is created only on the first load, so a repeated LoadContent
            // reuses it.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            backgroundTexture = content.Load<Texture2D>("Images/titlebackground");
            gamepadTexture = content.Load<Texture2D>("Images/gamepadcontrols");
            keyboardTexture = content.Load<Texture2D>("Images/keyboardcontrols");

        }
        #endregion

        #region Update and Draw

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // Passing false for coveredByOtherScreen means the base update never treats this
            // backdrop as covered, even when a menu sits on top of it.
            base.Update(gameTime, otherScreenHasFocus, false);
        }

        //Draw chosen controller type bitmap onto screen

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            Rectangle fullscreen = new Rectangle(0, 0, 772, 720);

            // TransitionAlpha is used for all three color channels, so the pictures are darkened
            // toward black while transitioning and drawn at full brightness at 255.
            byte fade = TransitionAlpha;

            spriteBatch.Begin();

            // Draw the background rectangle.
            spriteBatch.Draw(backgroundTexture, fullscreen,
                             new Color(fade, fade, fade));
            if (ScreenManager.IsKeyboard == true)
            {
                spriteBatch.Draw(keyboardTexture, fullscreen,
                             new Color(fade, fade, fade));
            }
            else
            {
                spriteBatch.Draw(gamepadTexture, fullscreen,
                             new Color(fade, fade, fade));
            }
            
            spriteBatch.End();
        }

        #endregion
    }
}
