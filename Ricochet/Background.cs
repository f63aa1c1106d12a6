using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Ricochet
{
    /// <summary>
    /// Class that handles the texture for the game's background 
    /// scrolls vertically
    /// </summary>
    public class Background
    {
        /// <summary>
        /// A vertically scrolling backdrop that draws a second copy of the texture to fill the gap
        /// when it wraps.
        /// </summary>
        Texture2D texture;
        Color backgroundColor;

        /// <summary>
        /// These starting values give way to the loaded texture's size, except the viewport height
        /// and width.
        /// </summary>
        int viewportWidth = 772;
        int viewportHeight = 720;
        int backgroundWidth = 772;
        int backgroundHeight = 720;

        int backgroundOffset = 0;//where draw position for the image should be
        public int BackgroundOffset
        {
            get { return backgroundOffset; }
            set
            {
                // Each wrap adds or subtracts only one texture height, so a single jump bigger
                // than that can leave the offset out of range.
                backgroundOffset = value;
                //wraps the offset around the image height
                if (backgroundOffset < 0)
                    backgroundOffset += this.backgroundHeight;
                // An offset exactly equal to the height is allowed to stay; it draws like zero,
                // only shifted by one full image.
                if (backgroundOffset > this.backgroundHeight)
                    backgroundOffset -= this.backgroundHeight;

            }
        }
        /// <summary>
        /// Loads the background images of the game, 
        /// Preferably an image of the space with the width 
        /// of the screen and height more than that
        /// </summary>
        /// <param name="content">content from parent</param>
        /// <param name="background">string of the image that is being rendered</param>
        public Background(ContentManager content, string background)
        {

            texture = content.Load<Texture2D>(background);

            backgroundWidth = texture.Width;//texture width
            backgroundHeight = texture.Height;//texture height
        }

        /// <summary>
        /// Draws the image to the screen, then pre-draws the image 
        /// at the top of the screen to simulate space
        /// </summary>
        /// <param name="spriteBatch">the spritebatch grouping being utilized in the parent screen</param>
        public void Draw(SpriteBatch spriteBatch)
        {

            spriteBatch.Draw(texture, new Rectangle(0,
                -1 * backgroundOffset,
                viewportWidth, backgroundHeight), Color.White);

            // Once the part still showing is shorter than the viewport, the copy is drawn right
            // below it. For example, with a 1440 tall texture and an offset of 900, the first copy
            // ends at y 540 and the second fills 540 to 720.
            if (backgroundOffset > backgroundHeight - viewportHeight)
            {
                spriteBatch.Draw(texture, new Rectangle(0,
                    -1 * BackgroundOffset + backgroundHeight, viewportWidth, backgroundHeight),
                    Color.White);
            }
        }
    }
}
