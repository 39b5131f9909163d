/*
 * Lets a bound world connection set its world's status from one byte cast to WorldStatus; unbound
 * connections are disconnected instead.
 */
using Villain.Networking.Packets;
using Fiesta.Worlds.Networking;
using Fiesta.Networking.Packets;

namespace Login.WorldsTW.Networking.Packets.Misc.In
{
  public static class StatusUpdate
  {
    [PacketHandler("World", (ushort)0x0101)]
    public static void Handle(WorldConnection client, InPacket packet)
    {
      if (client.World != null)
      {
        client.World.Status = (Fiesta.Worlds.World.WorldStatus) packet.ReadByte();
      }
      else {
        client.Disconnect();
      }
    }
  }
}
