/*
 * Names the SOULSTONE message codes from 5120 (20 × 256) through 5132.
 */
namespace Fiesta.Game.Networking.PacketTypes
{
    public enum SOULSTONE : ushort
    {
        NULL = 5120,
        HP_BUY_REQ = 5121,
        SP_BUY_REQ = 5122,
        /// <summary>
        /// Both buy requests come first, so HP_BUY_ACK is 5123, two above HP_BUY_REQ. The use pairs
        /// sit at 5127/5128 and 5129/5130.
        /// </summary>
        HP_BUY_ACK = 5123,
        SP_BUY_ACK = 5124,
        BUYFAIL_ACK = 5125,
        USEFAIL_ACK = 5126,
        HP_USE_REQ = 5127,
        HP_USESUC_ACK = 5128,
        SP_USE_REQ = 5129,
        SP_USESUC_ACK = 5130,
        HP_SOMEONEUSE_CMD = 5131,
        SP_SOMEONEUSE_CMD = 5132
    }
}
