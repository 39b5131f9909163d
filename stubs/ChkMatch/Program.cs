// Stand-in for ChkMatch.exe, the Windows tool that checks an executable against its PDB.
// `ChkMatch -c <exe> <pdb>` prints the GUID and age of the exe's CodeView (RSDS) debug record and
// those of the PDB (an MSF 7.0 PDB's stream 1, or a portable PDB's #Pdb id), and whether they match.
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace ChkMatch
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 3 || args[0] != "-c")
            {
                Console.WriteLine("Usage: ChkMatch -c <exe> <pdb>");
                return 2;
            }

            byte[] exe = File.ReadAllBytes(args[1]);
            byte[] codeView = ReadCodeView(exe);
            var exeGuid = new Guid(codeView.Skip(4).Take(16).ToArray());
            int exeAge = BitConverter.ToInt32(codeView, 20);

            byte[] pdb = File.ReadAllBytes(args[2]);
            Guid pdbGuid;
            int pdbAge;
            if (Encoding.ASCII.GetString(pdb, 0, 4) == "BSJB")
            {
                // A portable PDB: its id starts with the GUID, and the exe's record gives it age 1.
                pdbGuid = new Guid(ReadPortablePdbId(pdb).Take(16).ToArray());
                pdbAge = 1;
            }
            else
            {
                byte[] info = ReadMsfStream(pdb, 1);
                pdbAge = BitConverter.ToInt32(info, 8);
                pdbGuid = new Guid(info.Skip(12).Take(16).ToArray());
            }

            bool match = exeGuid == pdbGuid && exeAge == pdbAge;
            Console.WriteLine($"Executable: {args[1]}");
            Console.WriteLine($"Debug info file: {args[2]}");
            Console.WriteLine($"Executable: Signature: {exeGuid:B} Age: {exeAge}");
            Console.WriteLine($"Debug info file: Signature: {pdbGuid:B} Age: {pdbAge}");
            Console.WriteLine(match ? "Result: Matched" : "Result: Unmatched");
            return match ? 0 : 1;
        }

        /// <summary>
        /// Finds the RSDS record through the PE debug directory (data directory 6).
        /// </summary>
        static byte[] ReadCodeView(byte[] exe)
        {
            int pe = BitConverter.ToInt32(exe, 0x3C);
            int sections = BitConverter.ToUInt16(exe, pe + 6);
            int optionalHeader = pe + 24;
            int sectionTable = optionalHeader + BitConverter.ToUInt16(exe, pe + 20);
            int directories = optionalHeader + (BitConverter.ToUInt16(exe, optionalHeader) == 0x20B ? 112 : 96);
            int debugRva = BitConverter.ToInt32(exe, directories + 6 * 8);
            int debugSize = BitConverter.ToInt32(exe, directories + 6 * 8 + 4);

            int debug = -1;
            for (int i = 0; i < sections; i++)
            {
                int section = sectionTable + 40 * i;
                int address = BitConverter.ToInt32(exe, section + 12);
                if (debugRva >= address && debugRva < address + BitConverter.ToInt32(exe, section + 16))
                {
                    debug = debugRva - address + BitConverter.ToInt32(exe, section + 20);
                }
            }

            for (int entry = debug; debug >= 0 && entry < debug + debugSize; entry += 28)
            {
                int data = BitConverter.ToInt32(exe, entry + 24);
                if (BitConverter.ToInt32(exe, entry + 12) == 2 && Encoding.ASCII.GetString(exe, data, 4) == "RSDS")
                {
                    return exe.Skip(data).Take(24).ToArray();
                }
            }

            throw new InvalidDataException("The executable has no CodeView debug record");
        }

        /// <summary>
        /// Reads the 20-byte id at the start of the metadata stream named #Pdb.
        /// </summary>
        static byte[] ReadPortablePdbId(byte[] pdb)
        {
            int header = 16 + BitConverter.ToInt32(pdb, 12);
            int streams = BitConverter.ToUInt16(pdb, header + 2);
            for (int i = 0, position = header + 4; i < streams; i++)
            {
                int offset = BitConverter.ToInt32(pdb, position);
                int end = Array.IndexOf(pdb, (byte)0, position + 8);
                string name = Encoding.ASCII.GetString(pdb, position + 8, end - position - 8);
                if (name == "#Pdb")
                {
                    return pdb.Skip(offset).Take(20).ToArray();
                }
                position = (end + 4) & ~3;
            }

            throw new InvalidDataException("The PDB has no #Pdb stream");
        }

        /// <summary>
        /// Reads one stream of an MSF 7.0 file: the superblock names the block that lists the stream
        /// directory's blocks; the directory gives each stream's size, then its blocks.
        /// </summary>
        static byte[] ReadMsfStream(byte[] file, int stream)
        {
            if (Encoding.ASCII.GetString(file, 0, 24) != "Microsoft C/C++ MSF 7.00")
            {
                throw new InvalidDataException("Not a PDB file");
            }

            int blockSize = BitConverter.ToInt32(file, 32);
            int directorySize = BitConverter.ToInt32(file, 44);
            int blockMap = BitConverter.ToInt32(file, 52);
            Func<int, int> blocks = size => (size + blockSize - 1) / blockSize;

            var directory = new MemoryStream();
            for (int i = 0; i < blocks(directorySize); i++)
            {
                directory.Write(file, BitConverter.ToInt32(file, blockMap * blockSize + 4 * i) * blockSize, blockSize);
            }

            var reader = new BinaryReader(new MemoryStream(directory.ToArray()));
            int[] sizes = new int[reader.ReadInt32()];
            for (int i = 0; i < sizes.Length; i++)
            {
                sizes[i] = reader.ReadInt32();
            }

            for (int i = 0; i < stream; i++)
            {
                reader.BaseStream.Position += 4 * blocks(Math.Max(sizes[i], 0));
            }

            var data = new MemoryStream();
            for (int i = 0; i < blocks(sizes[stream]); i++)
            {
                data.Write(file, reader.ReadInt32() * blockSize, blockSize);
            }

            return data.ToArray().Take(sizes[stream]).ToArray();
        }
    }
}
