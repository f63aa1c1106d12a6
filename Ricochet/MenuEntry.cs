using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Ricochet
{
    /// <summary>
    /// One line of menu text with its own fade level, which makes the selected entry pulse.
    /// </summary>
    class MenuEntry : Screen
    {
        string text;//text of the menu entry

        float selectionFade;//used to fade colors

        bool isHighlighted;//checks to see if screen has focus and changes color if it does
        public bool IsHighlighted
        {
            get { return isHighlighted; }
            set { isHighlighted = value; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public event EventHandler<PlayerIndexEventArgs> Selected;

        /// <summary>
        /// If nothing is subscribed, selecting the entry does nothing.
        /// </summary>
        protected internal virtual void OnSelectEntry(PlayerIndex playerIndex)//when enter pressed on a menu entry, raises the event listed above
        {
            if (Selected != null)
                Selected(this, new PlayerIndexEventArgs(playerIndex));
        }

        public MenuEntry(string text)
        {
            this.text = text;
            this.isHighlighted = false;
        }

        public virtual void Update(MenuScreen screen, bool isSelected, GameTime gameTime)
        {
            isHighlighted = isSelected;//sets the highlight variable if this entry is selected

            // Four units a second, so a full fade in or out takes 0.25 s whatever the frame rate.
            float fadeSpeed = (float)gameTime.ElapsedGameTime.TotalSeconds * 4;

            //pumps up text selection, then returns it to normal
            if (isSelected)
                selectionFade = Math.Min(selectionFade + fadeSpeed, 1);
            else
                selectionFade = Math.Max(selectionFade - fadeSpeed, 0);
        }

        /// <summary>
        /// Draws the menu entry. This can be overridden to customize the appearance.
        /// </summary>
        public virtual void Draw(MenuScreen screen, Vector2 position,
                                     bool isSelected, GameTime gameTime)
        {
            // Draw text, centered on the middle of each line.
            Color color = isSelected ? Color.DarkOrange : Color.White;

            double time = gameTime.TotalGameTime.TotalSeconds;

            // The value runs from 0 to 2, so it never goes negative. At full selection the scale
            // moves between 1.0 and 1.1.
            float pulsate = (float)Math.Sin(time * 6) + 1;

            float scale = 1 + pulsate * 0.05f * selectionFade;

            // Modify the alpha to fade text out during transitions.
            color = new Color(color.R, color.G, color.B, screen.TransitionAlpha);

            // Draw text, scaling it up if the menu entry is active.
            ScreenManager screenManager = screen.ScreenManager;
            SpriteBatch spriteBatch = screenManager.SpriteBatch;
            SpriteFont font = screenManager.Font;

            // The origin is at half the line height, so position marks the vertical middle of the
            // text and its left edge.
            Vector2 origin = new Vector2(0, font.LineSpacing / 2);

            spriteBatch.DrawString(font, text, position, color, 0,
                                   origin, scale, SpriteEffects.None, 0);
        }
        /// <summary>
        /// Each entry takes exactly one font line, whatever its text.
        /// </summary>
        public virtual int GetHeight(MenuScreen screen)
        {
            return screen.ScreenManager.Font.LineSpacing;
        }
    }
}
