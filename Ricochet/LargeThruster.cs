/*
 * A thruster exhaust emitter. Each Update adds at most one particle until maxParticles is reached,
 * then advances every particle. Particles are tinted by the current weapon once their Time passes
 * 20, and each one older than 60 is sent back to the origin as white.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System;
using System.Linq;

namespace Ricochet
{
    class LargeThruster : ParticleGenerator
    {
        public LargeThruster(Texture2D texture, string type, int maxParticles)
            : base(texture, type, maxParticles)
        {
        }

        /// <summary>
        /// Moves the spawn point to origin on every call. Only new or recycled particles start
        /// there, and live ones keep their own positions.
        /// </summary>
        public virtual void Update(GameTime gameTime, Rectangle clientBounds, Vector2 origin, string weapon)
        {
            this.origin = origin;

            // Only one particle is added per call, so a pool of 50 takes 50 updates to fill; after
            // that, particles are only recycled.
            if (particleList.Count < maxParticles)
            {
                Particle particle = new Particle(texture, frameSize, origin);
                particle.PColor = Color.White;
                particle.Gravity = .05F;
                particle.Friction = .35F;
                // Random.Next excludes its upper bound, so the first drift is -2 to 1 and the
                // vertical speed is 1 to 4.
                particle.VelocityX = rnd.Next(-2, 2);
                particle.VelocityY = rnd.Next(1, 5);
                particleList.Add(particle);
            }

            foreach (Particle particle in particleList)
            {
                particle.Update(gameTime, clientBounds);
                // The weapon name must match exactly. With an unmatched name the particle stays
                // white until it is recycled.
                if(particle.Time > 20 && weapon.Equals("none"))
                particle.PColor = Color.Blue;
                if (particle.Time > 20 && weapon.Equals("basic"))
                particle.PColor = Color.Green;
                if (particle.Time > 20 && weapon.Equals("spread"))
                particle.PColor = Color.Red;
                if (particle.Time > 20 && weapon.Equals("laser"))
                particle.PColor = Color.LightBlue;
                // Resetting Time to 0 restarts the white-then-tinted cycle. Recycled particles
                // drift -5 to 4, which is wider than the first spawn.
                if (particle.Time > 60)
                {
                    particle.Position = origin;
                    particle.VelocityX = rnd.Next(-5, 5);
                    particle.VelocityY = rnd.Next(1, 5);
                    particle.Time = 0;
                    particle.PColor = Color.White;
                }
            }
        }
    }
}
