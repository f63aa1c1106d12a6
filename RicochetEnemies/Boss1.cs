/*
 * Runs a boss that descends into view, then sweeps sideways firing about every half second, and
 * after a random pause charges downward, turning back if it reaches the bottom. Update is a small
 * state machine over basicPattern and isCharging. basicPattern is set once the boss is a seventh
 * of the way down. One speed field serves the entry, the sweep and the charge. ReadContent and
 * Load only pass through to the base, which is where Boss1ContentReader's instance gets its data
 * and assets.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Ricochet;

namespace Ricochet
{
    public class Boss1 : XmlEnemy
    {
        private bool isCharging;
        private bool basicPattern;
        private int startChargeCount;
        private int chargeTime;
        private int chargeWaitTime;
        private Random rnd;
        public Boss1()
            : base()
        {
            frameSize = new Point(200, 171);
            currentFrame = new Point(0, 0);
            speed = 3;
            bPosition = new Vector2(24, 53);
            bulletCount = 0;
            score = 200;
            fire = false;
            isOnscreen = false;
            isCharging = false;
            basicPattern = false;
            chargeTime = 0;
            health = 20;
            maxHealth = 20;
            rnd = new Random();
            // Each charge wait falls between 3000 and 9999 ms, because Random.Next excludes its
            // upper bound.
            chargeWaitTime = rnd.Next(3000, 10000);
        }

        public override void Update(GameTime gameTime, Rectangle clientBounds)
        {
            fire = false;
            if (!basicPattern)
                position.Y += speed;
            if (position.Y > 0)
                isOnscreen = true;
            // On a 700-pixel-high window the sweep begins once Y passes 100; nothing here clears
            // the flag, so the entry descent runs only once.
            if (position.Y > clientBounds.Height / 7)
                basicPattern = true;
            if (basicPattern && !isCharging)
            {
                position.X += speed;
                // Bounces when the right side of the 200-wide frame passes the window edge, or
                // when X drops below 0.
                if (position.X + frameSize.X > clientBounds.Width)
                {
                    speed *= -1;
                }
                if (position.X < 0)
                {
                    speed *= -1;
                }
                bulletCount += gameTime.ElapsedGameTime.Milliseconds;
                if (bulletCount > 500)
                {
                    bulletCount = 0;
                    fire = true;
                }
                startChargeCount += gameTime.ElapsedGameTime.Milliseconds;
                if (startChargeCount > chargeWaitTime)
                {
                    isCharging = true;
                    // The charge always starts downward, whatever direction the sweep was going.
                    if (speed < 0)
                        speed *= -1;
                    // Subtracting instead of zeroing keeps the overshoot, so the next wait counts
                    // from when this one really ended.
                    startChargeCount -= chargeWaitTime;
                    chargeWaitTime = rnd.Next(3000, 10000);
                }
            }
            if (isCharging)
            {
                position.Y += speed * 2;
                // Flips when the frame bottom passes the window bottom, so the boss climbs back at
                // double speed for the rest of the 2200 ms.
                if (position.Y + frameSize.Y > clientBounds.Height)
                {
                    speed *= -1;
                }
                chargeTime += gameTime.ElapsedGameTime.Milliseconds;
                if (chargeTime > 2200)
                {
                    isCharging = false;
                    chargeTime -= 2200;
                    if (speed < 0)
                        speed *= -1;
                }
            }
            // The shot origin follows the boss every frame: 89 px right and 175 px down, just
            // below the 171-px frame.
            bPosition.X = position.X + 89;
            bPosition.Y = position.Y + 175;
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
}
