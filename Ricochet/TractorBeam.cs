/*
 * A beam sprite that rises 5 pixels per Update and plays a six-frame animation once, then holds on
 * the last frame. The class never reads isActive itself, and callers use beamPosition and
 * collisionRect for placement and hits.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Ricochet
{
    public class TractorBeam
    {
        Texture2D texture;
        float speed;
        Vector2 position;
        Point frameSize;
        Point currentFrame;
        public bool isActive = false;
        int timeSinceLastFrame = 0;
        int beamDelay = 175;

        public TractorBeam(Texture2D texture, Vector2 position)
        {
            this.texture = texture;
            this.position = position;
            speed = 5f;
            frameSize = new Point(128, 128);
            currentFrame = new Point(0, 0);
        }

        public Vector2 beamPosition
        {
            get { return position; }
        }

        public Rectangle collisionRect
        {
            // The hitbox is inset 20 pixels from the top-left and measures 28 by 48.
            get { return new Rectangle((int)(position.X + 20), (int)(position.Y + 20), frameSize.X - 100, frameSize.Y - 80); }
        }

        public virtual void Update(GameTime gameTime)
        {
            position.Y -= speed;

            timeSinceLastFrame += gameTime.ElapsedGameTime.Milliseconds;
            if (timeSinceLastFrame > beamDelay)
            {
                // Subtracting the delay instead of zeroing it keeps leftover time, so frames stay
                // near 175 ms apart. Frame 5 is the last one, so the animation stops there.
                timeSinceLastFrame -= beamDelay;
                if (currentFrame.X != 5)
                    currentFrame.X++;
            }
        }

        public virtual void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, new Rectangle(currentFrame.X * frameSize.X, currentFrame.Y * frameSize.Y, frameSize.X, frameSize.Y), Color.White, 0.0f, Vector2.Zero, .5f, SpriteEffects.None, 0.0f);
        }
    }
}
