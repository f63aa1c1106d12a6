/*
 * Defines a boss that descends until it passes one seventh of the client height and then switches
 * to an attack pattern. In that pattern it raises three fire flags for an outside caller to read
 * each frame. fire pulses after each 20 ms that build up, and fireSecondary after each 800 ms.
 * While health is above 15, fireThird rises every 6000 ms and stays set for 1000 ms. At health 15
 * or below, the laser timer stops advancing and the boss bounces sideways between the screen
 * edges. Boss2ContentReader builds a new instance, reads its content data and loads its assets.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Ricochet
{
    public class Boss2 : XmlEnemy
    {
        private bool firelasers;
        private bool firebullet;
        /// <summary>
        /// Set once Y passes Height / 7 and never cleared, so the descent stops for good.
        /// </summary>
        private bool basicPattern;
        /// <summary>
        /// Milliseconds toward the next fireSecondary pulse; the threshold is 800.
        /// </summary>
        private int bulletChargeCount;
        /// <summary>
        /// Milliseconds toward the next fireThird; it advances only while health is above 15, and
        /// the threshold is 6000.
        /// </summary>
        private int fireLaserCount;
        /// <summary>
        /// Milliseconds that fireThird has been on; once past 1000, fireThird is cleared and the
        /// count restarts.
        /// </summary>
        private int laserDuration;


        public Boss2() : base()
        {
            frameSize = new Point(170, 186);
            currentFrame = new Point(0, 0);
            speed = 1.0f;
            bPosition = new Vector2(24, 53);
            bulletCount = 0;
            fireLaserCount = 0;
            bulletChargeCount = 0;
            laserDuration = 0;
            score = 200;
            fire = false;
            isOnscreen = false;

            basicPattern = false;
            health = 20;
            maxHealth = 20;
            firebullet = false;
            fireSecondary = false;
            fireThird = false;
        }

        public override void Update(GameTime gameTime, Rectangle clientBounds)
        {
            // fire and fireSecondary are one-frame pulses, so they are cleared before the timers
            // can raise them again. fireThird is not cleared here because it has to last across
            // frames.
            fire = false;
            fireSecondary = false;

            if (fireThird == true)
            {
                laserDuration+=gameTime.ElapsedGameTime.Milliseconds;

                if (laserDuration > 1000)
                {
                    laserDuration = 0;
                    fireThird = false;
                }
            }

            if (!basicPattern)
            {
                position.Y+=speed;
            }


            if (position.Y > 0)
                isOnscreen = true;

            // Example: with a client height of 720, integer division gives 102, so the pattern
            // starts on the first frame Y exceeds 102.
            if (position.Y > clientBounds.Height / 7)
                basicPattern = true;

            if (basicPattern)
            {
                
                // Once health drops to 15 of its 20, the boss moves sideways, negating speed when
                // its right side passes the width or its X falls below 0.
                if (health <= 15)
                {
                    position.X+=speed;


                    if (position.X + frameSize.X > clientBounds.Width)
                    {
                        speed *= -1;
                    }
                    if (position.X < 0)
                    {
                        speed *= -1;
                    }
                }

                bulletCount+=gameTime.ElapsedGameTime.Milliseconds;

                // At about 16 ms per frame the count exceeds 20 on every second frame (32 ms), so
                // fire pulses on alternate frames.
                if (bulletCount > 20)
                {
                    bulletCount = 0;
                    fire = true;
                }

                bulletChargeCount+=gameTime.ElapsedGameTime.Milliseconds;

                if (bulletChargeCount > 800)
                {
                    bulletChargeCount = 0;
                    fireSecondary = true;
                }

                if(health > 15)
                {
                fireLaserCount+=gameTime.ElapsedGameTime.Milliseconds;

                    if (fireLaserCount > 6000)
                        {
                        fireLaserCount = 0;
                        fireThird = true;
                        }
                
                }



                // The bullet origin follows the boss at offset (89, 175) on every frame of the
                // attack pattern.
                bPosition.X = position.X + 89;
                bPosition.Y = position.Y + 175;
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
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
    public class Boss2ContentReader : ContentTypeReader<Boss2>
    {
        protected override Boss2 Read
            (ContentReader input, Boss2 existingInstance)
        {
            Boss2 enemy = new Boss2();
            enemy.ReadContent(input);
            enemy.Load(input.ContentManager);

            return enemy;
        }
    }
}
