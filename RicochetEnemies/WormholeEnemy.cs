/*
 * Defines an enemy with three phases chosen by movingDown and stopPosition. It descends by speed
 * until Y reaches stopPosition, then waits there until more than 500 ms have built up and raises
 * fire once. After a further 3000 ms it climbs back up by speed each frame. The bullet origin
 * tracks it at offset (28, 130). The content reader builds a new instance, reads its content data
 * and loads its assets.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Ricochet
{
    public class WormholeEnemy : XmlEnemy
    {
        /// <summary>
        /// True until the single shot; clearing it moves Update into the wait-and-retreat branch
        /// for good.
        /// </summary>
        private bool movingDown;
        /// <summary>
        /// Milliseconds since the shot; once past 3000 the enemy climbs.
        /// </summary>
        private int waitTime;


        public WormholeEnemy() : base()
        {
            frameSize = new Point(50, 86);
            currentFrame = new Point(0, 0);
            speed = 2.0f;
            bPosition = new Vector2(0, 0);
            bulletCount = 0;
            score = 100;
            fire = false;
            isOnscreen = false;
            health = 1;
            movingDown = true;
            waitTime = 0;
        }

        public override void Update(GameTime gameTime, Rectangle clientBounds)
        {
            base.Update(gameTime, clientBounds);

            fire = false;


            if (position.Y > 0)
                isOnscreen = true;


            if (position.Y < stopPosition && movingDown)
            {
                position.Y+=speed;
            }
            else if (movingDown)
            {
                // movingDown is cleared in the same frame that fire is set, so this branch raises
                // fire exactly once.
                bulletCount+=gameTime.ElapsedGameTime.Milliseconds;

                if (bulletCount > 500)
                {
                    fire = true;
                    movingDown = false;

                }
            }
            else
            {
                // waitTime is never reset, so once it passes 3000 the enemy climbs on every frame.
                waitTime+=gameTime.ElapsedGameTime.Milliseconds;
                if (waitTime > 3000)
                {
                    position.Y-=speed;
                }
            }
            
            bPosition.X=position.X + 28;
            bPosition.Y=position.Y + 130;
        }
    }
    public class WormholeEnemyContentReader : ContentTypeReader<WormholeEnemy>
    {
        protected override WormholeEnemy Read
            (ContentReader input, WormholeEnemy existingInstance)
        {
            WormholeEnemy enemy = new WormholeEnemy();
            enemy.ReadContent(input);
            enemy.Load(input.ContentManager);

            return enemy;
        }
    }
}
