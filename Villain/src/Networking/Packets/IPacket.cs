/*
 * Contract for a packet that reports its missing byte count, accepts more bytes and returns its
 * data.
 */
namespace Villain.Networking.Packets
{
    public interface IPacket
    {
        long MissingDataLength { get; }
        byte[] ExtraData { get; set; }

        byte[] AppendMissingData(byte[] data);
        byte[] GetData();
    }
}
