/*
 * Builds a new Boss1 for each read, ignoring existingInstance: its fields come from the stream,
 * then its assets load through the ContentManager.
 */
using Microsoft.Xna.Framework.Content;
using Ricochet;

namespace Ricochet
{
    public class Boss1ContentReader : ContentTypeReader<Boss1>
    {
        protected override Boss1 Read(ContentReader input, Boss1 existingInstance)
        {
            Boss1 boss1 = new Boss1();
            boss1.ReadContent(input);
            boss1.Load(input.ContentManager);
            return boss1;
        }
    }
}
