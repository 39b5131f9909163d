/*
 * Packet IDs for avatar creation, erasure, renaming and guild data. Each is group 5 in the high
 * byte plus a command number in the low byte.
 */
namespace Fiesta.Game.Networking.PacketTypes
{
    public enum AVATAR : ushort
    {
        /// <summary>
        /// NULL holds the bare group value 0x500 (1280), so commands start at 1281.
        /// </summary>
        NULL = (0x5 << 8),
        CREATE_REQ = ((0x5 << 8) + 1),
        CREATEDATA_REQ = ((0x5 << 8) + 2),
        CREATEDATAFAIL_ACK = ((0x5 << 8) + 3),
        CREATEFAIL_ACK = ((0x5 << 8) + 4),
        CREATEDATASUC_ACK = ((0x5 << 8) + 5),
        CREATESUCC_ACK = ((0x5 << 8) + 6),
        ERASE_REQ = ((0x5 << 8) + 7),
        ERASEDATA_REQ = ((0x5 << 8) + 8),
        ERASEDATAFAIL_ACK = ((0x5 << 8) + 9),
        ERASEFAIL_ACK = ((0x5 << 8) + 10),
        ERASEDATASUC_ACK = ((0x5 << 8) + 11),
        ERASESUCC_ACK = ((0x5 << 8) + 12),
        /// <summary>
        /// Commands run consecutively from 1 to 22 with no gaps.
        /// </summary>
        NC_USP_USER_CHARACTER_INSERT = ((0x5 << 8) + 13),
        NC_USP_USER_CHARACTER_DELETE = ((0x5 << 8) + 14),
        RENAME_REQ = ((0x5 << 8) + 15),
        RENAME_ACK = ((0x5 << 8) + 16),
        RENAME_DB_REQ = ((0x5 << 8) + 17),
        RENAME_DB_ACK = ((0x5 << 8) + 18),
        GUILD_DATA_REQ = ((0x5 << 8) + 19),
        GUILD_DATA_ACK = ((0x5 << 8) + 20),
        GUILD_MEMBER_DATA_REQ = ((0x5 << 8) + 21),
        GUILD_MEMBER_DATA_ACK = ((0x5 << 8) + 22),
    }
}
