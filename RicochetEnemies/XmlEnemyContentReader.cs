/*
 * Builds a plain XmlEnemy from compiled content by reading its position, asset name, spawn time
 * and stop position, then loading its texture.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Ricochet
{
    public class XmlEnemyContentReader : ContentTypeReader<XmlEnemy>
    {
        protected override XmlEnemy Read(ContentReader input, XmlEnemy existingInstance)
        {
            XmlEnemy xEnemy = new XmlEnemy();

            xEnemy.ReadContent(input);
            xEnemy.Load(input.ContentManager);

            return xEnemy;
        }
    }
}
