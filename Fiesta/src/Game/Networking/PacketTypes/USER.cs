/*
 * Names the USER message codes from 768 (3 × 256) through 871. Several unassigned ranges mean a
 * received code may match no member, and casting it to USER still succeeds with an unnamed value.
 */
namespace Fiesta.Game.Networking.PacketTypes
{
    public enum USER : ushort
    {
        NULL = 768,
        /// <summary>
        /// 769 to 771 have no member, so the first code after NULL is 772.
        /// </summary>
        XTRAP_REQ = 772,
        XTRAP_ACK = 773,
        LOGIN_REQ = 774,
        PASSWORD_CHECK_REQ = 775,
        PASSWORD_CHECK_ACK = 776,
        LOGINFAIL_ACK = 777,
        LOGIN_ACK = 778,
        WORLDSELECT_REQ = 779,
        WORLDSELECT_ACK = 780,
        WILLLOGIN_REQ = 781,
        WILLLOGIN_ACK = 782,
        LOGINWORLD_REQ = 783,
        LOGIN_DB = 784,
        LOGOUT_DB = 785,
        AVATARINFO_REQ = 786,
        AVATARINFO_ACK = 787,
        LOGINWORLD_ACK = 788,
        LOGINWORLDFAIL_ACK = 789,
        KICKOFFFROMWORLD_CMD = 790,
        CONNECTCUT_CMD = 791,
        NORMALLOGOUT_CMD = 792,
        CONNECTCUT2ZONE_CMD = 793,
        CONNECTCUT2WORLDMANAGER_CMD = 794,
        WORLD_STATUS_REQ = 795,
        WORLD_STATUS_ACK = 796,
        LOGIN_NETMARBLE_REQ = 797,
        LOGIN_NETMARBLE_DB_REQ = 798,
        AVATAR_LIST_REQ = 799,
        LOGIN_OUTSPARK_REQ = 800,

        /// <summary>
        /// 801 and 802 are unassigned.
        /// </summary>
        REGISENUMBER_REQ = 803,
        REGISENUMBER_ACK = 804,

        TEENAGER_CMD = 805,
        TEENAGER_REQ = 806,
        TEENAGER_ACK = 807,
        TEENAGER_SET_CMD = 808,
        TEENAGER_REMAIN_MIN_CMD = 809,

        IS_IP_BLOCK_REQ = 810,
        IS_IP_BLOCK_ACK = 811,

        /// <summary>
        /// 812 to 816 are unassigned.
        /// </summary>
        POSSIBLE_NEW_CONNECT_CMD = 817,
        USE_BEAUTY_SHOP_CMD = 818,
        WILL_WORLD_SELECT_REQ = 819,
        WILL_WORLD_SELECT_ACK = 820,

        CREATE_OTP_REQ = 821,
        CREATE_OTP_ACK = 822,
        LOGIN_WITH_OTP_REQ = 823,

        /// <summary>
        /// GER, TW, JP, CH and US each repeat a five-code block: LOGIN_REQ, PASSWORD_CHECK_REQ,
        /// PASSWORD_CHECK_ACK, IS_IP_BLOCK_REQ, IS_IP_BLOCK_ACK. The blocks start at 824, 829, 842,
        /// 850 and 858, leaving 834 to 841, 847 to 849 and 855 to 857 unassigned.
        /// </summary>
        GER_LOGIN_REQ = 824,
        GER_PASSWORD_CHECK_REQ = 825,
        GER_PASSWORD_CHECK_ACK = 826,
        GER_IS_IP_BLOCK_REQ = 827,
        GER_IS_IP_BLOCK_ACK = 828,

        TW_LOGIN_REQ = 829,
        TW_PASSWORD_CHECK_REQ = 830,
        TW_PASSWORD_CHECK_ACK = 831,
        TW_IS_IP_BLOCK_REQ = 832,
        TW_IS_IP_BLOCK_ACK = 833,

        JP_LOGIN_REQ = 842,
        JP_PASSWORD_CHECK_REQ = 843,
        JP_PASSWORD_CHECK_ACK = 844,
        JP_IS_IP_BLOCK_REQ = 845,
        JP_IS_IP_BLOCK_ACK = 846,

        CH_LOGIN_REQ = 850,
        CH_PASSWORD_CHECK_REQ = 851,
        CH_PASSWORD_CHECK_ACK = 852,
        CH_IS_IP_BLOCK_REQ = 853,
        CH_IS_IP_BLOCK_ACK = 854,

        US_LOGIN_REQ = 858,
        US_PASSWORD_CHECK_REQ = 859,
        US_PASSWORD_CHECK_ACK = 860,
        US_IS_IP_BLOCK_REQ = 861,
        US_IS_IP_BLOCK_ACK = 862,

        TUTORIAL_CAN_SKIP_CMD = 863,

        RETURN_CHECK_REQ = 864,
        RETURN_CHECK_ACK = 865,

        LOGOUT_LAST_DAY_REQ = 866,
        LOGOUT_LAST_DAY_ACK = 867,

        SET_RETURN_CMD = 868,

        /// <summary>
        /// The version check has two separate replies, at 870 and 871, so its highest code is 871 =
        /// 768 + 103.
        /// </summary>
        CLIENT_VERSION_CHECK_REQ = 869,
        CLIENT_WRONGVERSION_CHECK_ACK = 870,
        CLIENT_RIGHTVERSION_CHECK_ACK = 871
    }
}
