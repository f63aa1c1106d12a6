/*
 * Defines a charger that enters from whichever side it starts beyond and walks to a target column
 * near that edge. It waits there, and once more than 1000 ms have built up it charges across the
 * screen at twice its speed. Update runs the base update first, then picks the side and column
 * while still off screen, then walks, waits or charges. SideChargeEnemyContentReader builds a new
 * instance, reads its content data and loads its assets.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Ricochet
{
    public class SideChargeEnemy : ChargeEnemy
    {
        /// <summary>
        /// X to walk to before waiting: 20 when entering from the left, or clientBounds.Width - 60
        /// when entering from the right.
        /// </summary>
        private float targetColumn;
        /// <summary>
        /// Chooses both which way the enemy walks to the column and which way it charges.
        /// </summary>
        private bool comingFromLeft;

        public SideChargeEnemy() : base()
        {
            frameSize = new Point(50, 48);
            currentFrame = new Point(0, 0);
            speed = 3; // default 3
            bPosition = new Vector2(21, 80);
            bulletCount = 0;
            score = 80;
            fire = false;
            isOnscreen = false;
            health = 1;

            targetColumn = 20;
            comingFromLeft = true;
        }

        public override void Update(GameTime gameTime, Rectangle clientBounds)
        {
            base.Update(gameTime, clientBounds);

            // The side is chosen only while off screen, and starting beyond X 771 picks the right
            // side. Any other off-screen X keeps the constructor's left-side defaults.
            if (!isOnscreen && position.X < 0)
            {
                comingFromLeft = true;
                targetColumn = 20;
            }
            else if (!isOnscreen && position.X > 771)
            {
                comingFromLeft = false;
                targetColumn = clientBounds.Width - 60;
            }


            if (position.X > 0 && position.X < clientBounds.Width)
                isOnscreen = true;

            // Example from the right with a width of 800: the target is 740, and at speed 3 the
            // enemy steps left until X is at or below 740, then waits in the else branch.
            if (position.X < targetColumn && comingFromLeft)
            {
                position.X+=speed;
            }
            else if (position.X > targetColumn && !comingFromLeft)
            {
                position.X-=speed;
            }
            else
            {
                // bulletCount is not reset here, so once it passes 1000 the enemy moves 2 × speed
                // on every later frame, a continuous charge toward the far side.
                bulletCount+=gameTime.ElapsedGameTime.Milliseconds;

                if (bulletCount > 1000)
                {
                    if (comingFromLeft)
                    {
                        position.X += speed * 2;
                    }
                    else
                    {
                        position.X -= speed * 2;
                    }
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
    public class SideChargeEnemyContentReader : ContentTypeReader<SideChargeEnemy>
    {
        protected override SideChargeEnemy Read
            (ContentReader input, SideChargeEnemy existingInstance)
        {
            SideChargeEnemy enemy = new SideChargeEnemy();
            enemy.ReadContent(input);
            enemy.Load(input.ContentManager);

            return enemy;
        }
    }
}
