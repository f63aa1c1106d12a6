/*
 * Defines an enemy that descends to stopPosition and holds there with a yellow, additively blended
 * shield that swings from side to side beneath it. Once the swing has started it fires every 1500
 * ms. After 20 seconds at its stop it moves down again. Update handles movement, then the shield
 * swing and firing, then the shield animation, in that order. Draw draws the base sprite and then
 * the shield in its own batch. Load fetches the shield texture, so it must run before the first
 * Draw; the content reader calls ReadContent and then Load on a new instance.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Ricochet
{
    public class ShieldEnemy : XmlEnemy
    {
        /// <summary>
        /// Cell of the shield sprite sheet; only column X changes, cycling between 0 and 1.
        /// </summary>
        private Point shieldCurrentFrame;
        private Texture2D shieldTexture;
        private int shieldDelay;
        /// <summary>
        /// Milliseconds spent at or past stopPosition; the swing and firing begin once it exceeds
        /// shieldDelay.
        /// </summary>
        private int timeTilShieldAttack;
        private int shieldSpinDelay;
        /// <summary>
        /// Milliseconds toward the next shield animation frame.
        /// </summary>
        private int timeTilShieldSpin;
        /// <summary>
        /// Direction of the shield swing; it flips at each end of the range.
        /// </summary>
        private bool movingLeft;
        /// <summary>
        /// Milliseconds at or past stopPosition; over 20000 the enemy starts moving down again.
        /// </summary>
        private int onscreenCount;

        public ShieldEnemy() : base()
        {
            frameSize = new Point(70, 76);
            currentFrame = new Point(0, 0);
            speed = 3; // default 3
            bPosition = new Vector2(21, 80);
            bulletCount = 0;
            score = 20;
            fire = false;
            isOnscreen = false;
            health = 1;

            shieldFrameSize = new Point(70, 40);
            shieldCurrentFrame = new Point(0, 0);
            // The constructor starts the enemy at Y -100 and places the shield at the same point.
            position = new Vector2(0, -100);
            shieldPosition = new Vector2(position.X, position.Y);
            shieldDelay = 1000;
            timeTilShieldAttack = 0;
            shieldSpinDelay = 100;
            timeTilShieldSpin = 0;
            onscreenCount = 0;
            movingLeft = false;
        }

        public override void Update(GameTime gameTime, Rectangle clientBounds)
        {
            base.Update(gameTime, clientBounds);
            fire = false;
            if (position.Y > 0)
                isOnscreen = true;
            // The time at the stop is counted before the leave check, so the frame that crosses
            // 20000 already moves.
            if (position.Y >= stopPosition)
                onscreenCount += gameTime.ElapsedGameTime.Milliseconds;

            if (onscreenCount > 20000) //leave after 20 seconds at stopPosition
            {
                // While leaving, the shield is re-anchored each frame to the enemy's X and 76
                // below it, matching the frame height.
                position.Y += speed;

                shieldPosition.X = position.X;
                shieldPosition.Y = position.Y + 76;
            }

            if (position.Y < stopPosition)
            {
                position.Y+=speed;

                shieldPosition.X = position.X;
                shieldPosition.Y = position.Y + 76;

            }
            else
            {
                // The attack timer grows only once Y is at or past stopPosition, which stays true
                // while the enemy leaves.
                timeTilShieldAttack+=gameTime.ElapsedGameTime.Milliseconds;
            }

            if (timeTilShieldAttack > shieldDelay)
            {
                // The shield moves 1 unit per frame between position.X - 70 and position.X + 70,
                // turning at each end. From the center, the first right sweep takes 70 frames, and
                // each later full sweep takes 140.
                if (shieldPosition.X < position.X + shieldFrameSize.X && !movingLeft)
                {
                    shieldPosition.X+=1;
                    if (shieldPosition.X >= position.X + shieldFrameSize.X)
                        movingLeft = true;
                }
                else if (shieldPosition.X > position.X - shieldFrameSize.X && movingLeft)
                {
                    shieldPosition.X-=1;
                    if (shieldPosition.X <= position.X - shieldFrameSize.X)
                        movingLeft = false;
                }


                //fire code
                bulletCount+=gameTime.ElapsedGameTime.Milliseconds;

                // Shots come every 1500 ms, from the enemy position offset by (30, 80).
                if (bulletCount > 1500)
                {
                    bPosition.X = position.X + 30;
                    bPosition.Y = position.Y + 80;
                    fire = true;
                    bulletCount = 0;
                }
            }


            timeTilShieldSpin+=gameTime.ElapsedGameTime.Milliseconds;
            // Every 100 ms the shield frame advances, and reaching column 2 wraps it back to 0, so
            // it alternates between two cells.
            if (timeTilShieldSpin > shieldSpinDelay)
            {
                timeTilShieldSpin = 0;
                shieldCurrentFrame.X += 1;

                if (shieldCurrentFrame.X == 2)
                    shieldCurrentFrame.X =  0;
            }
            
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);

            // The shield needs additive blending, so it gets its own Begin/End pair; Draw must
            // therefore be called while this batch is not already begun.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
            // The source rectangle picks the current cell: column X times 70 across and row Y
            // times 40 down, 70 by 40 in size.
            spriteBatch.Draw(shieldTexture, shieldPosition, new Rectangle(shieldCurrentFrame.X * shieldFrameSize.X, shieldCurrentFrame.Y * shieldFrameSize.Y, shieldFrameSize.X, shieldFrameSize.Y), Color.Yellow);
            spriteBatch.End();
        }

        protected internal override void ReadContent(ContentReader input)
        {
            base.ReadContent(input);
        }

        public override void Load(ContentManager content)
        {
            // Loads the shield texture before the base load; Draw depends on it.
            shieldTexture = content.Load<Texture2D>("Images/overshield");
            base.Load(content);
        }
    }
    public class ShieldEnemyContentReader : ContentTypeReader<ShieldEnemy>
    {
        protected override ShieldEnemy Read
            (ContentReader input, ShieldEnemy existingInstance)
        {
            ShieldEnemy enemy = new ShieldEnemy();
            enemy.ReadContent(input);
            enemy.Load(input.ContentManager);

            return enemy;
        }
    }
}
