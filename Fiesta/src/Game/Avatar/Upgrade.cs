/*
 * Unpacks five upgrade levels, one per equipment piece, from a single 32-bit value.
 */
using Villain.Data.Types;

namespace Fiesta.Game.Avatar
{
    public class Upgrade
    {
        public byte LeftHand;
        public byte RightHand;
        public byte Body;
        public byte Leg;
        public byte Shoes;

        public Upgrade(uint data)
        {
            // Five 4-bit fields use 20 of the 32 bits, so each level lies between 0 and 15.
            BitFields<uint> bitFields = new BitFields<uint>(data);

            LeftHand = bitFields.ReadByte(4);
            RightHand = bitFields.ReadByte(4);
            Body = bitFields.ReadByte(4);
            Leg = bitFields.ReadByte(4);
            Shoes = bitFields.ReadByte(4);
        }
    }
}
