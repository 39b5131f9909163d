/*
 * Tells a world connection it is now bound, sending only the world ID byte.
 */
using Fiesta.Networking.Packets;

namespace Login.WorldsTW.Networking.Packets.Misc.Out
{
    [PacketType(0x0201)]
    public class AuthenticationSuccess : OutPacket
    {
        public AuthenticationSuccess(byte worldID)
        {
            WriteByte(worldID);
        }
    }
}
