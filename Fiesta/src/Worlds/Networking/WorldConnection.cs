/*
 * A world server's connection: decryption is turned off, and World stays null until something
 * assigns it.
 */
using System.Net.Sockets;
using Fiesta.Networking;
using Fiesta.Networking.Encryption;

namespace Fiesta.Worlds.Networking
{
    public sealed class WorldConnection : Client
    {
        public World World = null;

        public WorldConnection(Socket socket) : base(socket)
        {
            UseEncryption = false;
        }
    }
}
