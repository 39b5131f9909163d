using Fiesta.Networking.Encryption;
using System;
using System.IO;
using System.Runtime.InteropServices;
using Villain.Networking.Packets;

namespace Fiesta.Networking.Packets
{
    /// <summary>
    /// Incoming wire layout: a one-byte length, or a zero byte followed by a two-byte little-endian
    /// length, then a two-byte packed type and the body.
    /// </summary>
    public class InPacket : Packet
    {
        public ushort Type { get; protected set; }

        bool _hasReadLength = false;
        bool _hasReadType = false;

        public InPacket(byte[] data) : base(data)
        {
            // Parsed right away from whatever bytes arrived. An incomplete header leaves
            // MissingDataLength set.
            ReadLength();
        }

        public override byte[] AppendMissingData(byte[] data)
        {
            byte[] remainder = base.AppendMissingData(data);

            // Once the missing length bytes are in, the length is parsed now. The rest of the chunk
            // then goes to the body with the updated MissingDataLength.
            if (!_hasReadLength && MissingDataLength == 0)
            {
                ReadLength();
                remainder = AppendMissingData(remainder);
            }

            return remainder;
        }

        /// <summary>
        /// Sets MissingDataLength to the number of bytes still expected, or zero when complete.
        /// Once the length has been read, further calls do nothing.
        /// </summary>
        public void ReadLength()
        {
            if (!_hasReadLength)
            {
                ushort length;

                //The zero byte was read before the two length bytes arrived, so they follow it now
                if(_memoryStream.Position > 0)
                {
                    length = BinaryReader.ReadUInt16();

                    _hasReadLength = true;
                }
                else
                {
                    // Lengths from 1 to 255 fit in this single byte.
                    length = BinaryReader.ReadByte();

                    //This indicates extended data
                    if (length == 0)
                    {
                        //We don't have our two extended bytes!
                        if (_memoryStream.Length - _memoryStream.Position < 2)
                        {
                            //We save that we need 2 more bytes
                            MissingDataLength = 2 - (_memoryStream.Length - _memoryStream.Position);

                            return;
                        }

                        length = BinaryReader.ReadUInt16();
                    }

                    _hasReadLength = true;
                }

                //Whole packet has not been received, so we need to cache till the rest arrived
                if(_memoryStream.Length - _memoryStream.Position < length)
                {
                    MissingDataLength = length - (_memoryStream.Length - _memoryStream.Position);
                }
                else
                {
                    MissingDataLength = 0;

                    // Complete. Bytes beyond the stated length go to HandleExtraData.
                    HandleExtraData(length);
                }
            }
        }

        /// <summary>
        /// Places the reader just past the length prefix and reads the type once. Repeat calls keep
        /// the first value.
        /// </summary>
        public void ReadType()
        {
            if (!_hasReadType)
            {
                // Example: a 300-byte stream gives 299 > 255, so the type starts at offset 3; a
                // 20-byte stream starts it at offset 1.
                if ((_memoryStream.Length - 1) > 255)
                {
                    _memoryStream.Position = 3;
                }
                else
                {
                    _memoryStream.Position = 1;
                }

                Type = BinaryReader.ReadUInt16();
                // Unpacks the wire type: the top 6 bits become the high byte and the low 10 bits
                // are added. Example: 0x0C05 becomes (3 << 8) + 5 = 0x0305.
                Type = (ushort)((((Type >> 10) << 8) + (Type & 1023)));

                _hasReadType = true;
            }
        }

        /// <summary>
        /// The length prefix (1 byte, or 3 when byte 0 is zero) stays clear and only the rest is
        /// decrypted. The stream is replaced, so its position restarts at 0.
        /// </summary>
        public void Decrypt(IEncryption encryption)
        {
            byte[] packetData = _memoryStream.ToArray();
            int readBytes = 1;

            if (packetData[0] == 0)
            {
                readBytes += 2;
            }

            packetData = encryption.Decrypt(packetData, readBytes, packetData.Length - readBytes);

            _memoryStream = new MemoryStream(packetData);
            BinaryReader = new BinaryReader(_memoryStream);
        }

        public void Skip(int length)
        {
            // Moves relative to the current position; a negative length moves back.
            _memoryStream.Seek(length, SeekOrigin.Current);
        }

        #region Reading
        /// <summary>
        /// Reads an 8-bit unsigned integer from the current stream and advances the current position of the stream by one byte.
        /// </summary>
        public byte ReadByte()
        {
            return BinaryReader.ReadByte();
        }

        /// <summary>
        /// Reads an 8-bit signed integer from the current stream and advances the current position of the stream by one byte.
        /// </summary>
        public sbyte ReadSByte()
        {
            return BinaryReader.ReadSByte();
        }

        /// <summary>
        /// Reads the specified number of bytes from the current stream into a byte array and advances the current position by that number of bytes.
        /// </summary>
        public byte[] ReadBytes(int count)
        {
            return BinaryReader.ReadBytes(count);
        }

        /// <summary>
        /// Reads a 16-bit signed integer from the current stream using little-endian encoding and advances the position of the stream by two bytes.
        /// </summary>
        public Int16 ReadInt16()
        {
            return BinaryReader.ReadInt16();
        }

        /// <summary>
        /// Reads a 16-bit unsigned integer from the current stream using little-endian encoding and advances the position of the stream by two bytes.
        /// </summary>
        public UInt16 ReadUInt16()
        {
            return BinaryReader.ReadUInt16();
        }

        /// <summary>
        /// Reads a 32-bit signed integer from the current stream using little-endian encoding and advances the position of the stream by four bytes.
        /// </summary>
        public Int32 ReadInt32()
        {
            return BinaryReader.ReadInt32();
        }

        /// <summary>
        /// Reads a 32-bit unsigned integer from the current stream using little-endian encoding and advances the position of the stream by four bytes.
        /// </summary>
        public UInt32 ReadUInt32()
        {
            return BinaryReader.ReadUInt32();
        }

        /// <summary>
        /// Reads a 64-bit signed integer from the current stream using little-endian encoding and advances the position of the stream by eight bytes.
        /// </summary>
        public Int64 ReadInt64()
        {
            return BinaryReader.ReadInt64();
        }

        /// <summary>
        /// Reads a 64-bit unsigned integer from the current stream using little-endian encoding and advances the position of the stream by eight bytes.
        /// </summary>
        public UInt64 ReadUInt64()
        {
            return BinaryReader.ReadUInt64();
        }

        /// <summary>
        /// Reads a 4-byte floating point value from the current stream and advances the current position of the stream by four bytes.
        /// </summary>
        public float ReadFloat()
        {
            return BinaryReader.ReadSingle();
        }

        /// <summary>
        /// Reads an 8-byte floating point value from the current stream and advances the current position of the stream by eight bytes.
        /// </summary>
        public double ReadDouble()
        {
            return BinaryReader.ReadDouble();
        }

        /// <summary>
        /// Reads the next character from the current stream and advances the current position of the stream in accordance with the Encoding used and the specific character being read from the stream.
        /// </summary>
        public char ReadChar()
        {
            return BinaryReader.ReadChar();
        }

        /// <summary>
        /// Reads a string from the current stream. The string is prefixed with the length, encoded as an integer seven bits at a time.
        /// </summary>
        public string ReadString()
        {
            return ReadString(false);
        }

        /// <summary>
        /// Reads a string from the current stream
        /// </summary>
        public string ReadString(bool toNullTerminator = false)
        {
            if (toNullTerminator)
            {
                string result = "";

                char value;
                // Each byte is widened straight to a char, so no encoding is applied. Reading
                // stops at the first zero byte, which is consumed; without one it reads until the
                // stream ends and throws.
                while ((value = (char)BinaryReader.ReadByte()) != 0)
                {
                    result += value.ToString();
                }

                return result;
            }
            else
            {
                return BinaryReader.ReadString();
            }
        }

        /// <summary>
        /// Reads a string from the current stream.
        /// </summary>
        public string ReadString(int length, bool trimNullTerminators = true)
        {
            string result = "";

            // A fixed-width field always consumes exactly length bytes, whatever their content.
            for (int i = 0; i < length; i++)
            {
                result += ((char)BinaryReader.ReadByte()).ToString();
            }

            if (trimNullTerminators)
            {
                // Example: "abc\0\0" read with length 5 becomes "abc"; zeros inside the string are
                // kept.
                result = result.TrimEnd(new char());
            }

            return result;
        }

        /// <summary>
        /// Reads structs from the current stream.
        /// </summary>
        public T[] ReadArray<T>(int arraySize)
        {
            // T must be a primitive type, or Buffer.BlockCopy throws. Example:
            // ReadArray<ushort>(3) reads 6 bytes. If fewer bytes remain, the tail of the array
            // keeps default values.
            var array = new T[arraySize];
            var data = ReadBytes(Marshal.SizeOf(typeof(T)) * arraySize);
            Buffer.BlockCopy(data, 0, array, 0, data.Length);

            return array;
        }
        #endregion
    }
}
