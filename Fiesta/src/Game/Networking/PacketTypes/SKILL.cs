/*
 * Names the SKILL message codes from 4608 (18 × 256) through 4653. The range has one gap.
 */
namespace Fiesta.Game.Networking.PacketTypes
{
    public enum SKILL : ushort
    {
        NULL = 4608,
        SKILLTEACH_REQ = 4609,
        SKILLTEACHSUC_ACK = 4610,
        SKILLTEACHFAIL_ACK = 4611,
        SKILL_LEARNSUC_CMD = 4612,
        SKILL_LEARNFAIL_CMD = 4613,
        SETABSTATE_CMD = 4614,
        SOMEONESETABSTATE_CMD = 4615,
        RESETABSTATE_CMD = 4616,
        SOMEONERESETABSTATE_CMD = 4617,
        EMPOW_RESET_REQ = 4618,
        EMPOW_RESET_DB_REQ = 4619,
        EMPOW_RESET_DB_FAIL_ACK = 4620,
        /// <summary>
        /// The EMPOW_RESET block puts the database acks before the client acks. The fail ack comes
        /// before the success ack in both pairs: 4620/4621 and 4622/4623.
        /// </summary>
        EMPOW_RESET_DB_SUC_ACK = 4621,
        EMPOW_RESET_FAIL_ACK = 4622,
        EMPOW_RESET_SUC_ACK = 4623,
        EMPOWPOINT_CMD = 4624,
        EMPOWALLOC_REQ = 4625,
        EMPOWALLOC_DB_REQ = 4626,
        EMPOWALLOC_DB_ACK = 4627,
        EMPOWALLOC_ACK = 4628,
        /// <summary>
        /// Codes 4629 to 4636 have no member, so this value jumps from EMPOWALLOC_ACK's 4628 to
        /// 4637.
        /// </summary>
        SKILLEXP_CLIENT_CMD = 4637,
        REVIVE_CMD = 4638,
        SOMEONEREVIVE_CMD = 4639,
        PASSIVESKILL_LEARN_CMD = 4640,
        COOLTIME_CMD = 4641,
        PRODUCTFIELD_REQ = 4642,
        PRODUCTFIELD_ACK = 4643,
        UNLEARN_REQ = 4644,
        /// <summary>
        /// ERASE_REQ and ERASE_ACK sit between UNLEARN_REQ (4644) and UNLEARN_ACK (4647). A reply
        /// code therefore cannot be found by adding one to its request.
        /// </summary>
        ERASE_REQ = 4645,
        ERASE_ACK = 4646,
        UNLEARN_ACK = 4647,
        WARP_CMD = 4648,
        SOMEONEREVAVALTOME_CMD = 4649,
        REPLYREVIVE_CMD = 4650,
        REPLYREVIVEFAIL_CMD = 4651,
        ITEMACTIONCOOLTIME_CMD = 4652,
        JUMP_CMD = 4653
    }
}
