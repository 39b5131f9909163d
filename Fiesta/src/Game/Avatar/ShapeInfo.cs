/*
 * Unpacks an avatar's race, class, gender, hair type, hair colour and face shape from one packed
 * 32-bit value.
 */
using Villain.Data.Types;

namespace Fiesta.Game.Avatar
{
    public class ShapeInfo
    {
        public byte Race;
        public byte Class;
        public byte Gender;
        public byte HairType;
        public byte HairColor;
        public byte FaceShape;

        public ShapeInfo(uint data)
        {
            // The widths passed below are 2, 5, 1, 8, 8 and 8 bits, which add up to the 32 bits of
            // data.
            BitFields<uint> bitFields = new BitFields<uint>(data);

            Race = bitFields.ReadByte(2);
            Class = bitFields.ReadByte(5);
            Gender = bitFields.ReadByte(1);
            HairType = bitFields.ReadByte(8);
            HairColor = bitFields.ReadByte(8);
            FaceShape = bitFields.ReadByte(8);
        }
    }
}
