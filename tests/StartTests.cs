/*
 * Runs the login server as a separate mono process and uses two Peer connections to check that it
 * answers on its world port and its player port. Then, after a line is written to its standard
 * input, it checks that the server exits cleanly.
 */
using System;
using System.Diagnostics;
using Xunit;
using MISC = Fiesta.Game.Networking.PacketTypes.MISC;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void LoginServerServesBothPortsAndStopsWhenALineIsTyped()
        {
            var server = Process.Start(new ProcessStartInfo("mono", "LoginServer.exe")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            // Blocks until the first output line announces startup, before either Peer connects.
            Assert.StartsWith("Login server started", server.StandardOutput.ReadLine());

            using (var world = new Peer(Peer.ServerInfo.Login.Ports.Worlds))
            using (var client = new Peer(Peer.ServerInfo.Login.Ports.Players))
            {
                world.Send((ushort)MISC.HEARTBEAT_REQ, 1);
                Assert.Equal(0x0201, world.Receive().Item1);
                // The player connection receives SEED_ACK without sending anything first.
                Assert.Equal((ushort)MISC.SEED_ACK, client.Receive().Item1);

                // An empty line on standard input is enough to trigger shutdown.
                server.StandardInput.WriteLine();

                Assert.True(server.WaitForExit(10000));
                Assert.Equal(0, server.ExitCode);
                Assert.True(world.IsClosed());
                Assert.True(client.IsClosed());
                // Read only after exit, so this holds all remaining output.
                string output = server.StandardOutput.ReadToEnd();
                Assert.Contains("Database Account closed", output);
                Assert.Contains("Database World closed", output);
            }
        }
    }
}
