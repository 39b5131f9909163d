/*
 * Names the RAID message codes from 11264 (44 × 256) through 11332, using low-byte offsets 0 to 68
 * without gaps. Most actions take a block of adjacent codes: a request, its ack, then one or more
 * commands. A handler can therefore rely on the grouping shown but not on a fixed block size.
 */
namespace Fiesta.Game.Networking.PacketTypes
{
    public enum RAID : ushort
    {
        NULL = 11264,
        /// <summary>
        /// MAKE uses four codes, 11265 to 11268: REQ, ACK, BROAD_CMD and ZONE_MAKE_CMD. DISMISS and
        /// LOOTING_TYPE follow with their own command pairs.
        /// </summary>
        MAKE_REQ = 11265,
        MAKE_ACK = 11266,
        MAKE_BROAD_CMD = 11267,
        ZONE_MAKE_CMD = 11268,
        MEMBER_LIST_CMD = 11269,
        DISMISS_BROAD_CMD = 11270,
        ZONE_DISMISS_CMD = 11271,
        LOOTING_TYPE_REQ = 11272,
        LOOTING_TYPE_ACK = 11273,
        LOOTING_TYPE_BROAD_CMD = 11274,
        ZONE_LOOTING_TYPE_CMD = 11275,
        /// <summary>
        /// INVITATION uses six codes, 11276 to 11281. Its REQ/ACK/CMD triple is followed by an
        /// ANSWER triple in the same order.
        /// </summary>
        INVITATION_REQ = 11276,
        INVITATION_ACK = 11277,
        INVITATION_CMD = 11278,
        INVITATION_ANSWER_REQ = 11279,
        INVITATION_ANSWER_ACK = 11280,
        INVITATION_ANSWER_CMD = 11281,
        MEMBER_JOIN_BROAD_CMD = 11282,
        ZONE_MEMBER_JOIN_CMD = 11283,
        LEAVE_REQ = 11284,
        LEAVE_ACK = 11285,
        LEAVE_BROAD_CMD = 11286,
        ZONE_LEAVE_CMD = 11287,
        /// <summary>
        /// VANISH uses five codes, 11288 to 11292, in the order REQ, ACK, CMD, BROAD_CMD, ZONE_
        /// CMD.
        /// </summary>
        VANISH_REQ = 11288,
        VANISH_ACK = 11289,
        VANISH_CMD = 11290,
        VANISH_BROAD_CMD = 11291,
        ZONE_VANISH_CMD = 11292,
        ZONE_LOGIN_CMD = 11293,
        LOGININFO_CMD = 11294,
        ZONE_LOGOUT_CMD = 11295,
        LOGOUTINFO_CMD = 11296,
        MAPOUT_CMD = 11297,
        MEMBERINFORM_CMD = 11298,
        MEMBERCLASS_CMD = 11299,
        WORLD_MEMBERCLASS_CMD = 11300,
        MEMBER_BROADCAST_INFO_CMD = 11301,
        LOCATION_CMD = 11302,
        SLOT_MOVE_REQ = 11303,
        SLOT_MOVE_ACK = 11304,
        SLOT_MOVE_BROAD_CMD = 11305,
        ZONE_SLOT_MOVE_CMD = 11306,
        /// <summary>
        /// SET_LEADER, SET_SUB_LEADER, DEL_SUB_LEADER and SET_LOOTER all repeat the VANISH layout
        /// of five codes. They start at 11307, 11312, 11317 and 11322.
        /// </summary>
        SET_LEADER_REQ = 11307,
        SET_LEADER_ACK = 11308,
        SET_LEADER_CMD = 11309,
        SET_LEADER_BROAD_CMD = 11310,
        ZONE_SET_LEADER_CMD = 11311,
        SET_SUB_LEADER_REQ = 11312,
        SET_SUB_LEADER_ACK = 11313,
        SET_SUB_LEADER_CMD = 11314,
        SET_SUB_LEADER_BROAD_CMD = 11315,
        ZONE_SET_SUB_LEADER_CMD = 11316,
        DEL_SUB_LEADER_REQ = 11317,
        DEL_SUB_LEADER_ACK = 11318,
        DEL_SUB_LEADER_CMD = 11319,
        DEL_SUB_LEADER_BROAD_CMD = 11320,
        ZONE_DEL_SUB_LEADER_CMD = 11321,
        SET_LOOTER_REQ = 11322,
        SET_LOOTER_ACK = 11323,
        SET_LOOTER_CMD = 11324,
        SET_LOOTER_BROAD_CMD = 11325,
        ZONE_SET_LOOTER_CMD = 11326,
        /// <summary>
        /// CHAT and WARNING each close the range with a three-code REQ, ACK, BROAD_CMD block, at
        /// 11327 and 11330.
        /// </summary>
        CHAT_REQ = 11327,
        CHAT_ACK = 11328,
        CHAT_BROAD_CMD = 11329,
        WARNING_REQ = 11330,
        WARNING_ACK = 11331,
        WARNING_BROAD_CMD = 11332
    }
}
