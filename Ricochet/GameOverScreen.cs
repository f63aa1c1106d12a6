/*
 * A game-over menu that shows the final scores as sliding text over the gameplay screen it was
 * given. On the first Update it queues one score line in one-player mode or two lines otherwise,
 * and it starts animating them once 1500 ms have passed. Its single blank menu entry clears the
 * text and loads the title and entry screens. Cancel is ignored, so selecting that entry is the
 * only way out.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Ricochet
{
    class GameOverScreen : MenuScreen
    {
        GamePlayScreen screen;//used to access P1Score and P2Score vars in GamePlayScreen
        bool textOnscreen;
        List<SlidingText> slidingTextList;
        /// <summary>
        /// textDelay adds up the milliseconds since the first Update and is checked against 1500
        /// below.
        /// </summary>
        int textDelay, loadDelay;

        public GameOverScreen(GamePlayScreen screen)//constructor
            : base("Game Over", new Vector2(200f, 600f), new Vector2(390f, 200f), screen)
        {

            // Create entries for the "Game Over" menu
            MenuEntry entry = new MenuEntry("");
            // The entry has empty text, so no label is drawn, but selecting it still leaves the
            // screen.
            entry.Selected += acceptMenuEntrySelected;
            MenuEntries.Add(entry);

            this.screen = screen;
            textOnscreen = false;
            slidingTextList = new List<SlidingText>();
            textDelay = 0;
        }

        void acceptMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            slidingTextList.Clear();
            LoadingScreen.Load(
                ScreenManager, false, null,
                new TitleScreen(), new EntryScreen());
        }

        public override void Update(GameTime gameTime,
                    bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            //Generates text display at beginning of GameOverScreen
            if (!textOnscreen)
            {
                // textOnscreen guards this block, so the text is built only once and shows the
                // scores as they stood on the first Update.
                if (ScreenManager.PlayerNumState == PlayerNum.onePlayer)
                    slidingTextList.Add(new SlidingText(screen, "Score: " + screen.P1Score, "left", 10, 2000, 225f, false));
                else
                {
                    slidingTextList.Add(new SlidingText(screen, "Player 1 Score: " + screen.P1Score, "left", 10, 2000, 225f, false));
                    slidingTextList.Add(new SlidingText(screen, "Player 2 Score: " + screen.P2Score, "left", 10, 2000, 250f, false));
                }
                textOnscreen = true;
            }

            //Updates text display after a delay
            textDelay += gameTime.ElapsedGameTime.Milliseconds;
            // Before this the lines are drawn but never advanced; with 16 ms frames, 94 frames
            // (1504 ms) pass before they start to move.
            if (textDelay > 1500)
            {
                foreach (SlidingText text in slidingTextList)
                {
                    text.Update(gameTime);
                }
            }
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            //Draws text display
            foreach (SlidingText text in slidingTextList)
            {
                text.Draw(spriteBatch, gameTime);
            }
            base.Draw(gameTime);
        }

        /// <summary>
        /// Cancelling the Game Over screen does nothing.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
        }
    }
}
