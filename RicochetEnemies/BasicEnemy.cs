/*
 * Defines an enemy that enters from either side, moves horizontally and fires once a second while
 * on screen. After 15 seconds on screen it stops firing and keeps moving in its current direction.
 * Update first runs the base update. It then marks the enemy on screen once its X lies strictly
 * between 0 and 720, adds up on-screen time, and uses that total to choose between the patrol
 * branch and the exit branch. BasicEnemyContentReader builds each instance by constructing it,
 * reading its content data and then loading its assets, in that order.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Ricochet
{
    public class BasicEnemy : XmlEnemy
    {
        /// <summary>
        /// Set once X exceeds the client width; while it is set, each patrol frame subtracts speed
        /// from X, so a positive speed moves the enemy left. The left-edge check clears it.
        /// </summary>
        private bool comingFromRight;
        /// <summary>
        /// Milliseconds spent on screen; once it reaches 15000, Update switches from the patrol
        /// branch to the exit branch.
        /// </summary>
        private int onScreenCount;

        public BasicEnemy() : base()
        {
            frameSize = new Point(42, 44);
            currentFrame = new Point(0, 0);
            speed = 3; // default 3
            bPosition = new Vector2(21, 80);
            bulletCount = 0;
            score = 10;
            fire = false;
            isOnscreen = false;
            health = 1;
            comingFromRight = false;

            onScreenCount = 0;
        }

        public override void Update(GameTime gameTime, Rectangle clientBounds)
        {
            base.Update(gameTime, clientBounds);
            
            if (position.X > 0 && position.X < 720)
                isOnscreen = true;

            if (isOnscreen)
            {
                onScreenCount+=gameTime.ElapsedGameTime.Milliseconds;
            }

            // Patrol phase. Example: at 16 ms per frame, the 15000 ms limit is crossed after about
            // 938 on-screen frames.
            if (onScreenCount < 15000)
            {
                if (position.X > clientBounds.Width)
                    comingFromRight = true;

                if (comingFromRight)
                {
                    // Moving left uses frame column 2, row 1; moving right sets only the column
                    // and keeps the current row.
                    position.X -= speed;
                    currentFrame.X = 2;
                    currentFrame.Y = 1;
                }
                if (!comingFromRight)
                {
                    position.X += speed;
                    currentFrame.X = 2;
                }

                fire = false;


                if (isOnscreen)
                {
                    // Crossing the right edge negates speed, so the same add or subtract that
                    // moved the enemy right now moves it the other way.
                    if (position.X > clientBounds.Width - frameSize.X)
                    {
                        speed *= -1;
                        currentFrame.Y = 1;
                        if (currentFrame.X != 2)
                            currentFrame.X += 1;
                    }
                    if (position.X < 0)
                    {
                        speed *= -1;
                        currentFrame.Y = 0;
                        if (currentFrame.X != 2)
                            currentFrame.X += 1;

                        // Clamping X to 0 and clearing comingFromRight moves later frames into the
                        // adding branch.
                        position.X = 0;
                        comingFromRight = false;
                    }
                    bulletCount+=gameTime.ElapsedGameTime.Milliseconds;

                    // Fires once more than 1000 ms have built up, putting the bullet origin at the
                    // enemy position plus (21, 22) and restarting the count.
                    if (bulletCount > 1000)
                    {
                        bPosition.X=position.X + 21;
                        bPosition.Y=position.Y + 22;
                        fire = true;
                        bulletCount = 0;
                    }
                }
            }
            else
            { 
                // Exit phase: firing stays off and X changes by speed every frame with no edge
                // checks, so the enemy moves in whichever direction the sign of speed gives.
                if (onScreenCount >= 15000)
                {
                    fire = false;
                    position.X+=speed;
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
    public class BasicEnemyContentReader : ContentTypeReader<BasicEnemy>
    {
        /// <summary>
        /// existingInstance is ignored; a new enemy is returned on every call.
        /// </summary>
        protected override BasicEnemy Read
            (ContentReader input, BasicEnemy existingInstance)
        {
            BasicEnemy enemy = new BasicEnemy();
            enemy.ReadContent(input);
            enemy.Load(input.ContentManager);

            return enemy;
        }
    }
}
