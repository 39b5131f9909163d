/*
 * Assigns a ushort code to each message in one group, all sharing the high byte 0x29, so the high
 * byte names the group and the low byte names the message.
 */
namespace Fiesta.Game.Networking.PacketTypes
{
    public enum INSTANCE_DUNGEON : ushort
    {
        /// <summary>
        /// NULL takes the group's base value, with a low byte of zero; 0x2909, for example, is this
        /// base plus 9.
        /// </summary>
        NULL = 0x2900,
        EMPTY_DUNGEON_CMD = 0x2901,
        DELETE_DUNGEON_CMD = 0x2902,
        RESET_COUNTDOWN_CMD = 0x2903,
        FIND_RNG = 0x2904,
        /// <summary>
        /// Codes jump from 0x2904 to 0x2908. Casting 0x2905 to this enum still compiles and runs,
        /// but the result matches no named member.
        /// </summary>
        LEVEL_SELECT_CHECK_REQ = 0x2908,
        LEVEL_SELECT_CHECK_ACK = 0x2909,
        LEVEL_SELECT_CHECK_ECHO_REQ = 0x290A,
        LEVEL_SELECT_CHECK_ECHO_ACK = 0x290B,
        LEVEL_SELECT_MENU_REQ = 0x290C,
        LEVEL_SELECT_MENU_ACK = 0x290D,
        LEVEL_SELECT_JOIN_REQ = 0x290E,
        LEVEL_SELECT_JOIN_ACK = 0x290F,
        LEVEL_SELECT_JOIN_ECHO_REQ = 0x2910,
        LEVEL_SELECT_JOIN_ECHO_ACK = 0x2911,
        RANK_RESULT_CMD = 0x2912,
        RANK_SAVE_DB_CMD = 0x2913,
        RANK_SAVE_WORLD_CMD = 0x2914,
        RANK_UPDATE_DB_REQ = 0x2915,
        RANK_UPDATE_DB_ACK = 0x2916,
        RANK_LIST_REQ = 0x2917,
        RANK_LIST_ACK = 0x2918,
        MAP_REGIST_CMD = 0x2919,
        RANK_REQ = 0x291A,
        RANK_TAB_DAMAGEDEALT_REQ = 0x291B,
        RANK_TAB_DAMAGETAKEN_REQ = 0x291C,
        RANK_TAB_HEALINGDONE_REQ = 0x291D,
        RANK_TAB_MYRANK_REQ = 0x291E,
        RANK_ACK = 0x291F,
        RANK_MYRANK_CMD = 0x2920,
        RANK_TAB_DAMAGEDEALT_ACK = 0x2921,
        RANK_TAB_DAMAGETAKEN_ACK = 0x2922,
        RANK_TAB_HEALINGDONE_ACK = 0x2923,
        RANK_TAB_MYRANK_ACK = 0x2924,
        RANK_NEW_RANK_MSG = 0x2925
    }
}
