using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Ricochet
{
#region player2 start screen
    /// <summary>
    /// A player 2 start screen, just waits until the secondary user takes the controls and initializes them.
    /// Other than the global indexes, nothing needs to be initialized.
    /// </summary>
    class Player2StartScreen : MenuScreen
    {
        public Player2StartScreen()
            : base("Players", new Vector2(460,600), new Vector2(505,560))
        {

            MenuEntry startGameMenuEntry = new MenuEntry("Player 2 Press Start");

            startGameMenuEntry.Selected += startMenuEntrySelected;


            MenuEntries.Add(startGameMenuEntry);
        }


        /// <summary>
        /// Event handler for when a second player presses start; registers that
        /// player and moves on to the difficulty selection screen.
        /// </summary>
        void startMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Start pressed on player one's own controller is ignored. This makes sure player two
            // is a different pad.
            if (ScreenManager.Player1 != e.PlayerIndex)
            {
                ScreenManager.Player2 = e.PlayerIndex;
                // The difficulty screen is added under the controlling player, which is player
                // one, and not under the newly joined pad.
                ScreenManager.AddScreen(new DifficultySelectScreen(), ControllingPlayer);
            }
        }




    }
#endregion
#region pause screen
    /// <summary>
    /// Use In Game.
    /// </summary>
    class PauseScreen : MenuScreen
    {
        public PauseScreen() : base("Game Paused", new Vector2(330,300), new Vector2(385,250))
        {
            // As a popup, the gameplay screen stays visible underneath instead of being hidden.
            IsPopup = true;

            MenuEntry resumeGameMenuEntry = new MenuEntry("Resume");
            MenuEntry quitGameMenuEntry = new MenuEntry("Quit");

            resumeGameMenuEntry.Selected += resumeMenuEntrySelected;
            quitGameMenuEntry.Selected += quitMenuEntrySelected;

            MenuEntries.Add(resumeGameMenuEntry);
            MenuEntries.Add(quitGameMenuEntry);
        }

        void resumeMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ExitScreen();
        }
        void quitMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Quitting loads the title and entry screens through the loading screen, which
            // replaces the running game. The false argument selects the non-slow load path.
            LoadingScreen.Load(ScreenManager, false, null, new TitleScreen(), new EntryScreen());
        }

        protected override void OnCancel(PlayerIndex playerIndex)
        {
            // Cancel does the same thing as choosing Resume.
            ExitScreen();
        }

        public override void Draw(GameTime gameTime)
        {
            // The fade is one third of the transition alpha, so the paused game stays partly
            // visible behind the menu.
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha / 3);

            base.Draw(gameTime);
        }
    
    }
#endregion
}
