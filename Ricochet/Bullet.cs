/*
 * Holds the shared state of a projectile (texture, position, speed, direction, scale, color,
 * rotation, and the reflection and ownership flags) and exposes it through properties that other
 * game code reads and writes as the bullet is fired, reflected and hit-tested. Subclasses such as
 * BasicBullet and SpreadShot override the empty Update to move the bullet each frame by adding
 * speed.Y times the direction vector to the position. Draw renders the first frame of the texture.
 * The collision rectangles are rebuilt from the current position on every read, so they match the
 * drawn bullet only when read after that frame's Update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Ricochet
{
    /// <summary>
    /// Both constructors start the bullet active, unreflected, not fired by the player, with 1
    /// damage and pointing along +Y. BasicBullet and SpreadShot then set isActive back to false
    /// after calling them.
    /// </summary>
    public abstract class Bullet
    {

        #region fields

        protected Texture2D bullet;
        protected Vector2 speed, position;
        /// <summary>
        /// The subclasses multiply this by speed.Y when moving, so (0, 1) advances position.Y by
        /// speed.Y on each update.
        /// </summary>
        protected Vector2 bDirection;
        protected Point frameSize;
        /// <summary>
        /// playerFired and hasBeenReflected are also exposed through the firedByPlayer and
        /// isReflected properties, so writing either the field or the property changes the same
        /// state.
        /// </summary>
        public bool playerFired;
        public bool isActive;
        public bool hasBeenReflected;
        public bool reflectedByPlayer1;
        protected int spreadDirection;
        protected int damage; // an added int to check who has what damage
        protected float scale;
        protected float rotation;
        protected Vector2 rotationPt;
        protected Vector2 center; // added to assure the bullet is indeed reflected by hand
        protected Color color;


        #endregion

        #region properties
        public float BulletDirectionX
        {
            get { return bDirection.X; }
            set { bDirection.X = value; }

        }
        public float BulletDirectionY
        {
            get { return bDirection.Y; }
            set { bDirection.Y = value; }
        }

        public float Scale
        {
            set { this.scale = value; }
            get { return scale; }
        }

        public Color Color
        {
            set { this.color = value; }
            get { return color; }
        }

        public Texture2D Texture
        {
            set { this.bullet = value; }
            get { return bullet; }
        }

        public float Rotation
        {
            set { this.rotation = value; }
            get { return rotation; }
        }

        public int Damage
        {
            set { this.damage = value; }
            get { return damage; }
        }

        public bool isReflected
        {
            set { this.hasBeenReflected = value; }
            get { return hasBeenReflected; }
        }

        public bool firedByPlayer
        {
            set { this.playerFired = value; }
            get { return playerFired; }
        }

        public bool ReflectedByPlayer1
        {
            set { this.reflectedByPlayer1 = value; }
            get { return reflectedByPlayer1; }
        }

        public float SpeedX
        {
            get { return speed.X; }
            set { speed.X = value; } // See the GameScreen SPEEDS   
        }
        public float SpeedY
        {
            get { return speed.Y; }
            set { speed.Y = value; } // See the GameScreen SPEEDS   
        }
        public Vector2 bulletPosition
        {
            get { return position; }
        }

        public Vector2 bottomPosition
        {
            // X is always 0. Y adds the unscaled texture height, so a 32-pixel-tall texture at Y
            // 100 gives (0, 132) whatever the scale.
            get { return new Vector2(0, position.Y + bullet.Height); }
        }

        public Vector2 Center
        {
            get { return center; }
            set { center = value; }
        }

        public Point FrameSize
        {
            get { return frameSize; }
        }

        /// <summary>
        /// rotationPt is (0, 0) from both constructors, so the box starts at the position. Its size
        /// is the frame scaled, so a 16x16 frame at scale 0.5 gives an 8x8 box.
        /// </summary>
        public Rectangle collisionRect
        {
            get { return new Rectangle((int)(position.X - rotationPt.X), (int)(position.Y - rotationPt.Y), (int)(frameSize.X * scale), (int)(frameSize.Y * scale)); }
        }

        /// <summary>
        /// This is a 2x2 box that ends at the position, covering X-2 to X and Y-2 to Y.
        /// </summary>
        public Rectangle CenterRect
        {
            get { return new Rectangle((int)(position.X - 2), (int)(position.Y - 2), 2, 2); }
        }

        /// <summary>
        /// This is a single pixel offset 7 right and 7 down from the position, so position (100,
        /// 50) gives the pixel at (107, 57).
        /// </summary>
        public Rectangle reflectCollisionRect
        {
            get { return new Rectangle((int)(position.X + 7), (int)(position.Y + 7), 1, 1); }
        }

        #endregion

        #region constructors

        public Bullet(Texture2D bullet, Vector2 position, Vector2 speed,  Point frameSize, float scale, Color color)
        {
            this.scale = scale;
            this.bullet = bullet;
            this.position = position;
            this.speed = speed;
            this.frameSize = frameSize;
            this.color = color;
            this.playerFired = false;
            isActive = true;
            hasBeenReflected = false;
            bDirection.Y = 1f; // moving directly forward initially for basic bullet
            bDirection.X = 0f; // moving directly forward initially for basic bullet
            damage = 1; // base damage for a basic bullet
            rotationPt = new Vector2(0, 0); // for sprite rotation functionality
        }

        /// <summary>
        /// Same as the other constructor but also stores spreadDirection. The other constructor
        /// leaves spreadDirection at the int default of 0.
        /// </summary>
        public Bullet(Texture2D bullet, Vector2 position, Vector2 speed, Point frameSize, int spreadDirection, float scale, Color color)
        {
            this.scale = scale;
            this.bullet = bullet;
            this.position = position;
            this.speed = speed;
            this.frameSize = frameSize;
            this.color = color;
            this.playerFired = false;
            isActive = true;
            hasBeenReflected = false;
            bDirection.Y = 1f; // moving directly forward initially for basic bullet
            bDirection.X = 0f; // moving directly forward initially for basic bullet
            this.spreadDirection = spreadDirection; // gets direction of the spread bullet so it doesn't move until it is reflected.
            damage = 1; // base damage for a basic bullet
            rotationPt = new Vector2(0, 0); // for sprite rotation functionality
        }

        #endregion

        #region member functions

        public virtual void Update(GameTime gameTime)
        {

        }

        public virtual void Draw(SpriteBatch spriteBatch)
        {
            // The source rectangle always takes the top-left frame of the texture, and rotation
            // turns the sprite around rotationPt, which is the top-left corner unless a subclass
            // changes it.
            spriteBatch.Draw(bullet, position, new Rectangle(0, 0, frameSize.X, frameSize.Y), color, rotation, rotationPt, scale, SpriteEffects.None, 0);
        }

        #endregion
    }
}
