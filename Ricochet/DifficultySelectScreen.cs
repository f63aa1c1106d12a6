/*
 * Offers four difficulty entries. Picking one writes a single lives count into both a campaign
 * screen and a survival screen. It then stores the chosen difficulty and resets the level to 1 on
 * the screen manager. Finally it loads whichever of the two screens matches the manager's game
 * mode. Both game screens are built once in the constructor, so every handler sets lives on the
 * same two instances before one is handed to the loading screen.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
#endregion Using Statements

namespace Ricochet
{
    class DifficultySelectScreen : MenuScreen
    {
        /// <summary>
        /// Built once per menu and reused by every handler; its lives are written only when an
        /// entry is selected, just before it may be loaded.
        /// </summary>
        CampaignScreen campaignScreen;
        SurvivalScreen survivalScreen;

        /// <summary>
        /// Constructor, sets up difficuty select screen
        /// </summary>
        public DifficultySelectScreen()
            : base("Difficulty", new Vector2(460, 560), new Vector2(520, 510))
        {
            MenuEntry freePlayMenu = new MenuEntry("Free Play");
            MenuEntry easyMenu = new MenuEntry("Easy");
            MenuEntry normalMenu = new MenuEntry("Normal");
            MenuEntry hardMenu = new MenuEntry("Hard");

            freePlayMenu.Selected += freePlayMenuEntrySelected;
            easyMenu.Selected += easyMenuEntrySelected;
            normalMenu.Selected += normalMenuEntrySelected;
            hardMenu.Selected += hardMenuEntrySelected;

            // Both screens exist up front so a handler can set lives on either one before the game
            // mode decides which is loaded.
            campaignScreen = new CampaignScreen();                      //initializes a campaign game
            survivalScreen = new SurvivalScreen();

            // Add order fixes menu order: Free Play first, then Easy, Normal, and Hard last.
            MenuEntries.Add(freePlayMenu);
            MenuEntries.Add(easyMenu);
            MenuEntries.Add(normalMenu);
            MenuEntries.Add(hardMenu);
        }

        /// <summary>
        /// Free play difficulty (999 lives)
        /// </summary>
        void freePlayMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            //sets player difficulty stats
            campaignScreen.P1LivesRemaining = 999;
            // Both players get the same count on both screens, whatever the mode or player count,
            // so the unloaded screen is also primed.
            campaignScreen.P2LivesRemaining = 999;
            survivalScreen.P1LivesRemaining = 999;
            survivalScreen.P2LivesRemaining = 999;


            ScreenManager.CurrentDifficultyState = Difficulty.FreePlay;
            // Resetting to 1 makes a new game start at the first level even if an earlier run
            // advanced CurrentLevel.
            ScreenManager.CurrentLevel = 1;
            // Any mode other than Campaign loads the survival screen, which already holds 999
            // lives from the lines above.
            if (ScreenManager.GameModeState == GameMode.Campaign)
                LoadingScreen.Load(ScreenManager, true, e.PlayerIndex, campaignScreen);
            else
                LoadingScreen.Load(ScreenManager, true, e.PlayerIndex, survivalScreen);
        }

        /// <summary>
        /// Easy difficulty (15 lives)
        /// </summary>
        void easyMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            //sets player difficulty stats
            campaignScreen.P1LivesRemaining = 15;
            campaignScreen.P2LivesRemaining = 15;
            survivalScreen.P1LivesRemaining = 15;
            survivalScreen.P2LivesRemaining = 15;

            // Easy gives each player 15 lives on either screen.
            ScreenManager.CurrentDifficultyState = Difficulty.Easy;
            ScreenManager.CurrentLevel = 1;
            if (ScreenManager.GameModeState == GameMode.Campaign)
                LoadingScreen.Load(ScreenManager, true, e.PlayerIndex, campaignScreen);
            else
                LoadingScreen.Load(ScreenManager, true, e.PlayerIndex, survivalScreen);
        }

        /// <summary>
        /// Normal difficulty (10 lives)
        /// </summary>
        void normalMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            //sets player difficulty stats
            campaignScreen.P1LivesRemaining = 10;
            campaignScreen.P2LivesRemaining = 10;
            survivalScreen.P1LivesRemaining = 10;
            survivalScreen.P2LivesRemaining = 10;

            // Normal gives 10 lives, between Easy's 15 and Hard's 5.
            ScreenManager.CurrentDifficultyState = Difficulty.Normal;
            ScreenManager.CurrentLevel = 1;
            if (ScreenManager.GameModeState == GameMode.Campaign)
                LoadingScreen.Load(ScreenManager, true, e.PlayerIndex, campaignScreen);
            else
                LoadingScreen.Load(ScreenManager, true, e.PlayerIndex, survivalScreen);
        }

        /// <summary>
        /// Hard difficulty (5 lives)
        /// </summary>
        void hardMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            //sets player difficulty stats
            campaignScreen.P1LivesRemaining = 5;
            campaignScreen.P2LivesRemaining = 5;
            survivalScreen.P1LivesRemaining = 5;
            survivalScreen.P2LivesRemaining = 5;

            // Hard gives the fewest lives, 5 per player.
            ScreenManager.CurrentDifficultyState = Difficulty.Hard;
            ScreenManager.CurrentLevel = 1;
            if (ScreenManager.GameModeState == GameMode.Campaign)
                LoadingScreen.Load(ScreenManager, true, e.PlayerIndex, campaignScreen);
            else
                LoadingScreen.Load(ScreenManager, true, e.PlayerIndex, survivalScreen);
        }
    }
}
