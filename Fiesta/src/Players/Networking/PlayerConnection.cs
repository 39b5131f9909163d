/*
 * A player's client connection with an attached Account; encryption stays on as in the base
 * Client.
 */
using System.Net.Sockets;
using Fiesta.Networking;
using Fiesta.Networking.Encryption;

namespace Fiesta.Players.Networking
{
    public sealed class PlayerConnection : Client
    {
        public Account Account;

        public PlayerConnection(Socket socket) : base(socket)
        {
        }
    }
}
