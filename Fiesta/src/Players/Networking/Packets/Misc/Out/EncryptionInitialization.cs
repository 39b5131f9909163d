/*
 * Builds the outgoing seed packet: its type comes from the PacketType attribute and its body is
 * the two-byte XOR position.
 */
using PacketTypes = Fiesta.Game.Networking.PacketTypes;
using Fiesta.Networking.Packets;

namespace Fiesta.Players.Networking.Packets.Misc.Out
{
    [PacketType(PacketTypes.MISC.SEED_ACK)]
    public class EncryptionInitialization : OutPacket
    {
        public EncryptionInitialization(ushort xorPosition)
        {
            WriteUInt16(xorPosition);
        }
    }
}
