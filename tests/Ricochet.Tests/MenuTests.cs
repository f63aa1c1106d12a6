/*
 * Walks the menus as a player would, from the title through each mode's screens, and checks where
 * art and text that slide in from the right begin. The main menu's order follows from the presses:
 * Campaign, Survival, Tutorial, then Options. Menu screens are pushed and popped directly on the
 * screen manager, while modes are reached through the loading screen and waited on with RunUntil.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Ricochet;
using Xunit;
using static Ricochet.Tests.GameRunner;

namespace Ricochet.Tests
{
    public class MenuTests
    {
        [Fact]
        public void GameOpensOnTitleAndItsMenusLeadToEachMode()
        {
            using (RicochetGame game = new RicochetGame())
            {
                // One frame runs the game's setup, so the title and entry screens are in place.
                game.RunOneFrame();
                ScreenManager manager = Manager(game);
                Assert.Collection(manager.GetScreens(),
                    screen => Assert.IsType<TitleScreen>(screen),
                    screen => Assert.IsType<EntryScreen>(screen));

                Press(Top(game), Keys.Enter);
                ModeSelectScreen mainMenu = Assert.IsType<ModeSelectScreen>(Top(game));

                // Campaign, then Players, then Difficulty.
                Press(mainMenu, Keys.Enter);
                Assert.Equal(GameMode.Campaign, manager.GameModeState);
                // Down moves from the first entry, one player, to two players.
                Press(Assert.IsType<PlayerSelectScreen>(Top(game)), Keys.Down, Keys.Enter);
                Assert.Equal(PlayerNum.twoPlayers, manager.PlayerNumState);
                Assert.IsType<DifficultySelectScreen>(Top(game));
                // Popping Difficulty and then Players leaves the main menu on top again.
                manager.RemoveScreen(Top(game));
                manager.RemoveScreen(Top(game));

                // From Campaign, three Downs reach Options, the fourth entry.
                Press(mainMenu, Keys.Down, Keys.Down, Keys.Down, Keys.Enter);
                Assert.IsType<OptionsScreen>(Top(game));
                manager.RemoveScreen(Top(game));

                // Survival, 1 Player, Free Play: the loading screen replaces every menu with the
                // survival game.
                Press(mainMenu, Keys.Up, Keys.Up, Keys.Enter);
                // The selection was still on Options, so two Ups reached Survival, the second
                // entry.
                Assert.Equal(GameMode.Survival, manager.GameModeState);
                // Enter keeps the default first choices: one player here, and Free Play on the
                // next menu.
                Press(Top(game), Keys.Enter);
                Assert.Equal(PlayerNum.onePlayer, manager.PlayerNumState);
                Press(Top(game), Keys.Enter);
                Assert.Equal(Difficulty.FreePlay, manager.CurrentDifficultyState);
                // The loading screen adds the survival screen only after every menu has finished
                // exiting.
                RunUntil(game, () => manager.GetScreens().Length == 1 && Top(game) is SurvivalScreen);

                // Esc pauses; Quit goes back to the title and entry screens.
                Press(Top(game), Keys.Escape);
                PauseScreen pause = Assert.IsType<PauseScreen>(Top(game));
                // Down then Enter picks Quit, the second pause entry.
                Press(pause, Keys.Down, Keys.Enter);
                RunUntil(game, () => manager.GetScreens().Length == 2);
                Assert.IsType<TitleScreen>(manager.GetScreens()[0]);
                Assert.IsType<EntryScreen>(manager.GetScreens()[1]);

                Press(Top(game), Keys.Enter);
                // On a new main menu the selection starts at Campaign, so two Downs reach
                // Tutorial.
                Press(Top(game), Keys.Down, Keys.Down, Keys.Enter);
                Assert.Equal(GameMode.Tutorial, manager.GameModeState);
                RunUntil(game, () => manager.GetScreens().Length == 1 && Top(game) is TutorialScreen);
            }
        }

        [Fact]
        public void ArtAndTextFromTheRightStartPastTheRightEdge()
        {
            using (RicochetGame game = new RicochetGame())
            {
                game.RunOneFrame();
                // The starting positions are measured against this width.
                int width = game.GraphicsDevice.Viewport.Width;

                // The title's enemy art comes in 4 pixels a step, a sliding text 10.
                TitleScreen title = new TitleScreen();
                Manager(game).AddScreen(title, null);
                // One update moves the image a single step in from the right edge, so its start
                // was the width itself.
                title.Update(Frame(16), false, false);
                Assert.Equal(width - 4, Field<Vector2>(Field<SlidingImage>(title, "enemySlidingImg"), "position").X);

                SlidingText text = new SlidingText(title, "Stage 1 Start!", "right", 10, 3000, 200, true);
                text.Update(Frame(16));
                // One update moves the text one 10-pixel step, so it too began at the right edge.
                Assert.Equal(width - 10, text.PositionX);
            }
        }
    }
}
