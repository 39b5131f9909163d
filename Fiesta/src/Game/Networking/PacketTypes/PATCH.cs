/*
 * Names ushort codes as one run counting up from 2816 with no other explicit values, so each
 * member's value is 2816 plus its position: LAUNCHER_VERSION_REQ is 2817 and
 * DATA_SERVER_USER_COUNT_CMD is 2839.
 */
using Fiesta.Game.Networking;

namespace Fiesta.Game.Networking.PacketTypes
{
    public enum PATCH : ushort
    {
        NULL = 2816,
        LAUNCHER_VERSION_REQ,
        LAUNCHER_VERSION_ACK,
        NOTICE_REQ,
        NOTICE_ACK,
        CLIENT_VERSION_REQ,
        CLIENT_VERSION_ACK,
        SERVER_ALLOC_REQ,
        SERVER_ALLOC_ACK,
        INFO_REQ,
        INFO_ACK,
        INFO_DATA_REQ,
        INFO_DATA_ACK,
        FILE_INFO_REQ,
        FILE_INFO_ACK,
        FILE_DATA_REQ,
        FILE_DATA_ACK,
        CLOSE_REQ,
        STATUS_SET_REQ,
        NOTICE_SET_REQ,
        INFO_VERIFY_REQ,
        INFO_VERIFY_ACK,
        DATA_SERVER_READY_CMD,
        DATA_SERVER_USER_COUNT_CMD
    }
}
