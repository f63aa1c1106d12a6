#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
#endregion Using Statements

namespace Ricochet
{
    class TutorialCompleteScreen : MenuScreen
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public TutorialCompleteScreen() : base("Tutorial Complete!", new Vector2(270, 300), new Vector2(390, 250))
        {
            // As a popup, the screens beneath still update and draw behind it.
            IsPopup = true;
            MenuEntry returnMenu = new MenuEntry("Return to Main Menu");
            MenuEntry replay = new MenuEntry("Replay Tutorial");

            // Hook up menu event handlers.
            returnMenu.Selected += returnMenuEntrySelected;
            replay.Selected += replayMenuEntrySelected;

            // Add entries to the menu.
            MenuEntries.Add(returnMenu);
            MenuEntries.Add(replay);
        }

        private void returnMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Loads the title and entry screens with loading shown as false, passing both to the
            // loading screen.
            LoadingScreen.Load(ScreenManager, false, ControllingPlayer, new TitleScreen(), new EntryScreen());
        }

        private void replayMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // This popup exits first so it is gone when the tutorial is loaded again.
            ExitScreen();
            LoadingScreen.Load(ScreenManager, true, ControllingPlayer, new TutorialScreen());
        }

        /// <summary>
        /// Empty so cancel cannot leave; one of the two entries has to be picked.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            //conditional for when you hit cancel on this screen, does nothing at this time, CAN NEVER HIT CANCEL NOW
        }

        /// <summary>
        /// Draws the tutorial complete screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // Dividing TransitionAlpha by 3 darkens the game behind the popup only partly.
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha / 3);

            base.Draw(gameTime);
        }
    }
}
