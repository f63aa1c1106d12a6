/*
 * Runs a survival mode on top of the shared gameplay screen: each update counts down a spawn timer
 * and a 30-second variation timer. When the spawn timer runs out, one enemy of a randomly chosen
 * type is spawned and the timer is redrawn. When the variation timer runs out, the spawn interval
 * is shortened or a single-type wave is started. spawnEnemy picks a random position and walks
 * cumulative per-type chances that add up to 100, and the spawn helpers place the chosen enemy
 * just off an edge of the viewport. The enemy list, content manager, sliding-text list and sprite
 * batch come from the base gameplay screen, and base.updateEnemies runs after this screen's
 * spawning and movement each frame.
 */
using System;
using System.Linq;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace Ricochet
{
#region survival screen
    /// <summary>
    /// The arcade screen is another variation of the gameplay screen.
    /// It doesn't require the user to open and read the instructions screen
    /// that the other modes do; instead, the user starts as soon as possible.
    /// There will be enemies spawning randomly at random intervals
    /// Aside from that, the system stays the same as the other modes
    /// </summary>
    public class SurvivalScreen : GamePlayScreen
    {
        /// <summary>
        /// One Random instance is shared by every roll in this class: spawn positions, enemy type,
        /// top-or-side variant, spawn interval and the variation choice.
        /// </summary>
        private Random rand;
        /// <summary>
        /// spawnEnemy rewrites positionX and positionY just before a spawn helper reads them.
        /// minSpawnTime and maxSpawnTime bound the random spawn interval in milliseconds, and every
        /// change keeps them exactly 1000 apart.
        /// </summary>
        private int positionX, positionY, minSpawnTime, maxSpawnTime, timeTilNextSpawn;
        /// <summary>
        /// Nothing in this class changes these from zero; every spawn helper passes all four to the
        /// enemy constructor.
        /// </summary>
        private int speedModifier, scoreModifier, healthModifier, bulletDelayModifier;
        /// <summary>
        /// nextSpawnTime counts down in milliseconds to the next spawn. stopPosition is a random Y
        /// value rolled for each spawn and handed to the enemy.
        /// </summary>
        private int nextSpawnTime, stopPosition;

        // enemy type chances: all adjustable; arranged from least complicated to most complicated
        private int basicEnemyChance, chargeEnemyChance, chargeTypeChance, flankingEnemyChance, flankingTypeChance,
            runnerEnemyChance, shieldEnemyChance, squidEnemyChance, wormholeEnemyChance; // enemy type chances

        /// <summary>
        /// A snapshot of the starting chances, which increaseStats copies back when it ends a
        /// single-type wave.
        /// </summary>
        private int prevBasicEnemyChance, prevChargeEnemyChance, prevFlankingEnemyChance, prevRunnerEnemyChance,
            prevShieldEnemyChance, prevSquidEnemyChance, prevWormholeEnemyChance;

        /// <summary>
        /// Countdown in milliseconds to the next call of increaseStats; Draw also shows it in whole
        /// seconds.
        /// </summary>
        private int timeTilStatIncrease;
        private bool statIncreased, statMaxed;
        public SurvivalScreen()
        {
            timeTilStatIncrease = 30 * 1000; // 30 seconds of actual gameplay
            // Random.Next excludes its upper bound, so the first interval is 3000 to 3999 ms. Each
            // spawn-rate increase lowers both bounds by 500, down to a minimum of 500 to 1499 ms
            // after five increases.
            minSpawnTime = 3000; // 3 second starting interval
            maxSpawnTime = 4000; // 4 second initial interval
            timeTilNextSpawn = 0; // time til spawn
            speedModifier = 0;   // speed increase
            scoreModifier = 0;   // score modifier
            healthModifier = 0; // starting health modifier
            bulletDelayModifier = 0; // bulletSpawnDelay modifier
            // Starting at zero means the first update with any elapsed time pushes this below zero
            // and spawns an enemy at once.
            nextSpawnTime = 0;
            stopPosition = 0;
            rand = new Random();

            // The seven chances add up to 100 (six at 15 plus squid at 10), which matches
            // rand.Next(100) in spawnEnemy, so every roll selects some type.
            basicEnemyChance = 15;
            chargeEnemyChance = 15;
            flankingEnemyChance = 15;
            runnerEnemyChance = 15;
            shieldEnemyChance = 15;
            squidEnemyChance = 10;
            wormholeEnemyChance = 15;

            // Overwritten with a fresh roll each time a flanking or charge enemy spawns; they only
            // pick between the top and side variants.
            flankingTypeChance = 0;
            chargeTypeChance = 0;

            // previous wave variance
            prevBasicEnemyChance = basicEnemyChance;
            // The copies are taken from the values just set, so changing a starting chance above
            // also changes what a spawn-rate increase restores.
            prevChargeEnemyChance = chargeEnemyChance;
            prevFlankingEnemyChance = flankingEnemyChance;
            prevRunnerEnemyChance = runnerEnemyChance;
            prevShieldEnemyChance = shieldEnemyChance;
            prevSquidEnemyChance = squidEnemyChance;
            prevWormholeEnemyChance = wormholeEnemyChance;

            statIncreased = false;
            statMaxed = false;
        }
        public override void LoadContent()
        {
            base.LoadContent();
            // Assigned after base.LoadContent, so it replaces any background the base loading set.
            background = new Background(content, "Images/titlebackground");
            // The thread blocks for one second. ResetElapsedTime then stops the next update from
            // counting that pause as elapsed game time, which would otherwise cut straight into
            // both countdowns.
            Thread.Sleep(1000);
            ScreenManager.Game.ResetElapsedTime();
        }
        public override void updateEnemies(GameTime gameTime)
        {
            // Both countdowns subtract the millisecond part of this frame's elapsed time.
            nextSpawnTime -= gameTime.ElapsedGameTime.Milliseconds;
            timeTilStatIncrease -= gameTime.ElapsedGameTime.Milliseconds;
            // The enemy is spawned before the interval is redrawn, so spawning always uses the
            // chances and position rolls current at that moment.
            if (nextSpawnTime < 0)
            {
                spawnEnemy();
                spawnReset();
            }
            if (timeTilStatIncrease < 0)
            {
                increaseStats();
                // Resetting to a flat 30000 drops any overshoot below zero, so each variation
                // period starts fresh.
                timeTilStatIncrease = 30 * 1000;
            }
                

            // update each enemy
            for (int i = 0; i < enemyList.Count; i++)
                enemyList[i].Update(gameTime, 
                    new Rectangle(0, 0, ScreenManager.GraphicsDevice.Viewport.Width, ScreenManager.GraphicsDevice.Viewport.Height));
            /*I need this base so that the other checks come through*/
            base.updateEnemies(gameTime);
        }
        private void spawnEnemy()
        {
            // One roll of 0 to 99 picks the enemy type. The position rolls are used differently by
            // each type: top-entering enemies use positionX, side-entering ones use positionY and
            // compare positionX against half the viewport width.
            int enemyChance = rand.Next(100);
            positionX = rand.Next(20, 699);
            positionY = rand.Next(100,450);
            stopPosition = rand.Next(100, 450);

            // Each branch tests a running sum of the chances in the order runner, basic, flanking,
            // charge, squid, shield, wormhole. With the starting values, 0-14 is runner, 15-29
            // basic, 30-44 flanking, 45-59 charge, 60-69 squid, 70-84 shield and 85-99 wormhole.
            // During a wave, the single chance of 100 makes every earlier sum 0 and its own sum
            // 100, so only that type can match.
            if (enemyChance < runnerEnemyChance)
            {
                //spawn runner enemy
                spawnRunnerEnemy();
            }
            else if (enemyChance < runnerEnemyChance + basicEnemyChance)
            {
                //spawn basic enemy
                spawnBasicEnemy();
            }
            else if (enemyChance < runnerEnemyChance + basicEnemyChance + flankingEnemyChance)
            {
                //spawn flanking enemy
                spawnFlankingEnemy();
            }
            else if (enemyChance < runnerEnemyChance + basicEnemyChance + flankingEnemyChance + chargeEnemyChance)
            {
                //spawn charge enemy
                spawnChargeEnemy();
            }
            else if (enemyChance < runnerEnemyChance + basicEnemyChance + flankingEnemyChance + chargeEnemyChance + squidEnemyChance)
            {
                //spawn squid enemy
                spawnSquidEnemy();
            }
            else if (enemyChance < runnerEnemyChance + basicEnemyChance + flankingEnemyChance + chargeEnemyChance + squidEnemyChance + shieldEnemyChance)
            {
                //spawn shield enemy
                spawnShieldEnemy();
            }
            else if (enemyChance < runnerEnemyChance + basicEnemyChance + flankingEnemyChance + chargeEnemyChance + squidEnemyChance + shieldEnemyChance + wormholeEnemyChance)
            {
                //spawn wormhole enemy
                spawnWormholeEnemy();
            }
        }
        private void spawnReset()
        {
            // The lower bound is inclusive and the upper bound is exclusive, so the next spawn
            // comes after min to max-1 milliseconds.
            nextSpawnTime = rand.Next(minSpawnTime, maxSpawnTime);
        }
        private void increaseStats()
        {
            // 0-57 (58 percent) shortens the spawn interval. Each of the seven single-type waves
            // then takes a band of six values: 58-63 basic, 64-69 charge, 70-75 flanking, 76-81
            // runner, 82-87 shield, 88-93 squid and 94-99 wormhole.
            int decider = rand.Next(100);

            if (decider < 58) // increase spawn rate
            {
                // The bounds step down by 500 from 3000, so they land exactly on 500. From then on
                // this branch only shows the minimum message.
                if(minSpawnTime != 500)
                {
                    slidingTextList.Add(new SlidingText(this, "Enemy Spawn Time Decreased", "left", 10,
                                                        3000, 200, true));
                    minSpawnTime -= 500;
                    maxSpawnTime -= 500;
                    statIncreased = true;
                }
                else
                    slidingTextList.Add(new SlidingText(this, "Enemy Spawn time at Minimum", "left", 10,
                                                        3000, 200, true));
                // Restoring the snapshot ends any running single-type wave, even when the interval
                // is already at its minimum.
                basicEnemyChance = prevBasicEnemyChance;
                chargeEnemyChance = prevChargeEnemyChance;
                flankingEnemyChance = prevFlankingEnemyChance;
                runnerEnemyChance = prevRunnerEnemyChance;
                shieldEnemyChance = prevShieldEnemyChance;
                squidEnemyChance = prevSquidEnemyChance;
                wormholeEnemyChance = prevWormholeEnemyChance;
            }
            else
            { // enemies wave alteration section

                // A wave sets one chance to 100 and the rest to 0. It lasts until the next
                // variation replaces it with another wave or restores the snapshot.
                if (decider < 64)
                {
                    // make basic enemy wave
                    slidingTextList.Add(new SlidingText(this, "Basic Enemy Wave", "left", 10,
                                                        3000, 200, true));
                    // For example, after this branch runnerEnemyChance is 0, so a roll of 42 fails
                    // the first test (42 < 0). It then passes the second test (42 < 0 + 100), and
                    // a basic enemy spawns.
                    basicEnemyChance = 100;
                    chargeEnemyChance = 0;
                    flankingEnemyChance = 0;
                    runnerEnemyChance = 0;
                    shieldEnemyChance = 0;
                    squidEnemyChance = 0;
                    wormholeEnemyChance = 0;
                }
                else if (decider < 70)
                {
                    // make charging enemy wave
                    slidingTextList.Add(new SlidingText(this, "Charge Enemy Wave", "left", 10,
                                                        3000, 200, true));
                    basicEnemyChance = 0;
                    chargeEnemyChance = 100;
                    flankingEnemyChance = 0;
                    runnerEnemyChance = 0;
                    shieldEnemyChance = 0;
                    squidEnemyChance = 0;
                    wormholeEnemyChance = 0;
                }
                else if (decider < 76)
                {
                    // make flanking enemy wave
                    slidingTextList.Add(new SlidingText(this, "Flanking Enemy Wave", "left", 10,
                                                        3000, 200, true));
                    basicEnemyChance = 0;
                    chargeEnemyChance = 0;
                    flankingEnemyChance = 100;
                    runnerEnemyChance = 0;
                    shieldEnemyChance = 0;
                    squidEnemyChance = 0;
                    wormholeEnemyChance = 0;
                }
                else if (decider < 82)
                {
                    // make runnerEnemy
                    slidingTextList.Add(new SlidingText(this, "Runner Enemy Wave", "left", 10,
                                                        3000, 200, true));
                    basicEnemyChance = 0;
                    chargeEnemyChance = 0;
                    flankingEnemyChance = 0; 
                    runnerEnemyChance = 100;
                    shieldEnemyChance = 0;
                    squidEnemyChance = 0;
                    wormholeEnemyChance = 0;
                }
                else if (decider < 88)
                {
                    // make shield enemy 
                    slidingTextList.Add(new SlidingText(this, "Shield Enemy Wave", "left", 10,
                                                        3000, 200, true));
                    basicEnemyChance = 0;
                    chargeEnemyChance = 0;
                    flankingEnemyChance = 0; 
                    runnerEnemyChance = 0;
                    shieldEnemyChance = 100;
                    squidEnemyChance = 0;
                    wormholeEnemyChance = 0;
                }
                else if (decider < 94)
                {
                    // make squid enemy
                    slidingTextList.Add(new SlidingText(this, "Laser Enemy Wave", "left", 10,
                                                        3000, 200, true));
                    basicEnemyChance = 0;
                    chargeEnemyChance = 0;
                    flankingEnemyChance = 0; 
                    runnerEnemyChance = 0;
                    shieldEnemyChance = 0;
                    squidEnemyChance = 100;
                    wormholeEnemyChance = 0;
                }
                else if (decider < 100)
                {
                    // make wormhole enemy
                    slidingTextList.Add(new SlidingText(this, "Wormhole Enemy Wave", "left", 10,
                                                        3000, 200, true));
                    basicEnemyChance = 0;
                    chargeEnemyChance = 0;
                    flankingEnemyChance = 0; 
                    runnerEnemyChance = 0;
                    shieldEnemyChance = 0;
                    squidEnemyChance = 0;
                    wormholeEnemyChance = 100;
                }
            }
        }
        public override void Draw(GameTime gameTime)
        {
            // The base screen draws first, so this countdown text is drawn over it in a separate
            // sprite batch.
            base.Draw(gameTime);
            spriteBatch.Begin();
            // Integer division shows whole seconds, counting down from 29 to 0 because the timer
            // is reset in the same update that drives it below zero.
            spriteBatch.DrawString(
                statusFont, "Next Wave Variation in: " + (timeTilStatIncrease / 1000),
                new Vector2(ScreenManager.Game.GraphicsDevice.Viewport.Width / 2 - 125, ScreenManager.SafeArea.Top), 
                Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
            spriteBatch.End();
        }
        private void spawnBasicEnemy()
        {
            // Enemies whose X roll falls in the right half enter from just past the right edge,
            // and the rest from 60 pixels past the left edge. For a viewport 800 pixels wide,
            // positionX 500 is greater than 400, so the enemy starts at x 860.
            if(positionX > (ScreenManager.GraphicsDevice.Viewport.Width / 2))
                enemyList.Add(new BasicEnemyAlt(speedModifier, healthModifier, bulletDelayModifier, stopPosition,
                                    new Vector2(ScreenManager.GraphicsDevice.Viewport.Width + 60, positionY), content.Load<Texture2D>("Images/enemyspritesheet")));
            else
                enemyList.Add(new BasicEnemyAlt(speedModifier, healthModifier, bulletDelayModifier, stopPosition,
                                    new Vector2(-60, positionY), content.Load<Texture2D>("Images/enemyspritesheet")));
        }
        private void spawnRunnerEnemy()
        {
            // Top-entering enemies use positionX and start just above the screen.
            enemyList.Add(new RunnerEnemyAlt(speedModifier, healthModifier, bulletDelayModifier, stopPosition, 
                                new Vector2(positionX,-61), content.Load<Texture2D>("Images/enemy2")));
        }
        private void spawnFlankingEnemy()
        {
            // This gives an even split between a flanker dropping from the top and one entering
            // from the side, where the side is chosen by the same half-width test as basic
            // enemies.
            flankingTypeChance = rand.Next(100);
            if (flankingTypeChance < 50)
                enemyList.Add(new StdFlankingEnemyAlt(speedModifier, healthModifier, bulletDelayModifier, stopPosition, 
                                    new Vector2(positionX, -60), content.Load<Texture2D>("Images/enemy3")));
            else
            {
                if (positionX > (ScreenManager.GraphicsDevice.Viewport.Width / 2))
                    enemyList.Add(new SideFlankingEnemyAlt(speedModifier, healthModifier, bulletDelayModifier, stopPosition,
                        new Vector2(ScreenManager.GraphicsDevice.Viewport.Width + 60, positionY), content.Load<Texture2D>("Images/enemy3")));
                else
                    enemyList.Add(new SideFlankingEnemyAlt(speedModifier, healthModifier, bulletDelayModifier, stopPosition,
                        new Vector2(-60, positionY), content.Load<Texture2D>("Images/enemy3")));
            }
        }
        private void spawnChargeEnemy()
        {
            // This gives the same even split as for flankers between a top entry and a side entry.
            chargeTypeChance = rand.Next(100);
            if (chargeTypeChance < 50)
                enemyList.Add(new StdChargeEnemyAlt(speedModifier, healthModifier, bulletDelayModifier, stopPosition, 
                                    new Vector2(positionX, -60), content.Load<Texture2D>("Images/charger")));
            else
            {
                // Side chargers use a 50-pixel offset and a separate texture for each side:
                // rcharger when entering from the right and lcharger from the left.
                if (positionX > (ScreenManager.GraphicsDevice.Viewport.Width / 2))
                        enemyList.Add(new SideChargeEnemyAlt(speedModifier, healthModifier, bulletDelayModifier, stopPosition,
                        new Vector2(ScreenManager.GraphicsDevice.Viewport.Width +50, positionY), content.Load<Texture2D>("Images/rcharger")));
                else
                    enemyList.Add(new SideChargeEnemyAlt(speedModifier, healthModifier, bulletDelayModifier, stopPosition,
                        new Vector2(-50, positionY), content.Load<Texture2D>("Images/lcharger")));
            }
        }
        private void spawnShieldEnemy()
        {
            // Shield enemies take a second texture for the shield and start 100 pixels above the
            // screen.
            enemyList.Add(new ShieldEnemyAlt(speedModifier, healthModifier, bulletDelayModifier, stopPosition,
                                    new Vector2(positionX, -100), content.Load<Texture2D>("Images/shielder"),content.Load<Texture2D>("Images/overshield")));
        }
        private void spawnSquidEnemy()
        {
            // Squid enemies start 80 pixels above the screen at the rolled X.
            enemyList.Add(new SquidEnemyAlt(speedModifier, healthModifier, bulletDelayModifier, stopPosition, 
                                new Vector2(positionX, -80), content.Load<Texture2D>("Images/squid")));
        }
        private void spawnWormholeEnemy()
        {
            // Wormhole enemies start 86 pixels above the screen at the rolled X.
            enemyList.Add(new WormholeEnemyAlt(speedModifier, healthModifier, bulletDelayModifier, stopPosition, 
                                new Vector2(positionX, -86), content.Load<Texture2D>("Images/wormholeenemy")));
        }
    }
#endregion
}
