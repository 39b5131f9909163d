/*
 * Checks that WorldConnection rebuilds framed packets from a TCP stream however the bytes are
 * split across writes. Deliver opens a loopback pair, attaches a WorldConnection to the accepted
 * socket, sends each piece with a pause, and collects every packet that OnRecieve hands on. The
 * frames are built with Peer.Frame, in both the one-byte and the three-byte length forms.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Fiesta.Networking.Packets;
using Fiesta.Worlds.Networking;
using Xunit;

namespace Tests
{
    public class FramingTests
    {
        /// <summary>
        /// Writes the pieces one by one to a WorldConnection over loopback, and returns the bytes
        /// and types of the packets that it hands on.
        /// </summary>
        static Tuple<ushort, byte[]>[] Deliver(params byte[][] writes)
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var received = new BlockingCollection<Tuple<ushort, byte[]>>();
            using (var peer = new TcpClient("localhost", ((IPEndPoint)listener.LocalEndpoint).Port) { NoDelay = true })
            {
                var connection = new WorldConnection(listener.AcceptSocket());
                // Keeps the bytes of the packet's stream, which the asserts compare with the whole
                // frame that Peer.Frame built, length prefix included.
                connection.OnRecieve = packet => received.Add(Tuple.Create(packet.Type, ((MemoryStream)packet.BinaryReader.BaseStream).ToArray()));
                connection.BeginRecieve();
                foreach (byte[] write in writes)
                {
                    peer.GetStream().Write(write, 0, write.Length);
                    // The pause and NoDelay let each write reach the connection on its own, so a
                    // split frame really arrives in pieces.
                    Thread.Sleep(200);
                }
                connection.Dispose();
            }
            listener.Stop();
            // ToArray takes whatever was delivered during the pauses.
            return received.ToArray();
        }

        /// <summary>
        /// Bytes 0, 1, 2 and on, wrapping at 256, so bodies of 300 or 2000 bytes have varied
        /// content.
        /// </summary>
        static byte[] Body(int length) => Enumerable.Range(0, length).Select(x => (byte)x).ToArray();

        [Fact]
        public void PacketsSplitOrJoinedComeOutWholeOneByOne()
        {
            // A 10-byte body makes a 12-byte payload, which fits one length byte; 300 and 2000
            // bytes need the zero marker and a ushort length.
            byte[] small = Peer.Frame(0x0C05, Body(10));
            byte[] extended = Peer.Frame(0x0C06, Body(300));
            byte[] large = Peer.Frame(0x0C07, Body(2000));

            // The last byte is held back, so the connection must wait for the rest of the body
            // before handing the packet on.
            Assert.Equal(new[] { Tuple.Create((ushort)0x0C05, small) }, Deliver(small.Take(small.Length - 1).ToArray(), small.Skip(small.Length - 1).ToArray()));
            // The zero marker, then one length byte, then the rest: the length itself arrives
            // split.
            Assert.Equal(new[] { Tuple.Create((ushort)0x0C06, extended) }, Deliver(extended.Take(1).ToArray(), extended.Skip(1).Take(1).ToArray(), extended.Skip(2).ToArray()));
            Assert.Equal(new[] { Tuple.Create((ushort)0x0C07, large) }, Deliver(large));
            // Two frames in one write must still come out as two packets, in order.
            Assert.Equal(new[] { Tuple.Create((ushort)0x0C05, small), Tuple.Create((ushort)0x0C06, extended) }, Deliver(small.Concat(extended).ToArray()));
        }
    }
}
