/*
 * Names the WT message codes from 5888 (23 × 256) through 5901, with no gaps.
 */
namespace Fiesta.Game.Networking.PacketTypes
{
    public enum WT : ushort
    {
        NULL = 5888,
        LICENSE_REQ = 5889,
        LICENSE_ACK = 5890,
        GRADE_CMD = 5891,
        TITLE_CMD = 5892,
        LICENSE_SET_REQ = 5893,
        LICENSE_SET_ACK = 5894,
        LICENSE_CLR_REQ = 5895,
        LICENSE_CLR_ACK = 5896,
        MOB_KILLCOUNT_SET_REQ = 5897,
        MOB_KILLCOUNT_SET_ACK = 5898,
        /// <summary>
        /// TITLE_SET_REQ is 5899, not adjacent to TITLE_CMD at 5892.
        /// </summary>
        TITLE_SET_REQ = 5899,
        TITLE_SET_ACK = 5900,
        MOBINC_CMD = 5901
    }
}
