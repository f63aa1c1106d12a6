using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Ricochet
{
    public class Thruster : ParticleGenerator
    {

        public Thruster(Texture2D texture, String type, int maxParticles) : base(texture, type, maxParticles)
        {
        }   

        /// <summary>
        /// Adds at most one particle per call until maxParticles, then recycles old ones instead of
        /// adding more.
        /// </summary>
        public virtual void Update(GameTime gameTime, Rectangle clientBounds, Vector2 o, String weapon)
        {
            origin = o;
            if (particleList.Count < maxParticles)
            {
                Particle particle = new Particle(texture, frameSize, origin);
                particle.PColor = Color.White;
                particle.Gravity = 0.05f;
                particle.Friction = .35f;
                // Random.Next excludes the upper bound, so this yields -2 to 1 and leans left;
                // later respawns use -5 to 4.
                particle.VelocityX = rnd.Next(-2, 2);
                particle.VelocityY = rnd.Next(1, 5);
                particleList.Add(particle);
            }

            foreach (var me in particleList)
            {
                me.Update(gameTime, clientBounds);
                // Particles stay white for 20 ticks of Time, then take the weapon's colour; an
                // unlisted weapon name keeps them white.
                if (me.Time > 20 && weapon.Equals("none")) me.PColor = Color.Blue;
                if (me.Time > 20 && weapon.Equals("basic")) me.PColor = Color.Green;
                if (me.Time > 20 && weapon.Equals("spread")) me.PColor = Color.Red;
                if (me.Time > 20 && weapon.Equals("laser")) me.PColor = Color.LightBlue;
                if (me.Time > 20 && weapon.Equals("charge")) me.PColor = Color.DarkOrange;
                if (me.Time > 20 && weapon.Equals("shield")) me.PColor = Color.Gold;
                if (me.Time > 20 && weapon.Equals("wormhole")) me.PColor = Color.Purple;
                // After 60 ticks a particle is sent back to the current origin, so the trail
                // follows the ship without reallocating.
                if (me.Time > 60)
                {
                    me.Position = origin;
                    me.VelocityX = rnd.Next(-5, 5);
                    me.VelocityY = rnd.Next(1, 5);
                    me.Time = 0;
                    me.PColor = Color.White;
                }
            }
        }

    }
}
