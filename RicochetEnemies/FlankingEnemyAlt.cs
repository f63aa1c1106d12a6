/*
 * Defines flanking enemies built in code from difficulty modifiers instead of read from content.
 * Each constructor chains to Enemy's texture-taking constructor, then sets the frame size and
 * score and derives speed, health and firing delay from the modifiers. FlankingEnemyAlt places the
 * shot origin each frame. SideFlankingEnemyAlt sweeps sideways and reverses at the edges.
 * StdFlankingEnemyAlt descends to its stop row, fires at the bulletDelay interval for ten seconds,
 * then resumes descending.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Ricochet
{
    public class FlankingEnemyAlt : Enemy
    {
        private int onScreenCount;

        public FlankingEnemyAlt(int speedModifier, int healthModifier, int bulletDelayModifier, int stopPosition, Vector2 position, Texture2D texture)
            : base(speedModifier, healthModifier, bulletDelayModifier, stopPosition, position, texture)
        {
            frameSize = new Point(70, 57);
            currentFrame = new Point(0, 0);
            bPosition = new Vector2(0, 0);

            bulletCount = 0;

            score = 20;

            fire = false;
            onScreenCount = 0;

            isOnscreen = false;

            // The texture is passed in, but a later Load call would replace it with this asset.
            textureAsset = "Images/enemy3";

            // Needed because the chained Enemy constructor stores 0 in this field.
            this.stopPosition = stopPosition;

            // With modifiers (2, 1, 100), this gives speed 5, health 2 and bulletDelay 400; a
            // delay modifier of 500 or more makes the delay zero or negative.
            speed = 3 + speedModifier;
            health = 1 + healthModifier;
            bulletDelay = 500 - bulletDelayModifier;
        }

        public override void Update(GameTime gameTime, Rectangle clientBounds)
        {
            base.Update(gameTime, clientBounds);

            // The shot origin is 28 pixels right of and 50 pixels below the top-left corner, after
            // the base shift.
            bPosition.X = position.X + 28;
            bPosition.Y = position.Y + 50;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }
    }

    public class SideFlankingEnemyAlt : FlankingEnemyAlt
    {
        private int onScreenCount;
        private bool comingFromRight;

        /// <summary>
        /// FlankingEnemyAlt's constructor runs first; these assignments repeat its values.
        /// </summary>
        public SideFlankingEnemyAlt(int speedModifier, int healthModifier, int bulletDelayModifier, int stopPosition, Vector2 position, Texture2D texture)
            : base(speedModifier, healthModifier, bulletDelayModifier, stopPosition, position, texture)
        {
            frameSize = new Point(70, 57);
            currentFrame = new Point(0, 0);
            bPosition = new Vector2(0, 0);

            bulletCount = 0;

            score = 20;

            fire = false;
            onScreenCount = 0;
            comingFromRight = false;
            isOnscreen = false;

            textureAsset = "Images/enemy3";

            this.stopPosition = stopPosition;

            speed = 3 + speedModifier;
            health = 1 + healthModifier;
            bulletDelay = 500 - bulletDelayModifier;
        }

        public override void Update(GameTime gameTime, Rectangle clientBounds)
        {
            base.Update(gameTime, clientBounds);

            // Same latch as SideFlankingEnemy: X strictly between 0 and 700 marks the enemy on
            // screen.
            if (position.X > 0 && position.X < 700)
                isOnscreen = true;

            if (isOnscreen)
                onScreenCount += gameTime.ElapsedGameTime.Milliseconds;

            // For 15000 ms on screen, the enemy sweeps and bounces; the step direction comes from
            // comingFromRight together with the sign of speed.
            if (onScreenCount < 15000)
            {
                // go left to right.
                if (comingFromRight)
                    position.X -= speed;

                if (!comingFromRight)
                    position.X += speed;

                fire = false;
                #region good
                if (position.X > clientBounds.Width)
                    comingFromRight = true;

                if (isOnscreen)
                {
                    // Negates speed when the frame's right side passes the client width; the
                    // left-edge branch below also snaps X to 0.
                    if (position.X > (clientBounds.Width - frameSize.X))
                    {
                        speed *= -1;
                    }

                    if (position.X < 0)
                    {
                        speed *= -1;

                        position.X = 0;

                        comingFromRight = false;
                    }

                    // This enemy fires on a fixed 800 ms interval; the derived bulletDelay is not
                    // consulted here.
                    bulletCount += gameTime.ElapsedGameTime.Milliseconds;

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
                // After the sweep phase, the enemy keeps its current velocity with no edge checks
                // and drifts off screen.
                fire = false;
                position.X += speed;
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }
    }

    public class StdFlankingEnemyAlt : FlankingEnemyAlt
    {
        private int onScreenCount;

        public StdFlankingEnemyAlt(int speedModifier, int healthModifier, int bulletDelayModifier, int stopPosition, Vector2 position, Texture2D texture)
            : base(speedModifier, healthModifier, bulletDelayModifier, stopPosition, position, texture)
        {
            frameSize = new Point(70, 57);
            currentFrame = new Point(0, 0);
            bPosition = new Vector2(0, 0);

            bulletCount = 0;

            score = 20;

            fire = false;
            onScreenCount = 0;

            isOnscreen = false;

            textureAsset = "Images/enemy3";

            this.stopPosition = stopPosition;

            speed = 3 + speedModifier;
            health = 1 + healthModifier;
            bulletDelay = 500 - bulletDelayModifier;
        }

        public override void Update(GameTime gameTime, Rectangle clientBounds)
        {
            base.Update(gameTime, clientBounds);

            // Parked time below 10000 ms keeps the enemy in its descend-and-fire phase.
            if (onScreenCount < 10000)
            {
                fire = false;
                position.Y += speed;

                if (position.Y > 0)
                    isOnscreen = true;

                // Once past stopPosition, speed becomes 0 and the firing and parked timers
                // advance.
                if (position.Y > stopPosition)
                {
                    speed = 0;

                    bulletCount += gameTime.ElapsedGameTime.Milliseconds;

                    // Uses the derived delay: with bulletDelay 400 and 16 ms frames, the 26th
                    // parked frame (416 ms) fires; a zero or negative delay fires on every parked
                    // frame.
                    if (bulletCount > bulletDelay)
                    {
                        bulletCount = 0;
                        fire = true;
                    }

                    onScreenCount += gameTime.ElapsedGameTime.Milliseconds;
                }
            }
            else if (onScreenCount >= 10000)
            {
                fire = false;
                // The exit speed is a fixed 3 rather than 3 plus the modifier.
                speed = 3;
                position.Y += speed;
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }
    }
}
