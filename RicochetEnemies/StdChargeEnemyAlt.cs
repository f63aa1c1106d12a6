/*
 * Runs a charging enemy that descends to a stop line, waits there for one second, then dives at
 * double speed; the constructor sets the size, score, sprite path and modified stats.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Ricochet;

namespace Ricochet
{
    public class StdChargeEnemyAlt : ChargeEnemyAlt
    {
        public StdChargeEnemyAlt(int speedModifier, int healthModifier, int bulletDelayModifier, int stopPosition, Vector2 position, Texture2D texture)
            : base(speedModifier, healthModifier, bulletDelayModifier, stopPosition, position, texture)
        {
            //setting class variables with default and incoming values for pattern instantiation
            frameSize = new Point(48, 50);
            currentFrame = new Point(0, 0);
            bPosition = new Vector2(21, 80);
            bulletCount = 0;
            score = 80;
            fire = false;
            isOnscreen = false;
            textureAsset = "Images/charger";
            this.stopPosition = stopPosition;
            speed = 3 + speedModifier;
            health = 1 + healthModifier;
            bulletDelay = 1000 - bulletDelayModifier;
        }

        public override void Update(GameTime gameTime, Rectangle clientBounds)
        {
            base.Update(gameTime, clientBounds);
            int stopLine = 80;
            // An even spawnTime stops the enemy at Y 100, an odd one at 80.
            if (spawnTime % 2 == 0)
                stopLine = 100;

            if (position.Y > 0)
                isOnscreen = true;
            if (position.Y < stopLine)
                position.Y += speed;
            else
            {
                // bulletCount serves as the wait timer and is never reset, so once it passes 1000
                // ms the dive runs every update; with speed 5 the enemy falls 10 px per update.
                bulletCount += gameTime.ElapsedGameTime.Milliseconds;
                if (bulletCount > 1000)
                {
                    position.Y += speed * 2;
                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }
    }
}
