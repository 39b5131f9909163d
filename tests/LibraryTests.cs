/*
 * Exercises the shared Fiesta and Villain library code directly, without the login server. Each
 * test builds its input in memory or in a temporary file, calls the library and checks the result.
 * The settings tests load, change, serialize and load again, so they check both the defaults and
 * the round trip. Two tests start a separate csharp process in the build folder with Villain.dll
 * referenced, because finalization and console colours on a terminal need a process of their own.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using Fiesta.Config;
using Fiesta.FileFormats;
using Fiesta.Game.Avatar;
using Fiesta.Networking.Encryption;
using Fiesta.Players;
using Fiesta.Worlds;
using Villain.Data;
using Villain.Data.Types;
using Villain.Databases;
using Villain.Networking;
using Villain.Networking.Packets;
using Xunit;
using MISC = Fiesta.Game.Networking.PacketTypes.MISC;

namespace Tests
{
    public class LibraryTests
    {
        static string TempFile(string text)
        {
            // GetTempFileName creates an empty file, which the text then overwrites; the files are
            // not deleted afterwards.
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void XorEncryptionDecryptsWhatItEncryptedFromTheSamePosition()
        {
            var sender = new XorEncryption();
            // The receiver starts from the sender's position, and both then advance in step, which
            // the second pair of calls checks.
            var receiver = new XorEncryption { xorPosition = sender.xorPosition };
            byte[] first = { 1, 2, 3, 4, 5 }, second = { 6, 7, 8 };

            // Offset 1 and count 4 cover bytes 1 to 4 and leave byte 0 plain, as the game client
            // test does with the length byte. The clones keep the originals for comparison.
            byte[] sent = sender.Encrypt((byte[])first.Clone(), 1, 4);
            byte[] sentNext = sender.Encrypt((byte[])second.Clone());

            Assert.Equal(first[0], sent[0]);
            Assert.NotEqual(first, sent);
            Assert.NotEqual(second, sentNext);
            // Decrypting in the same order and over the same ranges gives back both inputs.
            Assert.Equal(first, receiver.Decrypt(sent, 1, 4));
            Assert.Equal(second, receiver.Decrypt(sentNext));
        }

        [Fact]
        public void LoginTokenIsGrabbedOnceAndExpiresAfterFiveMinutes()
        {
            // Tokens are added straight to the shared list: fresh is stamped now and stale six
            // minutes ago.
            PlayerManager.PlayerGUIDs.Add(new PlayerGUID("fresh", 7, DateTime.Now));
            PlayerManager.PlayerGUIDs.Add(new PlayerGUID("stale", 8, DateTime.Now.AddMinutes(-6)));

            Assert.Equal(7u, PlayerManager.GrabPlayerGUID("fresh").UserID);
            // A second grab of the same name finds nothing, so a successful grab removes the
            // token.
            Assert.Null(PlayerManager.GrabPlayerGUID("fresh"));
            // Six minutes is past the five-minute limit, so the stale token is refused even on its
            // first grab.
            Assert.Null(PlayerManager.GrabPlayerGUID("stale"));
            Assert.Null(PlayerManager.GrabPlayerGUID("unknown"));
        }

        [Fact]
        public void SettingsLoadWithDefaultsAndSerializeBack()
        {
            // Only Login is given, yet Worlds loads as an empty list rather than null, so Add
            // works on it.
            var serverInfo = ServerInfo.Load(TempFile("{ \"Login\": { \"Host\": \"127.0.0.1\", \"Ports\": { \"Players\": 1, \"Worlds\": 2 } } }"));
            Assert.Empty(serverInfo.Worlds);
            serverInfo.Worlds.Add(new ServerInfo.WorldServerInfo { ID = 3, Name = "Third" });
            var serverInfoAgain = ServerInfo.Load(TempFile(serverInfo.Serialize()));
            Assert.Equal(2, serverInfoAgain.Login.Ports.Worlds);
            Assert.Equal("Third", serverInfoAgain.Worlds[0].Name);
            // Ports of a world added without them read as 0 after the round trip.
            Assert.Equal(0, serverInfoAgain.Worlds[0].Ports.Zones);

            var databaseInfo = DatabaseInfo.Load(TempFile("{ \"Account\": { \"Host\": \"db\", \"Database\": \"Account\" } }"));
            // A Username missing from the file loads as an empty string, not null.
            Assert.Equal("", databaseInfo["Account"].Username);
            Assert.Equal("Account", DatabaseInfo.Load(TempFile(databaseInfo.Serialize()))["Account"].Database);

            var serverConfig = ServerConfig.Load(TempFile("{ \"ID\": 4 }"));
            // Maintenance defaults to false when the file leaves it out.
            Assert.False(serverConfig.Maintenance);
            serverConfig.Maintenance = true;
            Assert.True(ServerConfig.Load(TempFile(serverConfig.Serialize())).Maintenance);
        }

        [Fact]
        public void AvatarDataUnpacksFieldsAndCapsNames()
        {
            // From the top down: Race in two bits, Class in five, Gender in one, then one byte
            // each for HairType, HairColor and FaceShape, so each shift lines a value up with its
            // field.
            var shape = new ShapeInfo((2u << 30) | (17u << 25) | (1u << 24) | (0x23u << 16) | (0x45u << 8) | 0x67u);
            Assert.Equal(new byte[] { 2, 17, 1, 0x23, 0x45, 0x67 }, new[] { shape.Race, shape.Class, shape.Gender, shape.HairType, shape.HairColor, shape.FaceShape });

            // 0x12345000 unpacks as the nibbles 1 to 5 from the top; the low three nibbles are
            // zero here.
            var upgrade = new Upgrade(0x12345000);
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, new[] { upgrade.LeftHand, upgrade.RightHand, upgrade.Body, upgrade.Leg, upgrade.Shoes });

            // Avatar names keep 20 characters and world names 16; longer names are cut, not
            // refused.
            Assert.Equal("ABCDEFGHIJKLMNOPQRST", new Avatar { Name = "ABCDEFGHIJKLMNOPQRSTUVWXYZ" }.Name);
            Assert.Equal("ABCDEFGHIJKLMNOP", new World(new ServerInfo.WorldServerInfo { Name = "ABCDEFGHIJKLMNOPQRSTUVWXYZ" }).Name);
        }

        [Fact]
        public void ShbdLoadsSavesExportsAndImports()
        {
            // Two bytes per row over sixteen rows: xSize counts bytes, so the map is 16 pixels
            // wide.
            byte[] content = new byte[2 * 16];
            new Random(1).NextBytes(content);
            string file = Path.GetTempFileName();
            // The file holds two 32-bit sizes, 2 and then 16, followed by the 32 content bytes.
            File.WriteAllBytes(file, BitConverter.GetBytes(2).Concat(BitConverter.GetBytes(16)).Concat(content).ToArray());

            SHBD shbd = SHBD.Load(file);
            Assert.Equal(content, shbd.content);
            // Saving with true writes the header back, which the reload then reads; loading the
            // bytes with readHeader false takes all 32 as content.
            shbd.Save(file, true);
            Assert.Equal(content, SHBD.Load(file).content);
            Assert.Equal(content, SHBD.Load(content, readHeader: false).content);

            using (Bitmap bitmap = shbd.Export())
            {
                Assert.Equal(new[] { 16, 16 }, new[] { bitmap.Width, bitmap.Height });
                Assert.Equal(PixelFormat.Format1bppIndexed, bitmap.PixelFormat);
                for (int y = 0; y < 16; y++)
                {
                    for (int x = 0; x < 16; x++)
                    {
                        // Bit 7 of each byte is the leftmost pixel: pixel x of row y is in byte
                        // y*2 + x/8 under mask 0x80 >> x%8. For x 9 and y 1 that is byte 3, mask
                        // 0x40.
                        bool set = (content[y * 2 + x / 8] & (0x80 >> (x % 8))) != 0;
                        Assert.Equal(set, bitmap.GetPixel(x, y).GetBrightness() > 0.5f);
                    }
                }
            }

            string image = Path.GetTempFileName();
            shbd.Export(image, ImageFormat.Bmp);
            // Import turns the bitmap back into sizes and content: 16 pixels wide becomes xSize 2.
            SHBD imported = new SHBD().Import(image, ImageFormat.Bmp);
            Assert.Equal(new[] { 2, 16 }, new[] { imported.xSize, imported.ySize });
            Assert.Equal(content, imported.content);
        }

        [Fact]
        public void BitFieldsReadAndWriteFieldsFromTheFirstBitOn()
        {
            // 0xB6 is 10110110, read from the top bit down: 101 gives 5, the next 1 gives true,
            // then 0110 gives 6.
            var eight = new BitFields<byte>(0xB6);
            Assert.Equal(5, eight.ReadByte(3));
            Assert.True(eight.ReadBoolean());
            Assert.Equal(6, eight.ReadByte(4));

            var thirtyTwo = new BitFields<uint>(0xAB000001);
            // Wider values follow the same rule: the top eight bits are 0xAB and the next 24 hold
            // 1.
            Assert.Equal(0xAB, thirtyTwo.ReadByte(8));
            Assert.Equal(1u, thirtyTwo.ReadUInt32(24));

            var sixtyFour = new BitFields<ulong>(0xAB00000000000001);
            Assert.Equal(0xAB, sixtyFour.ReadByte(8));
            Assert.Equal(1ul, sixtyFour.ReadUInt64(56));

            // Writes also start at the top bit: 8, 16 and 32 bits fill the top 56, and the low
            // byte keeps 0xFF from MaxValue.
            var written = new BitFields<ulong>(ulong.MaxValue);
            written.Write((byte)0x12);
            written.Write((ushort)0x3456);
            written.Write(0x789ABCDEu);
            // _value is private, so reflection reads the packed number to feed a fresh reader.
            var value = (ulong)typeof(BitFields<ulong>).GetField("_value", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(written);
            var readBack = new BitFields<ulong>(value);
            Assert.Equal(0x12, readBack.ReadByte());
            Assert.Equal(0x3456, readBack.ReadUInt16());
            Assert.Equal(0x789ABCDEu, readBack.ReadUInt32());
            Assert.Equal(0xFF, readBack.ReadByte());

            // Signed values keep their bits, whether loaded, read or written.
            Assert.Equal(-2, new BitFields<sbyte>(-2).ReadSByte());
            // The value is 0xFFFF_8001_8000_0000: the top 16 bits read as -1, the next 16 as
            // 0x8001 or -32767, and the next 32 as 0x8000_0000 or int.MinValue.
            var signed = new BitFields<long>(-1L << 48 | 0x8001_8000_0000);
            Assert.Equal(-1, signed.ReadInt16());
            Assert.Equal(short.MinValue + 1, signed.ReadInt16());
            Assert.Equal(int.MinValue, signed.ReadInt32());
            // A lone top bit read as 64 signed bits is long.MinValue.
            Assert.Equal(long.MinValue, new BitFields<ulong>(1ul << 63).ReadInt64());
            var negative = new BitFields<ulong>();
            // sbyte -1 writes eight ones, then int -2 writes 0xFFFFFFFE into the next 32 bits; the
            // low 24 bits stay zero from the empty start, giving 0xFFFF_FFFF_FE00_0000.
            negative.Write((sbyte)-1);
            negative.Write(-2);
            value = (ulong)typeof(BitFields<ulong>).GetField("_value", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(negative);
            Assert.Equal(0xFFFF_FFFF_FE00_0000ul, value);
        }

        [Fact]
        public void HelpersConvertValues()
        {
            // An anonymous object serializes, and untyped parsing gives a string-keyed dictionary.
            var parsed = (Dictionary<string, object>)JSON.DeserializeObject(JSON.Serialize(new { Name = "First", ID = 1 }));
            Assert.Equal("First", parsed["Name"]);
            Assert.Equal(new[] { 1, 2 }, JSON.Deserialize<int[]>("[1,2]"));

            // GetValue reads the enum member as the integer type it is asked for.
            Assert.Equal(519, MISC.SEED_ACK.GetValue<ushort>());

            // Truncate passes null through and leaves strings within the limit unchanged.
            Assert.Null(((string)null).Truncate(3));
            Assert.Equal("ab", "ab".Truncate(3));
            Assert.Equal("abc", "abcdef".Truncate(3));
        }

        [Fact]
        public void ConnectionStringsNameTheServerAndTheCredentialsGiven()
        {
            // Without credentials the string asks for a trusted connection; with them it names
            // User Id and Password instead.
            Assert.Equal("Server=db; Database=app; Trusted_Connection=True;", SQLServer.GenerateConnectionString("db", "app"));
            Assert.Equal("Server=db; Database=app; User Id=u; Password=p;", SQLServer.GenerateConnectionString("db", "app", "u", "p"));

            // A string that SqlConnection refuses leaves nothing for the finalizer to close.
            string script = TempFile("try { new Villain.Databases.SQLServer(\"not a connection string\"); } catch (System.ArgumentException) { }\n" +
                "System.GC.Collect(); System.GC.WaitForPendingFinalizers(); System.Console.Write(\"collected\");");
            // Mono's csharp runs the script with Villain.dll referenced from the build folder. The
            // script prints collected only after the finalizers have run, so an exception in a
            // finalizer would end the process first.
            var csharp = Process.Start(new ProcessStartInfo("csharp", $"-r:Villain.dll \"{script}\"")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            Assert.Equal("collected", csharp.StandardOutput.ReadToEnd());
        }

        /// <summary>
        /// Both methods claim the id Duplicate and key 1, so building a handler for Duplicate meets
        /// two of them.
        /// </summary>
        public static class DuplicateHandlers
        {
            [PacketHandler("Duplicate", 1)]
            public static void First() { }

            [PacketHandler("Duplicate", 1)]
            public static void Second() { }
        }

        /// <summary>
        /// Only the base constructor with its id matters here; Handle is never called.
        /// </summary>
        class Handler : Villain.Networking.Packets.PacketHandler
        {
            public Handler(string id) : base(id) { }

            public override bool Handle(Client client, IPacket packet) => false;
        }

        [Fact]
        public void PacketHandlerRefusesTwoHandlersForOneKey()
        {
            var ex = Assert.Throws<PacketHandlerException>(() => new Handler("Duplicate"));

            // Either method may be the one reported, whichever is met second.
            Assert.Contains(ex.Handler.MethodInfo.Name, new[] { "First", "Second" });
        }

        [Fact]
        public void ColouredWriteEndsInTheDefaultColour()
        {
            // Mono keeps the console's colours only on a terminal, so the write runs under one.
            string code = "Villain.Output.Console.Write(\\\"x\\\", System.ConsoleColor.Red); System.Console.Write(System.Console.ForegroundColor);";
            // script -qec runs the command under a pseudo-terminal and throws its typescript into
            // /dev/null. The escaped quotes in code survive both the shell and csharp -e.
            var shell = Process.Start(new ProcessStartInfo("script", $"-qec \"csharp -r:Villain.dll -e '{code}'\" /dev/null")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            string output = shell.StandardOutput.ReadToEnd();

            // ESC[31m is the ANSI sequence for a red foreground, written before the x.
            Assert.Contains("\u001b[31mx", output);
            // The foreground colour printed after the write must be the library's default.
            Assert.Contains(Villain.Output.Console.DefaultColor.ToString(), output);
        }
    }
}
