// The key table below is a placeholder of this project's own. The real table belongs to the game
// client and is not part of this code; put the client's table in its place to talk to it.
using System;

namespace Fiesta.Networking.Encryption
{
    /// <summary>
    /// One XOR stream over a key table. Each byte is XORed with the table's byte at xorPosition,
    /// which then moves on and wraps at the table's end, so successive packets continue one stream.
    /// </summary>
    public class XorEncryption : IEncryption
    {
        private static readonly byte[] _xorTable =
        {
            0x5A, 0xC3, 0x17, 0x8E, 0x2B, 0xF4, 0x69, 0xD1, 0x3C, 0xA7, 0x0B, 0x96, 0x4F, 0xE2, 0x71, 0xB8,
            0x25, 0xDA, 0x83, 0x1E, 0xC9, 0x54, 0xFD, 0x62, 0x9B, 0x07, 0xE6, 0x38, 0xAD, 0x41, 0x7C, 0xB3
        };

        private static readonly Random _random = new Random();

        /// <summary>
        /// Where this connection's stream stands in the key table; each connection starts at a
        /// random place.
        /// </summary>
        public ushort xorPosition;

        public XorEncryption()
        {
            lock (_random)
            {
                xorPosition = (ushort)_random.Next(_xorTable.Length);
            }
        }

        public byte[] Encrypt(byte[] data)
        {
            return Encrypt(data, 0, data.Length);
        }

        public byte[] Encrypt(byte[] data, int offset, int count)
        {
            return Decrypt(data, offset, count);
        }

        public byte[] Decrypt(byte[] data)
        {
            return Decrypt(data, 0, data.Length);
        }

        public byte[] Decrypt(byte[] data, int offset, int count)
        {
            for (int i = offset; i < offset + count; i++)
            {
                data[i] ^= _xorTable[xorPosition];
                xorPosition = (ushort)((xorPosition + 1) % _xorTable.Length);
            }

            return data;
        }
    }
}
