/*
 * A bullet that moves diagonally. Each Update steps it along Y by speed.Y times bDirection.Y and
 * along X by speed.Y/1.3: to the right when laserDirection is 1, and to the left for any other
 * value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Ricochet
{
    class Laser : Bullet
    {
        public Laser(Texture2D bullet, Vector2 position, Vector2 ispeed, Point frameSize, int laserDirection, float scale, Color color)
            : base(bullet, position, ispeed, frameSize, laserDirection, scale, color)
        {
            playerFired = false;
            isActive = false;
            hasBeenReflected = false;
            // bDirection is fixed at (0, 1), so the vertical step is always toward positive Y.
            bDirection.Y = 1;
            bDirection.X = 0;
            spreadDirection = laserDirection;
            damage = 5;             
        }

        public override void Update(GameTime gameTime)
        {
            // The rotation point is reset to the texture centre on every update.
            rotationPt.X = bullet.Width / 2;
            rotationPt.Y = bullet.Height / 2;

            if (spreadDirection == 1)
            {
                position.Y += speed.Y * bDirection.Y;
                // The sideways step comes from speed.Y, not speed.X. For example, speed.Y of 13
                // moves 13 in Y and 10 in X per update.
                position.X += speed.Y/1.3f;
            }

            else
            {
                position.Y += speed.Y * bDirection.Y;
                position.X += -1 * speed.Y/1.3f;
            }
        }

    }
}
