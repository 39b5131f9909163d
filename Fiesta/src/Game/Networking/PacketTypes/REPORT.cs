/*
 * Names the REPORT message codes from 8192 (32 × 256) through 8204. The NC_DATA_ members at 8199
 * to 8204 repeat the ADD, CANCEL and GET request/ack pairs of 8193 to 8198 under separate codes.
 */
namespace Fiesta.Game.Networking.PacketTypes
{
    public enum REPORT : ushort
    {
        NULL = 8192,
        ADD_REQ = 8193,
        ADD_ACK = 8194,
        CANCEL_REQ = 8195,
        CANCEL_ACK = 8196,
        GET_REQ = 8197,
        GET_ACK = 8198,
        NC_DATA_REPORT_ADD_REQ = 8199,
        NC_DATA_REPORT_ADD_ACK = 8200,
        NC_DATA_REPORT_CANCEL_REQ = 8201,
        NC_DATA_REPORT_CANCEL_ACK = 8202,
        NC_DATA_REPORT_GET_REQ = 8203,
        NC_DATA_REPORT_GET_ACK = 8204
    }
}
