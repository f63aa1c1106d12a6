/*
 * Builds a RunnerEnemy from compiled content by constructing a new instance, reading its content
 * data, then loading its assets through the reader's content manager.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Ricochet
{
    public class RunnerEnemyContentReader : ContentTypeReader<RunnerEnemy>
    {
        protected override RunnerEnemy Read
            (ContentReader input, RunnerEnemy existingInstance)
        {
            RunnerEnemy enemy = new RunnerEnemy();
            enemy.ReadContent(input);
            enemy.Load(input.ContentManager);

            return enemy;
        }
    }
}
