/*
 * Defines a boss that descends 3 per frame until it passes one eighth of the client height. It
 * then sweeps sideways between the screen edges, raising fire for one frame every 700 ms. The
 * bullet origin tracks the boss at offset (90, 198). Boss3ContentReader builds a new instance,
 * reads its content data and then loads its assets.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Ricochet
{
    public class Boss3 : XmlEnemy
    {
        private bool isCharging;
        /// <summary>
        /// Set once Y exceeds Height / 8; the descent then stops and the sideways sweep begins.
        /// </summary>
        private bool basicPattern;
        private int startChargeCount;
        private int chargeTime;


        public Boss3() : base()
        {
            frameSize = new Point(350, 270);
            currentFrame = new Point(0, 0);
            speed = 3.0f;
            bPosition = new Vector2(24, 53);
            bulletCount = 0;
            score = 200;
            fire = false;
            isOnscreen = false;

            isCharging = false;
            basicPattern = false;
            chargeTime = 0;
            health = 50;
            maxHealth = 50;
        }

        public override void Update(GameTime gameTime, Rectangle clientBounds)
        {
            // fire lasts a single frame, so it is cleared before the timer can raise it again.
            fire = false;



            if (!basicPattern)
            {
                position.Y+=speed;
            }


            if (position.Y > 0)
                isOnscreen = true;

            if (position.Y > clientBounds.Height / 8)
                basicPattern = true;

            if (basicPattern)
            {
                // speed now drives X only, and its sign after each bounce sets the direction.
                position.X+=speed;


                // Example: with a width of 1280, the 350-wide frame passes the edge once X exceeds
                // 930, and speed flips to -3.
                if (position.X + frameSize.X > clientBounds.Width)
                {
                    speed *= -1;
                }
                if (position.X < 0)
                {
                    speed *= -1;
                }
                bulletCount+=gameTime.ElapsedGameTime.Milliseconds;

                // The counter keeps any overshoot out of the check but resets to 0, so the gap
                // between shots is just over 700 ms.
                if (bulletCount > 700)
                {
                    bulletCount = 0;
                    fire = true;
                }
                bPosition.X = position.X + 90;
                bPosition.Y = position.Y + 198;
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
    public class Boss3ContentReader : ContentTypeReader<Boss3>
    {
        protected override Boss3 Read
            (ContentReader input, Boss3 existingInstance)
        {
            Boss3 enemy = new Boss3();
            enemy.ReadContent(input);
            enemy.Load(input.ContentManager);

            return enemy;
        }
    }
}
