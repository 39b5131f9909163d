/*
 * Packet IDs: high byte 25 is the group, low byte the command; Z2W_CMD is 6401.
 */
namespace Fiesta.Game.Networking.PacketTypes
{
    public enum ANNOUNCE : ushort
    {
        NULL = (25 << 8),
        Z2W_CMD = ((25 << 8) + 1),
        W2C_CMD = ((25 << 8) + 2),
    }
}
