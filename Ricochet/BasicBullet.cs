using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Ricochet
{
    class BasicBullet : Bullet
    {


        public BasicBullet(Texture2D bullet, Vector2 position, Vector2 speed, Point frameSize, float scale, Color color) : base(bullet, position, speed, frameSize, scale, color)
        {
            this.playerFired = false;
            // Starts inactive, overriding the base constructor's true; the caller must set
            // isActive before the bullet counts.
            isActive = false;
            hasBeenReflected = false;
            bDirection.Y = 1f; // moving directly forward initially for basic bullet
            bDirection.X = 0f; // moving directly forward initially for basic bullet
            damage = 1; // base damage for a basic bullet
        }

        public override void Update(GameTime gameTime)
        {
                // Both axes scale by speed.Y, so speed.X is ignored and a direction of (0.5, 1) at
                // speed.Y 4 moves (2, 4).
                position.Y += speed.Y * bDirection.Y;
                position.X += speed.Y * bDirection.X;
        }
    }
}
