/*
 * Defines a runner that moves down by speed each frame after the base update and fires every 500
 * ms. It negates speed on each frame its Y is beyond Height / 1.2. Update here never sets
 * bPosition, which the constructor sets to (0, 0).
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Ricochet
{
    public class StdRunnerEnemy : RunnerEnemy
    {
        public StdRunnerEnemy() : base()
        {
            frameSize = new Point(46, 61);
            currentFrame = new Point(0, 0);
            speed = 3.0f;
            bPosition = new Vector2(0, 0);
            bulletCount = 0;
            score = 30;
            fire = false;
            isOnscreen = false;
            health = 1;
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

            if (bulletCount > 500) //fire after 0.5 seconds
            {
                bulletCount = 0;
                fire = true;
            }

            // Example: with a height of 600 the line is Y 500, and speed is negated on each frame
            // the runner is past it.
            if (position.Y > clientBounds.Height / 1.2)
            {
                speed *= -1;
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
}
