/*
 * Names the SYSLOG codes from 12800 (50 × 256) through 12821.
 */
namespace Fiesta.Game.Networking.PacketTypes
{
    public enum SYSLOG : ushort
    {
        NULL = 12800,
        ACCOUNT_LOGIN_SUCCESS = 12801,
        ACCOUNT_LOGIN_FAILURE = 12802,
        ACCOUNT_LOGOUT = 12803,
        CHAR_CREATED = 12804,
        CHAR_DELETED = 12805,
        CHAR_ENTER_GAME = 12806,
        CHAR_LEAVE_GAME = 12807,
        CHAR_LEVEL_UP = 12808,
        CHAR_ZONE_TRANSITION = 12809,
        CHAR_DEATH = 12810,
        CHAR_VICTORY = 12811,
        CHAR_LOOT = 12812,
        CHAR_ITEM_BUY = 12813,
        CHAR_ITEM_SELL = 12814,
        CHAR_QUEST_STARTED = 12815,
        CHAR_QUEST_FINISHED = 12816,
        SERVER_CCU = 12817,
        /// <summary>
        /// 12818 and 12819 are unassigned, so the last two members continue at 12820.
        /// </summary>
        CHAR_ITEMMONEY_BUY = 12820,
        CHAR_ITEM_REBUY = 12821
    }
}
