/*
 * Names ushort codes from 13568 to 13587. Only SET_NAME_DB_REQ = 13571 re-anchors the count, which
 * leaves 13570 unused after SET_TENDENCY_DB_REQ at 13569.
 */
using Fiesta.Game.Networking;

namespace Fiesta.Game.Networking.PacketTypes
{
    public enum PET : ushort
    {
        NULL = 13568,
        SET_TENDENCY_DB_REQ,
        SET_NAME_DB_REQ = 13571,
        SET_NAME_DB_ACK,
        ASK_NEW_NAME_REQ,
        ASK_NEW_NAME_ACK,
        SET_NAME_REQ,
        SET_NAME_ACK,
        SET_NAME_CANCEL_REQ,
        SET_NAME_CANCEL_ACK,
        LOAD_INFO_DB_REQ,
        LOAD_INFO_DB_ACK,
        CREATE_DB_REQ,
        CREATE_DB_ACK,
        REMOVE_DB_REQ,
        REMOVE_DB_ACK,
        USE_ITEM_FAIL_ACK,
        LINK_RESUMMON_CMD,
        SET_NAME_CMD
    }
}
