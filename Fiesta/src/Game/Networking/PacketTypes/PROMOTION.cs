/*
 * Names the PROMOTION message codes from 10240 (40 × 256) through 10246, with no gaps.
 */
namespace Fiesta.Game.Networking.PacketTypes
{
    public enum PROMOTION : ushort
    {
        NULL = 10240,
        USER_REQ = 10241,
        USER_ACK = 10242,
        USER_CMD = 10243,
        DB_REWARD_REQ = 10244,
        DB_REWARD_ACK = 10245,
        REWARD_ITEM_CMD = 10246
    }
}
