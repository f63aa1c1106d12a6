#region Using Statements
using System.Linq;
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
    /// This class initializes an explosion with position, scale, and an area from the texture
    /// to use as an animation frame
    /// </summary>
    class Explosion
    {
        #region Instance Fields

        // Animation representing the explosion
        private Texture2D texture;

        // Position of the explosion
        private Vector2 position;

        // Size of explosion frame
        private Point frameSize;

        // Current frame from animation that we will draw
        private Point currentFrame;

        // Size of the plosion
        private float scale;

        #endregion

        #region Public Properties
        

        // Whether the explosion is active
        public bool Active
        {
            get { return isActive; }
            set { isActive = value; }
        }
        bool isActive = true;

        public Vector2 explosionPosition
        {
            get { return position; }
        }

        public Point cFrame
        {
            get { return currentFrame; }
        }
        #endregion

        #region Private Properties
        // Used for timing
        int timeSinceLastFrame = 0;

        // How long to show each explosion frame
        int explosionDelay = 90;
        #endregion

        #region Constructor/Destructor

        /// <summary>
        /// Constructor takes in texture, position, scale
        /// </summary>
        public Explosion(
            Texture2D texture,
            Vector2 position,
            float scale)
        {
            this.texture = texture;
            this.position = position;
            this.scale = scale;

            // Initialize frame info
            frameSize = new Point(66, 66);  // Size of explosion frame
            // Frame (0,0) maps to the top left 66 by 66 cell of the texture.
            currentFrame = new Point(0, 0); // Start at the beginning of animation
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each call adds only the milliseconds part of the elapsed time, so a frame gap of a
        /// second or more adds less than it should; normal frame times are far below that.
        /// </summary>
        public virtual void Update(GameTime gameTime)
        {
            // Add to the elapsed time
            timeSinceLastFrame += gameTime.ElapsedGameTime.Milliseconds;

            // If delay time is up
            if (timeSinceLastFrame > explosionDelay)
            {
                // Advance the animation to the next frame horizontally
                currentFrame.X++;

                // Subtracting the delay instead of zeroing keeps the leftover time, so frames stay
                // evenly paced; e.g. 100 ms elapsed leaves 10 ms toward the next 90 ms frame.
                timeSinceLastFrame -= explosionDelay;

                // Go to next line when we reach the end of a horizontal
                // line of sprites
                if (currentFrame.X == 3)
                {
                    currentFrame.X = 0;
                    // Nothing here stops the explosion when the three rows run out; the caller
                    // clears Active once the row reaches 3.
                    currentFrame.Y++;
                }
            }
        }

        /// <summary>
        /// Draws the explosion
        /// </summary>
        public virtual void Draw(SpriteBatch spriteBatch)
        {
   
            // Draw the animation:
            spriteBatch.Draw(
                texture,
                position,
                new Rectangle(
                    currentFrame.X * frameSize.X,
                    currentFrame.Y * frameSize.Y,
                    frameSize.X,
                    frameSize.Y),
                    Color.White,
                0f,
                Vector2.Zero,
                scale,
                SpriteEffects.None,
                0);
        }

        #endregion
    }
}
