using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace Ricochet
{
    public class Player
    {
        //Textures
        Texture2D ship;
        Texture2D indicator;
        Texture2D shield;

        //Variables
        PlayerNum numOfPlayers;                         //The number of players on the screen
        Vector2 position;                               //Vector2 postion of the player
        Vector2 center;                                 //Vector2 for the center of the ship
        Vector2 shieldPosition = new Vector2(0, 0);     //Vector2 for position of the shield
        Vector2 indPosition;                            //Vector2 postion for the indicator above the players
        Vector2 leftFlamePosition;                      //Vector2 position for the left flame below the player
        Vector2 rightFlamePosition;                     //Vector2 position for the right flame below the player
        Vector2 bPosition;                              //Vector2 position for the bullet of the player
        Color indColor = Color.Blue;                    //Color of the indicator
        Color shieldColor = Color.White;                //Color of shield will be changed depending on shield status
        Point frameSize = new Point( 84, 50 );          //Size of frame for the ships
        Point currentFrame = new Point(0, 0);           //Current Frame for the player's ships
        Point shieldFrameSize = new Point(70, 40);      //Size of frame for the shield
        Point shieldCurrentFrame;                       //Current Frame for the shield
        Point fframeSize = new Point(48, 14);           //Size of frame for flames
        Point fcurrentFrame = new Point(0, 0);          //Current Frame for the flames
        Point iframeSize = new Point(86, 30);           //Size of frame for indicators
        Point icurrentFrame = new Point(0, 0);          //Current Frame for the indicator
        bool isMoving = false;                          //Boolean for whether the player is moving or not
        bool lBankPressed = false;                      //Boolean for whether the player left bank button is pressed
        bool rBankPressed = false;                      //Boolean for whether the player right bank button is pressed
        bool isTurnedRight = false;                     //Boolean for whether the player is turned right or not
        bool isTurnedLeft = false;                      //Boolean for whether the player is turned left or not
        bool isBackflipping = false;                    //Boolean for whether the player is backflipping or not
        bool isSpinningRight = false;                   //Boolean for whether the player is spinning right or not 
        bool isSpinningLeft = false;                    //Boolean for whether the player is spinning left or not
        bool cantSpin = false;                          //Boolean for whether player is prohibited from spinning or not
        bool useTBeam = false;                          //Boolean for whether the player can use the tractor beam or not
        bool shoot = false;                             //Boolean for whether the player can shoot or not
        bool fire = false;                              //Boolean for whether the player is firing or not
        bool fireTBeam = false;                         //Boolean for whether the player is firing the tractor beam or not
        bool isAlive = true;                            //Boolean for whether the player is alive or not
        bool isCharging = false;                        //Boolean for whether the player ship is charging or not
        bool isShielded = false;                        //Boolean for whether the player ship has used a shield or not
        bool beingPulledIn = false;                     //Boolean for whether the player is being pulled in by the tBeam or not
        float speed = 3;                                //Speed of the player
        float scale;                                    //Used to scale player in testing
        int collisionOffsetLeft = 0;                    //Amount the collisionRect is displaced on the LEFT
        int collisionOffsetRight = 0;                   //Amount the collisionRect is displaced on the RIGHT
        int collisionOffsetUp = 0;                      //Amount the collisionRect is displaced on the TOP
        int collisionOffsetDown = 0;                    //Amount the collisionRect is displaced on the BOTTOM
        int positionModifierX;                          //Used to move player position on X by external object
        int positionModifierY;                          //Used to move player position on Y by external object
        int timeTilShieldSpin = 0;                      //Keeps track of the elapsed time between spins
        int shieldSpinDelay = 100;                      //Delay for spins
        int TimeTilNextSpin = 0;                        //Keeps track of the elapsed time between spins
        int spinDelay = 60;                             //Delay for spins
        int timeSinceLastSpin = 0;                      //Keeps track of the elapsed time between spins
        int lspinDelay = 60;                            //Delay for spins
        int ltimeSinceLastSpin = 0;                     //Keeps track of the elapsed time between spins
        int backflipDelay = 120;                        //Delay for backflips
        int timeSinceLastBackflip = 0;                  //Keeps track of the elapsed time between backflips
        int bullets = 0;                                //Amount of bullets/fuel the player has
        string weapon = "none";                         //The type of weapon the player can use
        string playerStatus = "";                       //Identifies which type of player -GAMEPAD this Player is
        PlayerIndex playerIndex;                        //Identifies which type of player -PC this player is
        bool isKeyboard;                                //Boolean to identify if it is PC input or 360 input

        //Returns
        public Texture2D Texture{ get { return ship; } set { ship = value; } } //Sets and gets the player texture
        public Texture2D IndTexture{ get { return indicator; } set { indicator = value; } } //Sets and gets the indicator texture
        public Point CurrentFrame { get { return currentFrame; } } //Gets the current frame of the player
        public Color IndColor { get { return indColor; } set { indColor = value; } } //Sets and gets the indicator color

        public bool Alive { get { return isAlive; } set { isAlive = value; } } //Sets and gets whether the player is alive or not
        public bool IsMoving { get { return isMoving; } set { isMoving = value; } } //Sets and gets whether the player is moving or not
        public bool TurnedRight { get { return isTurnedRight; } } //Gets whether the player is turned right or not
        public bool TurnedLeft { get { return isTurnedLeft; } } //Gets whether the player is turned left or not
        public bool SpinningRight { get { return isSpinningRight; } set { isSpinningRight = value; } } //Sets and gets whether the player is spinning right or not
        public bool SpinningLeft { get { return isSpinningLeft; } set { isSpinningLeft = value; } } //Sets and gets whether the player is spinning left or not
        public bool Backflipping { get { return isBackflipping; } set { isBackflipping = value; } } //Sets and gets whether the player is backflipping or not
        public bool IsShielded { get { return isShielded; } set { isShielded = value; } } //Sets and gets whether the player has used a shield or not
        public bool canUseTractorBeam { get { return useTBeam; } set { useTBeam = value; } } //Sets and gets whether the player can use the tractor beam or not
        public bool fireTractorBeam { get { return fireTBeam; } } //Gets whether the player is firing the tractor beam or not
        public bool canShoot { get { return shoot; } set { shoot = value; } } //Sets and gets whether the player can shoot or not
        public bool fireBullet { get { return fire; } } //Gets whether the player is firing or not
        public bool IsCharging { get { return isCharging; } set { isCharging = value; } } //Sets and gets whether the player ship is charging or not
        public bool BeingPulledIn { get { return beingPulledIn; } set { beingPulledIn = value; } }//Sets and gets whether the player is being pulled in by a tractor beam or not

        public int bulletCount { get { return bullets; } set { bullets = value; } } //Sets and gets the amount of bullets/fuel the player has
        public float Speed { get { return speed; } set { speed = value; } } //Sets and gets the player speeed

        public Vector2 playerPosition { get { return position; } set { position = value; } } //Sets and gets the vector2 position of the player
        public float PositionX { get { return position.X; } set { position.X = value; } } //Sets and gets the x position of the player
        public float PositionY { get { return position.Y; } set { position.Y = value; } } //Sets and gets the y position of the player
        public Vector2 CenterPoint { get { return center; } } //Gets the vector2 position for the center of the ship
        public Vector2 bulletPosition { get { return bPosition; } } //Gets the vector2 position for the bullet of the player
        public Vector2 LFlamePosition { get { return leftFlamePosition; } } //Gets the vector2 position for the left flame of the player
        public Vector2 RFlamePosition { get { return rightFlamePosition; } } //Gets the vector2 position for the right flame of the player

        public string playerWeapon { get { return weapon; } set { weapon = value; } } //Sets and gets the weapon of the player

        public string PlayerStatus { get { return playerStatus; } set { playerStatus = value; } } //Sets and gets the player status

        public int PositionModifierX { get { return positionModifierX; } set { positionModifierX = value; } } //Sets and gets the position modifier on X used for moving the player by an external object
        public int PositionModifierY { get { return positionModifierY; } set { positionModifierY = value; } } //Sets and gets the position modifier on Y used for moving the player by an external object

        /// <summary>
        /// The rectangle is the 84x50 frame shrunk by the offsets. With no bank the result is 64
        /// wide and 30 high, starting 20 pixels in on each axis. The offsets are only as current as
        /// the last CollisionOffsetUpdate.
        /// </summary>
        public Rectangle collisionRect
        {
            get
            {
                return new Rectangle(
                    (int)(position.X + collisionOffsetLeft),
                    (int)(position.Y + collisionOffsetUp),
                    frameSize.X - collisionOffsetRight,
                    frameSize.Y - collisionOffsetDown);
            } //Returns the collsion rectangle of the player
            //Collision Rect is smaller than the frame of the player and was created to adjust the size of the ship and better match the player with its collsion
        } //public Rectangle collisionRect 

        /// <summary>
        /// The sprite is split into thirds across its width: 0 to 28, 28 to 56, and 56 to 84. Each
        /// third covers the top 25 pixels.
        /// </summary>
        public Rectangle LeftSide
        {
            get
            {
                return new Rectangle(
                    (int)position.X,
                    (int)position.Y,
                    frameSize.X / 3,
                    frameSize.Y / 2);
            }
        } //Gets a rectangle of the LEFT side of the ship for use in impact detection

        public Rectangle RightSide
        {
            get
            {
                return new Rectangle(
                    (int)(position.X + 2*frameSize.X / 3),
                    (int)position.Y,
                    frameSize.X / 3,
                    frameSize.Y / 2);
            }
        } //Gets a rectangle of the RIGHT side of the ship for use in impact detection

        public Rectangle Center
        {
            get
            {
                return new Rectangle(
                    (int)(position.X + (frameSize.X / 3)),
                    (int)position.Y,
                    frameSize.X / 3,
                    frameSize.Y / 2);
            }
        } // Gets a rectangle of the CENTER of the ship for use in impact detection

        public Rectangle CenterRect
        {
            get
            {
                return new Rectangle(
                    (int)(position.X + (frameSize.X / 2)),
                    (int)(position.Y + (frameSize.Y / 2)),
                    1,
                    1);
            }
        } // Gets a rectangle of the CENTER of the ship for use in Weapon impact detection


        /// <summary>
        /// The scale argument is applied only when the ship is drawn. The collision and side
        /// rectangles use the unscaled 84x50 frame.
        /// </summary>
        public Player(Texture2D ship, Texture2D indicator, Texture2D shield, Vector2 position,
            PlayerIndex playerIndex, PlayerNum numOfPlayers, bool isKeyboard, float scale, String playerStatus)
        {
            //Initializes the player
            this.ship = ship;
            this.shield = shield;
            this.indicator = indicator;
            this.position = position;
            this.isKeyboard = isKeyboard;
            this.scale = scale;
            this.numOfPlayers = numOfPlayers;
            this.playerStatus = playerStatus;
            this.shieldFrameSize = new Point(70, 40);
            this.shieldCurrentFrame = new Point(0, 0);
            this.playerIndex = playerIndex;
            positionModifierX = 0;
            positionModifierY = 0;
            // The center is 42, 25 from the top-left corner of the frame.
            center = new Vector2(position.X + (frameSize.X / 2), position.Y + (frameSize.Y / 2));
        } //public Player

        /// <summary>
        /// Order matters here: external displacement comes first, then input, then spin and
        /// backflip steps, then clamping to the screen, then the positions derived from the clamped
        /// position. fire and fireTBeam are cleared each frame, so they are true only for the frame
        /// in which input set them.
        /// </summary>
        public virtual void Update(GameTime gameTime, Rectangle clientBounds)
        {
            //Sets the player in all acceptable parameters and and controls animation flow
            fire = false;
            fireTBeam = false;
            position.X = position.X + positionModifierX;    //External object displacement of position.X
            position.Y = position.Y + positionModifierY;    //External object displacement of position.Y
            // The center is computed before input moves the ship, so during this frame it lags the
            // final position by one frame's movement.
            center.X = position.X + (frameSize.X / 2);      //Updates Center Point on X
            center.Y = position.Y + (frameSize.Y / 2);      //Updates Center Point on Y

            //Provides appropriate player input controls based on playerstatus, isKeyboard and numOfPlayers
            if (isKeyboard && numOfPlayers == PlayerNum.onePlayer && playerStatus.Equals("player1"))
            {
                handlePlayerInputPC();  //Controls for 1 Player using the keyboard
            }
            else if (isKeyboard && numOfPlayers == PlayerNum.twoPlayers && playerStatus.Equals("player1"))
            {
                handlePlayer1InputPC();  //Controls for 2 players using the keyboard for player1
            }
            else if (isKeyboard && numOfPlayers == PlayerNum.twoPlayers && playerStatus.Equals("player2"))
            {
                handlePlayer2InputPC();  //Controls for 2 players using the keyboard for player2
            }
            else
            {
                handlePlayerInput360();
            }
            //Controls for Player using the GamePad

            if (isSpinningRight) //if the player is spinning right
            {
                SpinRight(gameTime); //spin right
            }
            if (isSpinningLeft) //if the player is spinning left
            {
                SpinLeft(gameTime); //spin left
            }
            if (isBackflipping) //if the player is backflipping
            {
                Backflip(gameTime); //backflip
            }
            // Clamping runs after Backflip because the backflip lifts the ship by up to 80 pixels.
            BoundsCheck(clientBounds);
            
            // The bullet origin is 49 pixels into the 84-wide frame, at the ship's top edge.
            bPosition.X = position.X + 49;  //updates the bullet postion on X
            bPosition.Y = position.Y;       //updates the bullet postion on Y
            indPosition.X = position.X - 1; //updates the indicator postion on X
            indPosition.Y = position.Y - 10;//updates the indicator postion on Y

            if (cantSpin) //if the player cant spin
            {
                TimeTilNextSpin += gameTime.ElapsedGameTime.Milliseconds; //update the time
                // After any spin or backflip, another cannot start until more than 1000 ms have
                // passed.
                if (TimeTilNextSpin > 1000) //if the time is greater than a set delay
                {
                    cantSpin = false; //the player can now spin
                    TimeTilNextSpin = 0;//reset the update
                }
            }

            if (isCharging) //if the player is charging
            {
                shieldPosition.X = position.X + 7; //update the shield position on X
                shieldPosition.Y = position.Y - 5; //update the shield position on Y

                //Animates the shield
                timeTilShieldSpin += gameTime.ElapsedGameTime.Milliseconds; //update the time
                if (timeTilShieldSpin > shieldSpinDelay) //if the time is greater than a set delay
                {
                    timeTilShieldSpin = 0;       //reset it                  
                    shieldCurrentFrame.X++;      //go to next frame
                    // The shield sheet has two frames, so X alternates 0, 1, 0.
                    if (shieldCurrentFrame.X == 2) shieldCurrentFrame.X = 0; //if the current frame is 2, then reset to 0
                } //if (timeTiShieldlSpin > shieldSpinDelay)
                Charge(); //charge
            } //if (isCharging)

            // When charging and shielded are both true, the shield timer is advanced twice a
            // frame, so the shield animates about twice as fast.
            if (isShielded) //if the player has used a shield
            {
                shieldPosition.X = position.X + 7; //update the shield position on X
                shieldPosition.Y = position.Y - 5; //update the shield position on Y

                //Animates the shield
                timeTilShieldSpin += gameTime.ElapsedGameTime.Milliseconds; //update the time
                if (timeTilShieldSpin > shieldSpinDelay) //if the time is greater than a set delay
                {
                    timeTilShieldSpin = 0; //reset it 
                    shieldCurrentFrame.X++;                                  //go to the next frame
                    if (shieldCurrentFrame.X == 2) shieldCurrentFrame.X = 0; //if the frame is 2, reset it to 0
                } //if (timeTiShieldlSpin > shieldSpinDelay)
            } //if (isShielded)

            // This runs after the input and spin steps so the hitbox matches this frame's bank or
            // spin pose.
            CollisionOffsetUpdate(); //update the collsion rectangle

            //Updates the postion of the flame depending on the animation frame
            if (isTurnedLeft == false && isTurnedRight == false && isSpinningLeft == false && isSpinningRight == false)
            {
                leftFlamePosition.X = position.X + 18;
                leftFlamePosition.Y = position.Y + 40;
                rightFlamePosition.X = position.X + 56;
                rightFlamePosition.Y = position.Y + 40;
            }
            if (isTurnedLeft == true)
            {
                leftFlamePosition.X = position.X + 18;
                leftFlamePosition.Y = position.Y + 40;
                rightFlamePosition.X = position.X + 43;
                rightFlamePosition.Y = position.Y + 43;
            }
            if (isTurnedRight == true)
            {
                leftFlamePosition.X = position.X + 30;
                leftFlamePosition.Y = position.Y + 43;
                rightFlamePosition.X = position.X + 56;
                rightFlamePosition.Y = position.Y + 40;
            }
        }//public virtual void Update(GameTime gameTime, Rectangle clientBounds)

        /// <summary>
        /// The ship and indicator are drawn in one default-blend batch, and the shield in a second,
        /// additive batch, so the shield is drawn on top of both.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            //Draws player, indicator and shield

            spriteBatch.Begin();
            DrawShip(spriteBatch);       //Draws the player ship
            DrawIndicator(spriteBatch);  //Draws the indicator above the player
            spriteBatch.End();
            //Draws the shield with an addtive blend so it doesnt take on a whitish tint (the shield texture is white BG transparent shield)
            if (isShielded || isCharging)
            {
                // The shield color wins over the charge color when both states are set, because it
                // is assigned last.
                if (isCharging) shieldColor = Color.DarkOrange;  //Charge Color
                if (isShielded) shieldColor = Color.Gold;        //Shield Color
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);//Draws the Shield
                DrawShield(spriteBatch);                    //Additive Spritebatch
                spriteBatch.End();
            }
        }//public void Draw(GameTime gameTime, SpriteBatch spriteBatch)

        /// <summary>
        /// Later checks override earlier ones, so a spin pose wins over a bank. The width is
        /// reduced by the Right offset and the height by the Down offset, so those act as size cuts
        /// rather than positions.
        /// </summary>
        public void CollisionOffsetUpdate()
        {
            //Default Ship of high collision area allowance (high offsets)
            collisionOffsetLeft = 0;
            collisionOffsetRight = 0;
            collisionOffsetUp = 0;
            collisionOffsetDown = 0;
            if (isTurnedLeft == false && isTurnedRight == false)
            {
                collisionOffsetLeft = 20;
                collisionOffsetRight = 40;
                collisionOffsetUp = 20;
                collisionOffsetDown = 20;
            }
            if (isTurnedLeft == true)
            {
                collisionOffsetLeft = 30;
                collisionOffsetRight = 55;
                collisionOffsetUp = 20;
                collisionOffsetDown = 20;
            }
            if (isTurnedRight == true)
            {
                collisionOffsetLeft = 32;
                collisionOffsetRight = 60;
                collisionOffsetUp = 20;
                collisionOffsetDown = 20;
            }
            if (isSpinningLeft == true || isSpinningRight == true)
            {
                //Smaller dimensions when spinning
                collisionOffsetLeft = 0;
                collisionOffsetRight = 5;
                collisionOffsetUp = 0;
                collisionOffsetDown = 20;
            }
        }//public void CollisionOffsetUpdate()

        public void SpinRight(GameTime gameTime)
        {
            //Spinning Right
            timeSinceLastSpin += gameTime.ElapsedGameTime.Milliseconds; //updates the time
            // With a 60 ms step and 9 frames, a spin lasts about 540 ms. The leftover time is
            // carried over rather than dropped.
            if (timeSinceLastSpin > spinDelay) //if the time is greater than a set delay
            {
                timeSinceLastSpin -= spinDelay; //decrement the timer
                // Row 2 doubles as the banking-right row, so a spin starts from the bank sprite
                // strip.
                currentFrame.Y = 2;  //Spinning Frame Row
                currentFrame.X++;    //Cycles through spinning frames in row //shows barrel roll animation
                // The spin ends when the step that reaches frame 9 runs, so frame 9 itself is
                // never drawn; frames 1 through 8 are shown.
                if (currentFrame.X == 9) //if the frame is 9 reset 
                {
                    isSpinningRight = false;//player is not spinning right
                    cantSpin = true;        //player cant spin
                    // Halving undoes the doubling done when the spin started, so speed returns to
                    // its value from before the spin. This holds only if nothing else changes
                    // speed mid-spin; resetPlayerValues sets it back to 3 outright.
                    speed /= 2;             //player goes back to normal speed
                    // lBankPressed is tested here, while the matching check in SpinLeft tests
                    // rBankPressed, so the bank row is kept only when the opposite bank key is
                    // held.
                    if (isTurnedRight && lBankPressed) //if the player turned right and the left bank key is still pressed
                    {
                        currentFrame.Y = 2; //go to banking right animation
                        currentFrame.X = 0;
                    }
                    else //else if the player is not banking right
                    {
                        currentFrame.X = 0; //set values to default
                        currentFrame.Y = 0;
                    }
                }
            }
        }//public void SpinRight(GameTime gameTime)
        
        public void SpinLeft(GameTime gameTime)
        {
            //Spinning left
            ltimeSinceLastSpin += gameTime.ElapsedGameTime.Milliseconds; //updates time
            if (ltimeSinceLastSpin > lspinDelay) //if the time is greater than a set delay
            {
                ltimeSinceLastSpin -= lspinDelay; //decrement the timer
                currentFrame.Y = 3; //Spinning Frame Row
                currentFrame.X++;   //Cycles through spinning frames in row //shows spin left aniamtion
                if (currentFrame.X == 9) //if the frame is 9 reset 
                {
                    isSpinningLeft = false; //player is not spinning left
                    // Halving undoes the doubling done when the spin started; a spin that is cut
                    // short by resetPlayerValues skips this, which is why that method sets speed
                    // to 3 directly.
                    speed /= 2;             //player goes back to normal speed
                    cantSpin = true;        //player cant spin
                    if (isTurnedLeft && rBankPressed) //if the player turned left and the right bank key is still pressed
                    {
                        currentFrame.Y = 3;  //go to banking left animation
                        currentFrame.X = 0;
                    }
                    else //else if the player is not banking left
                    {
                        currentFrame.X = 0; //set values to default
                        currentFrame.Y = 0;
                    }
                }
            }
        }//public void SpinLeft(GameTime gameTime)

        public void Backflip(GameTime gameTime)
        {
            //Backflipping
            timeSinceLastBackflip += gameTime.ElapsedGameTime.Milliseconds; //updates time
            // With a 120 ms step and 8 frames, a backflip takes about 960 ms. Subtracting the
            // delay instead of zeroing it keeps the leftover time, so a slow frame does not
            // stretch the animation.
            if (timeSinceLastBackflip > backflipDelay) //if the time is greater than a set delay
            {
                timeSinceLastBackflip -= backflipDelay; //decrement the timer
                // The first four steps each lift the ship 20 pixels and the rest each lower it 20
                // pixels. Over eight steps that is 80 up and 80 down, so the ship ends at its
                // starting height unless BoundsCheck clamped it near the top edge.
                if (currentFrame.X < 4) position.Y -= 20;  //displaces the ship up before backflipping // backflip animation creates a wide turning radius
                else position.Y += 20; //the ship then moves back down after backflip
                currentFrame.Y = 4;
                currentFrame.X++;
                if (currentFrame.X == 8) //if the frame is 8
                {
                    isBackflipping = false; //player done backflipping
                    cantSpin = true;        //player cant spin
                    currentFrame.X = 0;
                    currentFrame.Y = 0;
                }
            }
        }//public void Backflip(GameTime gameTime)

        public void BoundsCheck(Rectangle clientRect)
        {
            //Checks to see if ship is outside bounds of the screen
            if (position.X < 0) position.X = 0;
            if (position.Y < 0) position.Y = 0;
            // The bounds are given in the client area's own coordinates, so only Width and Height
            // are used and the X and Y of clientRect are ignored. For an 800-wide client,
            // position.X is capped at 716.
            if (position.X > clientRect.Width - frameSize.X)
                position.X = clientRect.Width - frameSize.X;
            if (position.Y > clientRect.Height - frameSize.Y)
                position.Y = clientRect.Height - frameSize.Y;
        }//public void BoundsCheck(Rectangle clientRect)

        public void DrawShip(SpriteBatch spriteBatch)
        {
            //Draws the player ship
            spriteBatch.Draw(
                ship,
                position,
                new Rectangle(
                    currentFrame.X * frameSize.X,
                    currentFrame.Y * frameSize.Y,
                    frameSize.X,
                    frameSize.Y),
                Color.White,
                0.0f,
                Vector2.Zero,
                scale,
                SpriteEffects.None,
                0f);
        }//public void DrawShip(SpriteBatch spriteBatch)
        
        public void DrawIndicator(SpriteBatch spriteBatch)
        {
            //Draws the indicator above the ship
            spriteBatch.Draw(
                indicator,
                indPosition, //Indicator postion of the player
                new Rectangle(
                    0,  //Frame Size 0
                    0,  //Frame Size 0
                    iframeSize.X,  //Frame Size
                    iframeSize.Y),
                indColor, //Color of the indicator
                0.0f,
                Vector2.Zero,
                1,
                SpriteEffects.None,
                0f);
        }//public void DrawIndicator(SpriteBatch spriteBatch)
        
        public void DrawShield(SpriteBatch spriteBatch)
        {
            //Draws Shield
            spriteBatch.Draw(
                shield,
                shieldPosition,
                new Rectangle(
                    shieldCurrentFrame.X * shieldFrameSize.X,   //Frame Size- animates for charging and shield activation
                    shieldCurrentFrame.Y * shieldFrameSize.Y,   //Frame Size
                    shieldFrameSize.X,
                    shieldFrameSize.Y),
                shieldColor,   //Color of shield based on charging or activation
                0f,
                Vector2.Zero,
                1,
                SpriteEffects.None,
                0f);
        }//public void DrawShield(SpriteBatch spriteBatch)

        /// <summary>
        /// Charge rises twice as fast as normal movement and ends when Y drops below 5. Input is
        /// ignored while charging, so only this method or an outside caller ends it.
        /// </summary>
        public void Charge()
        {
            //Charging aniamtion
            this.currentFrame.X = 0; //default values
            this.currentFrame.Y = 0;
            position.Y -= speed * 2; //move up
            if (position.Y < 5) //if the player is past the 5 position on Y
            {
                isCharging = false; //stop charging
                // The bullet count is reduced without a check, so a charge started at zero bullets
                // leaves it at -1.
                this.bulletCount -= 1; //subtract appoximate bullet cost for charging
            }
        }//public void Charge()

        /// <summary>
        /// Speed is set to 3 outright, which also discards any speed doubled by a spin that was cut
        /// short. The bank, shield, beam and cooldown flags are left as they were.
        /// </summary>
        public void resetPlayerValues()
        {
            this.currentFrame.X = 0;
            this.currentFrame.Y = 0;
            this.speed = 3;
            this.isSpinningLeft = false;
            this.isSpinningRight = false;
            this.isBackflipping = false;
            this.isCharging = false;
        }
        public void handlePlayerInputPC()
        {
            //Controls for a single Player using the Keyboard ---------------------------------------------
            //Controls are Up, Down, Left, Right, 
            //Z (Bank Left), X (Bank Right) 
            //C (Spin while banking, Backflip otherwise), spacebar to shoot 
            //and V to use TBeam
            KeyboardState state = Keyboard.GetState();
            if (!isCharging)
            {
                if (state.IsKeyDown(Keys.Up) || state.IsKeyDown(Keys.Down) ||
                    state.IsKeyDown(Keys.Left) || state.IsKeyDown(Keys.Right))
                {
                    isMoving = true;//player in moving
                }
                if (state.IsKeyDown(Keys.Up) && !isBackflipping)
                {    
                    position.Y -= speed; //if the up key is down, go up
                }
                if (state.IsKeyDown(Keys.Down) && !isBackflipping)
                {    
                    position.Y += speed; //if the down key is down, go down
                }
                if (state.IsKeyDown(Keys.Left) && !isBackflipping)
                {
                    position.X -= speed; //if the left key is down, go left
                    if (!isSpinningRight && !isSpinningLeft && !isBackflipping && 
                        !state.IsKeyDown(Keys.X) && !state.IsKeyDown(Keys.Z))
                    {
                        currentFrame.Y = 1; //Banking left Row 
                        // The "not all of these at once" clause is true in any state the code
                        // reaches, so in effect only the X != 2 test limits the bank frames, to 0
                        // through 2.
                        if (currentFrame.X != 2 && 
                            !(isTurnedLeft && isTurnedRight && isSpinningRight && isSpinningLeft && isBackflipping))
                        {
                            currentFrame.X++; //Cycle through banking frames
                        } //if (currentFrame.X != 2)
                    } //if (!isSpinningRight && !isSpinningLeft && !isBackflipping)
                } //if (state.IsKeyDown(Keys.Left) && !isBackflipping)
                if (state.IsKeyDown(Keys.Right) && !isBackflipping)
                {  
                    position.X += speed; //if the right key is down, go right
                    if (!isSpinningRight && !isSpinningLeft && !isBackflipping && 
                        !state.IsKeyDown(Keys.X) && !state.IsKeyDown(Keys.Z))
                    {
                        currentFrame.Y = 0; //Banking Right Row
                        if (currentFrame.X != 2 && 
                            !(isTurnedLeft && isTurnedRight && isSpinningRight && isSpinningLeft && isBackflipping))
                        {
                            currentFrame.X++; //Cycle through banking frames
                        } //if (currentFrame.X != 2)
                    } // if (!isSpinningRight && !isSpinningLeft && !isBackflipping)
                } // if (state.IsKeyDown(Keys.Right))

                if (state.IsKeyDown(Keys.X)) //if the X key is down
                {
                    rBankPressed = true;  //set the Right Bank boolean to true
                }
                if (state.IsKeyDown(Keys.Z)) //if the Z key is down
                {
                    lBankPressed = true;  //set the Left Bank boolean to true
                }
                // A bank needs exactly one of the two bank keys; pressing both cancels banking.
                if (state.IsKeyDown(Keys.X) && !state.IsKeyDown(Keys.Z) &&
                    !isSpinningRight && !isSpinningLeft && !isBackflipping) //if the X key is pressed && can turn
                {
                    isTurnedRight = true; //turn right
                    currentFrame.Y = 2;   //Banking Right Row
                    currentFrame.X = 0;   //Banking Right
                } //if (state.IsKeyDown(Keys.X))
                if (state.IsKeyDown(Keys.Z) && !state.IsKeyDown(Keys.X) && 
                    !isSpinningRight && !isSpinningLeft && !isBackflipping) //if the Z Key is pressed && can turn
                {
                    isTurnedLeft = true; //turn left
                    currentFrame.Y = 3;  //Banking Left Row
                    currentFrame.X = 0;  //Banking Left
                } //if (state.IsKeyDown(Keys.Z))
                if (isTurnedRight && state.IsKeyDown(Keys.C) && 
                    !isSpinningRight && !isSpinningLeft && !cantSpin && !isBackflipping)
                { 
                    isSpinningRight = true;//do the spin animation
                    // Doubled only once per spin, because the guard requires that no spin is
                    // already running; SpinRight halves it again when the spin ends.
                    speed *= 2; //go faster
                } //if (isTurnedRight && state.IsKeyDown(Keys.C))
                if (isTurnedLeft && state.IsKeyDown(Keys.C) &&  
                    !isSpinningRight && !isSpinningLeft && !cantSpin && !isBackflipping)
                {
                    isSpinningLeft = true; //do the spin animation
                    speed *= 2; //go faster
                } //if (isTurnedLeft && state.IsKeyDown(Keys.C))
                // A backflip starts only when no bank is held, so the same key spins while banking
                // and flips otherwise.
                if (state.IsKeyDown(Keys.C) && 
                    !isTurnedLeft && !isTurnedRight && 
                    !isSpinningRight && !isSpinningLeft && !cantSpin && !isBackflipping) //if the key is pressed and player is not banking
                {       
                    isBackflipping = true;//do a backflip
                    currentFrame.X = 0;
                }//if (state.IsKeyDown(Keys.C) && !isTurnedLeft ...
                if (useTBeam) //if the player can use the tractor beam
                {
                    if (state.IsKeyDown(Keys.V)) //if the v key is down
                    {
                        fireTBeam = true; //fire the tractor beam
                        // The beam fires for one frame per pickup. Something outside this class
                        // has to set canUseTractorBeam again.
                        useTBeam = false; //cant use it again until next box
                    }
                }
                if (shoot) //if the player can shoot
                {
                    if (state.IsKeyDown(Keys.Space)) //if the spacebar key is down
                    {
                        fire = true; //fire the weapon
                        // fire is still set on the frame in which bullets reach zero; shooting is
                        // disabled only afterwards.
                        if (bullets == 0) //if the player ran out of bullets/fuel
                        {
                            shoot = false;       //cant shoot
                        }                        
                    } // if (state.IsKeyDown(Keys.Space))
                } // if (shoot)
                // The shield stays up only while the fire key is held and the ship is not banking,
                // spinning or flipping.
                if ((state.IsKeyUp(Keys.Space) || isTurnedLeft || isSpinningLeft ||
                    isTurnedRight || isSpinningRight || isBackflipping) && isShielded) //if the fire key is released or the player is maneuvering
                {
                    isShielded = false; //shield goes down on player
                }

                //If the player is not using controls... go back to neutral
                if (state.IsKeyUp(Keys.Left) && state.IsKeyUp(Keys.Right) && 
                    !isTurnedRight && !isTurnedLeft && !isSpinningRight && 
                    !isSpinningLeft && !isBackflipping)
                {   
                    currentFrame.X = 0;   //go back to default animation
                    currentFrame.Y = 0;   //go back to default animation
                } // if (state.IsKeyUp(Keys.Left) && state.IsKeyUp(Keys.Right) && ...)
            
                // Bank flags are cleared at the end of the handler, so a spin that starts this
                // frame still sees the bank set earlier in the same call.
                if (state.IsKeyUp(Keys.X))
                {
                    isTurnedRight = false; //no longer banking right
                    rBankPressed = false;  //bank right key no longer pressed
                }
                if (state.IsKeyUp(Keys.Z))
                {
                    isTurnedLeft = false; //no longer banking left
                    lBankPressed = false; //bank left key no longer pressed
                }
                
                if(state.IsKeyUp(Keys.Up) && state.IsKeyUp(Keys.Down) && 
                    state.IsKeyUp(Keys.Left) && state.IsKeyUp(Keys.Right))
                {
                    isMoving = false; 
                }              
            }
        } //public void handlePlayerInputPC()

////Player 1 keyboard Controls////
////Controls are W, S, A, D, B (Bank Left), N (Bank Right) 
////V (Spin while banking, Backflip otherwise), and F key to shoot
////and G to use the tBeam
////---------------------------------------------------------------
//Player1 is nearly identical except for each Button change
        public void handlePlayer1InputPC()
        {
            KeyboardState state = Keyboard.GetState();
            if (!isCharging)
            {
                if (state.IsKeyDown(Keys.W) || state.IsKeyDown(Keys.S) || 
                    state.IsKeyDown(Keys.A) || state.IsKeyDown(Keys.D)) 
                {
                    isMoving = true;//player in moving
                }
                if (state.IsKeyDown(Keys.W) && !isBackflipping)
                {
                    position.Y -= speed;
                }
                if (state.IsKeyDown(Keys.S) && !isBackflipping)
                {
                    position.Y += speed;
                }
                if (state.IsKeyDown(Keys.A) && !isBackflipping)
                {
                    position.X -= speed;
                    if ((!isSpinningRight && !isSpinningLeft && !isBackflipping)
                        && !state.IsKeyDown(Keys.N) && !state.IsKeyDown(Keys.V))
                    {
                        currentFrame.Y = 1; //Banking left Row
                        if (currentFrame.X != 2 && 
                            !(isTurnedLeft && isTurnedRight && isSpinningRight && isSpinningLeft && isBackflipping))
                        {
                            currentFrame.X++; //Cycle through banking frames
                        }
                    }
                }
                if (state.IsKeyDown(Keys.D) && !isBackflipping)
                {
                    position.X += speed;
                    if ((!isSpinningRight && !isSpinningLeft && !isBackflipping)
                        && !state.IsKeyDown(Keys.N) && !state.IsKeyDown(Keys.V))
                    {
                        currentFrame.Y = 0; //Banking Right Row
                        if (currentFrame.X != 2 && 
                            !(isTurnedLeft && isTurnedRight && isSpinningRight && isSpinningLeft && isBackflipping))
                        {
                            currentFrame.X++; //Cycle through banking frames
                        }
                    }
                }

                if (state.IsKeyDown(Keys.N))
                {
                    rBankPressed = true;
                }
                if (state.IsKeyDown(Keys.B))
                {
                    lBankPressed = true;
                }
                if (state.IsKeyDown(Keys.N) && !state.IsKeyDown(Keys.B) && 
                    !isSpinningRight && !isSpinningLeft && !isBackflipping) //if the right bank key is pressed
                {
                    isTurnedRight = true;
                    currentFrame.Y = 2;  //Banking Right Row
                    currentFrame.X = 0;  //Banking Right
                }
                if (state.IsKeyDown(Keys.B) && !state.IsKeyDown(Keys.N) && 
                    !isSpinningRight && !isSpinningLeft && !isBackflipping) //if the left bank key is pressed
                {
                    isTurnedLeft = true;
                    currentFrame.Y = 3; //Banking left Row
                    currentFrame.X = 0; //Banking Left
                }
                if (isTurnedRight && state.IsKeyDown(Keys.V) &&  
                    !isSpinningRight && !isSpinningLeft && !cantSpin && !isBackflipping)
                {
                    isSpinningRight = true;//perform spin
                    speed *= 2; //go faster
                } // if (isTurnedRight && state.IsKeyDown(Keys.V) && !isSpinningRight && !isSpinningLeft && !cantSpin)
                    //Checks to see if banking right and the barrel roll key is pressed && not in spinning animation && not cant spin
                if (isTurnedLeft && state.IsKeyDown(Keys.V) && 
                    !isSpinningRight && !isSpinningLeft && !cantSpin && !isBackflipping)
                {
                    isSpinningLeft = true;//perform spin
                    speed *= 2; //go faster
                }// if (isTurnedLeft && state.IsKeyDown(Keys.V) && !isSpinningRight && !isSpinningLeft && !cantSpin)
                    //Checks to see if banking left and the barrelr oll key is pressed && not in spinning animation && not cant spin
                if (state.IsKeyDown(Keys.V) && 
                    !isTurnedLeft && !isTurnedRight && 
                    !isSpinningRight && !isSpinningLeft && !cantSpin && !isBackflipping) //if the key is pressed and player is not banking
                {
                    isBackflipping = true;//do a backflip
                    currentFrame.X = 0;
                } //if (state.IsKeyDown(Keys.V) && !isTurnedLeft && !isTurnedRight && !isSpinningRight && !isSpinningLeft && !cantSpin)
                
                if (useTBeam) //if the player can use the tractor beam
                {
                    if (state.IsKeyDown(Keys.G)) //if the G key is down
                    {
                        fireTBeam = true; //fire the tractor beam
                        useTBeam = false; //cant use it again until next box
                    }
                }
                if (shoot) //if the player can shoot
                {
                    if (state.IsKeyDown(Keys.F)) //if the F key is down
                    {
                        fire = true; //fire the weapon
                        if (bullets == 0) //if the player ran out of bullets/fuel
                        {
                            shoot = false; //cant shoot
                        }
                    } // if (state.IsKeyDown(Keys.F))
                } // if (shoot)
                if ((state.IsKeyUp(Keys.F) || isTurnedLeft || isSpinningLeft ||
                    isTurnedRight || isSpinningRight || isBackflipping) && isShielded)
                {
                    isShielded = false;  //shield goes down on player
                }

                if (state.IsKeyUp(Keys.A) && state.IsKeyUp(Keys.D) && 
                    !isTurnedRight && !isTurnedLeft && !isSpinningRight && !isSpinningLeft && 
                    !isBackflipping) //if the player is not using controls
                {
                    currentFrame.X = 0; //go back to default animation
                    currentFrame.Y = 0; //go back to default animation
                }

                if (state.IsKeyUp(Keys.N))
                {
                    isTurnedRight = false;  //no longer banking right
                    rBankPressed = false;   //bank right key no longer pressed
                }
                if (state.IsKeyUp(Keys.B))
                {
                    isTurnedLeft = false;  //no longer banking left
                    lBankPressed = false;  //bank left key no longer pressed
                }
                if (state.IsKeyUp(Keys.W) && state.IsKeyUp(Keys.S) && 
                    state.IsKeyUp(Keys.A) && state.IsKeyUp(Keys.D))
                {
                    isMoving = false;
                }
            }
        } //public void handlePlayer1InputPC()

        ////Player 2 keyboard Controls////
////Controls are Up, Down, Left, Right, J (Bank Left), K (Bank Right) 
////L (Spin while banking, Backflip otherwise), and O to shoot
////and I to use tractor beam
////---------------------------------------------------------------
//Player 2 is nearly identical to Player 1 except for Player 2 button choices
        public void handlePlayer2InputPC()
        {
            KeyboardState state = Keyboard.GetState();
            if (!isCharging)
            {
                if (state.IsKeyDown(Keys.Up) || state.IsKeyDown(Keys.Down) ||
                    state.IsKeyDown(Keys.Left) || state.IsKeyDown(Keys.Right))
                {
                    isMoving = true;
                }
                if (state.IsKeyDown(Keys.Up) && !isBackflipping)
                {
                    position.Y -= speed;
                }
                if (state.IsKeyDown(Keys.Down) && !isBackflipping)
                {
                    position.Y += speed;
                }
                if (state.IsKeyDown(Keys.Left) && !isBackflipping)
                {
                    position.X -= speed;
                    if (!isSpinningRight && !isSpinningLeft && 
                        !isBackflipping && !state.IsKeyDown(Keys.J) && !state.IsKeyDown(Keys.L))
                    {
                        currentFrame.Y = 1; //animation row
                        if (currentFrame.X != 2 && 
                            !(isTurnedLeft && isTurnedRight && isSpinningRight && isSpinningLeft && isBackflipping))
                        {
                            currentFrame.X++; //next animation
                        }
                    }
                }
                if (state.IsKeyDown(Keys.Right) && !isBackflipping)
                {
                    position.X += speed;
                    if (!isSpinningRight && !isSpinningLeft && 
                        !isBackflipping && !state.IsKeyDown(Keys.J) && !state.IsKeyDown(Keys.L))
                    {
                        currentFrame.Y = 0; //animation row
                        if (currentFrame.X != 2 && 
                            !(isTurnedLeft && isTurnedRight && isSpinningRight && isSpinningLeft && isBackflipping))
                        {
                            currentFrame.X++;//next animation
                        } // if (currentFrame.X != 2)
                    }
                }

                if (state.IsKeyDown(Keys.K))
                {
                    rBankPressed = true;
                }
                if (state.IsKeyDown(Keys.J))
                {
                    lBankPressed = true;
                }
                if (state.IsKeyDown(Keys.K) && !state.IsKeyDown(Keys.J) && !isSpinningRight && 
                    !isSpinningLeft && !isBackflipping)
                {
                    isTurnedRight = true;
                    currentFrame.Y = 2; //animation row
                    currentFrame.X = 0;
                }
                if (state.IsKeyDown(Keys.J) && !state.IsKeyDown(Keys.K) && !isSpinningRight && 
                    !isSpinningLeft && !isBackflipping)
                {
                    isTurnedLeft = true;
                    currentFrame.Y = 3; //animation row
                    currentFrame.X = 0;
                }
                if (isTurnedRight && state.IsKeyDown(Keys.L) && 
                    !isSpinningRight && !isSpinningLeft && !cantSpin && !isBackflipping)
                {
                    isSpinningRight = true;//do the spin animation
                    speed *= 2;//go faster
                }
                if (isTurnedLeft && state.IsKeyDown(Keys.L) && 
                    !isSpinningRight && !isSpinningLeft && !cantSpin && !isBackflipping)
                {
                    isSpinningLeft = true; //do the spin animation
                    speed *= 2;//go faster                
                }
                if (state.IsKeyDown(Keys.L) && !isTurnedLeft && !isTurnedRight && 
                    !isSpinningRight && !isSpinningLeft && !cantSpin && !isBackflipping) //if the key is pressed and player is not banking
                {
                    isBackflipping = true;//do a backflip
                    currentFrame.X = 0;
                } //if (state.IsKeyDown(Keys.L) && !isTurnedLeft && !isTurnedRight && !isSpinningRight && !isSpinningLeft && !cantSpin)
                
                if (useTBeam) //if the player can use the tractor beam
                {
                    if (state.IsKeyDown(Keys.I)) //if the I key is down
                    {
                        fireTBeam = true; //fire the tractor beam
                        useTBeam = false; //cant use it again until next box
                    }
                }
                if (shoot) //if the player can shoot
                {
                    if (state.IsKeyDown(Keys.O)) //if the O key is down
                    {
                        fire = true; //fire the weapon
                        if (bullets == 0) //if the player ran out of bullets/fuel
                        {
                            shoot = false;  //cant shoot
                        }
                    } // if (state.IsKeyDown(Keys.O))
                }
                if ((state.IsKeyUp(Keys.O) || isTurnedLeft || isSpinningLeft ||
                    isTurnedRight || isSpinningRight || isBackflipping) && isShielded)
                {
                    isShielded = false;  //shield goes down on player
                }

                if (state.IsKeyUp(Keys.Left) && state.IsKeyUp(Keys.Right) && 
                    !isTurnedRight && !isTurnedLeft && !isSpinningRight && !isSpinningLeft && !isBackflipping) //if the player is not using controls
                {
                    currentFrame.X = 0; //go back to default animation
                    currentFrame.Y = 0;
                }

                if (state.IsKeyUp(Keys.K))
                {
                    isTurnedRight = false;
                    rBankPressed = false;
                }
                if (state.IsKeyUp(Keys.J))
                {
                    isTurnedLeft = false;
                    lBankPressed = false;
                }
                if (state.IsKeyUp(Keys.Up) && state.IsKeyUp(Keys.Down) && 
                    state.IsKeyUp(Keys.Left) && state.IsKeyUp(Keys.Right))
                {
                    isMoving = false;
                }
            }
        } //public void handlePlayer2InputPC()
/////Player1&2 Controls for 360 PAD//////
///////////////////////////////////////
/////Default Keying for this project is to Use
/////Left Joystick OR DPad to move
/////Left Trigger (Bank Left), Right Trigger (Bank Right)
/////if banking already then a shoulder button spins, otherwise a shoulder button backflips
/////X(action) (Tractor Beam) A(weapon) (Fire Weapon)
/////////////////////////////////////
        public void handlePlayerInput360()
        {
            GamePadState state = GamePad.GetState(playerIndex);
            // Unlike the keyboard handlers, this one skips all input, including firing and shield
            // release, for the whole backflip, not only movement.
            if (!isCharging && !isBackflipping)
            {
                if (state.ThumbSticks.Left.X != 0 || state.ThumbSticks.Left.Y != 0 || state.DPad.Up > 0 ||
                    state.DPad.Down > 0 || state.DPad.Left > 0 || state.DPad.Right > 0) //if player is using controls to as if in motion
                {
                    isMoving = true; //player in motion
                }
                // The stick is scaled by speed, so a half-tilted stick moves half as far; Y is
                // negated because the stick reports up as positive while screen Y grows downward.
                position.X += speed * state.ThumbSticks.Left.X;
                position.Y += (-speed) * state.ThumbSticks.Left.Y;

                if (state.DPad.Up > 0) //if the dpad up is pressed
                {
                    position.Y -= speed; //go up
                }
                if (state.DPad.Down > 0) //if the dpad down is pressed
                {
                    position.Y += speed; //go down
                }
                if (state.DPad.Left > 0) //if the dpad left is pressed
                {
                    position.X -= speed; //go left
                    if (!isSpinningRight && !isSpinningLeft) //if the player is not spinning
                    {
                        currentFrame.Y = 1; //animation
                        if (currentFrame.X != 2 && 
                            !(isTurnedLeft && isTurnedRight && isSpinningRight && isSpinningLeft)) //if the player hasnt reached frame 2
                        {
                            currentFrame.X++; //next animation
                        }
                    }
                }
                if (state.DPad.Right > 0) //if the dpad right is pressed
                {
                    position.X += speed; //go right
                    if (!isSpinningRight && !isSpinningLeft) //if the player is not spinning
                    {
                        currentFrame.Y = 0; //animation
                        if (currentFrame.X != 2 && !(isTurnedLeft && isTurnedRight && isSpinningRight && isSpinningLeft)) //if the player hasnt reached frame 2
                        {
                            currentFrame.X++; //next animation
                        }
                    }
                }

                if (state.ThumbSticks.Left.X < 0) //if the left joystick moves left
                {
                    if (!isSpinningRight && !isSpinningLeft) //if the player is not spinning
                    {
                        currentFrame.Y = 1;  //animation
                        if (currentFrame.X != 2 && 
                            !(isTurnedLeft && isTurnedRight && isSpinningRight && isSpinningLeft)) //if the player hasnt reached frame 2
                        {
                            currentFrame.X++; //next animation
                        }
                    }
                }
                if (state.ThumbSticks.Left.X > 0)
                {
                    if ((!isSpinningRight && !isSpinningLeft) && !isBackflipping) //if the player is not spinning
                    {
                        currentFrame.Y = 0; //animation
                        if (currentFrame.X != 2 && 
                            !(isTurnedLeft && isTurnedRight && isSpinningRight && isSpinningLeft)) //if the player hasnt reached frame 2
                        {
                            currentFrame.X++; //next animation
                        }
                    }
                }
                if (state.Triggers.Right > 0 && !isSpinningRight && !isSpinningLeft) //if the right trigger is pressed && player is not spinning
                {
                    isTurnedRight = true;
                    currentFrame.Y = 2; //animation
                    currentFrame.X = 0;
                }
                if (state.Triggers.Left > 0 && !isSpinningRight && !isSpinningLeft) //if the left trigger is pressed && player is not spinning
                {
                    isTurnedLeft = true;
                    currentFrame.Y = 3;
                    currentFrame.X = 0; //animation
                }
                // Either shoulder starts a spin when its trigger is held. Triggers are analog, so
                // any pull above zero counts as banking.
                if ((state.Buttons.RightShoulder == ButtonState.Pressed ||
                    state.Buttons.LeftShoulder == ButtonState.Pressed) && 
                    state.Triggers.Right > 0 && !isSpinningRight && !isSpinningLeft && !cantSpin) //if the right trigger is pressed && player is not spinning && can spin
                {
                    isSpinningRight = true;//do the spin animation
                    speed *= 2;//go faster
                }
                if ((state.Buttons.LeftShoulder == ButtonState.Pressed ||
                    state.Buttons.RightShoulder == ButtonState.Pressed) && 
                    state.Triggers.Left > 0 && !isSpinningRight && !isSpinningLeft && !cantSpin) //if the left trigger is pressed && player is not spinning && can spin
                {
                    isSpinningLeft = true;//do the spin animation
                    speed *= 2;  //go faster
                }
                // The backflip check comes after the bank flags have been set from the triggers
                // this frame, so a shoulder press while a trigger is held spins instead of
                // flipping.
                if ((state.Buttons.RightShoulder == ButtonState.Pressed ||
                    state.Buttons.LeftShoulder == ButtonState.Pressed) && 
                    (!isTurnedLeft && !isTurnedRight &&
                    !isSpinningRight && !isSpinningLeft && !cantSpin)) //if the key is pressed and player is not banking
                {
                    isBackflipping = true;//do a backflip
                    currentFrame.X = 0;
                }
                if (useTBeam) //if the player can use the tractor beam 
                {
                    if (state.Buttons.X == ButtonState.Pressed)  //if the X button is pressed
                    {
                        fireTBeam = true; //fire the tractor beam
                        useTBeam = false;  //cant use it again until next box
                    }
                }
                if (shoot) //if the player can shoot
                {
                    if (state.Buttons.A == ButtonState.Pressed) //if the A button is pressed
                    {
                        fire = true; //fire the weapon
                        if (bullets == 0) //if the player ran out of bullets/fuel
                        {
                            shoot = false; //cant shoot
                        }
                    } //if (state.Buttons.A == ButtonState.Pressed)
                } //if (shoot)
                if ((state.IsButtonUp(Buttons.A) || isTurnedLeft || 
                    isSpinningLeft || isTurnedRight || isSpinningRight || isBackflipping) && isShielded) //if the A button is released or the player is maneuvering
                {
                    isShielded = false; //the shield is down on player
                }

                // DPad.Left and DPad.Right are ButtonState values, so comparing them with Released
                // matches the "> 0" pressed checks above.
                if (state.ThumbSticks.Left.X == 0 && state.DPad.Left == ButtonState.Released && 
                    state.DPad.Right == ButtonState.Released && !isTurnedRight && 
                    !isTurnedLeft && !isSpinningRight && !isSpinningLeft) //if the player is not using controls
                {
                    currentFrame.X = 0; //reset to default animation
                    currentFrame.Y = 0; //reset to default animation
                }

                if (state.Triggers.Right == 0)
                {
                    isTurnedRight = false; //no longer banking right
                    rBankPressed = false;  //bank right key no longer pressed
                }
                if (state.Triggers.Left == 0)
                {
                    isTurnedLeft = false; //no longer banking left
                    lBankPressed = false;   //bank left key no longer pressed
                }
                if(state.ThumbSticks.Left.X == 0 && state.ThumbSticks.Left.Y == 0 && 
                    state.DPad.Up == ButtonState.Released && state.DPad.Down == ButtonState.Released && 
                    state.DPad.Left == ButtonState.Released && state.DPad.Right == ButtonState.Released)
                {
                    isMoving = false; 
                }
            }
        } //public void handlePlayerInput360()
    } //public class Player
} //namespace Ricochet
