/*
 * Numbers the messages of the KQ group as ushort values under the high byte 0x16, running from
 * NULL at 0x1600 up to 0x163D.
 */
namespace Fiesta.Game.Networking.PacketTypes
{
    public enum KQ : ushort
    {
        /// <summary>
        /// NULL holds the base 0x1600; LIST_ACK at 0x1602 is the base plus 2 and one above
        /// LIST_REQ.
        /// </summary>
        NULL = 0x1600,
        LIST_REQ = 0x1601,
        LIST_ACK = 0x1602,
        STATUS_REQ = 0x1603,
        STATUS_ACK = 0x1604,
        JOIN_REQ = 0x1605,
        JOIN_ACK = 0x1606,
        JOIN_CANCEL_REQ = 0x1607,
        JOIN_CANCEL_ACK = 0x1608,
        SCHEDULE_REQ = 0x1609,
        SCHEDULE_ACK = 0x160A,
        NOTIFY_CMD = 0x160B,
        START_CMD = 0x160C,
        /// <summary>
        /// The W2Z and Z2W names alternate here, and W2Z_MAKE_REQ at 0x160D is paired by name with
        /// the next code, Z2W_MAKE_ACK at 0x160E.
        /// </summary>
        W2Z_MAKE_REQ = 0x160D,
        Z2W_MAKE_ACK = 0x160E,
        W2Z_START_CMD = 0x160F,
        Z2W_END_CMD = 0x1610,
        W2Z_DESTROY_CMD = 0x1611,
        COMPLETE_CMD = 0x1612,
        FAIL_CMD = 0x1613,
        SCORE_CMD = 0x1614,
        REWARD_REQ = 0x1615,
        REWARDSUC_ACK = 0x1616,
        REWARDFAIL_ACK = 0x1617,
        RESTDEADNUM_CMD = 0x1618,
        ENTRYRESPONCE_REQ = 0x1619,
        ENTRYRESPONCE_ACK = 0x161A,
        LIST_REFRESH_REQ = 0x161B,
        LIST_TIME_ACK = 0x161C,
        LIST_ADD_ACK = 0x161D,
        LIST_DELETE_ACK = 0x161E,
        LIST_UPDATE_ACK = 0x161F,
        /// <summary>
        /// The sequence skips 0x1620, moving from LIST_UPDATE_ACK at 0x161F to SCORE_SIMPLE_CMD at
        /// 0x1621, so a raw 0x1620 has no member.
        /// </summary>
        SCORE_SIMPLE_CMD = 0x1621,
        MOBKILLNUMBER_CMD = 0x1622,
        NOREWARD_CMD = 0x1623,
        JOINING_ALARM_CMD = 0x1624,
        JOINING_ALARM_END_CMD = 0x1625,
        JOINING_ALARM_LIST = 0x1626,
        VOTE_START_REQ = 0x1627,
        VOTE_START_ACK = 0x1628,
        VOTE_VOTING_CMD = 0x1629,
        VOTE_VOTING_REQ = 0x162A,
        VOTE_VOTING_ACK = 0x162B,
        VOTE_RESULT_SUC_CMD = 0x162C,
        VOTE_RESULT_FAIL_CMD = 0x162D,
        VOTE_CANCEL_CMD = 0x162E,
        VOTE_BAN_MSG_CMD = 0x162F,
        VOTE_BAN_MSG_LOGOFF_CMD = 0x1630,
        JOIN_LIST_REQ = 0x1631,
        JOIN_LIST_ACK = 0x1632,
        LINK_TO_FORCE_BY_BAN_CMD = 0x1633,
        VOTE_START_CHECK_REQ = 0x1634,
        VOTE_START_CHECK_ACK = 0x1635,
        SCORE_INFO_CMD = 0x1636,
        TEAM_SELECT_REQ = 0x1637,
        TEAM_SELECT_ACK = 0x1638,
        TEAM_SELECT_CMD = 0x1639,
        TEAM_TYPE_CMD = 0x163A,
        PLAYER_DISJOIN_CMD = 0x163B,
        SCORE_BOARD_INFO_CMD = 0x163C,
        /// <summary>
        /// 0x163D is the last code, 0x3D or 61 above the base.
        /// </summary>
        WINTER_EVENT_2014_SCORE_CMD = 0x163D
    }
}
