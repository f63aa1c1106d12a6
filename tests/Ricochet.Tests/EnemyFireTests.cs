/*
 * Checks how an enemy's bullet delay modifier shortens the time it waits before firing.
 */
using Microsoft.Xna.Framework;
using Ricochet;
using Xunit;
using static Ricochet.Tests.GameRunner;

namespace Ricochet.Tests
{
    public class EnemyFireTests
    {
        [Fact]
        public void BulletDelayModifierShortensTheTimeBetweenShots()
        {
            // A modifier of 400 leaves 600 ms of the default second between shots.
            BasicEnemyAlt enemy = new BasicEnemyAlt(0, 0, 400, 0, new Vector2(100, 100), null);
            int firstShot = 0;
            // Gives up after 20 updates, two seconds; firstShot stays 0 if no shot comes.
            for (int update = 1; update <= 20 && firstShot == 0; update++)
            {
                enemy.Update(Frame(100), new Rectangle(0, 0, 772, 720));
                if (enemy.fireBullet)
                    firstShot = update;
            }

            // The sixth update reaches exactly 600 ms but the shot comes on the seventh, at 700
            // ms.
            Assert.Equal(7, firstShot);
        }
    }
}
