/*
 * Identifies a kingdom quest by its numeric ID alone.
 */
namespace Fiesta.Game.KingdomQuest
{
    public class KingdomQuest
    {
        public uint ID;

        public KingdomQuest()
        {

        }
    }
}
