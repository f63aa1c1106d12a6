using System;
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Ricochet
{
    /// <summary>
    /// Menu screen which gives the user the option to choose between gamepad and keyboard.
    /// </summary>
    class ControlScreen : MenuScreen
    {
        
        /// <summary>
        /// The two vectors are passed to MenuScreen for menu placement.
        /// </summary>
        public ControlScreen()
            : base("Select Controller Type", new Vector2(525, 600), new Vector2(585,560))
        {
            // Create our menu entries.
            MenuEntry keyboardMenuEntry = new MenuEntry("Keyboard");
            MenuEntry gamepadMenuEntry = new MenuEntry("Game Pad");
            MenuEntry backMenuEntry = new MenuEntry("Back");


            // Hook up menu event handlers.
            keyboardMenuEntry.Selected += keyboardMenuEntrySelected;
            gamepadMenuEntry.Selected += gamepadMenuEntrySelected;
            backMenuEntry.Selected += backMenuEntrySelected;


            // Add entries to the menu.
            MenuEntries.Add(keyboardMenuEntry);
            MenuEntries.Add(gamepadMenuEntry);
            MenuEntries.Add(backMenuEntry);
        }

        /// <summary>
        /// Only records the choice; the screen stays open until Back or cancel.
        /// </summary>
        void keyboardMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.IsKeyboard = true;
            ScreenManager.ControlTypeSelected = true;
        }
        void gamepadMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.IsKeyboard = false;
            ScreenManager.ControlTypeSelected = true;
        }
        void backMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Rebuilds the title, entry and mode select screens through the loading screen rather
            // than popping this one.
            LoadingScreen.Load(ScreenManager, false, ControllingPlayer, new TitleScreen(), new EntryScreen(), new ModeSelectScreen());
        }
        /// <summary>
        /// When the user cancels the ControlScreen, the game will return
        /// to the mode select screen
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            // Cancel does the same as choosing Back.
            LoadingScreen.Load(ScreenManager, false, ControllingPlayer, new TitleScreen(), new EntryScreen(), new ModeSelectScreen());
        }
    }
}
