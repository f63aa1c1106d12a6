using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Ricochet
{
    /// <summary>
    /// Defines a side-entering charger configured by modifiers. It picks its side while off screen,
    /// walks to a column 20 from the left edge or 60 from the right, waits, and then charges across
    /// at twice its speed. Speed is 3 plus speedModifier and health is 1 plus healthModifier. The
    /// base update runs before this class's movement each frame.
    /// </summary>
    public class SideChargeEnemyAlt : ChargeEnemyAlt
    {
        /// <summary>
        /// X to walk to before waiting; 20 from the left, or clientBounds.Width - 60 from the
        /// right.
        /// </summary>
        private float targetColumn;
        private bool comingFromLeft;

        public SideChargeEnemyAlt(int speedModifier, int healthModifier, int bulletDelayModifier, int stopPosition, Vector2 position, Texture2D texture) : 
            base(speedModifier, healthModifier, bulletDelayModifier, stopPosition, position, texture)
        {
            frameSize = new Point(50, 48);
            currentFrame = new Point(0, 0);
            bPosition = new Vector2(21, 80);
            bulletCount = 0;
            score = 80;
            fire = false;
            isOnscreen = false;
            // Overrides the texture the base constructor chose, so this enemy uses its own image.
            textureAsset = "Images/lcharger";
            targetColumn = 20;
            comingFromLeft = true;

            this.stopPosition = stopPosition; //take relative stop position and use it
            speed = 3 + speedModifier;
            health = 1 + healthModifier;
            bulletDelay = 1000 - bulletDelayModifier;
        }

        public override void Update(GameTime gameTime, Rectangle clientBounds)
        {
            base.Update(gameTime, clientBounds);

            // The side and column are decided only before the enemy first counts as on screen; an
            // off-screen X beyond 771 picks the right side.
            if (!isOnscreen && position.X < 0)
            {
                comingFromLeft = true;
                targetColumn = 20;
            }
            else if (!isOnscreen && position.X > 771)
            {
                comingFromLeft = false;
                targetColumn = clientBounds.Width - 60;
            }


            if (position.X > 0 && position.X < clientBounds.Width)
                isOnscreen = true;

            // Example from the left at speed 5: starting at X -10 it reaches 20 on the sixth
            // frame, then stops walking and waits.
            if (position.X < targetColumn && comingFromLeft)
            {
                position.X+=speed;
            }
            else if (position.X > targetColumn && !comingFromLeft)
            {
                position.X-=speed;
            }
            else
            {
                // The count is never reset in this branch, so after 1000 ms the charge step of 2 ×
                // speed repeats every frame until the enemy leaves.
                bulletCount+=gameTime.ElapsedGameTime.Milliseconds;

                    if (bulletCount > 1000)
                    {
                        if (comingFromLeft)
                        {
                            position.X += speed * 2;
                        }
                        else
                        {
                            position.X -= speed * 2;
                        }
                    }
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }
    }
}
