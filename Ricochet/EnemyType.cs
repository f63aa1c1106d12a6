/*
 * Holds no state; its only member is an empty parameterless constructor.
 */
#region Using Statements
#endregion Using Statements

namespace Ricochet
{
    public class EnemyType
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public EnemyType()
        {

        }
    }
}
