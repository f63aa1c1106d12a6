/*
 * Defines a runner configured by modifiers. After the base update it moves down by speed each
 * frame and fires every bulletDelay milliseconds. It negates speed on each frame it is past the
 * lower part of the screen. Speed is 3 plus speedModifier, health is 1 plus healthModifier, and
 * the delay is 500 minus bulletDelayModifier.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Ricochet
{
    public class RunnerEnemyAlt : Enemy
    {
		public RunnerEnemyAlt(int speedModifier, int healthModifier, int bulletDelayModifier, int stopPosition, Vector2 position, Texture2D texture) : 
            base(speedModifier, healthModifier, bulletDelayModifier, stopPosition, position, texture)
        {
            frameSize = new Point(46, 61);
            currentFrame = new Point(0, 0);
            bPosition = new Vector2(0, 0);
            bulletCount = 0;
            score = 30;
            fire = false;
            isOnscreen = false;
            textureAsset = "Images/enemy2";

            this.stopPosition = stopPosition; //take relative stop position and use it
            speed = 3 + speedModifier;
            health = 1 + healthModifier;
            bulletDelay = 500 - bulletDelayModifier;
        }

        public override void Update(GameTime gameTime, Rectangle clientBounds)
        {
            base.Update(gameTime, clientBounds);
            // fire is a one-frame pulse, cleared before the timer decides whether to raise it.
            fire = false;

            position.Y += speed;


            if (position.Y > 0)
                isOnscreen = true;

            bulletCount+=gameTime.ElapsedGameTime.Milliseconds;

            if (bulletCount > bulletDelay) //fire after bulletDelay, 0.5 seconds less the modifier
            {
                bulletCount = 0;
                fire = true;
            }

            // Height / 1.2 is floating-point division; with a height of 720 the line is Y 600, and
            // speed is negated on every frame Y is past it.
            if (position.Y > clientBounds.Height / 1.2)
                {
                    speed *= -1;
                }

            // The bullet origin follows the runner at offset (18, 55).
            bPosition.X = position.X + 18;
            bPosition.Y = position.Y + 55;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }
    }
}
