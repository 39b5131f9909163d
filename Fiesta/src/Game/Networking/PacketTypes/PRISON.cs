/*
 * Gives names to the ushort message codes of the PRISON group, so that handlers can switch on a
 * name instead of a raw number. The enum holds only constants.
 */
namespace Fiesta.Game.Networking.PacketTypes
{
    public enum PRISON : ushort
    {
        /// <summary>
        /// NULL is 7936, which is 31 × 256. Each later member adds one, ending at ADD_ACK = 7936 +
        /// 24 = 7960, with no gaps.
        /// </summary>
        NULL = 7936,
        ADD_GM_REQ = 7937,
        ADD_GM_ACK = 7938,
        OK_CMD = 7939,
        END_REQ = 7940,
        END_ACK = 7941,
        GET_REQ = 7942,
        GET_ACK = 7943,
        UNDOING_CMD = 7944,
        ALTER_GM_REQ = 7945,
        ALTER_GM_ACK = 7946,
        NC_DATA_PRISON_ADD_GM_REQ = 7947,
        NC_DATA_PRISON_ADD_GM_ACK = 7948,
        NC_DATA_PRISON_UPDATE_MIN_CMD = 7949,
        NC_DATA_PRISON_GET_REQ = 7950,
        NC_DATA_PRISON_GET_ACK = 7951,
        NC_DATA_PRISON_ALTER_GM_REQ = 7952,
        NC_DATA_PRISON_ALTER_GM_ACK = 7953,
        NC_ZONE_PRISON_END_CMD = 7954,
        NC_ZONE_PRISON_GO_REQ = 7955,
        NC_ZONE_PRISON_GO_ACK = 7956,
        GIVE_UP_REQ = 7957,
        GIVE_UP_FAIL_ACK = 7958,
        ADD_REQ = 7959,
        ADD_ACK = 7960
    }
}
