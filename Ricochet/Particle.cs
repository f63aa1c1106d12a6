/*
 * Represents one sprite particle that moves under gravity and fades nothing, drawn with additive
 * blending. Update is called once per frame: it adds elapsed milliseconds to Time, adds Gravity to
 * the vertical velocity, then moves the position. Draw opens and closes its own SpriteBatch, so it
 * must be called outside any other Begin/End pair.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Ricochet
{
    public class Particle
    {
		/// <summary>
		/// Only the frameSize-sized region at the texture's top-left corner is drawn.
		/// </summary>
		private Texture2D texture;       
        private Vector2 position;
        private Vector2 velocity;
        private Point frameSize;
        private float gravity;
        private float friction;
        private float rotation;
        private int scale;
        private int time;
        private Color color;
        

        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        public float VelocityX
        {
            get { return velocity.X; }
            set { velocity.X = value; }
        }
        
        public float VelocityY
        {
            get { return velocity.Y; }
            set { velocity.Y = value; }
        }

        public float Gravity
        {
    		get {return gravity;}
    		set {gravity = value;}

        }

        public float Friction
        {
    		get {return friction;}
    		set {friction = value; }

        }

        public int Scale
        {
            get {return scale;}
            set {scale = value;}
        }

        public int Time
        {
            get {return time;}
            set {time = value;}
        }

        public float Rotation
        {
            get {return rotation;}
            set {rotation = value;}
        }
        
        public Color PColor
        {
            get { return color; }
            set { color = value; }
        }
        
        /// <summary>
        /// Defaults give a still particle: zero velocity, no gravity, friction 1 (no damping),
        /// scale 1, red tint.
        /// </summary>
        public Particle(Texture2D texture, Point frameSize, Vector2 position)
        {
    		this.texture = texture;
            this.position = position;
            velocity.X = 0;
            velocity.Y = 0;
            this.frameSize = frameSize;
            gravity = 0;
            friction = 1;
            scale = 1;
            time = 0;
            rotation = 0;
            color = Color.Red;
        }

        /// <summary>
        /// Velocity changes by a fixed step per call, not per second, so motion depends on frame
        /// rate; for example, Gravity 0.5 from rest gives VelocityY 0.5, 1.0, 1.5 and a total drop
        /// of 3.0 after three calls.
        /// </summary>
        public virtual void Update(GameTime gameTime, Rectangle clientBounds)
        {
            time += gameTime.ElapsedGameTime.Milliseconds;
            velocity.Y += gravity;
            // Friction scales only this frame's horizontal step and never reduces velocity.X, so
            // VelocityX 4 with Friction 0.5 moves 2 every frame without slowing.
            position.X += velocity.X * friction;
            position.Y += velocity.Y;
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
            // Origin is Vector2.Zero, so rotation and scaling pivot on the top-left corner.
            spriteBatch.Draw(texture, position, new Rectangle(0,0, frameSize.X, frameSize.Y),
                color, rotation, Vector2.Zero, scale, SpriteEffects.None, 0f);
            spriteBatch.End();
        }
    }
}
