/*
 * Defines a content-loaded enemy with a 46x61 frame and a score of 30. It adds no movement of its
 * own: each Update applies only the base modifier shift, then places the shot origin 18 pixels
 * right of and 55 pixels below the sprite's top-left corner.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Ricochet
{
    public class RunnerEnemy : XmlEnemy
    {
        public RunnerEnemy()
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

            // Computed after base.Update, so the origin follows the position as shifted this
            // frame.
            bPosition.X = position.X + 18;
            bPosition.Y = position.Y + 55;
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
