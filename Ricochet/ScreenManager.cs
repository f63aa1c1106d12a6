#region Using Statements
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace Ricochet
{
    /// <summary>
    /// The screen manager is a component which manages one or more GameScreen
    /// instances.It maintains the stack of screens, calls their Update and Draw
    /// methods at the appropriate times, and automatically routes input to the
    /// topmost active screen.
    /// </summary>
    public class ScreenManager : DrawableGameComponent
    {
        #region Instance Fields/Properties

        protected SpriteBatch spriteBatch;                  //used for sprites
        protected InputHandler input = new InputHandler();  //inputhandler class
        private List<Screen> screens = new List<Screen>();  //a list of all current screens
        private List<Screen> screensToUpdate = new List<Screen>();  //list of screens to update

        // Texture used when shading the screen.
        Texture2D blankTexture, leftStatTexture, rightStatTexture, leftSideBar, rightSideBar;

        //Difficulty state that is varied
        private Difficulty currentDifficultyState = Difficulty.Easy;

        //Play difficulty state that is varied
        private PlayerNum playerNumState = PlayerNum.onePlayer;

        //Gameplay mode state that is varied
        private GameMode gameModeState = GameMode.Campaign;
        public int CurrentLevel
        {
            get { return currentLevel; }
            set { currentLevel = value; }
        }
        public int TotalLevels
        {
            get { return totalLevels; }
            set { totalLevels = value; }
        }
        public bool LevelCompleted
        {
            get { return levelCompleted; }
            set { levelCompleted = value; }
        }
        public bool LevelSwitch
        {
            get { return levelSwitch; }
            set { levelSwitch = value; }
        }
        public bool IsKeyboard
        {
            get { return this.isKeyboard; }
            set { this.isKeyboard = value; }
        }
        int currentLevel = 1, totalLevels = 7;
        int currentColor = 0;
        bool isInitialized, traceEnabled, levelSwitch, levelCompleted, isKeyboard, controlTypeSelected;

        //viewport for the game
        Viewport viewport, prevViewport;

        //window width information
        public float WindowWidth 
        { 
            get { return Game.Window.ClientBounds.Width; } 
        }
        
        //window height information
        public float WindowHeight
        {  
            get { return Game.Window.ClientBounds.Height; }
        }

        #endregion

        #region I/O Properties

        public Difficulty CurrentDifficultyState
        {
            get { return currentDifficultyState; }
            set { currentDifficultyState = value; }
        }

        public PlayerNum PlayerNumState
        {
            get { return playerNumState; }
            set { playerNumState = value; }
        }

        public GameMode GameModeState
        {
            get { return gameModeState; }
            set { gameModeState = value; }
        }

        /// <summary>
        /// A default SpriteBatch shared by all the screens. This saves
        /// each screen having to bother creating their own local instance.
        /// </summary>
        public SpriteBatch SpriteBatch
        {
            get { return spriteBatch; }
        }

        /// <summary>
        /// The font used in each Screen
        /// </summary>
        public SpriteFont Font
        {
            get { return font; }
        }
        protected SpriteFont font;

        /// <summary>
        /// The color (currently white) used to draw the left side of the game for aesthetics
        /// </summary>
        public Color SideBarColor
        {
            get { return sidebarColor; }
            set { sidebarColor = value; }
        }
        Color leftStatColor, rightStatColor, sidebarColor;

        /// <summary>
        /// The color (prefernce will always be black) that will be drawn on the left side
        /// of the game for aesthetics
        /// </summary>
        public Color LeftStatColor
        {
            get { return leftStatColor; }
            set { leftStatColor = value; }
        }

        /// <summary>
        /// The color (prefernce will always be black) that will be drawn on the right side
        /// of the game for aesthetics
        /// </summary>
        public Color RightStatColor
        {
            get { return rightStatColor; }
            set { rightStatColor = value; }
        }

        /// <summary>
        /// Flag for tracing the list of screens.
        /// </summary>
        public bool TraceEnabled
        {
            get { return traceEnabled; }
            set { traceEnabled = value; }
        }

        public bool ControlTypeSelected
        {
            get { return controlTypeSelected; }
            set { controlTypeSelected = value; }

        }

        /// <summary>
        /// Gets the first of the two players who used a controller to activate play.
        /// </summary>
        public PlayerIndex Player1
        {
            get { return player1; }
            internal set { player1 = value; }
        }
        PlayerIndex player1;

        /// <summary>
        /// Gets the second of the two players who used a controller to activate play.
        /// </summary>
        public PlayerIndex Player2
        {
            get { return player2; }
            internal set { player2 = value; }
        }
        PlayerIndex player2;


        /// <summary>
        /// Gets the bounds within which the screen can be drawn.
        /// </summary>
        public Rectangle SafeArea
        {
            get { return safeArea; }
        }
        Rectangle safeArea;

        #endregion

        #region Constructor

        /// <summary>
        /// The main game that will be shown onscreen
        /// </summary>
        public ScreenManager(Game game)
            : base(game)
        {
            leftStatColor = Color.Black;        //initial color of the left bar
            rightStatColor = Color.Black;       //initial color of the right bar
            sidebarColor = Color.White;         //initial color of the sides to not draw at the beginning
            controlTypeSelected = false;        //boolean that is used to determine if a user is using controller or keyboard
        }

        /// <summary>
        /// Initializes the screen manager
        /// </summary>
        public override void Initialize()
        {
            //default state of player 1 &2 is Microsoft.Xna.Framework.PlayerIndex
            player1 = PlayerIndex.One;
            // Both players start on controller one until reassigned.
            player2 = PlayerIndex.One;

            viewport = Game.GraphicsDevice.Viewport;                //width of the viewport for the game
            prevViewport = Game.GraphicsDevice.Viewport;            //saving width of viewport now
            // The title safe area comes from the full viewport, before it is narrowed.
            safeArea = prevViewport.TitleSafeArea;

            //current game viewport
            Game.GraphicsDevice.Clear(Color.White);
            Game.GraphicsDevice.Viewport = viewport;

            //sets the game viewport width with X,Y, width, and height from above
            viewport.Width = (int)(viewport.Width / 1.66 + 1);    
            viewport.X = viewport.Width / 3 - 3;
            // Setting the device viewport here makes the narrowed play area the default until Draw
            // switches viewports.
            Game.GraphicsDevice.Viewport = viewport;

            base.Initialize();
            // Set after base.Initialize so screens added from here on load their content as they
            // are added.
            isInitialized = true;
        }

        /// <summary>
        /// Load your graphics content.
        /// </summary>
        protected override void LoadContent()
        {
            // Load content belonging to the screen manager.
            ContentManager content = Game.Content;          //creates the content manager

            spriteBatch = new SpriteBatch(Game.GraphicsDevice);      //sets the spriteBatch to the graphic devices spriteBatch for the game
            leftStatTexture = content.Load<Texture2D>("Images/statTexture");  //sets the left/right sidebars and healthbar with texture from the image asset
            rightStatTexture = content.Load<Texture2D>("Images/statTexture");  //listed in the associated named parameter
            leftSideBar = content.Load<Texture2D>("Images/sidebars");          
            rightSideBar = content.Load<Texture2D>("Images/sidebars");          
            font = content.Load<SpriteFont>("Fonts/MenuMotorwerk");          
            blankTexture = content.Load<Texture2D>("Images/blank");            

            // Have all Screens loaded.
            foreach (Screen screen in screens)
            {
                screen.LoadContent();
            }
        }

        /// <summary>
        /// Unload your graphics content.
        /// </summary>
        protected override void UnloadContent()
        {
            foreach (Screen screen in screens)
            {
                screen.UnloadContent();
            }
        }

        #endregion

        #region Update and Draw

        /// <summary>
        /// Allows each screen to run logic.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            // Read the keyboard and gamepad.
            input.Update();

            // Make a copy of the master screen list, to avoid confusion if
            // the process of updating one screen adds or removes others.
            screensToUpdate.Clear();

            foreach (Screen screen in screens)
                screensToUpdate.Add(screen);

            // With the window inactive, no screen gets input this frame.
            bool otherScreenHasFocus = !Game.IsActive;              //focus of the other screen when used
            bool coveredByOtherScreen = false;                      //is the current screen overlayed on by another?

            // Loop as long as there are screens waiting to be updated.
            while (screensToUpdate.Count > 0)
            {
                // Pop the topmost screen off the waiting list.
                Screen screen = screensToUpdate[screensToUpdate.Count - 1];

                // Removing as we go lets RemoveScreen drop a screen from the waiting list if
                // another screen removes it mid update.
                screensToUpdate.RemoveAt(screensToUpdate.Count - 1);        //remove screen to be updates last

                // Update the screen.
                screen.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

                // Screens that are transitioning off or hidden neither take input nor cover lower
                // screens.
                if (screen.ScreenState == ScreenState.TransitionOn ||       //current screen is transitioning
                    screen.ScreenState == ScreenState.Active)               //current screen is active
                {
                    // If this is the first active screen we came across,
                    // give it a chance to handle input.
                    if (!otherScreenHasFocus)
                    {
                        screen.HandleInput(input);

                        otherScreenHasFocus = true;                         //the focus here is on passed screen
                    }

                    // If this is an active non-popup screen, it blocks any lower
                    // screens from being updated.
                    if (!screen.IsPopup)
                        coveredByOtherScreen = true;                        //screen passed us isn't a popup so it's covering the newly added screen
                }
            }
        }

        /// <summary>
        /// Tells each screen to draw itself.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // The back pass must run first so the sidebars and backgrounds sit under the play area
            // drawn by the front pass.
            drawBackViewport(gameTime);
            drawFrontViewport(gameTime);
        }

        /// <summary>
        /// Draws the backviewport with sidebars
        /// </summary>
        /// <param name="gameTime"></param>
        public void drawBackViewport(GameTime gameTime)
        {
            // The full viewport is used so the side bars can be drawn outside the play area.
            Game.GraphicsDevice.Viewport = prevViewport;

            //draw sidebars
            spriteBatch.Begin();
            // Bars are a fixed 254 by 720, sized for a 720 pixel tall window.
            spriteBatch.Draw(leftStatTexture, new Rectangle(prevViewport.X, prevViewport.Y, 254, 720), leftStatColor);
            // The right stat bar starts where the narrowed play viewport ends.
            spriteBatch.Draw(rightStatTexture, new Rectangle(viewport.X + viewport.Width, prevViewport.Y, 254, 720), rightStatColor);
            spriteBatch.Draw(leftSideBar, new Rectangle(prevViewport.X, prevViewport.Y, 254, 720), null, sidebarColor, 0f, Vector2.Zero, SpriteEffects.None, 0f);
            // The same sidebar image is mirrored for the right side.
            spriteBatch.Draw(rightSideBar, new Rectangle(prevViewport.Width - 254, prevViewport.Y, 254, 720), null, sidebarColor, 0f, Vector2.Zero, SpriteEffects.FlipHorizontally, 0f);
            spriteBatch.End();

            // Screens are drawn bottom to top so later screens overlay earlier ones.
            foreach (Screen screen in screens)
            {
                if (screen.ScreenState == ScreenState.Hidden)
                    continue;

                screen.DrawBackground(gameTime);
            }
        }

        /// <summary>
        /// Draws the game onscreen
        /// </summary>
        public void drawFrontViewport(GameTime gameTime)
        {
            // Game screens draw inside the narrowed play viewport, so their coordinates start at
            // its left edge.
            Game.GraphicsDevice.Viewport = viewport;

            foreach (Screen screen in screens)
            {
                if (screen.ScreenState == ScreenState.Hidden)
                    continue;

                screen.Draw(gameTime);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds a new screen to the screen manager.
        /// </summary>
        public void AddScreen(Screen screen, PlayerIndex? controllingPlayer)
        {
            // A null controlling player lets any player control the screen.
            screen.ControllingPlayer = controllingPlayer;
            screen.ScreenManager = this;
            screen.IsExiting = false;

            // If we have a graphics device, tell the screen to load content.
            if (isInitialized)
            {
                screen.LoadContent();
            }

            screens.Add(screen);
        }


        /// <summary>
        /// Removes a screen from the screen manager. You should normally
        /// use GameScreen.ExitScreen instead of calling this directly, so
        /// the screen can gradually transition off rather than just being
        /// instantly removed.
        /// </summary>
        public void RemoveScreen(Screen screen)
        {
            // If we have a graphics device, tell the screen to unload content.
            if (isInitialized)
            {
                // Unloading only happens after initialization, matching AddScreen.
                screen.UnloadContent();
            }

            screens.Remove(screen);
            // Also removed from the waiting list so a screen removed during Update is not updated
            // later that frame.
            screensToUpdate.Remove(screen);
        }


        /// <summary>
        /// Expose an array holding all the screens. We return a copy rather
        /// than the real master list, because screens should only ever be added
        /// or removed using the AddScreen and RemoveScreen methods.
        /// </summary>
        public Screen[] GetScreens()
        {
            // A copy, so callers cannot change the master list.
            return screens.ToArray();
        }


        /// <summary>
        /// Helper draws a translucent black fullscreen sprite, used for fading
        /// screens in and out, and for darkening the background behind popups.
        /// This is used whenever a new screen needs to gain control over the
        /// whole screen until a given action has been completed (and moved to a
        /// new screen)
        /// </summary>
        public void FadeBackBufferToBlack(int alpha)
        {
            // Uses the current device viewport, so it only darkens the area being drawn in, the
            // play area during the front pass.
            Viewport viewport = GraphicsDevice.Viewport;            //retrieves the viewport of the device

            //draws a black rectangle that takes up the whole view to darken the background for MenuScreens
            spriteBatch.Begin();                                    
            spriteBatch.Draw(blankTexture,
                             new Rectangle(0, 0, viewport.Width, viewport.Height),
                             new Color(0, 0, 0, alpha));
            spriteBatch.End();
        }
        #endregion

        #region enum

        protected enum PauseState { ResumeGame, QuitGame };
        #endregion
    }
}
