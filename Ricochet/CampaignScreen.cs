using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using System.Threading;
using System.IO.IsolatedStorage;
using System.Collections.Generic;
using System.Linq;

namespace Ricochet
{
    /// <summary>
    /// Campaign mode: loads each level's enemy list and background by level number and adds
    /// boss-stage handling.
    /// </summary>
    public class CampaignScreen : GamePlayScreen
    {

        public override void LoadContent()
        {
            base.LoadContent();

            // load in the appropriate xml file based on the current level in the game.
            if (ScreenManager.CurrentLevel == 1)
            {
                xmlEnemyList = content.Load<List<XmlEnemy>>("Xml/1");
                background = new Background(content, "Images/titlebackground");
            }
            else if (ScreenManager.CurrentLevel == 2)
            {
                xmlEnemyList = content.Load<List<XmlEnemy>>("Xml/2");
                background = new Background(content, "Images/background2");
            }
            else if (ScreenManager.CurrentLevel == 3)
            {
                xmlEnemyList = content.Load<List<XmlEnemy>>("Xml/3");
                background = new Background(content, "Images/background3");
            }
            else if (ScreenManager.CurrentLevel == 4)
            {
                xmlEnemyList = content.Load<List<XmlEnemy>>("Xml/4");
                background = new Background(content, "Images/background4");
            }
            else if (ScreenManager.CurrentLevel == 5)
            {
                xmlEnemyList = content.Load<List<XmlEnemy>>("Xml/5");
                background = new Background(content, "Images/background5");
            }
            else if (ScreenManager.CurrentLevel == 6)
            {
                xmlEnemyList = content.Load<List<XmlEnemy>>("Xml/6");
                background = new Background(content, "Images/background6");
            }

            // if it's not a boss level, load a sliding text stating "Stage x Start!".
            if (ScreenManager.CurrentLevel < ScreenManager.TotalLevels - 1)
                slidingTextList.Add(new SlidingText(this, "Stage " + ScreenManager.CurrentLevel + " Start!", "left", 10, 2000, 200, true));
            else if (ScreenManager.CurrentLevel == ScreenManager.TotalLevels - 1)
                slidingTextList.Add(new SlidingText(this, "Final Stage Start!", "left", 10, 2000, 200, true));


            // create the enemy list for the screen based on what was loaded from the xml file.
            foreach (XmlEnemy xEnemy in xmlEnemyList)
            {
                enemyList.Add(xEnemy);
            }
            // Pauses the load for a second, then resets elapsed time so the pause does not reach
            // the first Update as a huge frame.
            Thread.Sleep(1000);
            this.ScreenManager.Game.ResetElapsedTime();
        }

        public CampaignScreen()
        {
            levelCompleteDelay = 0;
            bossDelay = 0;
        }

        public void checkForLevelComplete(GameTime gameTime) // checks if the enemyList has anymore enemies in it.
        {
            // levelComplete is set by updateEnemies once the enemy list is empty.
            if (levelComplete && ScreenManager.CurrentLevel <= ScreenManager.TotalLevels)
            {
                levelCompleteDelay += gameTime.ElapsedGameTime.Milliseconds;
                // Waits three seconds of game time after the last enemy before moving on.
                if (levelCompleteDelay > 3000) // give a little delay to give the player some time to enjoy their win
                {
                    ScreenManager.AddScreen(new LevelCompleteScreen(this), ControllingPlayer);  // add the level completed screen
                    // Order matters: the level number must be raised before initializeLevel so the
                    // next level's data is used.
                    ScreenManager.CurrentLevel++; // increment the level counter
                    initializeLevel(); // initialize the next level
                    levelComplete = false;  
                    levelCompleteDelay = 0;
                }
            }
        }

        /// <summary>
        /// Updates the screen.
        /// checks for level complete
        /// </summary>
        /// <param name="gameTime"></param>
        /// <param name="otherScreenHasFocus"></param>
        /// <param name="coveredByOtherScreen"></param>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            if (IsActive)
            {
                checkForLevelComplete(gameTime);
            }
        }

        /// <summary>
        /// Updates the enemies. this is an overridden function which has the same functionality as the base enemyUpdate function, but also
        /// checks for the final boss stage.
        /// </summary>
        /// <param name="gameTime"></param>
        public override void updateEnemies(GameTime gameTime)
        {
            for (int i = 0; i < enemyList.Count; ++i)
            {
                enemyList[i].SpawnTime -= gameTime.ElapsedGameTime.Milliseconds;
                // Bosses are excluded here and updated by the delayed branch below instead.
                if (enemyList[i].SpawnTime < 0 && !(enemyList[i] is Boss1) && !(enemyList[i] is Boss2) && !(enemyList[i] is Boss3))
                {
                    enemyList[i].Update(gameTime, new Rectangle(0, 0, ScreenManager.GraphicsDevice.Viewport.Width, ScreenManager.GraphicsDevice.Viewport.Height)); // give it an update
                }
                // if the boss is on its own and it hasnt been spawned in, give it time to let in a sliding text from the left side as a queue that the boss is coming
                if (enemyList.Count == 1 && (enemyList[i] is Boss1 || enemyList[i] is Boss2 || enemyList[i] is Boss3))
                {
                    // bossDelay is never reset here, so it keeps growing and also gates the boss
                    // health bar in Draw.
                    bossDelay += gameTime.ElapsedGameTime.Milliseconds;
                    if (bossDelay > 9000)
                    {
                        enemyList[i].Update(gameTime, new Rectangle(0, 0, ScreenManager.GraphicsDevice.Viewport.Width, ScreenManager.GraphicsDevice.Viewport.Height)); // give it an update
                    }
                }
                
            }

            // if there are no enemies alive in the screen, theen level complete is true
            if (enemyList.Count <= 0)
            {
                levelComplete = true;
            }

            // only do this code once.
            if (enemyList.Count == 1 && !bossIsAlive && (enemyList[0] is Boss1 || enemyList[0] is Boss2 || enemyList[0] is Boss3))
            {
                slidingTextList.Add(new FlashingText(this, "Warning: Boss Approaching", 9000, 230)); // flashing text to let the player know a boss is approaching
                bossIsAlive = true;
                // 198 is taken as the full width of the boss health bar.
                bossStatus.StatusBarWidth = 198; // initialize the boss hp bar to be full.
            }

            base.updateEnemies(gameTime); // let the base class finish out the rest of the update
        }

        /// <summary>
        /// Draw function, keeping the base classes functionality, but adding to it.
        /// </summary>
        /// <param name="gameTime"></param>
        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime); // let the base class draw everything

            // if it's a boss stage, draw the boss status
            if (bossDelay > 9000)
            {
                spriteBatch.Begin();

                spriteBatch.DrawString(statusFont, "Boss Health", new Vector2(ScreenManager.Game.GraphicsDevice.Viewport.Width / 2 - 55,
                ScreenManager.SafeArea.Top + 30), Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);

                 // Draw the status bar
                bossStatusBackground.Draw(spriteBatch);
                bossStatus.Draw(spriteBatch);

                spriteBatch.End();
            }

        }
    }
}
