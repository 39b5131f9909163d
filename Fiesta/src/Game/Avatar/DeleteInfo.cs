/*
 * Holds a deletion time split into byte-sized year, month, day, hour and minute fields.
 */
using Villain.Data.Types;

namespace Fiesta.Game.Avatar
{
    public class DeleteInfo
    {
        public byte Year;
        public byte Month;
        public byte Day;
        public byte Hour;
        public byte Min;

        public DeleteInfo()
        {

        }
    }
}
