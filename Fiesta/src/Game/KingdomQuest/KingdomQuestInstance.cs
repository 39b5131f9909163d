/*
 * Links an avatar to a kingdom quest through a single reference.
 */
namespace Fiesta.Game.KingdomQuest
{
    public class KingdomQuestInstance
    {
        public KingdomQuest KingdomQuest;

        public KingdomQuestInstance()
        {

        }
    }
}
