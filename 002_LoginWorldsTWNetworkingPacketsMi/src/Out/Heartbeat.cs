using Fiesta.Game.Networking;
using Fiesta.Networking.Packets;

namespace Login.WorldsTW.Networking.Packets.Misc.Out
{
    [PacketType(PacketTypes.MISC, 5)]
    public class Heartbeat : OutPacket
    {
        public Heartbeat(byte worldID)
        {
            WriteByte(worldID);
        }
    }
}
