/*
 * Runs the player-facing server as static state. Load creates the packet handler and listener, and
 * Start begins listening. Stop tears both down along with every open connection so that Load can
 * run again. Each accepted socket becomes a PlayerConnection that is first sent its XOR seed. It
 * then receives packets, which are either passed to the handler or logged and dropped. The class
 * also keeps a list of short-lived player GUIDs, each of which can be claimed once.
 */
using Fiesta.Networking;
using Fiesta.Networking.Packets;
using Fiesta.Players.Networking;
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using Villain.Networking.Packets;
using Villain.Output;
using Console = Villain.Output.Console;
using PacketHandler = Fiesta.Networking.Packets.PacketHandler;

namespace Fiesta.Players
{
    public static class PlayerManager
    {
        private static List<PlayerConnection> _playerConnections = new List<PlayerConnection>();

        public static List<PlayerGUID> PlayerGUIDs = new List<PlayerGUID>();

        private static Listener _listener;
        private static PacketHandler _packetHandler;

        #region States
        private static bool _hasLoaded = false; 
        private static bool _hasStarted = false;
        private static bool _isStopping = false;
        #endregion

        /// <summary>
        /// Must run before Start, which uses the listener created here; a second call without a
        /// Stop in between throws.
        /// </summary>
        public static void Load()
        {
            if (!_hasLoaded)
            {
                _hasLoaded = true;

                try
                {
                    _packetHandler = new PacketHandler("Player");
                    _listener = new Listener();

                    _listener.OnConnect = Connect;
                }
                catch (PacketHandlerException ex)
                {
                    // A handler registration failure is logged with the attribute's ForID and Key
                    // instead of being rethrown.
                    PacketHandlerAttribute attribute = (PacketHandlerAttribute)ex.Handler.Attribute;

                    Console.WriteLine(ex.Message, ConsoleColor.Yellow);
                    Console.WriteLine($"Handler For: {attribute.ForID}, Key: {attribute.Key}", ConsoleColor.Yellow);
                }
            }
            else
            {
                throw new Exception("PlayerManager has already loaded");
            }
        }

        public static void Start(string host, int port)
        {
            if (!_hasStarted)
            {
                _hasStarted = true;

                _listener.Listen(host, port);
            }
            else
            {
                throw new Exception("PlayerManager has already started");
            }
        }

        public static void Stop()
        {
            // Does nothing unless Start has run; the flags are cleared at the end so the manager
            // can be loaded and started again.
            if(_hasStarted && !_isStopping)
            {
                _isStopping = true;

                _packetHandler.Dispose();
                _listener.Dispose();

                // Loops over a copy so that the list changing while clients are disposed cannot
                // break the enumeration.
                foreach (Client client in _playerConnections.ToArray())
                {
                    client.Dispose();
                }

                _playerConnections = new List<PlayerConnection>();

                _hasLoaded = false;
                _hasStarted = false;
                _isStopping = false;
            }
        }

        #region Networking
        private static void Connect(Socket socket)
        {
            PlayerConnection playerConnection = new PlayerConnection(socket);

            playerConnection.OnDisconnect = Disconnect;
            playerConnection.OnRecieve = (packet) => { Recieve(playerConnection, packet); };

            _playerConnections.Add(playerConnection);
            Console.WriteLine("Player connected");

            // The cast holds because the Client constructor assigns an XorEncryption. The seed is
            // sent before receiving starts, so it is the first packet this code sends on the
            // connection.
            playerConnection.Send(new Players.Networking.Packets.Misc.Out.EncryptionInitialization(((Fiesta.Networking.Encryption.XorEncryption)playerConnection.Encryption).xorPosition));
            playerConnection.BeginRecieve();

            return;
        }

        private static void Recieve(PlayerConnection client, InPacket packet)
        {
            // When this returns true, the worker owns the packet and disposes it; otherwise the
            // packet is disposed here after logging.
            bool isHandling = _packetHandler.Handle(client, packet);

            if(!isHandling)
            {
                // The size is the whole stream length with the header included, and the data is
                // printed as hex pairs joined by dashes, e.g. 02-03-04.
                string data = "Type: 0x" + packet.Type.ToString("X4") + ", Size: 0x" + packet.BinaryReader.BaseStream.Length.ToString("X4") + ", Data: " + BitConverter.ToString(((System.IO.MemoryStream)packet.BinaryReader.BaseStream).ToArray());
                Console.WriteLine($"Unhandled Player packet: {data}");

                packet.Dispose();
            }
        }

        private static void Disconnect(Client client)
        {
            _playerConnections.Remove((PlayerConnection)client);
            Console.WriteLine("Player disconnected");

            return;
        }
        #endregion

        //Getters
        public static int GetConnectionsCount()
        {
            return _playerConnections.Count;
        }

        public static PlayerGUID GrabPlayerGUID(string guid)
        {
            // Expired entries are dropped first, so a GUID created six minutes ago is already gone
            // and the lookup returns null.
            PlayerGUIDs.RemoveAll(x => x.Created < DateTime.Now.AddMinutes(-5));
            PlayerGUID playerGUID = PlayerGUIDs.Find(x => x.GUID == guid);

            if(playerGUID != null)
            {
                // Removed on success so each GUID can be claimed only once; a second call with the
                // same GUID returns null.
                PlayerGUIDs.Remove(playerGUID);
            }

            return playerGUID;
        }
    }
}
