/*
 * Names ushort codes from 3584 to 3681. Explicit anchors at 3604, 3614, 3624, 3634, 3644, 3654 and
 * 3674 leave the numbers between each short group and the next anchor unused.
 */
using Fiesta.Game.Networking;

namespace Fiesta.Game.Networking.PacketTypes
{
    public enum PARTY : ushort
    {    
        NULL = 3584,
        FUNDAMENTAL_CMD,
        JOIN_REQ,
        JOINPROPOSE_REQ,
        JOINPROPOSE_ALLOW_ACK,
        JOINPROPOSE_REJECT_ACK,
        JOINPROPOSE_TIMEOUT_ACK,
        JOIN_ACK,
        JOIN_CMD,
        MEMBER_LIST_CMD,
        LEAVE_REQ,
        LEAVE_ACK,
        /// <summary>
        /// LEAVE_CMD is 3596, and 3597 to 3603 have no member.
        /// </summary>
        LEAVE_CMD,

        KICKOFF_REQ = 3604,
        KICKOFF_ACK,
        KICKOFF_CMD,

        DISMISS_ACK = 3614,
        DISMISS_CMD,

        CHANGEMASTER_REQ = 3624,
        CHANGEMASTER_ACK,
        CHANGEMASTER_CMD,

        MEMBERINFORM_CMD = 3634,
        MEMBERCLASS_CMD,

        LOGIN_CMD = 3644,
        LOGININFO_CMD,
        LOGOUT_CMD = 3654,
        LOGOUTINFO_CMD,
        MEMBERINFOREQ_CMD,
        MEMBERLOCATION_CMD,

        /// <summary>
        /// From MEMBERMAPOUT at 3658 the count runs on to FINDER_DELETE_YOUR_MSG_CMD at 3670, which
        /// leaves 3671 to 3673 free before SET_LOOTER_REQ.
        /// </summary>
        MEMBERMAPOUT,
        ITEM_LOOTING_SET,
        ITEM_LOOTING_CMD,
        ITEM_LOOTING_ZONE_CMD,
        MEMBERINFORM_REQ,
        MEMBERINFORM_ACK,
        FINDER_ADD_REQ,
        FINDER_ADD_ACK,
        FINDER_DELETE_REQ,
        FINDER_DELETE_ACK,
        FINDER_LIST_REQ,
        FINDER_LIST_ACK,
        FINDER_DELETE_YOUR_MSG_CMD,

        SET_LOOTER_REQ = 3674,
        SET_LOOTER_ACK,
        SET_LOOTER_CMD,
        SET_LOOTER_BROAD_CMD,
        ZONE_SET_LOOTER_CMD,
        ITEM_JOIN_LOOTING_CMD,
        ZONE_JOIN_CMD,
        ZONE_LEAVE_CMD
    }
}
