using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Ricochet
{
    /// <summary>
    /// Holds one screen-space bar whose drawn length comes from frameSize, so shrinking
    /// StatusBarWidth or StatusBarHeight crops the texture rather than scaling it.
    /// </summary>
    public class StatusBars
    {
        #region texture and position variables

        Texture2D texture;
        Point frameSize;
        Vector2 position;
        /// <summary>
        /// Kept apart from position so callers can move the bar and later put it back where it was
        /// created.
        /// </summary>
        Vector2 originalPosition;
        bool isMirrored;
        int originalWidth;
        Color statusColor;
        #endregion
        #region getters and setters
        public float PositionX
        {
            get { return position.X; }
            set { position.X = value; }
        }
        public float PositionY
        {
            get { return position.Y; }
            set { position.Y = value; }
        }

        public float OriginalPositionX
        {
            get { return originalPosition.X; }
            set { originalPosition.X = value; }
        }
        public float OriginalPositionY
        {
            get { return originalPosition.Y; }
            set { originalPosition.Y = value; }
        }
        public bool IsMirrored
        {
            get { return isMirrored; }
            set { isMirrored = value; }
        }
        /// <summary>
        /// Width and height double as the bar's value: the source rectangle is cut to this size, so
        /// a zero width draws nothing.
        /// </summary>
        public int StatusBarWidth
        {
            get { return frameSize.X; }
            set { frameSize.X = value; }
        }
        public int StatusBarHeight
        {
            get { return frameSize.Y; }
            set { frameSize.Y = value; }
        }
        public Color StatusBarColor
        {
            get { return statusColor; }
            set { statusColor = value; }
        }
        #endregion
        /// <summary>
        /// The start position is copied into originalPosition as well, so both begin equal.
        /// </summary>
        public StatusBars(Texture2D barTexture, Vector2 barPosition, Point barFrameSize, bool isMirrored, Color statusColor)
        {
            texture = barTexture;
            position = barPosition;
            frameSize = barFrameSize;
            this.isMirrored = isMirrored;
            originalPosition = barPosition;
            this.statusColor = statusColor;
        }
        public void Draw(SpriteBatch spriteBatch)
        {
            // Both branches draw the same cropped region from the texture's top-left corner; only
            // the flip differs.
            if (!isMirrored)
            {
                spriteBatch.Draw(
                texture,//texture
                position,//position from origin
                new Rectangle(0, 0, frameSize.X, frameSize.Y),//source rectangle of the frame (upper left corner, width and height)
                statusColor,//overlay color of the sprite
                0,//angle change of the drawing
                Vector2.Zero,//origin of the sprite
                1.0f,//scale
                SpriteEffects.None,//sprite flips
                0);//layerdepth of the sprite among other sprites
            }
            else
            {
                // FlipHorizontally mirrors the cropped region in place, so a mirrored bar still
                // sits at position with its origin at the top-left corner.
                spriteBatch.Draw(
                texture,//texture
                position,//position from origin
                new Rectangle(0, 0, frameSize.X, frameSize.Y),//source rectangle of the frame (upper left corner, width and height)
                statusColor,//overlay color of the sprite
                0,//angle change of the drawing
                Vector2.Zero,//origin of the sprite
                1.0f,//scale
                SpriteEffects.FlipHorizontally,//sprite flips
                0);//layerdepth of the sprite among other sprites
            }
        }

    }
}
