using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Ricochet;
using Xunit;

// The tests that start a game share one display and one GL context at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ricochet.Tests
{
    /// <summary>
    /// Drives a RicochetGame frame by frame and hands menus the key presses a player would make.
    /// </summary>
    static class GameRunner
    {
        public static ScreenManager Manager(Game game)
        {
            return game.Components.OfType<ScreenManager>().Single();
        }

        public static Screen Top(Game game)
        {
            return Manager(game).GetScreens().Last();
        }

        /// <summary>
        /// Runs whole frames, update and draw, until the condition holds; fails after 600 frames
        /// (ten seconds at 60 frames a second).
        /// </summary>
        public static void RunUntil(Game game, Func<bool> condition)
        {
            for (int frame = 0; frame < 600 && !condition(); frame++)
                game.RunOneFrame();

            Assert.True(condition(), "the game never reached the expected state");
        }

        /// <summary>
        /// Each key goes down on its own frame, as the menus see a new press.
        /// </summary>
        public static void Press(Screen screen, params Keys[] keys)
        {
            foreach (Keys key in keys)
            {
                InputHandler input = new InputHandler();
                input.currentKeyStates[0] = new KeyboardState(key);
                screen.HandleInput(input);
            }
        }

        /// <summary>
        /// Starts a mode from its Difficulty menu on Free Play and returns its play screen once the
        /// loading screen has gone.
        /// </summary>
        public static T Start<T>(Game game, GameMode mode) where T : GamePlayScreen
        {
            ScreenManager manager = Manager(game);
            manager.GameModeState = mode;
            manager.AddScreen(new DifficultySelectScreen(), PlayerIndex.One);
            Press(Top(game), Keys.Enter);
            RunUntil(game, () => manager.GetScreens().Length == 1 && Top(game) is T);
            return (T)Top(game);
        }

        /// <summary>
        /// A GameTime for one update of the given length.
        /// </summary>
        public static GameTime Frame(int milliseconds)
        {
            return new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(milliseconds));
        }

        /// <summary>
        /// Flies one enemy through a campaign screen's own update, which moves it and removes it
        /// once it has been on screen and left, 16 ms a frame; returns where it was each frame it
        /// was kept.
        /// </summary>
        public static List<Vector2> Fly(Game game, Enemy enemy)
        {
            CampaignScreen screen = new CampaignScreen();
            screen.ScreenManager = Manager(game);
            List<Enemy> enemies = Field<List<Enemy>>(screen, "enemyList");
            enemies.Add(enemy);

            List<Vector2> path = new List<Vector2>();
            for (int frame = 0; frame < 3000 && enemies.Contains(enemy); frame++)
            {
                path.Add(enemy.enemyPosition);
                screen.updateEnemies(Frame(16));
            }

            Assert.DoesNotContain(enemy, enemies);
            return path;
        }

        /// <summary>
        /// The screens keep their lists, entries and images to themselves; the field may be
        /// declared on a base class.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            FieldInfo field = null;
            for (Type type = owner.GetType(); field == null; type = type.BaseType)
                field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            return (T)field.GetValue(owner);
        }
    }
}
