/*
 * Names the TRADE message codes from 4864 (19 × 256) through 4900, with no gaps, covering
 * proposal, board, lock and decide steps.
 */
namespace Fiesta.Game.Networking.PacketTypes
{
    public enum TRADE : ushort
    {
        NULL = 4864,
        PROPOSE_REQ = 4865,
        /// <summary>
        /// The ASK request and its ASKNO and ASKYES acks interleave with PROPOSENO and PROPOSEYES.
        /// The propose codes therefore run 4865 to 4870 in this mixed order.
        /// </summary>
        PROPOSE_ASK_REQ = 4866,
        PROPOSE_ASKNO_ACK = 4867,
        PROPOSENO_ACK = 4868,
        PROPOSE_ASKYES_ACK = 4869,
        PROPOSEYES_ACK = 4870,
        PROPOSE_CANCEL_CMD = 4871,
        PROPOSE_CANCELED_CMD = 4872,
        START_CMD = 4873,
        CANCEL_REQ = 4874,
        CANCEL_ACK = 4875,
        CANCEL_CMD = 4876,
        /// <summary>
        /// UPBOARD, DOWNBOARD, CENBOARDING, BOARDLOCK and DECIDE each take four codes in the order
        /// REQ, FAIL_ACK, ACK, OPPOSIT… _CMD. They start at 4877, 4881, 4885, 4889 and 4895, so
        /// each success ack is REQ + 2.
        /// </summary>
        UPBOARD_REQ = 4877,
        UPBOARDFAIL_ACK = 4878,
        UPBOARD_ACK = 4879,
        OPPOSITUPBOARD_CMD = 4880,
        DOWNBOARD_REQ = 4881,
        DOWNBOARDFAIL_ACK = 4882,
        DOWNBOARD_ACK = 4883,
        OPPOSITDOWNBOARD_CMD = 4884,
        CENBOARDING_REQ = 4885,
        CENBOARDINGFAIL_ACK = 4886,
        CENBOARDING_ACK = 4887,
        OPPOSITCENBOARDING_CMD = 4888,
        BOARDLOCK_REQ = 4889,
        BOARDLOCKFAIL_ACK = 4890,
        BOARDLOCK_ACK = 4891,
        OPPOSITBOARDLOCK_CMD = 4892,
        BOARDUNLOCK_CMD = 4893,
        OPPOSITBOARDUNLOCK_CMD = 4894,
        DECIDE_REQ = 4895,
        DECIDEFAIL_ACK = 4896,
        DECIDE_ACK = 4897,
        OPPOSITDECIDE_CMD = 4898,
        TRADEFAIL_CMD = 4899,
        TRADECOMPLETE_CMD = 4900
    }
}
