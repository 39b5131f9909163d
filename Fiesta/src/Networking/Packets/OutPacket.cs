using Fiesta.Networking.Encryption;
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Villain.Data;
using Villain.Networking.Packets;
using Villain.Output;

namespace Fiesta.Networking.Packets
{
    /// <summary>
    /// The body is written first. GetData then shifts it right and puts the length and type header
    /// in front.
    /// </summary>
    public class OutPacket : Packet
    {
        public virtual ushort Type { get; protected set; }

        public OutPacket() : base()
        {
            //Attempts to read PacketTypeAttribute
            PacketTypeAttribute packetAttribute = GetType().GetCustomAttributes(typeof(PacketTypeAttribute), true).FirstOrDefault() as PacketTypeAttribute;

            // Without a PacketTypeAttribute, Type stays 0 unless a derived class sets it.
            if (packetAttribute != null)
            {
                Type = packetAttribute.Type;
            }
        }

        public OutPacket(ushort type) : base()
        {
            Type = type;
        }

        public OutPacket(Enum type) : base()
        {
            Type = type.GetValue<ushort>();
        }

        /// <summary>
        /// The length counts the two type bytes plus the body, not the prefix. Example: a 10-byte
        /// body gives 12, so the header is 0x0C then the type, with the body from offset 3. A
        /// 300-byte body gives 302, so the header is 0x00, 0x2E, 0x01 and the body starts at offset
        /// 5.
        /// </summary>
        void WriteHeader()
        {
            long length = _memoryStream.Length;

            length += 2;  //Type bytes

            //Account for lengthPrefix
            if (length > 255)
            {
                _memoryStream.Position = 5;

                // The whole buffer is rewritten from offset 5 to move the body behind the header.
                // The first five bytes are then overwritten.
                BinaryWriter.Write(_memoryStream.ToArray());

                _memoryStream.Position = 0;

                BinaryWriter.Write((byte)0);
                BinaryWriter.Write((UInt16)length);
            }
            else
            {
                _memoryStream.Position = 3;

                BinaryWriter.Write(_memoryStream.ToArray());

                _memoryStream.Position = 0;

                BinaryWriter.Write((byte)length);
            }

            // Packs the type: the high byte moves into the top 6 bits and the low byte is kept.
            // Example: 0x0305 becomes 0x0C05. Only high bytes under 64 survive the 16-bit cast.
            Type = (ushort)((((Type >> 8) << 10) + (Type & 255)));
            BinaryWriter.Write(Type);

            // Leaves the position at the end, so base.GetData sees the whole buffer.
            _memoryStream.Position = _memoryStream.Length;
        }

        public override byte[] GetData()
        {
            WriteHeader();

            return base.GetData();
        }

        /// <summary>
        /// Must run after GetData, because byte 0 has to hold the length prefix to size the clear
        /// region. It uses the same 1- or 3-byte rule as InPacket.Decrypt.
        /// </summary>
        public void Encrypt(IEncryption encryption)
        {
            byte[] packetData = _memoryStream.ToArray();
            int writtenBytes = 1;

            if (packetData[0] == 0)
            {
                writtenBytes += 2;
            }

            // The replacement stream starts at position 0, so any later write would overwrite from
            // the start.
            _memoryStream = new MemoryStream(encryption.Encrypt(packetData, writtenBytes, packetData.Length - writtenBytes));
            BinaryWriter = new BinaryWriter(_memoryStream);
        }

        #region Writing
        /// <summary>
        /// Writes the specified length of specified filler written value in bytes to the current stream and advances the current position of the stream by the length.
        /// </summary>
        public void WriteFiller(int length, byte value)
        {
            for (int i = 0; i < length; i++)
            {
                WriteByte(value);
            }
        }

        /// <summary>
        /// Writes an 8-bit unsigned integer to the current stream and advances the stream position by one byte.
        /// </summary>
        public void WriteByte(byte value)
        {
            BinaryWriter.Write(value);
        }

        /// <summary>
        /// Writes an 8-bit signed integer to the current stream and advances the stream position by one byte.
        /// </summary>
        public void WriteSByte(sbyte value)
        {
            BinaryWriter.Write(value);
        }

        /// <summary>
        /// Writes the specified array written as bytes to the current stream and advances the current position of the stream by the length of array written.
        /// </summary>
        public void WriteBytes(byte[] value)
        {
            BinaryWriter.Write(value);
        }

        /// <summary>
        /// Writes a 2-byte signed integer to the current stream and advances the current position of the stream by two bytes.
        /// </summary>
        public void WriteInt16(Int16 value)
        {
            BinaryWriter.Write(value);
        }

        /// <summary>
        /// Writes a two-byte unsigned integer to the current stream and advances the stream position by two bytes.
        /// </summary>
        public void WriteUInt16(UInt16 value)
        {
            BinaryWriter.Write(value);
        }

        /// <summary>
        /// Writes a four-byte signed integer to the current stream and advances the current position of the stream by four bytes.
        /// </summary>
        public void WriteInt32(Int32 value)
        {
            BinaryWriter.Write(value);
        }

        /// <summary>
        /// Writes a four-byte unsigned integer to the current stream and advances the stream position by four bytes.
        /// </summary>
        public void WriteUInt32(UInt32 value)
        {
            BinaryWriter.Write(value);
        }

        /// <summary>
        /// Writes an eight-byte signed integer to the current stream and advances the current position of the stream by eight bytes.
        /// </summary>
        public void WriteInt64(Int64 value)
        {
            BinaryWriter.Write(value);
        }

        /// <summary>
        /// Writes an eight-byte unsigned integer to the current stream and advances the stream position by eight bytes.
        /// </summary>
        public void WriteUInt64(UInt64 value)
        {
            BinaryWriter.Write(value);
        }

        /// <summary>
        /// Writes a four-byte floating-point value to the current stream and advances the stream position by four bytes.
        /// </summary>
        public void WriteFloat(float value)
        {
            BinaryWriter.Write(value);
        }

        /// <summary>
        /// Writes an eight-byte floating-point value to the current stream and advances the stream position by eight bytes.
        /// </summary>
        public void WriteDouble(double value)
        {
            BinaryWriter.Write(value);
        }

        /// <summary>
        /// Writes a character to the current stream and advances the current position of the stream in accordance with the Encoding used and the specific character being written to the stream.
        /// </summary>
        public void WriteChar(char value)
        {
            BinaryWriter.Write(value);
        }

        /// <summary>
        /// Writes a string and pads it depending on the padding.
        /// </summary>
        public void WriteString(string value, int padding = 0, PaddingDirection direction = PaddingDirection.Right, char pad = '\0')
        {
            // Padding counts characters. Values already at or over the padding width are written
            // whole, with no filler and no truncation. The pad char is cast to a byte, so only its
            // low 8 bits are written.
            if (padding > 0)
            {
                switch (direction)
                {
                    case PaddingDirection.Left:

                        if (value.Length < padding)
                        {
                            WriteFiller(padding - value.Length, (byte)pad);
                        }

                        WriteString(value);

                        break;
                    case PaddingDirection.Right:

                        WriteString(value);

                        if (value.Length < padding)
                        {
                            WriteFiller(padding - value.Length, (byte)pad);
                        }

                        break;
                }
            }
            else
            {
                WriteString(value);
            }
        }

        /// <summary>
        /// Writes a string to the current stream, optionally followed by a null terminator.
        /// </summary>
        public void WriteString(string value, bool addNullTerminator = false)
        {
            if (addNullTerminator)
            {
                // The terminator goes through ASCII encoding as a single zero byte.
                value += "\0";
            }

            WriteString(value);
        }

        /// <summary>
        /// Writes a string to the current stream,
        /// </summary>
        public void WriteString(string value)
        {
            // Raw ASCII with no length prefix; characters outside ASCII are written as '?'.
            BinaryWriter.Write(System.Text.Encoding.ASCII.GetBytes(value));
        }

        /// <summary>
        /// Writes a length-prefixed string to the current stream, and advances the current position of the stream in accordance with the Encoding used and the specific characters being written to the stream.
        /// </summary>
        public void WriteStringWithLength(string value)
        {
            // Uses BinaryWriter's 7-bit-encoded length prefix, matching InPacket.ReadString().
            BinaryWriter.Write(value);
        }

        //Writes a given array as a series of byte inputs to the stream
        public void WriteArray<T>(T[] value) where T : struct
        {
            // T must be a primitive type for Buffer.BlockCopy. Example: three ushort values write
            // 6 bytes in machine byte order.
            var dataToSend = new byte[value.Length * Marshal.SizeOf(typeof(T))];
            Buffer.BlockCopy(value, 0, dataToSend, 0, dataToSend.Length);
            WriteBytes(dataToSend);
        }
        #endregion

        #region Enums
        public enum PaddingDirection
        {
            Left,
            Right
        }
        #endregion
    }
}
