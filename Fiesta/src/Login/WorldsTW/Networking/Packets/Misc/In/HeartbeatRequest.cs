/*
 * Answers heartbeat requests from world-server connections, and uses the first one as
 * authentication. An unbound connection sends a world ID byte and is bound to that world only if
 * the world exists and is Offline. Bound connections get a Heartbeat echoing their world ID, newly
 * bound ones get AuthenticationSuccess, and failed attempts get no reply.
 */
using Villain.Networking.Packets;
using Fiesta.Worlds.Networking;
using PacketTypes = Fiesta.Game.Networking.PacketTypes;
using Fiesta.Networking.Packets;
using Login.WorldsTW.Networking.Packets.Misc.Out;
using Fiesta.Worlds;
using System;

namespace Login.WorldsTW.Networking.Packets.Misc.In
{
  public static class HeartbeatRequest
  {
    [PacketHandler("World", PacketTypes.MISC.HEARTBEAT_REQ)]
    public static void Handle(WorldConnection client, InPacket packet)
    {

      Console.WriteLine($"Recieved Heartbeat Request");

      if (client.World != null) // Worlds AUTHED
      {
        Console.WriteLine($"Is sending heartbeat for World ID {client.World.ID}");

        using (Heartbeat outPacket = new Heartbeat(client.World.ID))
        {
          client.Send(outPacket);
        }
      }
      else
      {
        byte worldID = 0;

        if (client.World == null) // Auth
        {
          // The payload is read only while unbound; a bound connection's request body is ignored.
          worldID = packet.ReadByte();
          Console.WriteLine($"Is trying to authenticate with World ID {worldID}");
          World world = WorldManager.Worlds.Find(x => x.ID == worldID);

          // A world with any status but Offline is refused, so the connection stays unbound.
          if (world != null &&  // World Exists
          world.Status == World.WorldStatus.Offline) // World is offline
          {
            client.World = world;
          }
        }

        if (client.World != null) // And now maybe world != null
        {
          Console.WriteLine($"Is sending authentication success for World ID {client.World.ID}");

          using (AuthenticationSuccess outPacket = new
            AuthenticationSuccess(client.World.ID))
          {
            client.Send(outPacket);
          }
        }
        else // Not a World
        {
          // worldID holds the byte that was read, or 0 if none was read.
          Console.WriteLine($"Failed to authenticate World ID {worldID}");
        }
      }

    }
  }
}
