using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Ricochet
{
    /// <summary>
    /// Emits a stream of particles from a moving origin. It adds at most one new particle per
    /// Update until maxParticles exist and then recycles the old ones, picking their later color
    /// from the current weapon name.
    /// </summary>
    public class Thruster : ParticleGenerator
    {

        public Thruster(Texture2D texture, String type, int maxParticles) : base(texture, type, maxParticles)
        {
        }   

        public virtual void Update(GameTime gameTime, Rectangle clientBounds, Vector2 origin, String weapon)
        {
            this.origin = origin;
            if (particleList.Count < maxParticles)
            {
                Particle particle = new Particle(texture, frameSize, origin);
                particle.PColor = Color.White;
                particle.Gravity = 0.05f;
                particle.Friction = .35f;
                // Random.Next excludes its upper bound, so new particles get an X velocity of -2
                // to 1 and a Y velocity of 1 to 4.
                particle.VelocityX = rnd.Next(-2, 2);
                particle.VelocityY = rnd.Next(1, 5);
                particleList.Add(particle);
            }

            foreach (var particle in particleList)
            {
                particle.Update(gameTime, clientBounds);
                // Once a particle's Time passes 20 it takes the weapon's color, and a weapon
                // string not listed here leaves it white.
                if (particle.Time > 20 && weapon.Equals("none")) particle.PColor = Color.Blue;
                if (particle.Time > 20 && weapon.Equals("basic")) particle.PColor = Color.Green;
                if (particle.Time > 20 && weapon.Equals("spread")) particle.PColor = Color.Red;
                if (particle.Time > 20 && weapon.Equals("laser")) particle.PColor = Color.LightBlue;
                if (particle.Time > 20 && weapon.Equals("charge")) particle.PColor = Color.DarkOrange;
                if (particle.Time > 20 && weapon.Equals("shield")) particle.PColor = Color.Gold;
                if (particle.Time > 20 && weapon.Equals("wormhole")) particle.PColor = Color.Purple;
                // Once Time passes 60 the particle is sent back to the current origin in white
                // with a wider X velocity of -5 to 4, instead of a new particle being created.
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
