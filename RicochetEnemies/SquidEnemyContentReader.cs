/*
 * Creates a fresh SquidEnemy for each read, ignoring existingInstance, fills its fields from the
 * content stream and loads its assets before returning it.
 */
using Microsoft.Xna.Framework.Content;
using Ricochet;

namespace Ricochet
{
    public class SquidEnemyContentReader : ContentTypeReader<SquidEnemy>
    {
        protected override SquidEnemy Read(ContentReader input, SquidEnemy existingInstance)
        {
            SquidEnemy squidEnemy = new SquidEnemy();
            squidEnemy.ReadContent(input);
            squidEnemy.Load(input.ContentManager);
            return squidEnemy;
        }
    }
}
