/*
 * An image that slides in from the edge named by origin ("top", "bottom", "left" or "right") to
 * destinationPosition. If willTransitionOff is set, it waits waitTime milliseconds and then keeps
 * sliding out the far edge, where it flags removeImage. The start position is set on the first
 * Update, when the viewport size is read through screenManager. Draw renders the first frame,
 * greyed by a fade value.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Ricochet
{
	class SlidingImage : Screen
    {
        /// <summary>
        /// This is taken from the screen passed to the constructor and supplies the viewport size
        /// for the start and removal checks.
        /// </summary>
        protected ScreenManager screenManager;
        bool positionInitialized;

        byte fade;

        private Texture2D texture;
        private Vector2 position;
        private Point frameSize;
        private string origin;
        private Vector2 destinationPosition;
        private int speed;
        /// <summary>
        /// Milliseconds counted down only after the image reaches its destination, and only while
        /// willTransitionOff is set.
        /// </summary>
        private int waitTime;
        private bool willTransitionOff;
        /// <summary>
        /// Update sets this once the image has left the viewport after its wait. Nothing in this
        /// class clears it.
        /// </summary>
        private bool removeImage;

        public SlidingImage(Screen screen, Texture2D texture, string origin, Point frameSize, Vector2 destinationPosition, int speed, int waitTime, bool willTransitionOff)
        {
            screenManager = screen.ScreenManager;
            this.texture = texture;        
            this.origin = origin;
            this.speed = speed;
            this.willTransitionOff = willTransitionOff;
            this.waitTime = waitTime;
            // This is only a placeholder. initializePosition sets the real start on the first
            // Update.
            position = new Vector2(0, 0);
            this.frameSize = frameSize;
            this.destinationPosition = destinationPosition;
            positionInitialized = false;
            removeImage = false;
        }

        public virtual void Update(GameTime gameTime)
        {
            if (!positionInitialized)
            initializePosition();

            // With an origin that matches none of the four names, the image never moves and stays
            // at (0, 0).
            if (origin.Equals("top"))
            {
                // Movement is in whole speed steps, so the image can pass the destination.
                // Starting at -100 with speed 7 and a destination Y of 30, it stops at 33.
                if (position.Y < destinationPosition.Y)
                {
                    position.Y += speed;
                }
                else if (willTransitionOff)
                {
                    // The countdown starts only after arrival. With willTransitionOff false,
                    // waitTime never changes and the image stays put.
                    waitTime -= gameTime.ElapsedGameTime.Milliseconds;
                }

                // Once waitTime is below zero the image keeps moving the same way on every update.
                // A waitTime of exactly 0 still needs one more tick.
                if (waitTime < 0 && willTransitionOff)
                {
                    position.Y += speed;
                }
            }
            else if (origin.Equals("bottom"))
            {
                if (position.Y > destinationPosition.Y)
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
                if (position.X < destinationPosition.X)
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
                if (position.X > destinationPosition.X)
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

            // The waitTime check stops early removal. A bottom-origin image starts below the
            // viewport height, so without the check it would be flagged on its first update.
            if (waitTime < 0 && (position.X > screenManager.GraphicsDevice.Viewport.Width
                || position.X < -texture.Width || position.Y > screenManager.GraphicsDevice.Viewport.Height || position.Y < -texture.Height))
            {
                removeImage = true;
            }
        }

        public virtual void Draw(SpriteBatch spriteBatch, GameTime gameTime, byte fade)
        {
            // Begin and End wrap this draw in its own batch, so it must not be called inside
            // another Begin/End pair.
            spriteBatch.Begin();
            // The source rectangle takes the first frame at (0, 0). Fade is used for all three
            // channels with full alpha, so 255 draws normally and 0 draws black.
            spriteBatch.Draw(texture, position, new Rectangle(0, 0, frameSize.X, frameSize.Y), new Color(fade, fade, fade));
           
            spriteBatch.End();


        }
        public virtual void initializePosition()
        {
            if (origin.Equals("top"))
            {
                position.X = destinationPosition.X;
                position.Y = -texture.Height;
            }

            if (origin.Equals("bottom"))
            {
                position.X = destinationPosition.X;
                // The bottom start sits a full texture height below the viewport, while top and
                // left start just past their edge. The right start is exactly at the viewport
                // width.
                position.Y = screenManager.GraphicsDevice.Viewport.Height + texture.Height;
            }

            if (origin.Equals("left"))
            {
                position.X = -texture.Width;
                position.Y = destinationPosition.Y;
            }

            if (origin.Equals("right"))
            {
                position.X = screenManager.GraphicsDevice.Viewport.Width;
                position.Y = destinationPosition.Y;
            }
            // This flag makes Update run the setup only once.
            positionInitialized = true;
        }
    }
}
