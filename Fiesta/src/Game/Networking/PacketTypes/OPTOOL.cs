/*
 * Names ushort codes from 2560 to 2604 with no unused number in between. Every explicit value
 * after NULL matches the number the implicit count would have given, so the list reads as one
 * unbroken run.
 */
using Fiesta.Game.Networking;

namespace Fiesta.Game.Networking.PacketTypes
{
    public enum OPTOOL : ushort
    {
        NULL = 2560,
        S2SCONNECT_LIST_REQ,
        S2SCONNECT_LIST_ACK,
        CLOSE_SERVER_REQ,
        CLOSE_SERVER_ACK,
        MAP_USER_LIST_REQ,
        MAP_USER_LIST_ACK,
        CONNECT_BRIF_REQ,
        CONNECT_BRIF_ACK,
        KQ_SCHEDULE_REQ,
        KQ_SCHEDULE_ACK,
        KQ_CHANGE_CMD,
        KQ_MAP_ALLOC_INFO_REQ,
        KQ_MAP_ALLOC_INFO_ACK,
        SET_CLIENT_NUM_OF_USER_LIMIT,
        REQ_CLIENT_NUM_OF_USER_LIMIT,
        ACK_CLIENT_NUM_OF_USER_LIMIT,

        /// <summary>
        /// A new member placed without a value between ACK_CLIENT_NUM_OF_USER_LIMIT (2576) and this
        /// line would also get 2577 and share it with KQ_DELETE_CMD. The same holds before each
        /// explicit value below.
        /// </summary>
        KQ_DELETE_CMD = 2577,

        LOGIN_USER_RATABLE_GET_REQ = 2578,
        LOGIN_USER_RATABLE_GET_ACK,
        LOGIN_USER_RATABLE_SET_CMD,

        GUILD_TOURNAMENT_CHANGE_CMD = 2581,
        GUILD_TOURNAMENT_CHANGE_ACK,

        LOGON_PROCESS_TIME_VIEW_CLR = 2583,
        LOGON_PROCESS_TIME_VIEW_REQ,
        LOGON_PROCESS_TIME_VIEW_ACK,

        WM_SEND_PACKET_STATISTICS_CLR = 2586,
        WM_SEND_PACKET_STATISTICS_REQ,
        WM_SEND_PACKET_STATISTICS_ACK,

        CHARACTER_DELETE_REQ = 2589,
        CHARACTER_DELETE_ACK,
        CHARACTER_DELETE_CMD,

        GUILD_CHANGE_MEMBER_GRADE_REQ = 2592,
        GUILD_CHANGE_MEMBER_GRADE_ACK,

        GUILD_TOURNAMENT_SCHEDULE_RESET_REQ = 2594,
        GUILD_TOURNAMENT_SCHEDULE_RESET_ACK,

        GUILD_DATA_CHANGE_REQ = 2596,
        GUILD_DATA_CHANGE_ACK,

        KQ_ALL_RESET_CMD = 2598,

        FIND_USER_REQ = 2599,
        FIND_USER_ACK,

        KICK_USER_REQ = 2601,
        KICK_USER_ACK,

        GUILD_DISMISS_CANCEL_REQ = 2603,
        GUILD_DISMISS_CANCEL_ACK

    }
}
