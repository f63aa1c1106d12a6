/*
 * A tutorial built on the gameplay screen. A state machine walks player one through moving,
 * banking, barrel rolling, backflipping, defeating enemies, firing the tractor beam and using a
 * stolen weapon. Each Update runs the base game first. Then, for the current step, it queues
 * instruction text once, watches a player1 flag or a status bar for the goal, slides the
 * instruction off, shows praise after 4000 ms and moves on after 8000 ms. Enemies are spawned and
 * updated here only from the Enemies step on, and the last step adds a completion screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Ricochet
{
    public class TutorialScreen : GamePlayScreen
    {
        /// <summary>
        /// Steps run in this order; End has no block in Update and only matters to updateEnemies.
        /// </summary>
        enum TutorialState
        {
            Intro,
            MovePlayer,
            Banking,
            Rolling,
            Backflip,
            Enemies,
            TractorBeam,
            FireWeapon,
            End
        }
        /// <summary>
        /// Update checks the steps with separate ifs, not else-ifs, so when one step advances, the
        /// next step's block runs in the same frame.
        /// </summary>
        TutorialState tutorialState;
        /// <summary>
        /// Set once the current message has been queued, so the same text is not added every frame.
        /// It is cleared when the goal is met, so praise can be queued, and again when the step
        /// advances.
        /// </summary>
        bool textOnscreen;
        /// <summary>
        /// Latched on the first frame the step's condition holds, so the instruction is dismissed
        /// only once and the timer keeps running even if the player stops doing the action.
        /// </summary>
        bool goalReached;
        /// <summary>
        /// Milliseconds counted within a step. Intro counts from its first frame; the other steps
        /// count only once goalReached is set.
        /// </summary>
        int tutorialStateChangeDelay;

        public TutorialScreen()
        {
            tutorialState = TutorialState.Intro;
            textOnscreen = false;
            goalReached = false;
            tutorialStateChangeDelay = 0;
        }
        //TutorialScreen begins by checking various variables to see if the goal has been reached
        //When the goal is reached it changes textOnscreen to false and tutorialState
        //to the next tutorialState

        public override void LoadContent()
        {
            // base.LoadContent runs first, and then its background is replaced with the title
            // image and its enemy list is emptied, so the early steps start with no enemies.
            base.LoadContent();
            background = new Background(content, "Images/titlebackground");
            // The one-second sleep blocks the game loop, and ResetElapsedTime keeps that blocked
            // second from showing up as elapsed time on the first Update.
            System.Threading.Thread.Sleep(1000);
            ScreenManager.Game.ResetElapsedTime();

            enemyList.Clear();
        }

        public override void Update(GameTime gameTime,
                    bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // The base game updates before the tutorial checks, so the player and status-bar
            // values tested below are the ones after this frame.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            //Tells user what to do, then checks to see if the goal has been accomplished

            //Intro
            if (tutorialState == TutorialState.Intro)
            {
                if (textOnscreen == false)
                {
                    slidingTextList.Add(new SlidingText(this, "Welcome to the tutorial! Let's begin with the basics.",
                    "left", 10, 3000, 200f, true));
                    textOnscreen = true;
                }
                // Intro has no goal and simply waits; with 16 ms frames the total passes 8000
                // after 501 frames (8016 ms).
                tutorialStateChangeDelay += gameTime.ElapsedGameTime.Milliseconds;
                if (tutorialStateChangeDelay > 8000)
                {
                    tutorialStateChangeDelay = 0;
                    textOnscreen = false;
                    // The counters are reset before the state changes, so MovePlayer starts with
                    // no delay and no queued text, and its block runs in this same frame.
                    tutorialState = TutorialState.MovePlayer;
                }
            }
            
            //Movement
            if (tutorialState == TutorialState.MovePlayer)
            {
                // The instruction is queued only while goalReached is false, so resetting
                // textOnscreen after the goal cannot bring the instruction back.
                if (textOnscreen == false && goalReached == false)
                {
                    // The text depends on the input device, and both branches set textOnscreen so
                    // the message is added once.
                    if (ScreenManager.IsKeyboard)
                    {
                        slidingTextList.Add(new SlidingText(this, "To move, press the up, down, left or right arrow keys.",
                        "left", 10, 2000, 200f, false));
                        textOnscreen = true;
                    }
                    else
                    {
                        slidingTextList.Add(new SlidingText(this, "To move, use the left thumbstick or D-Pad.",
                        "left", 10, 2000, 200f, false));
                        textOnscreen = true;
                    }
                }

                // The newest sliding text is the instruction, so marking it for transition removes
                // it from view. The count check skips this when the list is empty, and goalReached
                // makes the block run only once.
                if (player1.IsMoving == true && !goalReached)
                {
                    if (slidingTextList.Count - 1 >= 0)
                        slidingTextList[slidingTextList.Count - 1].WillTransitionOff = true;
                    goalReached = true;
                    textOnscreen = false;
                }

                if (goalReached)
                {
                    // In this step the delay is added before the praise check. In later steps it
                    // is added after, which only shifts the praise by one frame. Either way the
                    // praise appears after 4000 ms and the step ends after 8000 ms.
                    tutorialStateChangeDelay += gameTime.ElapsedGameTime.Milliseconds;
                    if (textOnscreen == false && tutorialStateChangeDelay > 4000)
                    {
                        slidingTextList.Add(new SlidingText(this, "Great Job!",
                        "left", 5, 1000, 200f, true));
                        textOnscreen = true;
                    }
                    if (tutorialStateChangeDelay > 8000)
                    {
                        textOnscreen = false;
                        goalReached = false;
                        tutorialStateChangeDelay = 0;
                        // All three counters reset so Banking starts clean, and the Banking block
                        // runs right after in this Update.
                        tutorialState = TutorialState.Banking;
                    }
                }
            }

            //Banking
            if (tutorialState == TutorialState.Banking)
            {
                // Same pattern as MovePlayer: the device-specific instruction once, a latched
                // goal, then praise and the step change on the shared timer.
                if (textOnscreen == false && goalReached == false)
                {
                    if (ScreenManager.IsKeyboard)
                    {
                        slidingTextList.Add(new SlidingText(this, "To bank, press and hold the Z or X keys.\n" +
                        "Banking makes your ship harder to hit,\nbut reduces the effectiveness of most weapons.",
                        "left", 10, 2000, 200f, false));
                        textOnscreen = true;
                    }
                    else
                    {
                        slidingTextList.Add(new SlidingText(this, "To bank, press and hold the L or R triggers.\n" +
                        "Banking makes your ship harder to hit,\nbut reduces the effectiveness of most weapons.",
                        "left", 10, 2000, 200f, false));
                        textOnscreen = true;
                    }
                }
                // Holding a bank in either direction meets the goal.
                if ((player1.TurnedLeft || player1.TurnedRight) && !goalReached)
                {
                    if (slidingTextList.Count - 1 >= 0)
                        slidingTextList[slidingTextList.Count - 1].WillTransitionOff = true;
                    goalReached = true;
                    textOnscreen = false;
                }

                if (goalReached)
                {
                    // The timer still holds the value from the previous frame here, so the praise
                    // shows on the frame after the total passes 4000 ms.
                    if (textOnscreen == false && tutorialStateChangeDelay > 4000)
                    {
                        slidingTextList.Add(new SlidingText(this, "Great Job!",
                        "left", 5, 1000, 200f, true));
                        textOnscreen = true;
                    }
                    tutorialStateChangeDelay += gameTime.ElapsedGameTime.Milliseconds;
                    if (tutorialStateChangeDelay > 8000)
                    {
                        textOnscreen = false;
                        goalReached = false;
                        tutorialStateChangeDelay = 0;
                        tutorialState = TutorialState.Rolling;
                    }
                }
            }

            //Rolling
            if (tutorialState == TutorialState.Rolling)
            {
                if (textOnscreen == false && goalReached == false)
                {
                    if (ScreenManager.IsKeyboard)
                    {
                        slidingTextList.Add(new SlidingText(this, "To perform a barrel roll press the C key while banking.\n" +
                        "If your ship intersects an enemy bullet while barrel\n" +
                        "rolling,the bullet will be reflected back at enemies\n" +
                        "in a direction relative to the side of the\nship that it intersects.",
                        "left", 10, 2000, 200f, false));
                        textOnscreen = true;
                    }
                    else
                    {
                        slidingTextList.Add(new SlidingText(this, "To perform a barrel roll press the L or R bumper while banking.\n" +
                        "If your ship intersects an enemy bullet while barrel\n" +
                        "rolling,the bullet will be reflected back at enemies\n" +
                        "in a direction relative to the side of the\nship that it intersects.",
                        "left", 10, 2000, 200f, false));
                        textOnscreen = true;
                    }
                }

                // A barrel roll in either direction, read from the Spinning flags, meets the goal.
                if ((player1.SpinningLeft || player1.SpinningRight) && !goalReached)
                {
                    if (slidingTextList.Count - 1 >= 0)
                        slidingTextList[slidingTextList.Count - 1].WillTransitionOff = true;
                    goalReached = true;
                    textOnscreen = false;
                }

                if (goalReached)
                {
                    if (textOnscreen == false && tutorialStateChangeDelay > 4000)
                    {
                        slidingTextList.Add(new SlidingText(this, "Great Job!",
                        "left", 5, 1000, 200f, true));
                        textOnscreen = true;
                    }
                    tutorialStateChangeDelay += gameTime.ElapsedGameTime.Milliseconds;
                    if (tutorialStateChangeDelay > 8000)
                    {
                        textOnscreen = false;
                        goalReached = false;
                        tutorialStateChangeDelay = 0;
                        tutorialState = TutorialState.Backflip;
                    }
                }
            }

            //Backflip
            if (tutorialState == TutorialState.Backflip)
            {
                if (textOnscreen == false && goalReached == false)
                {
                    if (ScreenManager.IsKeyboard)
                    {

                        slidingTextList.Add(new SlidingText(this, "To perform a backflip maneuver, press the C key.\n" +
                        "Bullets reflected by the backflip maneuver will travel\n" +
                        "vertically regardless of where they intersect the ship.",
                        "left", 10, 2000, 200f, false));
                        textOnscreen = true;
                    }
                    else
                    {
                        slidingTextList.Add(new SlidingText(this, "To perform a backflip maneuver, press the L or R bumper.\n" +
                        "Bullets reflected by the backflip maneuver will travel\n" +
                        "vertically regardless of where they intersect the ship.",
                        "left", 10, 2000, 200f, false));
                        textOnscreen = true;
                    }
                }

                // The goal is met by a backflip alone, with no need to hit a bullet.
                if (player1.Backflipping && !goalReached)
                {
                    if (slidingTextList.Count - 1 >= 0)
                        slidingTextList[slidingTextList.Count - 1].WillTransitionOff = true;
                    goalReached = true;
                    textOnscreen = false;
                }

                if (goalReached)
                {
                    if (textOnscreen == false && tutorialStateChangeDelay > 4000)
                    {
                        slidingTextList.Add(new SlidingText(this, "Great Job!",
                        "left", 5, 1000, 200f, true));
                        textOnscreen = true;
                    }
                    tutorialStateChangeDelay += gameTime.ElapsedGameTime.Milliseconds;
                    if (tutorialStateChangeDelay > 8000)
                    {
                        textOnscreen = false;
                        goalReached = false;
                        tutorialStateChangeDelay = 0;
                        tutorialState = TutorialState.Enemies;
                    }
                }
            }

            //Enemies
            if (tutorialState == TutorialState.Enemies)
            {
                // This message names no controls, so it has no keyboard or gamepad branch.
                if (textOnscreen == false && goalReached == false)
                {
                    slidingTextList.Add(new SlidingText(this, "Defeat Five Enemies utilizing backflips and barrel rolls",
                    "left", 10, 2000, 200f, false));
                    textOnscreen = true;
                }

                // The goal is judged by player one's beam bar reaching a height of 100 or more,
                // not by counting kills here. Enemies start spawning at this step in
                // updateEnemies.
                if (p1BeamStatus.StatusBarHeight >= 100 && !goalReached)
                {
                    if (slidingTextList.Count - 1 >= 0)
                        slidingTextList[slidingTextList.Count - 1].WillTransitionOff = true;
                    goalReached = true;
                    textOnscreen = false;
                }

                if (goalReached)
                {
                    if (textOnscreen == false && tutorialStateChangeDelay > 4000)
                    {
                        slidingTextList.Add(new SlidingText(this, "Great Job!",
                        "left", 5, 1000, 200f, true));
                        textOnscreen = true;
                    }
                    tutorialStateChangeDelay += gameTime.ElapsedGameTime.Milliseconds;
                    if (tutorialStateChangeDelay > 8000)
                    {
                        textOnscreen = false;
                        goalReached = false;
                        tutorialStateChangeDelay = 0;
                        tutorialState = TutorialState.TractorBeam;
                    }
                }
            }

            //Tractor Beam
            if (tutorialState == TutorialState.TractorBeam)
            {
                if (textOnscreen == false && goalReached == false)
                {
                    // The message tells the player where the beam bar is and which control fires
                    // it, depending on the input device.
                    if (ScreenManager.IsKeyboard)
                    {
                        slidingTextList.Add(new SlidingText(this, "Defeating five enemies will activate your tractor\n" +
                        "beam. Your beam power is indicated by the blue bar\n" +
                        "on the left. Pressing the V key while the bar is\n" +
                        "flashing will cause the tractor beam to fire. If\n" +
                        "the beam successfully connects with an enemy, you\n" +
                        "will steal their weapon.\nTry using your tractor beam to steal an enemy weapon.",
                        "left", 10, 2000, 200f, false));
                        textOnscreen = true;
                    }
                    else
                    {
                        slidingTextList.Add(new SlidingText(this, "Defeating five enemies will activate your tractor\n" +
                        "beam. Your beam power is indicated by the blue bar\n" +
                        "on the left. Pressing the X button while the bar is\n" +
                        "flashing will cause the tractor beam to fire. If\n" +
                        "the beam successfully connects with an enemy, you\n" +
                        "will steal their weapon.\nTry using your tractor beam to steal an enemy weapon.",
                        "left", 10, 2000, 200f, false));
                        textOnscreen = true;
                    }
                }

                // Any weapon other than "none" counts as a stolen weapon and meets the goal.
                if (!player1.playerWeapon.Equals("none") && !goalReached)
                {
                    if (slidingTextList.Count - 1 >= 0)
                        slidingTextList[slidingTextList.Count - 1].WillTransitionOff = true;
                    goalReached = true;
                    textOnscreen = false;
                }

                if (goalReached)
                {
                    if (textOnscreen == false && tutorialStateChangeDelay > 4000)
                    {
                        slidingTextList.Add(new SlidingText(this, "Great Job!",
                        "left", 5, 1000, 200f, true));
                        textOnscreen = true;
                    }
                    tutorialStateChangeDelay += gameTime.ElapsedGameTime.Milliseconds;
                    if (tutorialStateChangeDelay > 8000)
                    {
                        textOnscreen = false;
                        goalReached = false;
                        tutorialStateChangeDelay = 0;
                        tutorialState = TutorialState.FireWeapon;
                    }
                }
            }

            if (tutorialState == TutorialState.FireWeapon)
            {
                // Shown on entering the last step, right after a weapon has been taken.
                if (textOnscreen == false && goalReached == false)
                {
                    if (ScreenManager.IsKeyboard)
                    {
                        slidingTextList.Add(new SlidingText(this, "Congratulations, You have aquired an enemy\n" +
                        "weapon! To fire your newly acquired weapon press\n" +
                        "the space bar. Remaining ammunition is represented by\n" +
                        "the green meter on the left. When your ammo is\n" +
                        "depleted you must destroy five additional enemies to\n" +
                        "recharge your tractor beam. Use your remaining\n" +
                        "ammunition to defeat the enemies!",
                        "left", 10, 2000, 200f, false));
                        textOnscreen = true;
                    }
                    else
                    {
                        slidingTextList.Add(new SlidingText(this, "Congratulations, You have aquired an enemy\n" +
                        "weapon! To fire your newly acquired weapon press\n" +
                        "the A button. Remaining ammunition is represented by\n" +
                        "the green meter on the left. When your ammo is\n" +
                        "depleted you must destroy five additional enemies to\n" +
                        "recharge your tractor beam. Use your remaining\n" +
                        "ammunition to defeat the enemies!",
                        "left", 10, 2000, 200f, false));
                        textOnscreen = true;
                    }
                }

                // The goal flips from the previous step: it is met when player1.playerWeapon is
                // back to "none".
                if (player1.playerWeapon.Equals("none") && !goalReached)
                {
                    if (slidingTextList.Count - 1 >= 0)
                        slidingTextList[slidingTextList.Count - 1].WillTransitionOff = true;
                    goalReached = true;
                    textOnscreen = false;
                }

                if (goalReached)
                {
                    if (textOnscreen == false && tutorialStateChangeDelay > 4000)
                    {
                        slidingTextList.Add(new SlidingText(this, "Great Job!",
                        "left", 5, 1000, 200f, true));
                        textOnscreen = true;
                    }
                    tutorialStateChangeDelay += gameTime.ElapsedGameTime.Milliseconds;
                    if (tutorialStateChangeDelay > 8000)
                    {
                        textOnscreen = false;
                        goalReached = false;
                        tutorialStateChangeDelay = 0;
                        // The completion screen is added once, because the state then becomes End.
                        // No block here matches End, so later Updates run only the base game,
                        // while updateEnemies keeps spawning waves.
                        this.ScreenManager.AddScreen(new TutorialCompleteScreen(), ControllingPlayer);
                        tutorialState = TutorialState.End;
                    }
                }
            }
        }

        public override void updateEnemies(GameTime gameTime)
        {
            // Before the Enemies step this override neither updates nor spawns enemies; in those
            // steps the only enemy handling is base.updateEnemies.
            if (tutorialState == TutorialState.Enemies || tutorialState == TutorialState.TractorBeam
                || tutorialState == TutorialState.FireWeapon || tutorialState == TutorialState.End)
            {
                // Each enemy gets the full viewport, starting at (0, 0), as its bounds.
                for (int i = 0; i < enemyList.Count; i++)
                {
                    enemyList[i].Update(gameTime, new Rectangle(0, 0, this.ScreenManager.GraphicsDevice.Viewport.Width, this.ScreenManager.GraphicsDevice.Viewport.Height));
                }//end for

                // When the list is empty, a wave of five BasicEnemyAlt spawns at x = -60, left of
                // the screen, at y = 100, 150, 200, 250 and 300. Waves keep coming for as long as
                // the tutorial runs, and ContentManager returns the cached texture after its first
                // load.
                if (enemyList.Count == 0)
                {
                    enemyList.Add(new BasicEnemyAlt(0, 0, 0, 0, new Vector2(-60f, 100f), content.Load<Texture2D>("Images/enemyspritesheet")));
                    enemyList.Add(new BasicEnemyAlt(0, 0, 0, 0, new Vector2(-60f, 150f), content.Load<Texture2D>("Images/enemyspritesheet")));
                    enemyList.Add(new BasicEnemyAlt(0, 0, 0, 0, new Vector2(-60f, 200f), content.Load<Texture2D>("Images/enemyspritesheet")));
                    enemyList.Add(new BasicEnemyAlt(0, 0, 0, 0, new Vector2(-60f, 250f), content.Load<Texture2D>("Images/enemyspritesheet")));
                    enemyList.Add(new BasicEnemyAlt(0, 0, 0, 0, new Vector2(-60f, 300f), content.Load<Texture2D>("Images/enemyspritesheet")));
                }
            }
            // The base enemy update runs on every frame in every step, after the tutorial-specific
            // handling above.
            base.updateEnemies(gameTime);
        }
    }
}
