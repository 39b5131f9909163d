/*
 * Dispatches each incoming packet to the handler method registered for its type, running it on a
 * PacketWorker queue instead of the receiving thread. Handle returns false when no handler
 * matches, leaving the packet with the caller. Otherwise the queued callback owns the packet and
 * disposes it after the handler runs.
 */
using System;
using System.Reflection;
using Villain.Data;
using Villain.Networking.Packets;
using Villain.Output;
using Villain.Threading;

namespace Fiesta.Networking.Packets
{
    public class PacketHandler : Villain.Networking.Packets.PacketHandler, IDisposable
    {
        PacketWorker _packetWorker = new PacketWorker();

        public PacketHandler(string id) : base(id)
        {
            _packetWorker.Start();
        }

        /// <summary>
        /// The worker is also stopped when the handler is finalized, covering the case where
        /// Dispose was never called.
        /// </summary>
        ~PacketHandler()
        {
            Dispose();
        }

        public void Dispose()
        {
            _packetWorker.Stop();
        }

        public override bool Handle(Villain.Networking.Client client, IPacket packet)
        {
            return Handle((Client)client, (InPacket)packet);
        }

        public bool Handle(Client client, IPacket packet)
        {
            return Handle(client, (InPacket)packet);
        }

        public bool Handle(Client client, InPacket packet)
        {
            if (_handlers.ContainsKey(packet.Type))
            {
                Action callback = GetCallback(_handlers[packet.Type], client, packet);

                _packetWorker.Enqueue(callback);

                return true;
            }

            return false;
        }

        protected static Action GetCallback(MethodInfo methodInfo, Client client, InPacket packet)
        {
            return () =>
            {
                using (packet)
                {
                    try
                    {
                        // Invoked with a null target, so handler methods must be static and take
                        // the client and the packet in that order.
                        methodInfo.Invoke(null, new object[] { client, packet });
                    }
                    catch
                    {
                        // Any exception from a handler, such as a bad cast or a read past the end,
                        // drops the connection instead of propagating.
                        client.Disconnect();
                    }
                }
            };
        }
    }
}
