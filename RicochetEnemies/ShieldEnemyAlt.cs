using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Ricochet
{
    /// <summary>
    /// Enemy that descends to its stop position, then sweeps a shield sprite back and forth below
    /// itself and fires periodically; it leaves after 20 seconds at the stop line.
    /// </summary>
    public class ShieldEnemyAlt : Enemy
    {
        //vars for shield sprites
        private Point shieldCurrentFrame;
        private Texture2D shieldTexture;
        //delay for time before firing
        private int shieldDelay;
        private int timeTilShieldAttack;
        //delay for time between each frame
        private int shieldSpinDelay;
        private int timeTilShieldSpin;
        private int onscreenCount;
        private bool movingLeft;

        public ShieldEnemyAlt(int speedModifier, int healthModifier, int bulletDelayModifier, int stopPosition, Vector2 position, Texture2D texture, Texture2D altTexture) 
            : base (speedModifier, healthModifier, bulletDelayModifier, stopPosition, position, texture, altTexture)
        {
            //setting class variables with default and incoming values for pattern instantiation
            frameSize = new Point(70, 76);
            currentFrame = new Point(0, 0);
            bPosition = new Vector2(21, 80);
            bulletCount = 0;
            score = 20;
            fire = false;
            isOnscreen = false;
            shieldFrameSize = new Point(70, 40);
            shieldCurrentFrame = new Point(0, 0);
            // Shield sits 76 pixels below the enemy, the height of its frame.
            shieldPosition = new Vector2(position.X, position.Y + 76);
            shieldDelay = 1000;
            timeTilShieldAttack = 0;
            shieldSpinDelay = 100;
            timeTilShieldSpin = 0;
            movingLeft = false;
            textureAsset = "Images/shielder";
            shieldTexture = altTexture;
            onscreenCount = 0;
            this.stopPosition = stopPosition;
            speed = 3 + speedModifier;
            health = 1 + healthModifier;
            // Update fires each time bulletDelay has passed.
            bulletDelay = 1500 - bulletDelayModifier;
           
        }

        public override void Update(GameTime gameTime, Rectangle clientBounds)
        {
            base.Update(gameTime, clientBounds);
            fire = false;
            //Reworking logic to have ShieldEnemy act exactly as he used to when hs position is at the top, 
            // and then stop behind the stopline when he meets it.
            if (position.Y > 0)
                isOnscreen = true;
            
            if (position.Y >= stopPosition)
            {
                // Only time spent at or below the stop line counts toward leaving.
                onscreenCount += gameTime.ElapsedGameTime.Milliseconds;
            }
            // Once leaving, both this block and the descent block below can move it, and Y is not
            // capped.
            if (onscreenCount > 20000)
            {
                position.Y += speed;
                shieldPosition.X = position.X;
                shieldPosition.Y = position.Y + 76;
            }

            if (position.Y < stopPosition)
            {
                position.Y += speed;
                shieldPosition.X = position.X;
                shieldPosition.Y = position.Y + 76;
            }
            //check to see if shield should fire, or should sweep back and forth across enemy
            else 
            {
                // Shield attack timer runs only while the enemy is at or below the stop line, and
                // it never resets.
                timeTilShieldAttack += gameTime.ElapsedGameTime.Milliseconds;
            }
            
            if (timeTilShieldAttack > shieldDelay)
            {
                //checking if movingLeft backwards so that the shield doesn't try and advance sprites past the end of the file
                if (shieldPosition.X < position.X + shieldFrameSize.X && !movingLeft)
                {
                    shieldPosition.X += 1;
                    if (shieldPosition.X >= position.X + shieldFrameSize.X)
                        movingLeft = true;
                }
                else if (shieldPosition.X > position.X - shieldFrameSize.X && movingLeft)
                {
                    shieldPosition.X -= 1;
                    if (shieldPosition.X <= position.X - shieldFrameSize.X)
                        movingLeft = false;
                }


                // Bullets start only after the first second at the stop line.
                bulletCount += gameTime.ElapsedGameTime.Milliseconds;
                if (bulletCount > bulletDelay)
                {
                    bPosition.X = position.X + 30;
                    bPosition.Y = position.Y + 80;
                    fire = true;
                    bulletCount = 0;
                }
            }
            //switching shield frames
            timeTilShieldSpin += gameTime.ElapsedGameTime.Milliseconds;
            if (timeTilShieldSpin > shieldSpinDelay)
            {
                timeTilShieldSpin = 0;
                shieldCurrentFrame.X += 1;
                // Shield animation cycles between frames 0 and 1 every 100 ms.
                if (shieldCurrentFrame.X == 2)
                    shieldCurrentFrame.X = 0;
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
            // Shield is drawn in its own additive batch, so Draw must be called outside any
            // Begin/End pair.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
            spriteBatch.Draw(shieldTexture, shieldPosition, new Rectangle(shieldCurrentFrame.X * shieldFrameSize.X, shieldCurrentFrame.Y * shieldFrameSize.Y, shieldFrameSize.X, shieldFrameSize.Y), Color.Yellow);
            spriteBatch.End();
        }
    }
}
