/*
 * Spawns and advances a particle trail at a moving point. Each Update call stores the new origin,
 * adds at most one particle while the list is below maxParticles, and then steps every particle in
 * the list.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Ricochet
{
    public class BulletTrail : ParticleGenerator
    {
        public BulletTrail(Texture2D texture, string type, int maxParticles)
            : base(texture, type, maxParticles)
        { }

        public virtual void Update(GameTime gameTime, Rectangle clientBounds, Vector2 origin, Color color)
        {
            this.origin = origin;

            if (particleList.Count < maxParticles)
            {
                Particle particle = new Particle(texture, frameSize, origin);
                particle.PColor = Color.White;
                particle.Gravity = 0.05f;
                particle.Friction = 0.35f;
                // Random.Next excludes its upper bound, so horizontal speed is -2 to 1 and
                // vertical speed is 1 to 4.
                particle.VelocityX = rnd.Next(-2, 2);
                particle.VelocityY = rnd.Next(1, 5);

                particleList.Add(particle);
            }

            foreach (Particle particle in particleList)
            {
                particle.Update(gameTime, clientBounds);
            }
        }

    }
}
