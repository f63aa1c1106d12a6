using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Ricochet;
using Xunit;
using static Ricochet.Tests.GameRunner;

namespace Ricochet.Tests
{
    /// <summary>
    /// Enemies that enter from beside the play area (772 wide) must come on screen before the
    /// removal of enemies that have left can take them.
    /// </summary>
    public class EnemyEntryTests
    {
        [Fact]
        public void SideChargersFromTheRightComeOnScreenAndAreRemovedOnlyAfterCrossing()
        {
            using (RicochetGame game = new RicochetGame())
            {
                game.RunOneFrame();

                Enemy[] chargers = {
                    new SideChargeEnemy { enemyPosition = new Vector2(822, 200) },
                    new SideChargeEnemyAlt(0, 0, 0, 0, new Vector2(822, 200), null) };
                foreach (Enemy charger in chargers)
                {
                    List<Vector2> path = Fly(game, charger);

                    // It comes in whole, then dashes out past the left edge.
                    Assert.Contains(path, p => p.X > 0 && p.X < 772 - 50);
                    Assert.True(charger.enemyPosition.X < -100);
                }
            }
        }

        [Fact]
        public void SideRunnersFromEitherSideTraceMirroredArcsOnScreenAndLeave()
        {
            using (RicochetGame game = new RicochetGame())
            {
                game.RunOneFrame();

                SideRunnerEnemy fromLeft = new SideRunnerEnemy { enemyPosition = new Vector2(-46, -61) };
                SideRunnerEnemy fromRight = new SideRunnerEnemy { enemyPosition = new Vector2(818, -61) };
                List<Vector2> leftPath = Fly(game, fromLeft);
                List<Vector2> rightPath = Fly(game, fromRight);

                Assert.Contains(leftPath, p => p.X > 0 && p.X < 772 && p.Y > 300);
                Assert.Contains(rightPath, p => p.X > 0 && p.X < 772 && p.Y > 300);
                // Both climb back out of the top, each where the other would be in a mirror.
                Assert.True(fromLeft.enemyPosition.Y < -100 && fromRight.enemyPosition.Y < -100);
                Assert.Equal(772, fromLeft.enemyPosition.X + fromRight.enemyPosition.X, 2);
            }
        }
    }
}
