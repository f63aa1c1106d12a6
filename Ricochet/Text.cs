/*
 * Base for on-screen text items that hold a font, a string and a position taken from the owning
 * screen's ScreenManager, along with timing fields that subclasses read. The base Update does
 * nothing, so subclasses supply the motion and removal logic, and callers poll RemoveText to learn
 * when an item is finished.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Ricochet
{
    public class Text : Screen
    {
        protected ScreenManager screenManager;
        protected SpriteFont font;
        protected Vector2 fontSize;
        protected Vector2 position;
        protected string text;
        protected string origin;
        protected int speed;
        protected int waitTime; // How long until text departs.
        protected bool willTransitionOff;
        protected bool removeText;

        public bool WillTransitionOff
        {
            get { return willTransitionOff; }
            set { willTransitionOff = value; }
        }

        public Text(Screen screen, string text, string origin, int speed, int waitTime, float positionY, bool willTransitionOff)
        {
            this.screenManager = screen.ScreenManager;
            this.font = screenManager.Font;
            fontSize = font.MeasureString(text);
            this.text = text;
            this.origin = origin;
            this.speed = speed;
            this.waitTime = waitTime;
            // The text starts with its right edge at x = 0, fully left of the viewport. For
            // example, a 200-pixel-wide string starts at x = -200.
            position = new Vector2(-fontSize.X, positionY);
            this.willTransitionOff = willTransitionOff;
            removeText = false;
        }

        /// <summary>
        /// This shorter constructor leaves origin null, speed zero and willTransitionOff false.
        /// FlashingText uses it.
        /// </summary>
        public Text(Screen screen, string text, int waitTime, float positionY)
        {
            this.screenManager = screen.ScreenManager;
            this.font = screenManager.Font;
            fontSize = font.MeasureString(text);
            this.text = text;
            this.waitTime = waitTime;
            position = new Vector2(-fontSize.X, positionY);
            removeText = false;
        }

        public float PositionX
        {
            get { return position.X; }
            set { position.X = value; }
        }

        public float PositionY
        {
            get { return position.Y; }
            set { position.Y = value; }
        }

        public bool RemoveText
        {
            get { return removeText; }
            set { removeText = value; }
        }

        public virtual void Update(GameTime gametime) { }

        public virtual void Draw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            // Each call opens its own Begin/End pair, so it must not be called while the same
            // SpriteBatch has already begun.
            spriteBatch.Begin();
            spriteBatch.DrawString(font, text, position, Color.White);
            spriteBatch.End();
        }
    }
}
