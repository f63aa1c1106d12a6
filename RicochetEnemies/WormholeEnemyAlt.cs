/*
 * Defines an enemy built in code from difficulty modifiers. It descends to its stop row, waits out
 * bulletDelay, fires once, then after a further three seconds retreats upward; movingDown and
 * waitTime carry it through these three phases. The shot origin is recomputed at the end of every
 * Update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Ricochet
{
    public class WormholeEnemyAlt : Enemy
    {
        private bool movingDown;
        private int waitTime;

        public WormholeEnemyAlt(int speedModifier, int healthModifier, int bulletDelayModifier, int stopPosition, Vector2 position, Texture2D texture)
            : base(speedModifier, healthModifier, bulletDelayModifier, stopPosition, position, texture)
        {
            frameSize = new Point(50, 86);
            currentFrame = new Point(0, 0);
            bPosition = new Vector2(0, 0);

            bulletCount = 0;

            score = 100;

            fire = false;

            isOnscreen = false;

            textureAsset = "Images/wormholeenemy";

            movingDown = true;

            waitTime = 0;

            this.stopPosition = stopPosition;

            // With modifiers (1, 0, 200), this gives speed 3, health 1 and bulletDelay 300.
            speed = 2 + speedModifier;
            health = 1 + healthModifier;
            bulletDelay = 500 - bulletDelayModifier;
        }

        public override void Update(GameTime gameTime, Rectangle clientBounds)
        {
            base.Update(gameTime, clientBounds);

            fire = false;

            if (position.Y > 0)
                isOnscreen = true;

            // Descent phase: the enemy moves down until Y reaches stopPosition.
            if (position.Y < stopPosition && movingDown)
            {
                position.Y += speed;
            }
            else if(movingDown)
            {
                bulletCount += gameTime.ElapsedGameTime.Milliseconds;

                // The shot is raised for one frame and movingDown is cleared, so the next Update
                // enters the retreat branch and resets fire at its top.
                if (bulletCount > bulletDelay)
                {
                    fire = true;
                    movingDown = false;
                }
            }
            else
            {
                waitTime += gameTime.ElapsedGameTime.Milliseconds;

                if (waitTime > 3000)
                {
                    // After 3000 ms, the enemy rises by speed every frame with no upper limit.
                    position.Y -= speed;
                }
            }

            bPosition.X = position.X + 28;
            // The origin lies 130 pixels below the top-left corner, past the bottom of the
            // 86-pixel frame.
            bPosition.Y = position.Y + 130;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }
    }
}
