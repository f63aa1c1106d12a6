/*
 * A one-entry menu that waits for the player to confirm. It records which player confirmed as both
 * the controlling player and player one, then opens the mode-select screen for that player.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Ricochet
{
    class EntryScreen : MenuScreen
    {
        public EntryScreen()
            : base("", new Vector2 ( 325, 600 ), new Vector2(585, 510))
        {

            MenuEntry startMenuEntry = new MenuEntry("Press Enter");
            startMenuEntry.Selected += startMenuEntrySelected;
            MenuEntries.Add(startMenuEntry);
        }
        void startMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // The confirming player becomes the controlling player, and ModeSelectScreen below is
            // added under that same index.
            ControllingPlayer = e.PlayerIndex;
            ScreenManager.Player1 = e.PlayerIndex;

            // Keyboard is set as the default only when no control type has been chosen yet, so an
            // earlier choice is kept.
            if (!ScreenManager.ControlTypeSelected)
                ScreenManager.IsKeyboard = true;

            ScreenManager.AddScreen(new ModeSelectScreen(), ControllingPlayer);

        }
        /// <summary>
        /// The empty override makes cancel do nothing on this screen.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
        }

    }

}
