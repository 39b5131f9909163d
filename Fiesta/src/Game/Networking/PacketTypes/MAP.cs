/*
 * Defines the MAP group of packet command codes as ushort values; a member without a value takes
 * the previous member's value plus one, so inserting or reordering a member in an implicit run
 * shifts every later code up to the next explicit value.
 */
using Fiesta.Game.Networking;

namespace Fiesta.Game.Networking.PacketTypes
{
    /// <summary>
    /// The base is 1536 = 6 * 256, so TONORMALCOORD_CMD counts up to 1564.
    /// </summary>
    public enum MAP : ushort
    {
        NULL = 1536,
        LOGIN_REQ,
        LOGIN_ACK,
        LOGINCOMPLETE_CMD,
        LOGINFAIL_ACK,
        LOGOUT_CMD,
        LINK_REQ,
        LINKCANCEL_ACK,
        LINKALLOW_ACK,
        LINKSAME_CMD,
        LINKOTHER_CMD,
        LINKSTART_CMD,
        LINKEND_CMD,
        LINKRESERVE_REQ,
        LINKRESERVE_ACK,
        REGIST_CMD,
        EXPBONUS_RNG,
        ITEMBONUS_RNG,
        FREEPKZONE_ON_CMD,
        FREEPKZONE_OFF_CMD,
        WING_SAVE_REQ,
        WING_SAVE_ACK,
        WING_FLY_REQ,
        WING_FLY_ACK,
        PARTYBATTLEZONE_ON_CMD,
        PARTYBATTLEZONE_OFF_CMD,
        TOWNPORTAL_REQ,
        TOWNPORTAL_ACK,
        TONORMALCOORD_CMD,


        LINK_FAIL_CMD = 1565,

        MULTY_LINK_CMD = 1566,
        MULTY_LINK_SELECT_REQ = 1567,
        MULTY_LINK_SELECT_ACK = 1568,

        /// <summary>
        /// This explicit value skips 1569 to 1574, which have no member in this enum.
        /// </summary>
        FIELD_ATTRIBUTE_CMD = 1575,

        KQTEAMBATTLEZONE_ON_CMD = 1576,
        /// <summary>
        /// Implicitly 1577, one above KQTEAMBATTLEZONE_ON_CMD.
        /// </summary>
        KQTEAMBATTLEZONE_OFF_CMD,

        LINKEND_CLIENT_CMD = 1578,
        CAN_USE_REVIVEITEM_CMD = 1579,

        INDUN_LEVEL_VIEW_CMD = 1580,

    }
}
