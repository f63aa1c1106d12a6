/*
 * Menu for choosing one or two players. Each entry stores the choice in
 * ScreenManager.PlayerNumState before it opens the next screen.
 */
using Microsoft.Xna.Framework;

namespace Ricochet
{
    class PlayerSelectScreen : MenuScreen
    {
        public PlayerSelectScreen()
          : base("Players",
              new Vector2(460f, 560f),
              new Vector2(505f, 510f))
        {
            MenuEntry onePlayerMenuEntry = new MenuEntry("1 Player");
            MenuEntry twoPlayerMenuEntry = new MenuEntry("2 Player");

            onePlayerMenuEntry.Selected += player1MenuEntrySelected;
            twoPlayerMenuEntry.Selected += player2MenuEntrySelected;

            MenuEntries.Add(onePlayerMenuEntry);
            MenuEntries.Add(twoPlayerMenuEntry);
        }
        void player1MenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.PlayerNumState = PlayerNum.onePlayer;
            ScreenManager.AddScreen(new DifficultySelectScreen(), ControllingPlayer);
        }
        /// <summary>
        /// With a keyboard, two-player mode goes straight to difficulty selection. Otherwise a
        /// Player2StartScreen is added with no controlling player passed.
        /// </summary>
        void player2MenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.PlayerNumState = PlayerNum.twoPlayers;
            if (ScreenManager.IsKeyboard)
                ScreenManager.AddScreen(new DifficultySelectScreen(), ControllingPlayer);
            else
                ScreenManager.AddScreen(new Player2StartScreen(), null);
        }
    }
}
