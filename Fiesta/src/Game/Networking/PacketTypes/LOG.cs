/*
 * Gives names to ushort codes spread over several separate ranges from 256 up to 5117, laid down
 * as runs that start at an explicit value and then count up by one per member. The members are not
 * declared in ascending order: the 4896 and 5096 runs come first and the run anchored at 256
 * follows, so numeric order and declaration order differ. Most members take their value from their
 * position, so moving, inserting or deleting a member that has no explicit value shifts every
 * later member of its run.
 */
using Fiesta.Game.Networking;

namespace Fiesta.Game.Networking.PacketTypes
{
    /// <summary>
    /// The ushort base type keeps every value within 0 to 65535. Casting any ushort to LOG compiles
    /// even when no member has that value, and ToString then returns the bare number.
    /// </summary>
    public enum LOG : ushort
    {
        /// <summary>
        /// USER_LOGIN and USER_LOGOUT follow as 4897 and 4898.
        /// </summary>
        USER_LOGINFAIL = 4896,
        USER_LOGIN,
        USER_LOGOUT,
        /// <summary>
        /// The 22 members from _0 to _L run without gaps from 5096 to 5117 (5096 + 21).
        /// </summary>
        GAME_DATA_TYPE_0 = 5096,
        GAME_DATA_TYPE_1,
        GAME_DATA_TYPE_2,
        GAME_DATA_TYPE_3,
        GAME_DATA_TYPE_4,
        GAME_DATA_TYPE_5,
        GAME_DATA_TYPE_6,
        GAME_DATA_TYPE_7,
        GAME_DATA_TYPE_8,
        GAME_DATA_TYPE_9,
        GAME_DATA_TYPE_A,
        GAME_DATA_TYPE_B,
        GAME_DATA_TYPE_C,
        GAME_DATA_TYPE_D,
        GAME_DATA_TYPE_E,
        GAME_DATA_TYPE_F,
        GAME_DATA_TYPE_G,
        GAME_DATA_TYPE_H,
        GAME_DATA_TYPE_I,
        GAME_DATA_TYPE_J,
        GAME_DATA_TYPE_K,
        GAME_DATA_TYPE_L,
        /// <summary>
        /// Restarts the count far below the previous run, so GAME_ADD through GAME_ADD_ACK become
        /// 257 to 259. Most later groups start at a value ending in 6, such as 266, 276 and 286,
        /// which leaves unused numbers between groups.
        /// </summary>
        NULL = 256,
        GAME_ADD,
        GAME_ADD_REQ,
        GAME_ADD_ACK,
        GAME_LOGIN = 266,
        GAME_LOGOUT,
        GAME_LOGIN_SPAWN_APPS,
        GAME_LINK = 271,
        GMAE_LOGOUT_ZONEINFO,
        GAME_CREATE_AVATAR,
        GAME_DELETE_AVATAR,
        GAME_HIT = 276,
        GAME_MOVE,
        GAME_PRISON = 281,
        GAME_PRISON_RELEASE,
        GAME_LEVEL_UP = 286,
        GAME_LEVEL_DOWN,
        GAME_CHANGE_CLASS,
        GAME_PK = 296,
        GAME_PKED,
        GAME_MK,
        GAME_MKED,
        GAME_MK_GETEXP,
        GAME_MK_GETEXPINFIELD,
        GAME_SKILL_LEARN = 306,
        GAME_SKILL_DELETE,
        GAME_SKILL_USE,
        GAME_STATE_SET = 311,
        GAME_STATE_CLEAR,
        GAME_CHARGED_BUFF_SET,
        GAME_CHARGED_BUFF_CLR,
        GAME_QUEST_GET = 316,
        GAME_QUEST_COMPLETE,
        GAME_QUEST_SET_INFO,
        GAME_QUEST_ITEM_GET,
        GAME_QUEST_DELETE,
        GAME_KQ_ENTER,
        GAME_KQ_LEAVE,
        /// <summary>
        /// This run has no further explicit values, so GAME_ITEM_BREAK is 325 and GAME_MONEY_CHANGE
        /// ends it at 354. Adding a member in the middle pushes every later item and money code up
        /// by one.
        /// </summary>
        GAME_ITEM_MOB_DROP_RATE = 324,
        GAME_ITEM_BREAK,
        GAME_ITEM_TAKE,
        GAME_ITEM_DROP,
        GAME_ITEM_BUY,
        GAME_ITEM_SELL,
        GAME_ITEM_TRADE,
        GAME_ITEM_USE,
        GAME_ITEM_INVEN_MOVE,
        GAME_ITEM_EQUIP,
        GAME_ITEM_UNEQUIP,
        GAME_ITEM_CREATE,
        GAME_ITEM_STORE_IN,
        GAME_ITEM_STORE_OUT,
        GAME_ITEM_UPGRADE,
        GAME_ITEM_PRODUCT,
        GAME_ITEM_TITLE,
        GAME_ITEM_MOB_DROP,
        GAME_ITEM_MERGE,
        GAME_ITEM_SPLIT,
        GAME_ITEM_SOULSTONEBUY,
        GAME_ITEM_USELOT,
        GAME_ITEM_USEALL,
        GAME_ITEM_BOOTH_BUY,
        GAME_ITEM_BOOTH_SELL,
        GAME_ITEM_PRODUCT_STUFF,
        GAME_MONEY_DEPOSIT,
        GAME_MONEY_WITHDRAW,
        GAME_MONEY_TRADE_INCOME,
        GAME_MONEY_TRADE_OUTGO,
        GAME_MONEY_CHANGE,
        GAME_ENCHANNT = 356,
        GAME_DISENCHANT,
        GAME_PARTY_CREATE = 366,
        GAME_PARTY_JOIN,
        GAME_PARTY_LEAVE,
        GAME_PARTY_CHG_MAS,
        GAME_PARTY_DELETE,
        GAME_PARTY_BANISH,
        GAME_FRIEND_ADD = 376,
        GAME_FRIEND_DELETE,
        GAME_MAS_PUP_ADD = 386,
        GAME_MAS_PUP_DELETE,
        GAME_GUILD_CREATE = 396,
        GAME_GUILD_DELETE,
        GAME_GUILD_TYPE,
        GAME_GUILD_GRADE,
        GAME_GUILD_WAR_DECLARE,
        GAME_GUILD_WAR_ACCEPT,
        GAME_GUILD_WAR_RESULT,
        GAME_GUILD_M_JOIN = 416,
        GAME_GUILD_M_LEAVE,
        GAME_GUILD_M_BANISH,
        GAME_GUILD_M_GRADE,
        GAME_GUILD_K_MONEY_WITHDRAW = 426,
        GAME_GUILD_G_REWARD_MONEY,
        GAME_GUILD_4_REWARD_FAME,
        GAME_GUILD_G_REWARD_EXP,
        GAME_GUILD_4_TOURNAMENT_RESULT,
        GAME_GUILD_G_REWARD_TOKEN,
        GAME_GUILD_G_REWARD_MONEY_DIVISION,
        GAME_CHARGE_WITHDRAW = 446,
        GAME_MINIHOUSE = 456,
        GAME_MINIHOUSE_BUILDING,
        GAME_MINIHOUSE_VISIT,
        /// <summary>
        /// From here the values jump to the 4366 to 5029 range, and each group is re-anchored by
        /// its own explicit value.
        /// </summary>
        GAME_PET = 506,
        GAME_EMBLEM = 4366,
        GAME_QUEST_REWARD_EXP = 4376,
        GAME_QUEST_REWARD_MONEY,
        GAME_QUEST_REWARD_ITEM,
        GAME_QUEST_REWARD_ABSTATE,
        GAME_QUEST_REWARD_FAME,
        GAME_QUEST_REWARD_PET,
        GAME_QUEST_REWARD_MINIHOUSE,
        GAME_QUEST_REWARD_TITLE,
        GAME_ARENA_PVP = 4396,
        GAME_ARENA_FBZ = 4406,
        GAME_ARENA_CNG = 4416,
        GAME_ARENA_GUILD = 4426,
        GAME_ITEM_PUT_ON_BELONGED = 4436,
        GAME_SEAWAR = 4496,
        REGENLOCATESAVE_CMD = 4586,
        GAME_MINIGAME = 4596,
        /// <summary>
        /// The twelve members from here run from 4606 to 4617, so GAME_ITEM_PUT_ON_BELONGED_EXT is
        /// 4617, far from GAME_ITEM_PUT_ON_BELONGED at 4436.
        /// </summary>
        GAME_ITEM_TAKE_INVEN_EXT = 4606,
        GAME_ITEM_DROP_INVEN_EXT,
        GAME_ITEM_BUY_INVEN_EXT,
        GAME_ITEM_SELL_INVEN_EXT,
        GAME_ITEM_USE_INVEN_EXT,
        GAME_ITEM_INVEN_MOVE_INVEN_EXT,
        GAME_ITEM_EQUIP_INVEN_EXT,
        GAME_ITEM_UNEQUIP_INVEN_EXT,
        GAME_ITEM_CREATE_INVEN_EXT,
        GAME_ITEM_STORE_IN_INVEN_EXT,
        GAME_ITEM_STORE_OUT_INVEN_EXT,
        GAME_ITEM_PUT_ON_BELONGED_EXT,
        GAME_ITEM_CW_BREAKATZERO = 4626,
        WEDDING_PROPOSE_EXE = 4696,
        WEDDING_PROPOSE_CANCEL,
        WEDDING_DIVORCE_REQ,
        WEDDING_DIVORCE_EXE,
        WEDDING_DIVORCE_CANCEL,
        WEDDING_HALL_RESERVE,
        WEDDING_HALL_START,
        WEDDING_HALL_CANCEL,
        WEDDING_WEDDING_EXE,
        /// <summary>
        /// The sixteen academy members span 4946 to 4961.
        /// </summary>
        GUILD_ACADEMY_JOIN = 4946,
        GUILD_ACADEMY_LEAVE,
        GUILD_ACADEMY_VANISH,
        GUILD_ACADEMY_SET_MASTER,
        GUILD_ACADEMY_GRADUATE,
        GUILD_ACADEMY_GUILD_INVITE,
        GUILD_ACADEMY_CHAT_BAN,
        GUILD_ACADEMY_MASTER_TELEPORT,
        GUILD_ACADEMY_SET_REWARD_MONEY,
        GUILD_ACADEMY_SET_REWARD_ITEM,
        GUILD_ACADEMY_CLEAR_REWARD_MONEY,
        GUILD_ACADEMY_CLEAR_REWARD_ITEM,
        GUILD_ACADEMY_REWARD_MONEY,
        GUILD_ACADEMY_REWARD_ITEM,
        GUILD_ACADEMY_REWARD_ITEM_PAY,
        GUILD_ACADEMY_LEVEL_UP,
        GAME_MK2_START = 5006,
        GAME_MK2_SUCCESS,
        GAME_MK2_FAIL,
        GAME_MK2_DEAD,
        GAME_MK_DROP_ITEM = 5016,
        /// <summary>
        /// MOVER_RAREMOVER is 5019 and ITEMMONEY_BUY is 5020, which puts the next member at 5021;
        /// 5017 is left unused.
        /// </summary>
        MOVER_UPGRADE = 5018,
        MOVER_RAREMOVER,
        ITEMMONEY_BUY,

        RANDOMOPTION_CHANGE, //  5021 
        RANDOMOPTION_CHANGE_BEFORE,
        RANDOMOPTION_CHANGE_AFTER,

        RANDOMOPTION_USE_CONSUME_ITEM_TO_TARGET_ITEM,

        UES_FRIEND_POINT,

        /// <summary>
        /// 5027 and 5028 stay unused before the next explicit value.
        /// </summary>
        CLASS_CHANGE_REQ,        // 5026

        RANDOMOPTION_RECOVER_COUNT_LIMIT = 5029,
    }
}
