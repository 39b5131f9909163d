/*
 * Drives the real login server over TCP. LoginServerFixture runs Program.Main on a thread of its
 * own, with the process console swapped for a pipe it can feed and read. xUnit shares one fixture
 * across the Login server collection, so the server starts once. Peer frames, sends and parses
 * packets as a world server or game client would. WorldLinkTests use it to check heartbeat
 * authentication, status updates, disconnects, and decryption of a client packet from the seed the
 * server sends first.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using Fiesta;
using Fiesta.Config;
using Fiesta.Networking.Encryption;
using Fiesta.Worlds;
using Xunit;
using MISC = Fiesta.Game.Networking.PacketTypes.MISC;
using USER = Fiesta.Game.Networking.PacketTypes.USER;

namespace Tests
{
    /// <summary>
    /// A world server or game client on a real socket, with the wire layout of InPacket and
    /// OutPacket: a length byte, or 0 and a ushort length, then the packed type and the body.
    /// </summary>
    sealed class Peer : IDisposable
    {
        public readonly TcpClient Socket;
        readonly NetworkStream _stream;

        public Peer(int port)
        {
            // ServerInfo reloads the JSON on each read, so the host and ports match what
            // Program.Main read.
            Socket = new TcpClient(ServerInfo.Login.Host, port);
            _stream = Socket.GetStream();
            _stream.ReadTimeout = 5000;
        }

        public static ServerInfo ServerInfo => ServerInfo.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServerInfo.json"));

        public static byte[] Frame(ushort type, params byte[] body)
        {
            // The high byte of the type moves up to bit 10 and the low byte stays: 0x0C05 packs as
            // 0x3005.
            ushort packed = (ushort)(((type >> 8) << 10) | (type & 0xFF));
            byte[] data = BitConverter.GetBytes(packed).Concat(body).ToArray();
            // Payloads over 255 bytes get a zero byte and a ushort length in BitConverter's byte
            // order; smaller ones get one length byte. The length counts the two type bytes and
            // the body.
            byte[] prefix = data.Length > 255 ? new byte[] { 0 }.Concat(BitConverter.GetBytes((ushort)data.Length)).ToArray() : new[] { (byte)data.Length };
            return prefix.Concat(data).ToArray();
        }

        public void Send(byte[] data)
        {
            _stream.Write(data, 0, data.Length);
        }

        public void Send(ushort type, params byte[] body)
        {
            Send(Frame(type, body));
        }

        byte[] Read(int count)
        {
            var data = new byte[count];
            // Loops because one Read can return fewer bytes than asked; a return of 0 means the
            // other end closed.
            for (int read = 0; read < count;)
            {
                int got = _stream.Read(data, read, count - read);
                if (got == 0)
                    throw new EndOfStreamException();
                read += got;
            }
            return data;
        }

        /// <summary>
        /// The next packet's unpacked type and body, or null when nothing comes within the timeout.
        /// </summary>
        public Tuple<ushort, byte[]> Receive(int timeout = 5000)
        {
            // The timeout holds for each read, so a short one lets a test assert that no answer
            // came.
            _stream.ReadTimeout = timeout;
            try
            {
                int length = Read(1)[0];
                if (length == 0)
                    length = BitConverter.ToUInt16(Read(2), 0);
                byte[] data = Read(length);
                ushort packed = BitConverter.ToUInt16(data, 0);
                // Undoes the packing: bits 10 and up become the high byte and the low ten bits the
                // low byte, so 0x3005 gives 0x0C05.
                return Tuple.Create((ushort)(((packed >> 10) << 8) + (packed & 1023)), data.Skip(2).ToArray());
            }
            catch (IOException ex) when (ex.InnerException is SocketException)
            {
                // A read timeout arrives as an IOException wrapping a SocketException.
                // EndOfStreamException is an IOException too but has no inner SocketException, so
                // a closed connection still throws.
                return null;
            }
        }

        /// <summary>
        /// True once the other end has closed the connection.
        /// </summary>
        public bool IsClosed()
        {
            _stream.ReadTimeout = 5000;
            try
            {
                // A read of 0 bytes means an orderly close; a timeout or reset throws, and that
                // also counts as closed.
                return _stream.Read(new byte[1], 0, 1) == 0;
            }
            catch (IOException)
            {
                return true;
            }
        }

        public void Dispose()
        {
            Socket.Close();
        }
    }

    /// <summary>
    /// The login server's own start, run in this process with its console on a pipe, so that the
    /// tests can look at WorldManager and read what the server writes.
    /// </summary>
    public sealed class LoginServerFixture : IDisposable
    {
        sealed class LineReader : TextReader
        {
            public readonly BlockingCollection<string> Lines = new BlockingCollection<string>();

            /// <summary>
            /// Take blocks until a line is added, so the server's wait for input ends only when
            /// Dispose adds one.
            /// </summary>
            public override string ReadLine() => Lines.Take();
        }

        readonly LineReader _input = new LineReader();
        readonly StringWriter _written = new StringWriter();
        readonly TextWriter _output;
        /// <summary>
        /// Kept so that Dispose can put the real console back.
        /// </summary>
        readonly TextWriter _console = Console.Out;
        readonly Thread _main = new Thread(Program.Main);

        public LoginServerFixture()
        {
            // The server's threads write through the synchronized wrapper, and Output locks the
            // same wrapper before it reads the buffer.
            _output = TextWriter.Synchronized(_written);
            Console.SetIn(_input);
            Console.SetOut(_output);
            // The console is redirected before Main starts, so its first lines are captured too.
            _main.Start();
            // The constructor returns only once the start line appears, so every test meets
            // listening sockets.
            WaitForOutput("Login server started");
        }

        public string Output
        {
            get
            {
                lock (_output)
                {
                    return _written.ToString();
                }
            }
        }

        public void WaitForOutput(string text)
        {
            // Polls up to 100 times at 100 ms, about ten seconds, then asserts, so a timeout fails
            // with the whole output in view.
            for (int i = 0; i < 100 && !Output.Contains(text); i++)
            {
                Thread.Sleep(100);
            }
            Assert.Contains(text, Output);
        }

        public void Dispose()
        {
            // An empty line ends Main's wait, and Join lets the listeners and databases close
            // before the console is restored.
            _input.Lines.Add("");
            _main.Join();
            Console.SetOut(_console);
        }
    }

    /// <summary>
    /// Tests in this collection share one fixture and do not run in parallel with each other.
    /// </summary>
    [CollectionDefinition("Login server")]
    public class LoginServerCollection : ICollectionFixture<LoginServerFixture>
    {
    }

    [Collection("Login server")]
    public class WorldLinkTests
    {
        readonly LoginServerFixture _server;
        /// <summary>
        /// Read from the same settings file as the server.
        /// </summary>
        readonly int _worldsPort = Peer.ServerInfo.Login.Ports.Worlds;

        public WorldLinkTests(LoginServerFixture server)
        {
            _server = server;
        }

        /// <summary>
        /// Single both finds the configured world and asserts that it is held only once.
        /// </summary>
        static World Configured(byte id) => WorldManager.Worlds.Single(x => x.ID == id);

        static void WaitUntil(Func<bool> condition)
        {
            // About five seconds in 50 ms steps, then a failing assert.
            for (int i = 0; i < 100 && !condition(); i++)
            {
                Thread.Sleep(50);
            }
            Assert.True(condition());
        }

        /// <summary>
        /// Closes the link and waits until the server has let the world go.
        /// </summary>
        static void Close(Peer world, byte id)
        {
            // The server notices the close on its own; waiting for it keeps the next test from
            // finding the world still connected.
            world.Dispose();
            WaitUntil(() => WorldManager.GetWorldConnection(id) == null);
        }

        [Fact]
        public void AuthenticationAnswersAConfiguredOfflineWorldOnly()
        {
            // Stop lets Load and Start run again, and each configured world is then held once.
            WorldManager.Stop();
            WorldManager.Load(Peer.ServerInfo.Worlds);
            WorldManager.Start(Peer.ServerInfo.Login.Host, _worldsPort);
            Assert.Equal(Peer.ServerInfo.Worlds.Count, WorldManager.Worlds.Count);

            using (var world = new Peer(_worldsPort))
            {
                // The heartbeat body is the world id, and the answer depends on whether that id is
                // configured.
                world.Send((ushort)MISC.HEARTBEAT_REQ, 1);

                var answer = world.Receive();
                // The answer's type and body are checked as fixed values: 0x0201, with the id sent
                // back.
                Assert.Equal(0x0201, answer.Item1);
                Assert.Equal(new byte[] { 1 }, answer.Item2);
                Close(world, 1);
            }

            using (var stranger = new Peer(_worldsPort))
            {
                stranger.Send((ushort)MISC.HEARTBEAT_REQ, 99);

                // An unconfigured id gets no reply within a second, and the server logs the
                // refusal instead.
                Assert.Null(stranger.Receive(1000));
                _server.WaitForOutput("Failed to authenticate World ID 99");
            }
        }

        [Fact]
        public void HeartbeatAfterAuthenticationIsAnswered()
        {
            using (var world = new Peer(_worldsPort))
            {
                world.Send((ushort)MISC.HEARTBEAT_REQ, 2);
                Assert.Equal(0x0201, world.Receive().Item1);

                // The same heartbeat again, now after authentication, is answered as a heartbeat
                // that carries the id.
                world.Send((ushort)MISC.HEARTBEAT_REQ, 2);

                var answer = world.Receive();
                Assert.Equal((ushort)MISC.HEARTBEAT_ACK, answer.Item1);
                Assert.Equal(new byte[] { 2 }, answer.Item2);
                Close(world, 2);
            }
        }

        [Fact]
        public void StatusUpdateSetsTheWorldsStatusOrDisconnectsAStranger()
        {
            using (var world = new Peer(_worldsPort))
            {
                world.Send((ushort)MISC.HEARTBEAT_REQ, 1);
                world.Receive();

                // Type 0x0101 carries one status byte, and the change shows on the World object
                // that the manager holds.
                world.Send(0x0101, (byte)World.WorldStatus.Medium);

                WaitUntil(() => Configured(1).Status == World.WorldStatus.Medium);
                Close(world, 1);
            }

            using (var stranger = new Peer(_worldsPort))
            {
                // The same update without authentication makes the server drop the connection.
                stranger.Send(0x0101, (byte)World.WorldStatus.Medium);

                Assert.True(stranger.IsClosed());
            }
        }

        [Fact]
        public void DisconnectMarksTheWorldOffline()
        {
            // Not in a using block, because Close disposes it and the status after the disconnect
            // is what gets checked.
            var world = new Peer(_worldsPort);
            world.Send((ushort)MISC.HEARTBEAT_REQ, 2);
            world.Receive();
            world.Send(0x0101, (byte)World.WorldStatus.Low);
            WaitUntil(() => Configured(2).Status == World.WorldStatus.Low);
            // The connection holds the very World object that the manager lists, so status changes
            // made through it show here.
            Assert.Same(Configured(2), WorldManager.GetWorldConnection(2).World);

            Close(world, 2);

            // Losing the link puts the configured world back to Offline.
            Assert.Equal(World.WorldStatus.Offline, Configured(2).Status);
        }

        [Fact]
        public void GameClientPacketIsDecryptedFromItsSeed()
        {
            using (var client = new Peer(Peer.ServerInfo.Login.Ports.Players))
            {
                // The server speaks first with the seed, whose first two body bytes become the
                // client cipher's starting position.
                var seed = client.Receive();
                Assert.Equal((ushort)MISC.SEED_ACK, seed.Item1);

                byte[] packet = Peer.Frame((ushort)USER.LOGIN_REQ, 0x10, 0x20, 0x30);
                var encryption = new XorEncryption { xorPosition = BitConverter.ToUInt16(seed.Item2, 0) };
                // Byte 0, the length, stays plain, and everything after it is encrypted from the
                // seed position.
                client.Send(encryption.Encrypt((byte[])packet.Clone(), 1, packet.Length - 1));

                // The server logs an unhandled packet with its decrypted bytes, so matching the
                // plain frame shows that decryption worked. Size 0x0006 is one length byte, two
                // type bytes and three body bytes.
                _server.WaitForOutput($"Unhandled Player packet: Type: 0x{(ushort)USER.LOGIN_REQ:X4}, Size: 0x0006, Data: {BitConverter.ToString(packet)}");
            }
        }
    }
}
