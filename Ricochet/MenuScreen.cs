#region Using Statements
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace Ricochet
{
    /// <summary>
    /// Base class for screens that contain a menu of options. The user can
    /// move up and down to select an entry, or cancel to back out of the screen.
    /// </summary>
    abstract class MenuScreen : Screen
    {
        #region Fields

        /// <summary>
        /// Title displayed when game starts.
        /// </summary>
        string menuTitle;

        /// <summary>
        /// Position of the menu.
        /// </summary>
        Vector2 mePosition;

        /// <summary>
        /// Position of the text.
        /// </summary>
        Vector2 tPosition;

        /// <summary>
        /// Subclasses add entries here. Adding order sets the top-to-bottom order and the index
        /// used by selectedEntry.
        /// </summary>
        protected IList<MenuEntry> MenuEntries
        {
            get { return menuEntries; }
        }
        List<MenuEntry> menuEntries = new List<MenuEntry>();
        int selectedEntry = 0;

        #endregion

        #region Initialization

        /// <summary>
        /// Constructor.
        /// </summary>
        public MenuScreen(string menuTitle, Vector2 menuEntryPos, Vector2 titlePos)
        {
            this.menuTitle = menuTitle;

            // Position of the entries are stored in mePosition.
            mePosition.X = menuEntryPos.X;
            mePosition.Y = menuEntryPos.Y;

            // Position of the text is stored in tPosition.
            tPosition.X = titlePos.X;
            tPosition.Y = titlePos.Y;

            // Transition times.
            TransitionOnTime = System.TimeSpan.FromSeconds(0.5f);
            TransitionOffTime = System.TimeSpan.FromSeconds(0.5f);
        }

        public MenuScreen(string menuTitle, Vector2 menuEntryPos, Vector2 titlePos, GamePlayScreen screen)
        {
            this.menuTitle = menuTitle;

            // Position of the entries are stored in mePosition.
            mePosition.X = menuEntryPos.X;
            mePosition.Y = menuEntryPos.Y;

            // Position of the text is stored in tPosition.
            tPosition.X = titlePos.X;
            tPosition.Y = titlePos.Y;

            // Transition times.
            TransitionOnTime = System.TimeSpan.FromSeconds(0.5f);
            TransitionOffTime = System.TimeSpan.FromSeconds(0.5f);
        }

        #endregion

        #region Handle Input

        /// <summary>
        /// Responds to user input, changing the selected entry and accepting
        /// or cancelling the menu.
        /// </summary>
        public override void HandleInput(InputHandler input)
        {
            // Handle up and down when moving in the menu.
            PlayerIndex playerIndex;

            // Moving up from the first entry wraps to the last, and moving down from the last
            // wraps to the first. At least one entry is needed.
            if (input.IsMenuUp(ControllingPlayer))
            {
                selectedEntry--;
                if (selectedEntry < 0)
                    selectedEntry = menuEntries.Count - 1;
            }

            if (input.IsMenuDown(ControllingPlayer))
            {
                selectedEntry++;
                if (selectedEntry >= menuEntries.Count)
                    selectedEntry = 0;
            }

            // Select is checked before cancel, so only one of them fires per call. playerIndex is
            // the player who pressed, even when ControllingPlayer is null.
            if (input.IsMenuSelect(ControllingPlayer, out playerIndex))
            {
                // If entry is selected, goto next screen.
                OnSelectEntry(selectedEntry, playerIndex);
            }
            else if (input.IsMenuCancel(ControllingPlayer, out playerIndex))
            {
                OnCancel(playerIndex);
            }
        }


        /// <summary>
        /// Handler for when the user has chosen a menu entry.
        /// </summary>
        protected virtual void OnSelectEntry(int entryIndex, PlayerIndex playerIndex)
        {
            menuEntries[selectedEntry].OnSelectEntry(playerIndex);
        }


        /// <summary>
        /// Handler for when the user has cancelled the menu.
        /// </summary>
        protected virtual void OnCancel(PlayerIndex playerIndex)
        {
            ExitScreen();
        }


        /// <summary>
        /// Helper overload makes it easy to use OnCancel as a MenuEntry event handler.
        /// </summary>
        protected void OnCancel(object sender, PlayerIndexEventArgs e)
        {
            OnCancel(e.PlayerIndex);
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // Update each entry.
            for (int i = 0; i < menuEntries.Count; i++)
            {
                // An entry is highlighted only while this screen is active, so a covered menu
                // shows no selection.
                bool isSelected = IsActive && (i == selectedEntry);
                menuEntries[i].Update(this, isSelected, gameTime);
            }
        }

        #endregion

        #region Draw

        public override void Draw(GameTime gameTime)
        {
            // Draw each menu entry in turn.
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            // mePosition gets passed into MenuEntry.Draw
            // Y value gets manipulated everytime to match height. 
            // X value stays the same.
            Vector2 position = mePosition;

            // Calculate transition screen position.
            float transitionOffset = (float)System.Math.Pow(TransitionPosition, 2);

            // Coming on slides in from the left. Every other state pushes right; Active has an
            // offset of 0, so it does not move.
            if (ScreenState == ScreenState.TransitionOn)
                position.X = position.X - transitionOffset * 256;
            else
                position.X = position.X + transitionOffset * 1024;

            spriteBatch.Begin();

            // Draw each menu entry in turn.
            for (int i = 0; i < menuEntries.Count; i++)
            {
                MenuEntry menuEntry = menuEntries[i];
                bool isSelected = IsActive && (i == selectedEntry);

                menuEntry.Draw(this, position, isSelected, gameTime);

                // Each entry sits below the previous one by that entry's own height.
                position.Y += menuEntry.GetHeight(this);
            }

            // Make the menu title. 
            // tPosition position of the little u-shaped menu text.
            Vector2 tposition = tPosition;

            // Center the text.
            Vector2 origin = font.MeasureString(menuTitle) / 2;

            Color color = Color.White;
            float titleScale = 1.25f;

            // Animate the title coming in.
            if (ScreenState == ScreenState.TransitionOn)
                tposition.X = tposition.X - transitionOffset * 256;
            else
                tposition.X = tposition.X + transitionOffset * 1024;

            // Draw
            spriteBatch.DrawString(font, menuTitle, tposition, color, 0,
                origin, titleScale, SpriteEffects.None, 0);

            spriteBatch.End();
        }

        #endregion
    }
}
