/*
 * Defines a runner that dives down and sideways in an arc. While it descends its horizontal speed
 * rises; after it passes half the client height it climbs back up while that speed falls and
 * eventually turns negative, so its drift reverses. It fires every 500 ms with the bullet origin
 * at offset (18, 55). Update does not call the base update. The content reader builds a new
 * instance, reads its content data and loads its assets.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Ricochet
{
    public class SideRunnerEnemy : RunnerEnemy
    {
        /// <summary>
        /// Set once X exceeds the client width; horizontal motion then subtracts speedX instead of
        /// adding it.
        /// </summary>
        private bool comingFromRight;
        /// <summary>
        /// Set once Y passes half the height and never cleared, so the climb continues from then
        /// on.
        /// </summary>
        private bool reachedBottom;
        /// <summary>
        /// Horizontal step per frame; it starts at 0, so the first frames are purely vertical.
        /// </summary>
        private float speedX;
        /// <summary>
        /// Milliseconds toward the next speedX change; the threshold is 72 on the way down and 62
        /// on the way up.
        /// </summary>
        private int timeTilSpeedIncrease;

        public SideRunnerEnemy() : base()
        {
            frameSize = new Point(46, 61);
            currentFrame = new Point(0, 0);
            speed = 2.0f;
            bPosition = new Vector2(0, 0);
            bulletCount = 0;
            score = 30;
            fire = false;
            isOnscreen = false;
            health = 1;
            speedX = 0;
            reachedBottom = false;
        }

        public override void Update(GameTime gameTime, Rectangle clientBounds)
        {
            fire = false;

            if (position.X > clientBounds.Width)
                comingFromRight = true;

            // Counts as on screen only with X between 0 and 772 and Y below 0.
            if (position.X > 0 && position.X < 772 && position.Y > 0)
                isOnscreen = true;

            if (comingFromRight)
                position.X-=speedX;

            if (!comingFromRight)
                position.X+=speedX;

            if (!reachedBottom)
            {
                position.Y+=speed;

                timeTilSpeedIncrease+=gameTime.ElapsedGameTime.Milliseconds;

                // Example: at 16 ms frames the count exceeds 72 on the fifth frame (80 ms), so
                // speedX grows by 0.075 about every 80 ms while descending.
                if (timeTilSpeedIncrease > 72)
                {
                    speedX+=0.075f;
                    timeTilSpeedIncrease = 0;
                }

                // The descent ends halfway down the screen, wherever the enemy is across it.
                if (position.Y > clientBounds.Height / 2)
                    reachedBottom = true;
            }
            else
            {
                // Climbing: speedX drops by 0.068 each time more than 62 ms build up. At 16 ms
                // frames that is every fourth frame (64 ms), so it falls faster than it rose,
                // turns negative and reverses the horizontal drift.
                position.Y-=speed;

                timeTilSpeedIncrease+=gameTime.ElapsedGameTime.Milliseconds;

                if (timeTilSpeedIncrease > 62)
                {
                    speedX-=0.068f;
                    timeTilSpeedIncrease = 0;
                }
            }
            bulletCount+=gameTime.ElapsedGameTime.Milliseconds;

            // Shots come every 500 ms whether descending or climbing.
            if (bulletCount > 500)
            {
                bulletCount = 0;
                fire = true;
            }

            bPosition.X=position.X + 18;
            bPosition.Y=position.Y + 55;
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
    public class SideRunnerEnemyContentReader : ContentTypeReader<SideRunnerEnemy>
    {
        protected override SideRunnerEnemy Read
            (ContentReader input, SideRunnerEnemy existingInstance)
        {
            SideRunnerEnemy enemy = new SideRunnerEnemy();
            enemy.ReadContent(input);
            enemy.Load(input.ContentManager);

            return enemy;
        }
    }
}
