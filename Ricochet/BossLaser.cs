/*
 * A boss projectile that starts inactive, not player-fired and not reflected, and moves straight
 * down by speed.Y on each Update; a hit costs the player one life.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Ricochet
{
    class BossLaser : Bullet
    {
        public BossLaser(Texture2D bullet, Vector2 position, Vector2 speed, Point frameSize, float scale, Color color)
            : base(bullet, position, speed, frameSize, scale, color)
        {
            playerFired = false;
            isActive = false;

            hasBeenReflected = false;

            bDirection.Y = 1;
            bDirection.X = 0;

            damage = 1;//damages player's life
        }

        /// <summary>
        /// Only Y changes, so the laser keeps the X it spawned at, and bDirection.Y of 1 makes a
        /// positive speed.Y move it down the screen.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            //goes in a straight line downward towards ship

            position.Y = (position.Y) + speed.Y * bDirection.Y;

        }
    }
}
