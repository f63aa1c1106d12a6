/*
 * Rolls a fixed set of credit lines one at a time and goes back to the title once the single menu
 * entry is accepted. The list is built on the first Update, and a cursor that starts at its last
 * element picks which line is updated. When that line reports RemoveText, the cursor steps back,
 * so lines play from the end of the list toward its start. Draw still renders every line in the
 * list each frame. Cancel input is ignored, so accepting the entry is the only way out.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Ricochet
{
    /// <summary>
    /// This screen rolls the credits and then returns to the title screen.
    /// </summary>
    class CreditsScreen : MenuScreen
    {
        GamePlayScreen screen;
        bool textOnscreen;
        List<SlidingText> slidingTextList;
        int listLength; // Length of slidingTextList - 1
        /// <summary>
        /// Set once the screen starts leaving, which stops the credit updates from indexing into
        /// the list after Clear has emptied it.
        /// </summary>
        bool screenExited;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CreditsScreen(GamePlayScreen screen)
            : base("", new Vector2(200, 600f), new Vector2(390f, 200f), screen)
        {
            // An entry with empty text gives MenuScreen's select input something to fire, and its
            // handler is the exit path.
            MenuEntry acceptMenuEntry = new MenuEntry("");

            acceptMenuEntry.Selected += acceptMenuEntrySelected;

            MenuEntries.Add(acceptMenuEntry);
            this.screen = screen;
            textOnscreen = false;
            screenExited = false;
            slidingTextList = new List<SlidingText>();
            listLength = 0;
        }

        void acceptMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            slidingTextList.Clear();

            screenExited = true;

            LoadingScreen.Load(ScreenManager, false, null, new TitleScreen(), new EntryScreen());
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            if (!textOnscreen)
            {
                // Lines are added in reverse of playback order because the cursor begins at the
                // last entry. This first line is the only one given false for willTransitionOff,
                // and it plays last.
                slidingTextList.Add(new SlidingText(screen, "Thanks For Playing!", "bottom", 3, 2000, 450f, false));
                slidingTextList.Add(new SlidingText(screen, "Jordan Fields", "bottom", 3, 2000, 450f, true));
                slidingTextList.Add(new SlidingText(screen, "Background Art", "bottom", 3, 2000, 450f, true));
                slidingTextList.Add(new SlidingText(screen, "Sam Rivera", "bottom", 3, 2000, 450f, true));
                slidingTextList.Add(new SlidingText(screen, "Taylor Brooks", "bottom", 3, 2000, 450f, true));
                slidingTextList.Add(new SlidingText(screen, "Casey Morgan", "bottom", 3, 2000, 450f, true));
                slidingTextList.Add(new SlidingText(screen, "Programmers", "bottom", 3, 2000, 450f, true));
                slidingTextList.Add(new SlidingText(screen, "Credits", "bottom", 3, 2000, 450f, true));
                
                listLength = slidingTextList.Count - 1;
                
                textOnscreen = true;
            }

            if ((listLength >= 0) && !screenExited)
            {
                if (slidingTextList[listLength].RemoveText)
                    listLength--;

                slidingTextList[listLength].Update(gameTime);   
            }

            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            
            foreach (SlidingText t in slidingTextList)
                t.Draw(spriteBatch, gameTime);

            base.Draw(gameTime);
        }

        protected override void OnCancel(PlayerIndex playerIndex)
        {
            // Do nothing... Force full screen and thankyou text.
        }
    }
}
