/*
 * Holds the state and per-frame behavior shared by every enemy. Subclasses set frame size, speed,
 * score and health in their constructors. Each frame, Update records the sprite center from the
 * position before moving, then shifts the position by the per-frame modifiers. Draw renders the
 * current sprite-sheet frame inside its own Begin/End pair, so the caller's SpriteBatch must not
 * already be open. Load resolves textureAsset through a ContentManager, so that field must be set
 * first; XmlEnemy fills it, along with position, spawn time and stop position, from compiled
 * content in a fixed read order.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Ricochet
{
    public class Enemy
    {
        #region Fields

        /// <summary>
        /// Drawn by Draw; it is null until a constructor passes a texture in or Load runs.
        /// </summary>
        protected Texture2D texture;
        protected Texture2D altTexture;
        /// <summary>
        /// Content name that Load hands to ContentManager.Load.
        /// </summary>
        protected string textureAsset;

        /// <summary>
        /// Size of one sprite frame, also used as the collision rectangle size and for the center;
        /// the base constructors leave it at zero, so the collision rectangle is empty until a
        /// subclass sets it.
        /// </summary>
        protected Point frameSize;
        /// <summary>
        /// Column and row index into the sprite sheet, multiplied by frameSize to find the source
        /// rectangle; for example, (1, 0) with a 70x57 frame starts the source at x = 70.
        /// </summary>
        protected Point currentFrame;
        protected Point shieldFrameSize;

        protected Vector2 position;
        /// <summary>
        /// Exposed through bulletPosition; subclasses recompute it relative to position in Update.
        /// </summary>
        protected Vector2 bPosition;
        protected Vector2 shieldPosition;

        protected float speed;
        protected int score;
        /// <summary>
        /// Subclasses use this as a millisecond accumulator that they compare against a firing
        /// interval and reset on each shot.
        /// </summary>
        protected int bulletCount;

        /// <summary>
        /// Subclasses set these true for a single Update when a shot is due and clear them at the
        /// start of the next, so a caller must poll after every Update to catch each shot.
        /// </summary>
        protected bool fire;
        protected bool fireSecondary;
        protected bool fireThird;
        protected bool isOnscreen;

        protected bool laserStart = false;
        protected bool isLeft = false;

        /// <summary>
        /// Read from content; StdChargeEnemy uses its parity to pick a target row.
        /// </summary>
        protected int spawnTime;
        protected int health;
        protected int maxHealth;
        protected int bulletDelay;
        protected int collisionrectYOffset;
        protected int collisionrectXOffset;
        protected int burstFrameCount;
        /// <summary>
        /// Added to position on every base Update, on top of any speed-based movement a subclass
        /// applies.
        /// </summary>
        protected int positionModifierX;
        protected int positionModifierY;
        /// <summary>
        /// Y coordinate at which descending subclasses stop and start their firing timer.
        /// </summary>
        protected int stopPosition;

        /// <summary>
        /// Passed straight to SpriteBatch.Draw as rotation and origin; nothing shown assigns them,
        /// so they keep their default zero values.
        /// </summary>
        protected float rotation;
        protected Vector2 rotationPoint;

        /// <summary>
        /// Computed in Update before the modifiers are applied, so it trails position by that
        /// frame's modifier shift.
        /// </summary>
        protected Vector2 centerPoint;

        protected bool beingPulledIn;
        #endregion

        #region Properties

        public Vector2 enemyPosition
        {
            get { return position; }
            set { position = value; }
        }

        public string TextureAsset
        {
            get { return textureAsset; }
            set { textureAsset = value; }
        }

        public int SpawnTime
        {
            get { return spawnTime; }
            set { spawnTime = value; }
        }

        public int StopPosition
        {
            get { return stopPosition; }
            set { stopPosition = value; }
        }

        /// <summary>
        /// ContentSerializerIgnore keeps these members out of the content pipeline's XML
        /// serialization, so only enemyPosition, TextureAsset, SpawnTime and StopPosition appear in
        /// that form.
        /// </summary>
        [ContentSerializerIgnore]
        public int enemyScore
        {
            get { return score; }
            set { score = value; }
        }

        [ContentSerializerIgnore]
        public int MaxHealth
        {
            get { return maxHealth; }
            set { maxHealth = value; }
        }

        [ContentSerializerIgnore]
        public bool isLeftSide
        {
            get { return isLeft; }
        }

        [ContentSerializerIgnore]
        public bool startLaser
        {
            get { return laserStart; }
        }

        [ContentSerializerIgnore]
        public int BurstFrameCount
        {
            get { return burstFrameCount; }
            set { burstFrameCount = value; }
        }

        [ContentSerializerIgnore]
        public bool fireBullet
        {
            get { return fire; }
        }

        [ContentSerializerIgnore]
        public bool fireSecondaryBullet
        {
            get { return fireSecondary; }
        }

        [ContentSerializerIgnore]
        public bool fireThirdBullet
        {
            get { return fireThird; }
        }

        [ContentSerializerIgnore]
        public bool IsOnscreen
        {
            get { return isOnscreen; }
            set { isOnscreen = value; }
        }

        [ContentSerializerIgnore]
        public int Health
        {
            get { return health; }
            set { health = value; }
        }

        [ContentSerializerIgnore]
        public Vector2 bulletPosition
        {
            get { return bPosition; }
        }

        [ContentSerializerIgnore]
        public Vector2 CenterPoint
        {
            get { return centerPoint; }
        }

        [ContentSerializerIgnore]
        public Texture2D Texture
        {
            get { return texture; }
        }

        [ContentSerializerIgnore]
        public int PositionModifierX
        {
            get { return positionModifierX; }
            set { positionModifierX = value; }
        }

        [ContentSerializerIgnore]
        public int PositionModifierY
        {
            get { return positionModifierY; }
            set { positionModifierY = value; }
        }

        [ContentSerializerIgnore]
        public int BulletDelay
        {
            get { return bulletDelay; }
            set { bulletDelay = value; }
        }

        [ContentSerializerIgnore]
        public bool BeingPulledIn
        {
            get { return beingPulledIn; }
            set { beingPulledIn = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Used by the content readers: the texture stays null and the position stays at zero until
        /// ReadContent and Load run.
        /// </summary>
        public Enemy()
        {
            frameSize = new Point(0, 0);
            currentFrame = new Point(0, 0);
            speed = 0.0f;
            bPosition = new Vector2(0.0f, 0.0f);

            bulletCount = 0;

            score = 0;

            collisionrectXOffset = 0;
            collisionrectYOffset = 0;

            fire = false;
            isOnscreen = false;
            health = 0;

            shieldFrameSize = new Point(0, 0);
            shieldPosition = new Vector2(0.0f, 0.0f);

            positionModifierX = 0;
            positionModifierY = 0;

            centerPoint = new Vector2(0.0f, 0.0f);

            stopPosition = 0;

            beingPulledIn = false;
        }

        /// <summary>
        /// Stores the given texture directly, so a caller that passes a texture does not need Load;
        /// frameSize keeps its default zero for subclasses to set.
        /// </summary>
        public Enemy(int speed, int health, int bulletDelay, int stopPosition, Vector2 position, Texture2D texture)
        {
            this.speed = speed;
            this.health = health;
            this.bulletDelay = bulletDelay;
            this.position = position;
            bulletCount = 0;
            collisionrectXOffset = 0;
            collisionrectYOffset = 0;
            fire = false;
            isOnscreen = false;
            this.texture = texture;

            shieldFrameSize = new Point(0, 0);
            shieldPosition = new Vector2(0.0f, 0.0f);

            positionModifierX = 0;
            positionModifierY = 0;

            centerPoint = new Vector2(0.0f, 0.0f);

            this.stopPosition = 0;

            beingPulledIn = false;
        }

        /// <summary>
        /// Same as the six-argument form but also keeps altTexture; shieldFrameSize and
        /// shieldPosition keep their default zero values.
        /// </summary>
        public Enemy(int speed, int health, int bulletDelay, int stopPosition, Vector2 position, Texture2D texture, Texture2D altTexture)
        {
            this.speed = speed;
            this.health = health;
            this.bulletDelay = bulletDelay;
            this.position = position;
            bulletCount = 0;
            collisionrectXOffset = 0;
            collisionrectYOffset = 0;
            fire = false;
            isOnscreen = false;
            this.texture = texture;
            this.altTexture = altTexture;

            positionModifierX = 0;
            positionModifierY = 0;

            centerPoint = new Vector2(0.0f, 0.0f);

            this.stopPosition = 0;

            beingPulledIn = false;
        }

        #endregion

        [ContentSerializerIgnore]
        public Rectangle collisionRect
        {
            // The X offset is added and the Y offset subtracted. Both are zero in every
            // constructor shown, so the rectangle matches the drawn frame. The casts truncate:
            // position (100.7, 40.2) with a 70x57 frame gives (100, 40, 70, 57).
            get { return new Rectangle((int)(position.X + collisionrectXOffset), (int)(position.Y - collisionrectYOffset), frameSize.X, frameSize.Y); }
        }

        [ContentSerializerIgnore]
        public Rectangle ShieldCollisionRect
        {
            get { return new Rectangle((int)shieldPosition.X, (int)shieldPosition.Y, shieldFrameSize.X, shieldFrameSize.Y); }
        }

        [ContentSerializerIgnore]
        public Rectangle ShieldLeftSide
        {
            // The shield's top half is split into three equal columns by integer division; a 90x40
            // shield at (10, 20) gives a left part (10, 20, 30, 20), a center (40, 20, 30, 20) and
            // a right part (70, 20, 30, 20).
            get { return new Rectangle((int)shieldPosition.X, (int)shieldPosition.Y, shieldFrameSize.X / 3, shieldFrameSize.Y / 2); }
        }

        [ContentSerializerIgnore]
        public Rectangle ShieldRightSide
        {
            get { return new Rectangle((int)(shieldPosition.X + ((2 * shieldFrameSize.X) / 3)), (int)shieldPosition.Y, shieldFrameSize.X / 3, shieldFrameSize.Y / 2); }
        }

        [ContentSerializerIgnore]
        public Rectangle ShieldCenter
        {
            get { return new Rectangle((int)(shieldPosition.X + (shieldFrameSize.X / 3)), (int)shieldPosition.Y, shieldFrameSize.X / 3, shieldFrameSize.Y / 2); }
        }

        [ContentSerializerIgnore]
        public Rectangle CenterRect
        {
            // A 1x1 rectangle at the frame center. frameSize.X / 2 is integer division, so a 70x57
            // frame at (0, 0) yields (35, 28).
            get { return new Rectangle((int)(position.X + frameSize.X / 2), (int)(position.Y + frameSize.Y / 2), 1, 1); }
        }

        public virtual void Update(GameTime gameTime, Rectangle clientBounds)
        {
            centerPoint.X = position.X + frameSize.X / 2;
            centerPoint.Y = position.Y + frameSize.Y / 2;

            position.X += positionModifierX;
            position.Y += positionModifierY;
        }

        public virtual void Draw(SpriteBatch spriteBatch)
        {
            #region Basic
            spriteBatch.Begin();
            // The source rectangle is currentFrame times frameSize, drawn at scale 1 around
            // rotationPoint.
            spriteBatch.Draw(texture, position, new Rectangle(currentFrame.X * frameSize.X, currentFrame.Y * frameSize.Y, frameSize.X, frameSize.Y), Color.White, rotation, rotationPoint, 1.0f, SpriteEffects.None, 0);
            spriteBatch.End();
            #endregion
        }

        public virtual void Load(ContentManager content)
        {
            // Replaces any texture a constructor stored.
            texture = content.Load<Texture2D>(textureAsset);
        }

    }

    /// <summary>
    /// Concrete base for enemies whose starting data comes from compiled content through a
    /// ContentTypeReader.
    /// </summary>
    public class XmlEnemy : Enemy
    {
        protected internal virtual void ReadContent(ContentReader input)
        {
            // The order must match the order in which the content was written: position, asset
            // name, spawn time, then stop position. Reading in a different order misreads every
            // later value.
            position = input.ReadVector2();
            textureAsset = input.ReadString();
            spawnTime = input.ReadInt32();
            stopPosition = input.ReadInt32();
        }
    }
}
