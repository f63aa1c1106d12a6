/*
 * Defines a content-loaded enemy that drops to a row near the top of the screen, waits there one
 * second, then charges downward at double speed. ChargeEnemy sets only the frame size, score and a
 * fixed shot origin. StdChargeEnemy adds the movement, and its reader creates an instance, reads
 * its fields and then loads its texture.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Ricochet
{
    public class ChargeEnemy : XmlEnemy
    {
        public ChargeEnemy()
        {
            frameSize = new Point(48, 50);
            currentFrame = new Point(0, 0);
            speed = 3.0f;
            // A fixed value; neither class recomputes it from position.
            bPosition = new Vector2(21, 80);

            bulletCount = 0;

            score = 80;

            fire = false;
            isOnscreen = false;

            health = 1;

        }

        public override void Update(GameTime gameTime, Rectangle clientBounds)
        {
            base.Update(gameTime, clientBounds);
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

    public class StdChargeEnemy : ChargeEnemy
    {
        public StdChargeEnemy()
        {
            frameSize = new Point(48, 50);
            currentFrame = new Point(0, 0);
            speed = 3.0f;
            bPosition = new Vector2(21, 80);

            bulletCount = 0;

            score = 80;

            fire = false;
            isOnscreen = false;

            health = 1;

        }

        public override void Update(GameTime gameTime, Rectangle clientBounds)
        {
            base.Update(gameTime, clientBounds);

            // Even spawnTime values stop at row 100 and odd values at row 80; a negative odd value
            // gives a remainder of -1, so it also picks 80.
            int posToChangeTo = 80;

            if (spawnTime % 2 == 0)
                posToChangeTo = 100;


            if (position.Y > 0)
                isOnscreen = true;

            // Descends by speed until Y reaches the target row; the final step can overshoot it by
            // up to speed minus one.
            if (position.Y < posToChangeTo)
                position.Y += speed;
            else
            {
                // bulletCount serves as the wait timer and is never reset, so once it passes 1000
                // ms the enemy charges 6 pixels per frame (at speed 3) on every later frame; fire
                // is never set.
                bulletCount += gameTime.ElapsedGameTime.Milliseconds;

                if (bulletCount > 1000)       // 1 seconds
                {
                    position.Y += (speed * 2);
                }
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

    public class StdChargeEnemyContentReader : ContentTypeReader<StdChargeEnemy>
    {
        /// <summary>
        /// Ignores existingInstance and builds a new enemy, which must read its content before Load
        /// uses textureAsset.
        /// </summary>
        protected override StdChargeEnemy Read(ContentReader input, StdChargeEnemy existingInstance)
        {
            StdChargeEnemy enemy = new StdChargeEnemy();

            enemy.ReadContent(input);
            enemy.Load(input.ContentManager);

            return enemy;
        }
    }
}
