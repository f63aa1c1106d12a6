/*
 * Content pipeline writers that store each enemy of a level file in compiled content and name the
 * run-time reader that will rebuild it. The generic base writes the same four fields for every
 * enemy type and reports the reader type given as TReader. Each attributed subclass closes the
 * generic for one enemy type, so the pipeline can pick a writer by the type of each enemy in a
 * level list.
 */
using Microsoft.Xna.Framework.Content.Pipeline;
using Microsoft.Xna.Framework.Content.Pipeline.Serialization.Compiler;

namespace Ricochet
{
    /// <summary>
    /// Writes an enemy of a level file in the order XmlEnemy.ReadContent reads it: position,
    /// texture asset, spawn time, stop position. TReader, the type's reader in RicochetEnemies,
    /// builds the enemy at run time and loads its textures.
    /// </summary>
    public class XmlEnemyWriter<TEnemy, TReader> : ContentTypeWriter<TEnemy> where TEnemy : XmlEnemy
    {
        protected override void Write(ContentWriter output, TEnemy value)
        {
            // The write order is the read order, so swapping two writes, or adding one here and
            // not in the reader, would make the reader fill the wrong fields.
            output.Write(value.enemyPosition);
            output.Write(value.TextureAsset);
            output.Write(value.SpawnTime);
            output.Write(value.StopPosition);
        }

        public override string GetRuntimeReader(TargetPlatform targetPlatform)
        {
            // Gives the assembly-qualified name, such as "Namespace.Reader, Assembly", by which
            // the content loader finds the reader. targetPlatform is ignored, so every platform
            // gets the same reader.
            return typeof(TReader).FullName + ", " + typeof(TReader).Assembly.GetName().Name;
        }
    }

    /// <summary>
    /// The base XmlEnemy type gets a writer of its own, alongside one for each enemy subtype below.
    /// </summary>
    [ContentTypeWriter]
    public class XmlEnemyContentWriter : XmlEnemyWriter<XmlEnemy, XmlEnemyContentReader> { }

    [ContentTypeWriter]
    public class BasicEnemyContentWriter : XmlEnemyWriter<BasicEnemy, BasicEnemyContentReader> { }

    [ContentTypeWriter]
    public class StdRunnerEnemyContentWriter : XmlEnemyWriter<StdRunnerEnemy, StdRunnerEnemyContentReader> { }

    [ContentTypeWriter]
    public class SideRunnerEnemyContentWriter : XmlEnemyWriter<SideRunnerEnemy, SideRunnerEnemyContentReader> { }

    [ContentTypeWriter]
    public class StdChargeEnemyContentWriter : XmlEnemyWriter<StdChargeEnemy, StdChargeEnemyContentReader> { }

    [ContentTypeWriter]
    public class SideChargeEnemyContentWriter : XmlEnemyWriter<SideChargeEnemy, SideChargeEnemyContentReader> { }

    [ContentTypeWriter]
    public class StdFlankingEnemyContentWriter : XmlEnemyWriter<StdFlankingEnemy, StdFlankingEnemyContentReader> { }

    [ContentTypeWriter]
    public class SideFlankingEnemyContentWriter : XmlEnemyWriter<SideFlankingEnemy, SideFlankingEnemyContentReader> { }

    [ContentTypeWriter]
    public class ShieldEnemyContentWriter : XmlEnemyWriter<ShieldEnemy, ShieldEnemyContentReader> { }

    [ContentTypeWriter]
    public class SquidEnemyContentWriter : XmlEnemyWriter<SquidEnemy, SquidEnemyContentReader> { }

    [ContentTypeWriter]
    public class WormholeEnemyContentWriter : XmlEnemyWriter<WormholeEnemy, WormholeEnemyContentReader> { }

    /// <summary>
    /// The three bosses are written with the same four fields as the other enemies.
    /// </summary>
    [ContentTypeWriter]
    public class Boss1ContentWriter : XmlEnemyWriter<Boss1, Boss1ContentReader> { }

    [ContentTypeWriter]
    public class Boss2ContentWriter : XmlEnemyWriter<Boss2, Boss2ContentReader> { }

    [ContentTypeWriter]
    public class Boss3ContentWriter : XmlEnemyWriter<Boss3, Boss3ContentReader> { }
}
