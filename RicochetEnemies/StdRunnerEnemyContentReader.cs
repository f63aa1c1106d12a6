/*
 * Creates a new StdRunnerEnemy for each read, ignoring existingInstance, reads its fields from the
 * stream, then loads its assets through the reader's ContentManager.
 */
using Microsoft.Xna.Framework.Content;
using Ricochet;

namespace Ricochet
{
    public class StdRunnerEnemyContentReader : ContentTypeReader<StdRunnerEnemy>
    {
        protected override StdRunnerEnemy Read(ContentReader input, StdRunnerEnemy existingInstance)
        {
            StdRunnerEnemy stdEnemy = new StdRunnerEnemy();
            stdEnemy.ReadContent(input);
            stdEnemy.Load(input.ContentManager);
            return stdEnemy;
        }
    }
}
