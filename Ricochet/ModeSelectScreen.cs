/*
 * Main menu whose entries record the chosen game mode on the ScreenManager and open the next
 * screen. Campaign and Survival both push a PlayerSelectScreen over this menu for the controlling
 * player. Tutorial fixes the player count at one and goes through the loading screen. Options
 * pushes an OptionsScreen without changing the mode.
 */
using Microsoft.Xna.Framework;

namespace Ricochet
{
    /// <summary>
    /// The main menu screen, where the game mode is selected.
    /// </summary>
    class ModeSelectScreen : MenuScreen
    {
        MenuEntry campaignMenuEntry;
        MenuEntry survivalMenuEntry;
        MenuEntry tutorialMenuEntry;
        MenuEntry optionsMenuEntry;

        public ModeSelectScreen() : base("Main Menu", new Vector2(460f, 560f), new Vector2(525f, 510f))
        {

            campaignMenuEntry = new MenuEntry("Campaign");
            survivalMenuEntry = new MenuEntry("Survival");
            tutorialMenuEntry = new MenuEntry("Tutorial");
            optionsMenuEntry = new MenuEntry("Options");

            campaignMenuEntry.Selected += campaignMenuEntrySelected;
            survivalMenuEntry.Selected += survivalMenuEntrySelected;
            tutorialMenuEntry.Selected += tutorialMenuEntrySelected;
            optionsMenuEntry.Selected += optionsMenuEntrySelected;

            // The add order sets both the on-screen order and the indices that MenuScreen's
            // up/down selection walks through, from top to bottom.
            MenuEntries.Add(campaignMenuEntry);
            MenuEntries.Add(survivalMenuEntry);
            MenuEntries.Add(tutorialMenuEntry);
            MenuEntries.Add(optionsMenuEntry);
        }
        
        void campaignMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.GameModeState = GameMode.Campaign;

            ScreenManager.AddScreen(new PlayerSelectScreen(), ControllingPlayer);
        }

        void survivalMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.GameModeState = GameMode.Survival;

            ScreenManager.AddScreen(new PlayerSelectScreen(), ControllingPlayer);
        }

        void tutorialMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.GameModeState = GameMode.Tutorial;

            // Tutorial skips player selection, so the player count has to be set here before
            // loading.
            ScreenManager.PlayerNumState = PlayerNum.onePlayer;
            LoadingScreen.Load(ScreenManager, true, e.PlayerIndex, new TutorialScreen());
        }

        void optionsMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new OptionsScreen(), ControllingPlayer);
        }
    }
}
