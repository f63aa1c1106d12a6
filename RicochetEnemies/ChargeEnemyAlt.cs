/*
 * Defines a charging enemy configured by explicit modifiers: speed is 3 plus speedModifier, health
 * is 1 plus healthModifier, and bulletDelay is 1000 minus bulletDelayModifier. Its texture is
 * named by asset path, and its update and draw defer entirely to the base class.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Ricochet
{
    public class ChargeEnemyAlt : Enemy
    {

        public ChargeEnemyAlt(int speedModifier, int healthModifier, int bulletDelayModifier, int stopPosition, Vector2 position, Texture2D texture) : 
            base(speedModifier, healthModifier, bulletDelayModifier, stopPosition, position, texture)
        {
            frameSize = new Point(48, 50);
            currentFrame = new Point(0, 0);
            bPosition = new Vector2(21, 80);
            bulletCount = 0;
            score = 80;
            fire = false;
            isOnscreen = false;
            textureAsset = "Images/charger";

            this.stopPosition = stopPosition; //take relative stop position and use it
            speed = 3 + speedModifier;
            health = 1 + healthModifier;
            // Example: a modifier of 200 gives a delay of 800; a modifier of 1000 or more gives
            // zero or less.
            bulletDelay = 1000 - bulletDelayModifier;
        }

        public override void Update(GameTime gameTime, Rectangle clientBounds)
        {
            base.Update(gameTime, clientBounds);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }
    }
}
