/*
 * Heartbeat acknowledgement for an already bound world connection; its one-byte body echoes that
 * connection's world ID.
 */
using PacketTypes = Fiesta.Game.Networking.PacketTypes;
using Fiesta.Networking.Packets;

namespace Login.WorldsTW.Networking.Packets.Misc.Out
{
    [PacketType(PacketTypes.MISC.HEARTBEAT_ACK)]
    public class Heartbeat : OutPacket
    {
        public Heartbeat(byte worldID)
        {
            WriteByte(worldID);
        }
    }
}
