/*
 * Shows a line of red text, centred horizontally on the viewport, that blinks on a timer and flags
 * itself for removal once its wait time runs out. Update advances the countdown and both blink
 * timers from elapsed milliseconds, and Draw only reads them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Ricochet
{
    public class FlashingText : Text
    {
        int offDelay;
        int onDelay;

        public FlashingText(Screen screen, string text, int waitTime, float positionY) : base(screen, text, waitTime, positionY)
        {
            this.screenManager = screen.ScreenManager;
            this.font = screenManager.Font;
            fontSize = font.MeasureString(text);
            this.text = text;
            this.waitTime = waitTime;
            // Centring puts x at half the viewport width minus half the text width. For example, a
            // 1280-pixel viewport and 200-pixel text give x = 540.
            position = new Vector2((screenManager.Game.GraphicsDevice.Viewport.Width / 2) - (fontSize.X / 2f), positionY);
            removeText = false;
            offDelay = 0;
            onDelay = 0;
        }

        public override void Update(GameTime gameTime)
        {
            waitTime -= gameTime.ElapsedGameTime.Milliseconds;

            if (waitTime < 0)
            {
                // Now transition this text out of the screen.
                removeText = true;
            }

            offDelay += gameTime.ElapsedGameTime.Milliseconds;

            // The text is hidden until offDelay passes 1000 ms. It then stays visible while
            // onDelay counts past 2000 ms, after which both timers reset, giving about 1 s off and
            // 2 s on.
            if (offDelay > 1000)
            {
                onDelay += gameTime.ElapsedGameTime.Milliseconds;

                if (onDelay > 2000)
                {
                    offDelay = 0;
                    onDelay = 0;
                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            if (offDelay > 1000)
            {
                spriteBatch.Begin();
                spriteBatch.DrawString(font, text, position, Color.Red);
                spriteBatch.End();
            }
        }
    }
}
