/*
 * Keeps a list of particles that all share one texture, using the texture's full size as the frame
 * size, and draws them in list order. Fields are protected so derived classes can fill and update
 * particleList.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace Ricochet
{
    public class ParticleGenerator
    {
        protected Texture2D texture;
        protected Vector2 origin;
        protected Point frameSize;
        protected String type;
        protected List<Particle> particleList = new List<Particle>();
        protected int maxParticles;
        protected bool isActive;
        protected Random rnd = new Random();

        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }

        /// <summary>
        /// Texture must be non-null, since its Width and Height are read here; origin starts at
        /// zero.
        /// </summary>
        public ParticleGenerator(Texture2D texture, String type, int maxParticles)
        {
        	this.texture = texture;
        	this.origin = new Vector2(0,0);
        	this.type = type;
    		this.frameSize.X = texture.Width;
    		this.frameSize.Y = texture.Height;
        	this.maxParticles = maxParticles;
        	this.isActive = true;      	
        }
        
        /// <summary>
        /// Each particle's Draw runs its own Begin/End, so this makes one batch per particle and
        /// must not be called inside an open batch.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
        	for (int i=0; i < particleList.Count; i++)
        	{   
            	 particleList[i].Draw(gameTime, spriteBatch);
        	}
        }
    }
}
