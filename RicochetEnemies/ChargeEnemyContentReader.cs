/*
 * Builds a ChargeEnemy from compiled content by constructing a new instance, reading its content
 * data, then loading its assets through the reader's content manager.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Ricochet
{
    public class ChargeEnemyContentReader : ContentTypeReader<ChargeEnemy>
    {
        protected override ChargeEnemy Read
            (ContentReader input, ChargeEnemy existingInstance)
        {
            ChargeEnemy enemy = new ChargeEnemy();
            enemy.ReadContent(input);
            enemy.Load(input.ContentManager);

            return enemy;
        }
    }
}
