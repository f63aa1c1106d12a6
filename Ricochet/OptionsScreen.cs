using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System;

namespace Ricochet
{
    /// <summary>
    /// Options menu that cycles the sidebar colour through a fixed list and opens the control
    /// settings screens.
    /// </summary>
    class OptionsScreen : MenuScreen
    {
		MenuEntry colorMenuEntry;
        /// <summary>
        /// The index sideBarColorIndex points into this list, and SetBackgroundColor matches these
        /// exact names. A name added here without a matching branch changes only the menu text, not
        /// the colour.
        /// </summary>
        string[] backgroundColors =  { "White", "Red", "Green", "Blue", "Orange", "Yellow" };
        MenuEntry controlsMenuEntry;
        MenuEntry backMenuEntry;
        private static int sideBarColorIndex;
		public OptionsScreen()
			: base("Options", new Vector2 ( 455, 560 ), new Vector2(500, 510))
		{
			// Create our menu entries.
			colorMenuEntry = new MenuEntry( string.Empty );
			// sideBarColorIndex is kept from the last options screen, so the entry names the colour
			// the sidebars already have.
			SetMenuEntryText ();

			controlsMenuEntry = new MenuEntry("Control Settings");
			backMenuEntry = new MenuEntry("Back");

			// Hook up menu event handlers.
			
			colorMenuEntry.Selected += ColorMenuEntrySelected;
			controlsMenuEntry.Selected += ControlsMenuEntrySelected;
			backMenuEntry.Selected += BackMenuEntrySelected;

			// Add entries to the menu.
			MenuEntries.Add ( colorMenuEntry );
			MenuEntries.Add ( controlsMenuEntry );
			MenuEntries.Add ( backMenuEntry );
		}
        void SetMenuEntryText()
        {
            colorMenuEntry.Text = "Sidebar Color: " + backgroundColors[sideBarColorIndex];
        }

        /// <summary>
        /// Sets the ScreenManager colour by comparing the selected name with each literal. A name
        /// with no branch leaves the previous colour in place.
        /// </summary>
        void SetBackgroundColor()
        {
            if (backgroundColors[sideBarColorIndex].Equals("White"))
            {
                this.ScreenManager.SideBarColor = Color.White;
            }
            if (backgroundColors[sideBarColorIndex].Equals("Red"))
            {
                this.ScreenManager.SideBarColor = Color.Red;
            }
            if (backgroundColors[sideBarColorIndex].Equals("Green"))
            {
                this.ScreenManager.SideBarColor = Color.Green;
            }
            if (backgroundColors[sideBarColorIndex].Equals("Blue"))
            {
                this.ScreenManager.SideBarColor = Color.Blue;
            }
            if (backgroundColors[sideBarColorIndex].Equals("Orange"))
            {
                this.ScreenManager.SideBarColor = Color.Orange;
            }
            if (backgroundColors[sideBarColorIndex].Equals("Yellow"))
            {
                this.ScreenManager.SideBarColor = Color.Yellow;
            }
           

        }

        void BackMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ExitScreen();
        }

        /// <summary>
        /// Event handler for when the Set Color menu entry is selected.
        /// </summary>
        void ColorMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Current settings.
            sideBarColorIndex = (sideBarColorIndex + 1) % backgroundColors.Length;
           
            // Refresh the text to reflect the new setting.
            SetMenuEntryText();
            SetBackgroundColor();
        }
        void ControlsMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Order matters: the background screen is added before ControlScreen, so the control
            // screen follows it in the screen list.
            ScreenManager.AddScreen (new ControlsBackgroundScreen (), ControllingPlayer);
            ScreenManager.AddScreen ( new ControlScreen ( ), ControllingPlayer );
        }
    }
}
