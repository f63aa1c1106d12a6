/*
 * Text that slides in from an edge to a centred spot, holds for waitTime milliseconds if
 * willTransitionOff is set, then slides out the far edge and sets removeText. Top and bottom
 * entries are centred horizontally and stop at a third of the viewport height minus a third of the
 * text height. Left and right entries stop at horizontal centre and keep the positionY they were
 * given. The start position is set on the first Update from the measured font size.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Ricochet
{
	public class SlidingText : Text
    {
        bool positionInitialized;
        public SlidingText(Screen screen, string text, string origin, int speed, int waitTime, float positionY, bool willTransitionOff)
            :base(screen, text, origin, speed, waitTime, positionY, willTransitionOff)
        {
            // The text size measured with the manager's font drives both the centring and the
            // off-screen tests.
            screenManager = screen.ScreenManager;
			font = screenManager.Font;
			fontSize = font.MeasureString(text);
            this.text = text;
			this.speed = speed;
            this.origin = origin;
            this.waitTime = waitTime;
			// This starts just off the left edge at positionY. For left and right origins,
			// initializePosition changes only X, so positionY is kept.
			position = new Vector2 ( -fontSize.X, positionY );
            this.willTransitionOff = willTransitionOff;
            positionInitialized = false;
            removeText = false;
        }
		/// <summary>
		/// On the first call the start position is set from origin before any movement.
		/// </summary>
		public override void Update ( GameTime gameTime ) {
            if (!positionInitialized)
            initializePosition();

			if ( origin.Equals ( "top" ) )
			{
                // Viewport.Height / 3 is integer division. With a height of 720 and text 30 high,
                // the target is 240 - 10 = 230.
                if (position.Y < screenManager.GraphicsDevice.Viewport.Height / 3 - fontSize.Y / 3)
                {
                    position.Y += speed;
                }
                else if (willTransitionOff)
                {
                    waitTime -= gameTime.ElapsedGameTime.Milliseconds;
                }

                // This keeps sliding in the same direction once the countdown is below zero.
                // Without willTransitionOff the text stays at its target.
                if (waitTime < 0 && willTransitionOff)
                {
                    position.Y += speed;
                }
			}
            else if (origin.Equals("bottom"))
            {
                if (position.Y > screenManager.GraphicsDevice.Viewport.Height / 3 - fontSize.Y / 3)
                {
                    position.Y -= speed;
                }

                else if (willTransitionOff)
                {

                    waitTime -= gameTime.ElapsedGameTime.Milliseconds;
                }
                if (waitTime < 0 && willTransitionOff)
                {
                    position.Y -= speed;
                }
            }
            else if (origin.Equals("left"))
            {
                // The horizontal target is the centre. For example, a 1280-wide viewport and
                // 200-wide text give 640 - 100 = 540.
                if (position.X < screenManager.GraphicsDevice.Viewport.Width / 2 -  fontSize.X / 2)
                {
                    position.X += speed;
                }
                else if (willTransitionOff)
                {
                    waitTime -= gameTime.ElapsedGameTime.Milliseconds;
                }
                if (waitTime < 0 && willTransitionOff)
                {
                    position.X += speed;
                }
            }
            else if (origin.Equals("right"))
            {
                // Right entries step left in whole speed units, so they can stop up to speed - 1
                // pixels left of centre.
                if (position.X > screenManager.GraphicsDevice.Viewport.Width / 2 - fontSize.X / 2)
                {
                    position.X -= speed;
                }
                else if (willTransitionOff)
                {

                    waitTime -= gameTime.ElapsedGameTime.Milliseconds;
                }
                if (waitTime < 0 && willTransitionOff)
                {
                    position.X -= speed;
                }
            }

            // Removal waits for the countdown, because a bottom-origin start already lies below
            // the viewport height and would otherwise be flagged at once.
            if (waitTime < 0 && (position.X > screenManager.GraphicsDevice.Viewport.Width 
                || position.X < 0 - fontSize.X || position.Y > screenManager.GraphicsDevice.Viewport.Height || position.Y < 0 - fontSize.Y))
			{
                removeText = true;
			}
        }

        public virtual void initializePosition() {
            if (origin.Equals("top"))
            {
                position.X = screenManager.GraphicsDevice.Viewport.Width / 2 - fontSize.X / 2;
                position.Y = -fontSize.Y;
            }

            if (origin.Equals("bottom"))
            {
                position.X = screenManager.GraphicsDevice.Viewport.Width / 2 - fontSize.X / 2;
                // The bottom start sits a full text height below the viewport, while top starts
                // just above it.
                position.Y = screenManager.GraphicsDevice.Viewport.Height + fontSize.Y;
            }

            if (origin.Equals("left"))
            {
                position.X = -fontSize.X;
            }

            if (origin.Equals("right"))
            {
                // The right start sits exactly at the viewport width, which the removal test does
                // not yet count as off-screen.
                position.X = screenManager.GraphicsDevice.Viewport.Width;
            }
            positionInitialized = true;
        }
    }
}
