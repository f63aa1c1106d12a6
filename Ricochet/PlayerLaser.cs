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
    /// This is the class that is a special form of the BasicBullet class and contains
    /// all the information needed to use the lasers in the game. It inherits from
    /// the Bullet class and override any and all methods that are diferent from the standard
    /// bullet functioning.
    /// </summary>
    class PlayerLaser : BasicBullet
    {
        //time before removing from game
        int removalDelay;

        /// <summary>
        /// Constructor, takes in the standard parameters passed to a bullet instance
        /// </summary>
        public PlayerLaser(Texture2D bullet, Vector2 position, Vector2 speed, Point frameSize, float scale, Color color)
            : base(bullet, position, speed, frameSize, scale, color)
        {
            // Starts inactive, moving straight down, with damage of 1.
            playerFired = false;
            isActive = false;
            hasBeenReflected = false;
            bDirection.Y = 1;
            bDirection.X = 0;
            damage = 1;
        }

        /// <summary>
        /// Updates a player laser objects
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // removalDelay begins at zero and is never reset, so a laser that is used again keeps
            // its old time.
            removalDelay += gameTime.ElapsedGameTime.Milliseconds;

            // After 10 seconds alive the laser is made inactive, whether it has hit anything or
            // not.
            if (removalDelay > 10000)
            {
                isActive = false;
            }
        }
    }
}
