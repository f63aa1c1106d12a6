/*
 * Runs the same squid laser pattern as SquidEnemy, but is built directly from speed, health and
 * firing-delay modifiers, a stop line, a position and a texture instead of from content data.
 * Update drops to stopPosition and tilts by screen half until laserStart latches. It then fires
 * 90-frame bursts gated by bulletDelay. Once 7200 ms of firing frames have built up, it drifts off
 * diagonally.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Ricochet;

namespace Ricochet
{
    public class SquidEnemyAlt : Enemy
    {
        /// <summary>
        /// Only firing frames add to this, so it measures laser time, not time on screen.
        /// </summary>
        private int onScreenTime = 0;

        public SquidEnemyAlt(int speedModifier, int healthModifier, int bulletDelayModifier, int stopPosition, Vector2 position, Texture2D texture)
            : base(speedModifier, healthModifier, bulletDelayModifier, stopPosition, position, texture)
        {
            //setting class variables with default and incoming values for pattern instantiation
            frameSize = new Point(73, 85);
            currentFrame = new Point(0, 0);
            bPosition = new Vector2(21, 80);
            bulletCount = 0;
            score = 10;
            fire = false;
            burstFrameCount = 0;
            collisionrectYOffset = 0;
            collisionrectXOffset = 0;
            isOnscreen = false;
            textureAsset = "Images/squid";
            this.stopPosition = stopPosition;
            // speedModifier 2 gives a descent of 5 px per update; the exit drift stays at a fixed
            // 2 px.
            speed = 3 + speedModifier;
            health = 1 + healthModifier;
            // Update fires the laser once bulletDelay has passed.
            bulletDelay = 3000 - bulletDelayModifier;

        }

        public override void Update(GameTime gameTime, Rectangle clientBounds)
        {
            base.Update(gameTime, clientBounds);
            // The pivot is recomputed every update from the whole texture, so texture must be
            // non-null before the first Update.
            rotationPoint.X = texture.Width / 2;
            rotationPoint.Y = texture.Height / 2;
            fire = false;
            if (position.Y > 0)
                isOnscreen = true;
            if (position.Y < stopPosition)
                position.Y += speed;
            if (onScreenTime < 7200)
            {
                if (position.Y >= stopPosition)
                {
                    // The screen half the squid stops in sets, through isLeft, the tilt direction,
                    // the hitbox offsets, the muzzle side and the exit direction.
                    if (position.X < clientBounds.Width / 2)
                    {
                        isLeft = true;
                        if (rotation < -0.8)
                        { }
                        else
                        {
                            rotation -= .01f;
                        }
                        collisionrectYOffset = 20;
                        collisionrectXOffset = -32;
                        // The muzzle sits 14 px right of X on the left half and 14 px left of X on
                        // the right half, and 11 px down in both.
                        bPosition.X = position.X + 14;
                        bPosition.Y = position.Y + 11;
                    }
                    else
                    {
                        isLeft = false;
                        if (rotation > .8)
                        { }
                        else
                        {
                            rotation += .01f;
                        }
                        collisionrectYOffset = 20;
                        collisionrectXOffset = -40;
                        bPosition.X = position.X - 14;
                        bPosition.Y = position.Y + 11;
                    }
                    // Latches at 0.7, so firing may begin while the tilt is still heading for
                    // about 0.8.
                    if (rotation >= .7f || rotation <= -.7f)
                        laserStart = true;
                }
                // 90 firing frames make one burst; the counter reset then forces another bulletDelay
                // wait, 3 seconds less the modifier.
                if (burstFrameCount == 90)
                {
                    bulletCount = 0;
                    burstFrameCount = 0;
                }
                bulletCount += gameTime.ElapsedGameTime.Milliseconds;
                // With bulletDelayModifier 500 each burst waits 2500 ms; a modifier of 3000 or
                // more removes the pause between bursts.
                if (bulletCount > bulletDelay && laserStart)
                {
                    burstFrameCount += 1;
                    fire = true;
                    // At 16 ms per update each burst adds 1440 ms here, so five bursts reach 7200
                    // and switch to the exit.
                    onScreenTime += gameTime.ElapsedGameTime.Milliseconds;

                }
            }
            else
            {
                if (isLeft)
                {
                    position.X += 2;
                    position.Y += 2;
                }
                else
                {
                    position.X -= 2;
                    position.Y += 2;
                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }
    }
}
