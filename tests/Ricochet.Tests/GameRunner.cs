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
        /// The play screens keep their enemy and explosion lists to themselves.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)typeof(GamePlayScreen).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }
    }
}
