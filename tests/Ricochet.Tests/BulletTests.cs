/*
 * Checks that two player bullets, each hitting a different enemy in the same update, are both
 * removed and deal exactly one hit each.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Ricochet;
using Xunit;
using static Ricochet.Tests.GameRunner;

namespace Ricochet.Tests
{
    public class BulletTests
    {
        [Fact]
        public void PlayerBulletsSpentInOneUpdateAreAllRemovedAndHitOnce()
        {
            using (RicochetGame game = new RicochetGame())
            {
                // The first frame sets up the graphics device and content before a mode can be
                // started.
                game.RunOneFrame();
                SurvivalScreen survival = Start<SurvivalScreen>(game, GameMode.Survival);

                // Two bullets side by side in the list, each inside an enemy of its own.
                Enemy[] targets = {
                    new BasicEnemy { enemyPosition = new Vector2(100, 200), Health = 5, IsOnscreen = true },
                    new BasicEnemy { enemyPosition = new Vector2(300, 200), Health = 5, IsOnscreen = true } };
                // The screen's own lists are replaced, so no spawned enemy can take a bullet meant
                // for a target.
                List<Enemy> enemies = Field<List<Enemy>>(survival, "enemyList");
                enemies.Clear();
                enemies.AddRange(targets);
                List<Bullet> bullets = Field<List<Bullet>>(survival, "p1BulletList");
                foreach (Enemy target in targets)
                    bullets.Add(new BasicBullet(null, target.enemyPosition + new Vector2(16, 0), new Vector2(0, 5), new Point(9, 41), 1f, Color.White));

                // The second update would let a bullet that survived the first hit again, taking
                // that target from 5 to 3 instead of 4.
                survival.Update(Frame(16), false, false);
                survival.Update(Frame(16), false, false);

                Assert.Empty(bullets);
                // 5 health minus one hit each leaves 4.
                Assert.All(targets, target => Assert.Equal(4, target.Health));
            }
        }
    }
}
