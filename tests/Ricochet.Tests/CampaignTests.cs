/*
 * Checks that a compiled level file comes back with the right enemy subtypes, field values and
 * textures, and that clearing a campaign level leads through the level-complete screen to the next
 * level on the same screen.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Ricochet;
using Xunit;
using static Ricochet.Tests.GameRunner;

namespace Ricochet.Tests
{
    public class CampaignTests
    {
        [Fact]
        public void LevelFileLoadsEachEnemyWithItsFieldsAndTextures()
        {
            using (RicochetGame game = new RicochetGame())
            {
                game.RunOneFrame();

                // The list holds subtypes, so each element is built by its own type's reader.
                List<XmlEnemy> level = game.Content.Load<List<XmlEnemy>>("Xml/4");

                // The enemies come back in the order the file lists them.
                Assert.Equal(new[] { typeof(ShieldEnemy), typeof(SquidEnemy), typeof(SquidEnemy),
                    typeof(ShieldEnemy), typeof(StdFlankingEnemy), typeof(Boss2) }, level.Select(enemy => enemy.GetType()));
                XmlEnemy shield = level[0];
                Assert.Equal(new Vector2(200, -100), shield.enemyPosition);
                Assert.Equal(1000, shield.SpawnTime);
                Assert.Equal(150, shield.StopPosition);
                // Each reader loads the texture the file names.
                Assert.All(level, enemy => Assert.Equal(enemy.TextureAsset, enemy.Texture.Name));
                Assert.Equal("Images/shielder", shield.Texture.Name);
                // level[5] is the Boss2, whose texture is 170 by 186 pixels.
                Assert.Equal(new Point(170, 186), new Point(level[5].Texture.Width, level[5].Texture.Height));
            }
        }

        [Fact]
        public void LevelWithNoEnemiesLeftShowsLevelCompleteAndTheNextLevelFollows()
        {
            using (RicochetGame game = new RicochetGame())
            {
                game.RunOneFrame();
                ScreenManager manager = Manager(game);
                CampaignScreen campaign = Start<CampaignScreen>(game, GameMode.Campaign);
                Assert.Equal(1, manager.CurrentLevel);

                // An empty enemy list stands for a level whose enemies have all been beaten.
                Field<List<Enemy>>(campaign, "enemyList").Clear();
                RunUntil(game, () => Top(game) is LevelCompleteScreen);
                // The level number has already moved on while the level-complete screen is still
                // showing.
                Assert.Equal(2, manager.CurrentLevel);

                // Selecting it loads level 2 into the same campaign screen.
                Press(Top(game), Keys.Enter);
                // The same campaign instance must end up alone on top, not a new screen.
                RunUntil(game, () => manager.GetScreens().Length == 1 && Top(game) == campaign);
                // Level 2 has nine enemies, with a Boss1 last.
                Assert.Equal(9, Field<List<Enemy>>(campaign, "enemyList").Count);
                Assert.IsType<Boss1>(Field<List<Enemy>>(campaign, "enemyList").Last());
            }
        }
    }
}
