/*
 * Checks that an explosion steps through its frames once, then leaves the list instead of looping.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Ricochet;
using Xunit;
using static Ricochet.Tests.GameRunner;

namespace Ricochet.Tests
{
    public class ExplosionTests
    {
        [Fact]
        public void ExplosionPlaysItsNineFramesOnceAndIsRemoved()
        {
            SurvivalScreen screen = new SurvivalScreen();
            List<Explosion> explosions = Field<List<Explosion>>(screen, "explosionList");
            // No texture is needed, as the test only updates and never draws.
            explosions.Add(new Explosion(null, Vector2.Zero, 5f));

            // Each 91 ms update moves on one 90 ms frame.
            for (int frame = 1; frame < 9; frame++)
                screen.updateExplosions(Frame(91));
            // After eight steps the frame is (2,2), the last cell of a three-by-three sheet and
            // the ninth frame.
            Assert.Equal(new Point(2, 2), Assert.Single(explosions).cFrame);

            screen.updateExplosions(Frame(91));
            // A ninth step runs past the last frame, so the explosion is removed.
            Assert.Empty(explosions);
        }
    }
}
