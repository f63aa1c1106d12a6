/*
 * Builds a FlankingEnemy from compiled content: a new instance reads its content data, then loads
 * its assets through the reader's content manager.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Ricochet
{
    public class FlankingEnemyContentReader : ContentTypeReader<FlankingEnemy>
    {
	 	protected override FlankingEnemy Read
            (ContentReader input, FlankingEnemy existingInstance)
		{
			FlankingEnemy enemy = new FlankingEnemy();
			enemy.ReadContent(input);
			enemy.Load(input.ContentManager);

			return enemy;
		}
    }
}
