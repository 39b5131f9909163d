/*
 * Names ushort codes from 512 to 625. The first 31 members count up without gaps from 512 to 542,
 * and CHAR_LOGOFF_STATISTICS = 543 continues that run exactly. Later groups are re-anchored by
 * explicit values with gaps at 546, 572, 574, 575 and 586 to 606. In the middle of the list
 * declaration order is not numeric order: a block at 559 appears before one at 556.
 */
using Fiesta.Game.Networking;

namespace Fiesta.Game.Networking.PacketTypes
{
    public enum MISC : ushort
    {
        NULL = 512,
        S2SCONNECTION_RDY,
        S2SCONNECTION_REQ,
        S2SCONNECTION_ACK,
        HEARTBEAT_REQ,
        HEARTBEAT_ACK,
        SEED_REQ,
        SEED_ACK,
        USER_COUNT_CMD,
        CONNECTER_REQ,
        CONNECTER_ACK,
        DELIVER_WM_LOGIN_ACDB_CMD,
        DELIVER_WM_LOGIN_ALDB_CMD,
        GAMETIME_REQ,
        GAMETIME_ACK,
        CLIENT_DEBUG_MSG_CMD,
        RESTMINUTE_CMD,
        ZONERINGLINKTEST_RNG,
        PINGTEST_CLIENT_ZONE_DB,
        PINGTEST_TOOL_WM_CLIENT_ZONE_DB,
        PINGTEST_TOOL_WM_DB,
        PINGTEST_TOOL_WM_ZONE_DB,
        PINGTEST_TOOL_WM_ZONE,
        HIDE_EXCEPT_ME_ON_CMD,
        HIDE_EXCEPT_ME_OFF_CMD,
        APEX_SERVER_DATA_CMD,
        APEX_CLIENT_DATA_CMD,
        WEB_KEY_REQ,
        WEB_KEY_ACK,
        WEB_DB_KEY_REQ,
        WEB_DB_KEY_ACK,

        CHAR_LOGOFF_STATISTICS = 543,

        /// <summary>
        /// TIMEFROMWORLD_CMD follows as 545, and 546 has no member.
        /// </summary>
        EVENT_HIT3_ADD_CASH = 544,
        TIMEFROMWORLD_CMD,

        START_THE_BOOM_CMD = 547,

        WHSHANDLEFIX_CMD = 548,
        WHSHANDLEREPAIR_CMD,

        XTRAP2_SERVER_DATA_CMD = 550,
        XTRAP2_CLIENT_DATA_CMD,

        XTRAP2_OPTOOL_READ_CODEMAP_REQ = 552,
        XTRAP2_OPTOOL_READ_CODEMAP_ACK,

        CONNECTFROMWHERE_REQ = 554,
        CONNECTFROMWHERE_ACK,

        CONNECTFROMWHERE_DB_REQ = 559,
        CONNECTFROMWHERE_DB_ACK,

        EVENT_L20_DB_REQ = 556,
        EVENT_L20_DB_ACK,
        EVENT_L20_CMD,

        SERVERPARAMETER_REQ = 559,
        SERVERPARAMETER_ACK,

        CS_REQ = 561,
        CS_ACK,
        CS_CLOSE,

        HACK_SCAN_STORE_CMD = 564,
        HACK_SCAN_STORE_DB_CMD,


        APEX_CLIENT_CHCSTART_CMD = 566,

        EVENT_DONE_MUNSANG_Z2WM = 567,
        EVENT_DONE_MUNSANG_WM2ACC,
        EVENT_DONE_MUNSANG_ACC2WM,
        EVENT_DONE_MUNSANG_WM2Z,
        EVENT_DONE_MUNSANG_Z2CLI,

        /// <summary>
        /// 573 is followed by a gap at 574 and 575 before CLIENT_LOADING_BUG_DETECT_CMD, whose run
        /// reaches EVENT_LONG_TIME_PLAY_CMD at 579.
        /// </summary>
        GM_CHAT_COLOR_REQ = 573,
        CLIENT_LOADING_BUG_DETECT_CMD = 576,
        DB_CLIENT_LOADING_BUG_DETECT_CMD,
        MISCERROR_CMD,
        EVENT_LONG_TIME_PLAY_CMD,


        GET_CHAT_BLOCK_SPAM_FILTER_DB_CMD = 580,
        GET_CHAT_BLOCK_SPAM_FILTER_CMD,
        SET_CHAT_BLOCK_SPAM_FILTER_CMD,
        SET_CHAT_BLOCK_SPAM_FILTER_DB_CMD,
        CHAT_BLOCK_SPAMER_BLOCKTIME_CMD,



        /// <summary>
        /// After this member, 586 to 606 have no member.
        /// </summary>
        SERVER_TIME_NOTIFY_CMD = 585,


        /// <summary>
        /// The remaining nineteen members count up from here without explicit values and end with
        /// ITEMSHOP_URL_DB_ACK at 625, so an insertion anywhere below shifts the rest.
        /// </summary>
        SPAMMER_REPORT_REQ = 607,
        SPAMMER_REPORT_ACK,
        SPAMMER_CHAT_BAN_REQ,
        SPAMMER_CHAT_BAN_ACK,
        SPAMMER_SET_DB_CHAT_BAN_REQ,
        SPAMMER_SET_DB_CHAT_BAN_ACK,
        SPAMMER_ZONE_CHAT_BAN_CMD,
        SPAMMER_RELEASE_CHAT_BAN_REQ,
        SPAMMER_RELEASE_CHAT_BAN_ACK,
        SPAMMER_RELEASE_CHAT_BAN_DB_REQ,
        SPAMMER_RELEASE_CHAT_BAN_DB_ACK,
        EVENTNPC_STANDSTART_ZONE_CMD,
        EVENTNPC_STANDEND_ZONE_CMD,
        EVENTNPC_STANDSTART_CLIENT_CMD,
        EVENTNPC_STANDEND_CLIENT_CMD,
        ITEMSHOP_URL_REQ,
        ITEMSHOP_URL_ACK,
        ITEMSHOP_URL_DB_REQ,
        ITEMSHOP_URL_DB_ACK

    }
}
