using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Ricochet
{
    class SpreadShot : Bullet
    {


        public SpreadShot(Texture2D bullet, Vector2 position, Vector2 ispeed, Point frameSize, int spreadDirection, float scale, Color color)
            : base(bullet, position, ispeed, frameSize, spreadDirection, scale, color)
        {
            this.playerFired = false;
            // Starts inactive like BasicBullet; the caller activates it.
            isActive = false;
            hasBeenReflected = false;
            bDirection.Y = 1f; // moving directly forward initially for basic bullet
            bDirection.X = 0f; // moving directly forward initially for basic bullet
            damage = 1; // base damage for a basic bullet

        }

        public override void Update(GameTime gameTime)
        {
            // Direction 0 drifts right and 2 drifts left; any other value keeps straight down.
            if (spreadDirection == 0) // top right
            {
                // Once reflected the X direction is no longer forced, so whatever direction the
                // reflection set is kept.
                if (!hasBeenReflected) // this way he will move straight when it gets hit.
                bDirection.X = 0.5f;
            }

            if (spreadDirection == 2) // top left
            {
                if (!hasBeenReflected)
                bDirection.X = -0.5f;
            }

            // basic directional moving
            {
                position.Y += speed.Y * bDirection.Y;
                // As in BasicBullet, speed.Y drives both axes; at speed.Y 4 an unreflected side
                // shot moves (2, 4) per frame.
                position.X += speed.Y * bDirection.X;
            }
        }
    }
}
