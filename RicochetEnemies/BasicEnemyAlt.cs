/*
 * Drives a small enemy that sweeps sideways, bouncing off both walls and firing on a timer, and
 * then leaves. Update calls the base update first, then latches isOnscreen and adds up the time
 * spent on screen. For the first 15 seconds it moves, bounces and fires. After that it stops
 * firing and keeps moving with whatever speed it has. The constructor sets the frame size, the
 * sprite sheet path and the modified speed, health and firing delay that Update reads.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Ricochet;

namespace Ricochet
{
    public class BasicEnemyAlt : Enemy
    {
        /// <summary>
        /// Set once the enemy is found past the right edge; while set, the enemy moves by
        /// subtracting speed, and the left wall clears it again.
        /// </summary>
        private bool comingFromRight;
        /// <summary>
        /// Milliseconds spent on screen; reaching 15000 ends the sweep and starts the exit.
        /// </summary>
        private int onScreenCount;

        public BasicEnemyAlt(int speedModifier, int healthModifier, int bulletDelayModifier, int stopPosition, Vector2 position, Texture2D texture) 
            : base (speedModifier, healthModifier, bulletDelayModifier, stopPosition, position, texture)
        {
            //setting class variables with default and incoming values for pattern instantiation
            frameSize = new Point(42, 44);
            currentFrame = new Point(0, 0);
            bPosition = new Vector2(21, 80);
            bulletCount = 0;
            score = 10;
            fire = false;
            isOnscreen = false;
            comingFromRight = false;
            onScreenCount = 0;
            textureAsset = "Images/enemyspritesheet";
            this.stopPosition = stopPosition;
            // Each modifier adds to a fixed base: speedModifier 2 gives 5 pixels per update, and
            // healthModifier 1 gives health 2.
            speed = 3 + speedModifier;
            health = 1 + healthModifier;
            bulletDelay = 1000 - bulletDelayModifier;

        }

        public override void Update(GameTime gameTime, Rectangle clientBounds)
        {
            base.Update(gameTime, clientBounds);
            // Nothing here clears this flag, so on-screen time keeps counting once X has been
            // anywhere strictly between 0 and 720.
            if (position.X > 0 && position.X < 720)
                isOnscreen = true;

            if (isOnscreen)
                onScreenCount += gameTime.ElapsedGameTime.Milliseconds;

            if (onScreenCount < 15000)
            {

                if (position.X > clientBounds.Width)
                    comingFromRight = true;
                if (comingFromRight)
                {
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
                    //reversing enemy direction when hitting left or right wall
                    if (position.X > clientBounds.Width - frameSize.X)
                    {
                        // Negating speed reverses the motion in either mode, because the
                        // left-moving branch subtracts speed.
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
                        // Clamping X to 0 and clearing comingFromRight hands movement back to the
                        // branch that adds speed.
                        position.X = 0;
                        comingFromRight = false;
                    }
                    //Firing bullets after a certain amt of time
                    bulletCount += gameTime.ElapsedGameTime.Milliseconds;
                    // Fires every bulletDelay ms: a second, less the modifier.
                    if (bulletCount > bulletDelay)
                    {
                        // Shots leave from half the 42x44 frame in from the enemy's corner: X+21,
                        // Y+22.
                        bPosition.X = position.X + 21;
                        bPosition.Y = position.Y + 22;
                        fire = true;
                        bulletCount = 0;
                    }
                }
            }
            else
            {
                //logic for making the enemy fly off the screen if onscreen count goes past a certain time
                if (onScreenCount >= 15000)
                {
                    fire = false;
                    // The exit always adds speed, whatever comingFromRight says, and fire stays
                    // false, so no shots come after 15 seconds.
                    position.X += speed;
                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }
    }
}
