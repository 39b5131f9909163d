/*
 * Names the QUEST message codes from 4352 (17 × 256) through 4384, rising in unbroken steps of
 * one.
 */
namespace Fiesta.Game.Networking.PacketTypes
{
    public enum QUEST : ushort
    {
        /// <summary>
        /// Every member has an explicit value, so reordering lines leaves each code unchanged. C#
        /// also accepts two members with the same number, so a copied value would compile silently
        /// as an alias.
        /// </summary>
        NULL = 4352,
        SCRIPT_CMD_REQ = 4353,
        SCRIPT_CMD_ACK = 4354,
        DB_SET_INFO_REQ = 4355,
        DB_SET_INFO_ACK = 4356,
        DB_CLEAR_REQ = 4357,
        DB_CLEAR_ACK = 4358,
        GIVE_UP_REQ = 4359,
        GIVE_UP_ACK = 4360,
        DB_GIVE_UP_REQ = 4361,
        DB_GIVE_UP_ACK = 4362,
        CLIENT_SCENARIO_DONE_REQ = 4363,
        CLIENT_SCENARIO_DONE_ACK = 4364,
        NOTIFY_MOB_KILL_CMD = 4365,
        SCENARIO_RUN_CMD = 4366,
        SELECT_START_REQ = 4367,
        SELECT_START_ACK = 4368,
        REWARD_SELECT_ITEM_INDEX_CMD = 4369,
        REWARD_NEED_SELECT_ITEM_CMD = 4370,
        ERR = 4371,
        START_REQ = 4372,
        START_ACK = 4373,
        READ_REQ = 4374,
        READ_ACK = 4375,
        DB_READ_REQ = 4376,
        DB_READ_ACK = 4377,
        DB_DONE_REQ = 4378,
        DB_DONE_ACK = 4379,
        RESET_TIME_CMD = 4380,
        RESET_TIME_ZONE_CMD = 4381,
        RESET_TIME_CLIENT_CMD = 4382,
        JOBDUNGEON_FIND_RNG = 4383,
        /// <summary>
        /// 4385 is the first code above this group's last member. A new member appended here needs
        /// its own explicit value.
        /// </summary>
        JOBDUNGEON_LINK_FAIL_CMD = 4384
    }
}
