#region Using Statements

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;

#endregion Using Statements

namespace Ricochet
{
    /// <summary>
    /// This screen pops up whenever a level in the campaign has been completed.
    /// Tells the player what their score is on that level. It can detect whether
    /// the players are playing in single or two player modes
    /// </summary>
    class LevelCompleteScreen : MenuScreen
    {
        private GamePlayScreen screen;                      //the game play screen
        /// <summary>
        /// The score text is built once on the first Update, after ScreenManager is set, and not in
        /// the constructor.
        /// </summary>
        private bool textOnscreen;                          //whether the sliding text has been added
        private List<SlidingText> slidingTextList;          //list that stores all the sliding text that will appear onscreen
        int textDelay;
        int loadDelay;


        public LevelCompleteScreen(GamePlayScreen screen)
            : base("Level Complete", new Vector2(250, 600), new Vector2(390, 200), screen)
        {
            IsPopup = true;                      //makes sure you can't select anything else
            // A single blank entry, so selecting it is the only way on from this popup.
            MenuEntry cont = new MenuEntry("");

            cont.Selected += continueMenuEntrySelected;

            MenuEntries.Add(cont);

            this.screen = screen;

            textOnscreen = false;
            slidingTextList = new List<SlidingText>();
            textDelay = 0;
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // Scores are read on this first Update only, so later score changes are not shown.
            if (!textOnscreen)  //adds the sliding text
            {
                if (ScreenManager.PlayerNumState.Equals(PlayerNum.onePlayer))
                {
                    slidingTextList.Add(new SlidingText(screen, "Score: " + screen.P1Score, "left", 10, 2000, 225, false));
                }
                else
                {
                    slidingTextList.Add(new SlidingText(screen, "Player 1 Score: " + screen.P1Score, "left", 10, 2000, 225, false));
                    slidingTextList.Add(new SlidingText(screen, "Player 2 Score: " + screen.P2Score, "left", 10, 2000, 250, false));
                }

                textOnscreen = true;
            }
            textDelay += gameTime.ElapsedGameTime.Milliseconds;

            // The sliding text stays still for the first 1500 ms, then starts moving.
            if (textDelay > 1500)
            {
                foreach (SlidingText st in slidingTextList)
                {
                    st.Update(gameTime);
                }
            }

            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
        }

        /// <summary>
        /// Draw all the sliding text and the rest of the pop screen
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            ScreenManager.FadeBackBufferToBlack(TransitionAlpha / 3);

            foreach (SlidingText st in slidingTextList)
            {
                st.Draw(spriteBatch, gameTime);
            }

            base.Draw(gameTime);
        }

        /// <summary>
        /// Left empty so cancel cannot close the popup; the player has to pick the entry.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            //conditional for when you hit cancel on this screen, does nothing at this time, CAN NEVER HIT CANCEL NOW
        }


        /// <summary>
        /// Continue the game if the player clicks on "continue"
        /// </summary>
        private void continueMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // The list is cleared before loading so the text is not drawn again.
            slidingTextList.Clear();
            // Levels are numbered from 1; once CurrentLevel reaches TotalLevels the credits follow
            // instead of another level.
            if (ScreenManager.CurrentLevel < ScreenManager.TotalLevels)
            {
                LoadingScreen.Load(ScreenManager, true, ControllingPlayer, screen); //continue this current screen
            }
            else
            {
                ScreenManager.AddScreen(new CreditsBackgroundScreen(), null);
                ScreenManager.AddScreen(new CreditsScreen(screen), null);
            }
        }
    }
}
