/*
 * Runs the server side that world servers connect to. Load builds a World for each configured
 * WorldServerInfo and creates the packet handler and listener. Start listens, and Stop disposes
 * everything, clears the worlds and resets the flags. Connections here are unencrypted
 * WorldConnections that may carry a World, and when such a connection drops, that World is marked
 * Offline. GetWorldConnection finds the live connection for a world ID.
 */
using static Fiesta.Config.ServerInfo;
using Fiesta.Networking;
using Fiesta.Networking.Packets;
using Fiesta.Worlds.Networking;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using Villain.Networking.Packets;
using Villain.Output;
using Console = Villain.Output.Console;
using PacketHandler = Fiesta.Networking.Packets.PacketHandler;

namespace Fiesta.Worlds
{
    public static class WorldManager
    {
        public static readonly List<World> Worlds = new List<World>();

        private static List<WorldConnection> _worldConnections = new List<WorldConnection>();

        private static Listener _listener;
        private static PacketHandler _packetHandler;

        #region States
        private static bool _hasLoaded = false;
        private static bool _hasStarted = false;
        private static bool _isStopping = false;
        #endregion
        
        /// <summary>
        /// Throws on a second call unless Stop has run in between.
        /// </summary>
        public static void Load(List<WorldServerInfo> worldServerInfos)
        {
            if (!_hasLoaded)
            {
                _hasLoaded = true;

                try
                {
                    foreach (WorldServerInfo worldServerInfo in worldServerInfos)
                    {
                        // Each World copies its ID and Name from the info, with the Name cut to 16
                        // characters, and starts Offline.
                        Worlds.Add(new World(worldServerInfo));
                    }

                    _packetHandler = new PacketHandler("World");
                    _listener = new Listener();

                    _listener.OnConnect = Connect;
                }
                catch (PacketHandlerException ex)
                {
                    // Handler registration errors are printed with the failing attribute's ForID
                    // and Key and are then swallowed.
                    PacketHandlerAttribute attribute = (PacketHandlerAttribute)ex.Handler.Attribute;

                    Console.WriteLine(ex.Message, ConsoleColor.Yellow);
                    Console.WriteLine($"Handler For: {attribute.ForID}, Key: {attribute.Key}", ConsoleColor.Yellow);
                }
            }
            else
            {
                throw new Exception("WorldManager has already loaded");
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
                throw new Exception("WorldManager has already started");
            }
        }

        public static void Stop()
        {
            // Only acts after Start, and not while a stop is already in progress.
            if (_hasStarted && !_isStopping)
            {
                _isStopping = true;

                _packetHandler.Dispose();
                _listener.Dispose();

                // Iterates a copy of the list so that disposal cannot change the collection being
                // enumerated.
                foreach (Client client in _worldConnections.ToArray())
                {
                    client.Dispose();
                }

                _worldConnections = new List<WorldConnection>();
                // The next Load adds the configured worlds again.
                Worlds.Clear();

                _hasLoaded = false;
                _hasStarted = false;
                _isStopping = false;
            }
        }

        #region Network Management
        private static void Connect(Socket socket)
        {
            WorldConnection worldConnection = new WorldConnection(socket);

            worldConnection.OnDisconnect = Disconnect;
            worldConnection.OnRecieve = (packet) => { Recieve(worldConnection, packet); };
            
            _worldConnections.Add(worldConnection);
            Console.WriteLine("World connected");
            // Unlike player connections, no seed packet is sent first, since WorldConnection turns
            // encryption off.
            worldConnection.BeginRecieve();

            return;
        }

        private static void Recieve(WorldConnection client, InPacket packet)
        {
            // Same ownership rule as for players: a handled packet is disposed by the worker
            // callback, and an unhandled one just below.
            bool isHandling = _packetHandler.Handle(client, packet);

            if (!isHandling)
            {
                string data = "Type: 0x" + packet.Type.ToString("X4") + ", Size: 0x" + packet.BinaryReader.BaseStream.Length.ToString("X4") + ", Data: " + BitConverter.ToString(((System.IO.MemoryStream)packet.BinaryReader.BaseStream).ToArray());
                Console.WriteLine($"Unhandled World packet: {data}");

                packet.Dispose();
            }
        }

        private static void Disconnect(Client client)
        {
            WorldConnection worldConnection = (WorldConnection)client;
            // World is null for a connection never bound to a world, in which case no status
            // changes.
            if (worldConnection.World != null)
            {
                worldConnection.World.Status = World.WorldStatus.Offline;
            }

            _worldConnections.Remove(worldConnection);
            Console.WriteLine("World disconnected");

            return;
        }
        #endregion
        
        //Getters
        public static WorldConnection GetWorldConnection(byte worldID)
        {
            // The null-conditional means unbound connections never match; returns null when no
            // connection serves that ID.
            return _worldConnections.Find(x => x.World?.ID == worldID);
        }
    }
}
