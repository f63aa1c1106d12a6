#region Using Statements
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
#endregion Using Statements

namespace Ricochet
{
    /// <summary>
    /// This is the class that is a special form of the Bullet class and contains
    /// all the information needed to use a wormhole in the game. It inherits from
    /// the Bullet class and override any and all methods that are diferent from the standard
    /// bullet functioning.
    /// </summary>
    public class Wormhole : Bullet
    {
        //Time until size increase
        int timeTilSizeIncrease;

        //Time until the wormhole decreases in size
        int timeTilSizeDecrease;

        //Time until the wormhole performs its death animation (shrinking off the screen)
        int timeTilDeath;

        //If the size is increasing
        bool sizeIncreasing;

        //The original position of the wormhole before it's scaled
        Vector2 originalPosition;

        /// <summary>
        /// Constructor takes all the parameters of a standard bullet
        /// </summary>
        public Wormhole(Texture2D bullet, Vector2 position, Vector2 speed, Point frameSize, float scale, Color color)
            : base(bullet, position, speed, frameSize, scale, color)
        {
            playerFired = false;
            isActive = false;
            hasBeenReflected = false;
            // Starts inactive and moving straight down, with damage of 1.
            bDirection.Y = 1;
            bDirection.X = 0;
            damage = 1;
            rotation = 0f;
            rotationPt = new Vector2(frameSize.X / 2, frameSize.Y / 2);
            // The center is worked out from the scaled frame size, but Update then sets it to the
            // position each frame.
            center = new Vector2(position.X + frameSize.X * scale / 2, position.Y + frameSize.Y * scale / 2);

            timeTilSizeIncrease = 0;

            originalPosition.X = position.X;
            originalPosition.Y = position.Y;

            timeTilSizeIncrease = 0;
            timeTilSizeDecrease = 0;
            timeTilDeath = 0;

            sizeIncreasing = true;
        }

        /// <summary>
        /// Updates the wormhole (spin animation, scale, death animation, and determines when it has shrunk entirely
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            // The center follows the position, which matches when drawing is around rotationPt at
            // the frame middle.
            center.X = position.X;
            center.Y = position.Y;

            // The spin is a fixed step per update, so its speed depends on the frame rate.
            rotation = rotation + .05f;

            //increase the scale if there still hasn't been enough scaling done
            if (scale < 2f && sizeIncreasing == true)
            {
                timeTilSizeIncrease += gameTime.ElapsedGameTime.Milliseconds;
                if (timeTilSizeIncrease > 15)
                {
                    scale = scale + .01f;
                    timeTilSizeIncrease = 0;
                }
            }
            else
            {
                // Once grown, sizeIncreasing stays false, so it never grows again.
                sizeIncreasing = false;
                timeTilDeath += gameTime.ElapsedGameTime.Milliseconds;

                //when it has been active for 5 seconds, shrink the wormhole
                if (timeTilDeath > 5000)
                {
                    timeTilSizeDecrease += gameTime.ElapsedGameTime.Milliseconds;
                    if (timeTilSizeDecrease > 15)
                    {
                        // Shrinks 0.01 each step; from 2 down to 0.1 takes about 190 steps, near 3
                        // seconds.
                        scale = scale - .01f;
                        timeTilSizeDecrease = 0;
                    }
                }
                
                //when its been scaled down to little enough, make the wormhole inactive
                if (scale <= .1)
                {
                    isActive = false;
                }
            }
        }
    }
}
