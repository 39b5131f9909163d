/*
 * Holds one character's data as loaded for an account: numeric ID, level, slot, appearance,
 * pending deletion time, worn items and kingdom-quest state.
 */
using Fiesta.Game.KingdomQuest;
using Villain.Data.Types;

namespace Fiesta.Game.Avatar
{
    public class Avatar
    {
        public uint ID;

        private string _name;
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value.Truncate(20);
            }
        }
        public ushort Level;
        public byte Slot;

        public ShapeInfo ShapeInfo;
        public DeleteInfo DeleteInfo;

        public Equipment Equipment;

        public KingdomQuestInstance KingdomQuestInstance;
    }
}
