using System;
using System.IO;

namespace Villain.Networking.Packets
{
    /// <summary>
    /// Manages the sending and receiving of packets.
    /// </summary>
    public class Packet : IPacket, IDisposable
    {
        /// <summary>
        /// One stream serves either reading or writing. The byte-array constructor sets only
        /// BinaryReader, and the empty one sets only BinaryWriter.
        /// </summary>
        protected MemoryStream _memoryStream;
        public BinaryReader BinaryReader;
        public BinaryWriter BinaryWriter;
        /// <summary>
        /// Bytes still expected for this packet. In this class it only ever decreases, through
        /// AppendMissingData.
        /// </summary>
        public long MissingDataLength { get; protected set; }

        /// <summary>
        /// Bytes read past the end of this packet, which belong to the next one.
        /// </summary>
        public byte[] ExtraData { get; set; }

        /// <summary>
        /// Create a new, empty packet for writing.
        /// </summary>
        public Packet()
        {
            _memoryStream = new MemoryStream();
            BinaryWriter = new BinaryWriter(_memoryStream);
        }

        /// <summary>
        /// Create a new packet, based off of existing bytes.
        /// </summary>
        /// <param name="data">The data used to generate the packet.</param>
        public Packet(byte[] data)
        {
            // The bytes are copied into a stream that can grow, so AppendMissingData can add the rest.
            _memoryStream = new MemoryStream();
            _memoryStream.Write(data, 0, data.Length);
            _memoryStream.Position = 0;
            BinaryReader = new BinaryReader(_memoryStream);
        }

        /// <summary>
        /// Destructor; disposes of the packet if this class is disposed.
        /// </summary>
        ~Packet() => Dispose();

        /// <summary>
        /// Disposes the packet.
        /// </summary>
        public void Dispose()
        {
            _memoryStream.Dispose();
            BinaryReader?.Dispose();
            BinaryWriter?.Dispose();
        }

        /// <summary>
        /// Appends missing data to the packet.
        /// </summary>
        /// <param name="data">The data to append to the packet.</param>
        /// <returns>The data segment that should belong to the next packet.</returns>
        public virtual byte[] AppendMissingData(byte[] data)
        {
            byte[] extraData;
            // The bytes go after the end, and the reader keeps its place.
            long position = _memoryStream.Position;
            _memoryStream.Position = _memoryStream.Length;
            // Takes exactly the missing bytes and returns the rest. For example, with 3 missing
            // and 5 given, 3 are written, 2 are returned and MissingDataLength becomes 0. With 10
            // missing and 4 given, all 4 are written, an empty array is returned and 6 remain.
            if (data.Length > MissingDataLength)
            {
                // We have extra data, that's next packet
                int toCopy;
                if (MissingDataLength > int.MaxValue)
                {
                    toCopy = int.MaxValue;
                    MissingDataLength -= int.MaxValue;
                }
                else
                {
                    toCopy = (int)MissingDataLength;
                    MissingDataLength = 0;
                }

                extraData = new byte[data.Length - toCopy];
                _memoryStream.Write(data, 0, toCopy);
                Buffer.BlockCopy(data, toCopy, extraData, 0, extraData.Length);
            }
            else
            {
                extraData = new byte[0];

                // Write and subtract
                _memoryStream.Write(data, 0, data.Length);

                MissingDataLength -= data.Length;
            }

            _memoryStream.Position = position;
            return extraData;
        }

        /// <summary>
        /// Handles extra data (i.e., it's meant for the next packet) if provided a proper length.
        /// </summary>
        /// <param name="length">The length of the packet processed.</param>
        protected virtual void HandleExtraData(ushort length)
        {
            // The header is 1 byte for lengths up to 255 and 3 bytes above that. For example,
            // length 300 gives 303 packet bytes, so a 310-byte stream yields 7 bytes of ExtraData
            // and is cut back to 303.
            short packetHeaderLength = 1;
            if (length > 255)
            {
                packetHeaderLength += 2;
            }

            if (_memoryStream.Length > length + packetHeaderLength)
            {
                // We've accidentally overflowed - move the extra data to a buffer
                var newPacketData = _memoryStream.ToArray();
                // Reset the new memory stream
                int toCopy;
                long totalToCopy = _memoryStream.Length - (length + packetHeaderLength);

                ExtraData = new byte[totalToCopy];
                // BlockCopy takes int counts, so the copy proceeds in chunks of at most
                // int.MaxValue.
                while (totalToCopy > 0)
                {
                    if (totalToCopy > int.MaxValue)
                    {
                        toCopy = int.MaxValue;
                    }
                    else
                    {
                        toCopy = (int)totalToCopy;
                    }

                    Buffer.BlockCopy(newPacketData, length + packetHeaderLength, ExtraData,
                        (int)(ExtraData.Length - totalToCopy), toCopy);

                    totalToCopy -= toCopy;
                }

                var newData = new byte[length + packetHeaderLength];
                Buffer.BlockCopy(newPacketData, 0, newData, 0, length + packetHeaderLength);

                _memoryStream = new MemoryStream(newData);
                BinaryReader = new BinaryReader(_memoryStream);
            }
        }

        /// <summary>
        /// Converts the packet to an array, and returns it.
        /// </summary>
        /// <returns>The converted packet in array form.</returns>
        public virtual byte[] GetData() => _memoryStream.ToArray();

        /// <summary>
        /// Return the packet data in binary form.
        /// </summary>
        public virtual byte[] ToArray() => _memoryStream.ToArray();
    }
}
