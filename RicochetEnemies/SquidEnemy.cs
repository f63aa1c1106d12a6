/*
 * Runs a squid enemy that drops to its stop line, tilts one way or the other depending on which
 * half of the screen it is in, fires laser bursts, and then drifts off diagonally. Update needs
 * texture to be set first, because it centres the rotation point on the texture every frame.
 * Firing runs in 90-frame bursts separated by 3000 ms. onScreenTime grows only on firing frames
 * and ends the pattern at 7200 ms. ReadContent and Load only pass through to the base for
 * SquidEnemyContentReader.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Ricochet;

namespace Ricochet
{
    public class SquidEnemy : XmlEnemy
    {
        /// <summary>
        /// Counts milliseconds of firing frames only; at 16 ms per update a 90-frame burst adds
        /// 1440, so five bursts end the attack.
        /// </summary>
        private int onScreenTime = 0;

        public SquidEnemy()
            : base()
        {
            frameSize = new Point(73, 85);
            currentFrame = new Point(0, 0);
            speed = 3;
            bPosition = new Vector2(21, 80);
            bulletCount = 0;
            score = 10;
            fire = false;
            burstFrameCount = 0;
            collisionrectYOffset = 0;
            collisionrectXOffset = 0;
            isOnscreen = false;
            health = 1;
        }

        public override void Update(GameTime gameTime, Rectangle clientBounds)
        {
            base.Update(gameTime, clientBounds);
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
                    if (position.X < clientBounds.Width / 2)
                    {
                        isLeft = true;
                        // Tilt steps by 0.01 each update until rotation passes -0.8; the
                        // right-half branch mirrors this with +0.8.
                        if (rotation < -0.8)
                        { }
                        else
                        {
                            rotation -= .01f;
                        }
                        collisionrectYOffset = 20;
                        collisionrectXOffset = -32;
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
                    // laserStart latches once the tilt reaches 0.7 either way, about 70 updates
                    // after stopping if rotation starts at 0.
                    if (rotation >= .7f || rotation <= -.7f)
                        laserStart = true;
                }
                // This check comes before the counting, so the 90th firing frame still fires and
                // the reset lands on the next update.
                if (burstFrameCount == 90)
                {
                    bulletCount = 0;
                    burstFrameCount = 0;
                }
                bulletCount += gameTime.ElapsedGameTime.Milliseconds;
                if (bulletCount > 3000 && laserStart)
                {
                    burstFrameCount += 1;
                    fire = true;
                    onScreenTime += gameTime.ElapsedGameTime.Milliseconds;

                }
            }
            else
            {
                // A squid on the left half exits down-right and one on the right half exits
                // down-left, moving 2 px per update on each axis.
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

        protected internal override void ReadContent(ContentReader input)
        {
            base.ReadContent(input);
        }

        public override void Load(ContentManager content)
        {
            base.Load(content);
        }
    }
}
