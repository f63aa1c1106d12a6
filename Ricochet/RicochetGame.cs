using Microsoft.Xna.Framework;

namespace Ricochet
{
    /// <summary>
    /// The start: a 1280x720 window, the ScreenManager component, and the title and entry screens.
    /// The play area is the middle 772 pixels; the screen manager draws the side bars around it.
    /// </summary>
    public class RicochetGame : Game
    {
        GraphicsDeviceManager graphics;

        public RicochetGame()
        {
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            Content.RootDirectory = "Content";

            ScreenManager screenManager = new ScreenManager(this);
            Components.Add(screenManager);

            // Every quit path reloads this same pair.
            screenManager.AddScreen(new TitleScreen(), null);
            screenManager.AddScreen(new EntryScreen(), null);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);

            base.Draw(gameTime);
        }

        static void Main()
        {
            using (RicochetGame game = new RicochetGame())
            {
                game.Run();
            }
        }
    }
}
