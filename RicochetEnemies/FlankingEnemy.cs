/*
 * Defines enemies that move on a fixed pattern and raise a one-frame fire flag on a timer. Each
 * has a content reader that creates an instance, fills it from the content stream and loads its
 * texture. FlankingEnemy only places the shot origin. StdFlankingEnemy descends past its stop row,
 * fires while parked, and after ten seconds parked resumes descending. SideFlankingEnemy sweeps
 * sideways, reverses at the screen edges and fires while on screen. Every Update calls its base
 * first, so the shot origin comes from the position before that frame's own movement.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Ricochet
{
    public class FlankingEnemy : XmlEnemy
    {
        private int onScreenCount;

        public FlankingEnemy()
        {
            frameSize = new Point(70, 57);
            currentFrame = new Point(0, 0);
            speed = 3.0f;
            bPosition = new Vector2(0, 0);

            bulletCount = 0;

            score = 20;

            fire = false;
            onScreenCount = 0;

            isOnscreen = false;

            health = 1;
        }

        public override void Update(GameTime gameTime, Rectangle clientBounds)
        {
            base.Update(gameTime, clientBounds);

            // The shot origin sits 28 pixels right of and 50 pixels below the sprite's top-left
            // corner.
            bPosition.X = position.X + 28;
            bPosition.Y = position.Y + 50;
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

    public class StdFlankingEnemy : FlankingEnemy
    {
        /// <summary>
        /// Milliseconds spent parked; it grows only once the enemy has passed stopPosition.
        /// </summary>
        private int onScreenCount;

        public StdFlankingEnemy()
        {
            frameSize = new Point(70, 57);
            currentFrame = new Point(0, 0);
            speed = 3.0f;
            bPosition = new Vector2(0, 0);

            bulletCount = 0;

            score = 20;

            fire = false;
            onScreenCount = 0;

            isOnscreen = false;

            health = 1;
        }

        public override void Update(GameTime gameTime, Rectangle clientBounds)
        {

            base.Update(gameTime, clientBounds);

            // While parked time is under 10000 ms, the enemy descends or sits and fires; after
            // that, it leaves downward.
            if (onScreenCount < 10000)
            {
                // Cleared every frame so that a shot is signalled for exactly one Update.
                fire = false;
                position.Y += speed;

                if (position.Y > 0)
                    isOnscreen = true;

                // Setting speed to 0 halts the descent from the next frame, but the crossing step
                // has already moved it: with stopPosition 100 and speed 3, Y goes from 99 to 102
                // and parks at 102.
                if (position.Y > stopPosition)
                {
                    speed = 0;

                    bulletCount += gameTime.ElapsedGameTime.Milliseconds;

                    // The test is strictly greater than 500, so at 16 ms frames the 32nd parked
                    // frame (512 ms) fires.
                    if (bulletCount > 500)
                    {
                        bulletCount = 0;
                        fire = true;
                    }

                    onScreenCount += gameTime.ElapsedGameTime.Milliseconds;
                }
            }
            else if (onScreenCount >= 10000)
            {
                // Speed is reset to 3 and the flag is held false, so the enemy never fires again
                // while it descends out.
                fire = false;
                speed = 3;
                position.Y += speed;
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

    /// <summary>
    /// existingInstance is ignored and a new enemy is built each time; ReadContent must run before
    /// Load so that textureAsset is set.
    /// </summary>
    public class StdFlankingEnemyContentReader : ContentTypeReader<StdFlankingEnemy>
    {
        protected override StdFlankingEnemy Read(ContentReader input, StdFlankingEnemy existingInstance)
        {
            StdFlankingEnemy enemy = new StdFlankingEnemy();

            enemy.ReadContent(input);
            enemy.Load(input.ContentManager);

            return enemy;
        }
    }

    public class SideFlankingEnemy : FlankingEnemy
    {
        /// <summary>
        /// Milliseconds since the enemy first entered the X band checked below.
        /// </summary>
        private int onScreenCount;
        /// <summary>
        /// Selects whether speed is subtracted from or added to X each frame.
        /// </summary>
        private bool comingFromRight;

        public SideFlankingEnemy()
        {
            frameSize = new Point(70, 57);
            currentFrame = new Point(0, 0);
            speed = 3.0f;
            bPosition = new Vector2(0, 0);

            bulletCount = 0;

            score = 20;

            fire = false;
            onScreenCount = 0;

            isOnscreen = false;
            comingFromRight = false;

            health = 1;
        }

        public override void Update(GameTime gameTime, Rectangle clientBounds)
        {
            base.Update(gameTime, clientBounds);

            // Latches true once X is strictly between 0 and 700; the upper bound is fixed and does
            // not follow clientBounds.
            if (position.X > 0 && position.X < 700)
                isOnscreen = true;

            if (isOnscreen)
                onScreenCount += gameTime.ElapsedGameTime.Milliseconds;

            if (onScreenCount < 15000)
            {
                // go left to right.
                if (comingFromRight)
                    position.X -= speed;

                if (!comingFromRight)
                    position.X += speed;

                fire = false;
                #region good
                // Set when the enemy is past the right edge of the client area, so an enemy
                // spawned there steps left.
                if (position.X > clientBounds.Width)
                    comingFromRight = true;

                if (isOnscreen)
                {
                    // Negates speed once the frame's right side passes the client width.
                    if (position.X > (clientBounds.Width - frameSize.X))
                    {
                        speed *= -1;
                    }

                    // At the left edge, the enemy snaps back to 0, negates speed and clears
                    // comingFromRight.
                    if (position.X < 0)
                    {
                        speed *= -1;

                        position.X = 0;

                        comingFromRight = false;
                    }

                    bulletCount += gameTime.ElapsedGameTime.Milliseconds;

                    // Fires every time more than 800 ms has accumulated while on screen.
                    if (bulletCount > 800)
                    {
                        bulletCount = 0;
                        fire = true;
                    }
                }
                #endregion
            }
            else if (onScreenCount >= 10000)
            {
                // The enemy keeps its current speed and sign with no edge checks, so it drifts off
                // whichever side it is heading toward.
                fire = false;
                position.X += speed;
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

    /// <summary>
    /// Creates a new enemy, reads its fields and loads its texture, in that order.
    /// </summary>
    public class SideFlankingEnemyContentReader : ContentTypeReader<SideFlankingEnemy>
    {
        protected override SideFlankingEnemy Read(ContentReader input, SideFlankingEnemy existingInstance)
        {
            SideFlankingEnemy enemy = new SideFlankingEnemy();

            enemy.ReadContent(input);
            enemy.Load(input.ContentManager);

            return enemy;
        }
    }
}
