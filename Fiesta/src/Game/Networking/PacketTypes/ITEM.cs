/*
 * Gives each message in the item group a ushort code whose high byte is 0x0C, with the low byte
 * counting up from 0x00 at NULL. Requests and their replies mostly sit on consecutive values, with
 * the REQ name one below its ACK. Because the type is ushort, every value here fits in two bytes.
 */
namespace Fiesta.Game.Networking.PacketTypes
{
    public enum ITEM : ushort
    {
        /// <summary>
        /// NULL is the base value 0x0C00, written as 0xC00 without the leading zero; 0xC0F, for
        /// example, is the base plus 15.
        /// </summary>
        NULL = 0xC00,
        CELLCHANGE_CMD = 0xC01,
        EQUIPCHANGE_CMD = 0xC02,
        BUY_REQ = 0xC03,
        BUY_ACK = 0xC04,
        /// <summary>
        /// The usual order is reversed here: SELL_ACK takes 0xC05 and SELL_REQ takes the higher
        /// 0xC06. Code that takes a reply to be its request plus one pairs these two wrongly.
        /// </summary>
        SELL_ACK = 0xC05,
        SELL_REQ = 0xC06,
        DROP_REQ = 0xC07,
        DROP_ACK = 0xC08,
        PICK_REQ = 0xC09,
        PICK_ACK = 0xC0A,
        RELOC_REQ = 0xC0B,
        RELOC_ACK = 0xC0C,
        SPLIT_REQ = 0xC0D,
        SPLIT_ACK = 0xC0E,
        EQUIP_REQ = 0xC0F,
        /// <summary>
        /// RINGEQUIP_REQ sits between EQUIP_REQ and EQUIP_ACK, so EQUIP_ACK is two above EQUIP_REQ
        /// rather than one.
        /// </summary>
        RINGEQUIP_REQ = 0xC10,
        EQUIP_ACK = 0xC11,
        UNEQUIP_REQ = 0xC12,
        UNEQUIP_ACK = 0xC13,
        SOMEONEPICK_CMD = 0xC14,
        USE_REQ = 0xC15,
        USE_ACK = 0xC16,
        UPGRADE_REQ = 0xC17,
        UPGRADE_ACK = 0xC18,
        USEABORT_CMD = 0xC19,
        USECOMPLETE_CMD = 0xC1A,
        PICKOTHER_ACK = 0xC1B,
        DEPOSIT_REQ = 0xC1C,
        DEPOSIT_ACK = 0xC1D,
        WITHDRAW_REQ = 0xC1E,
        WITHDRAW_ACK = 0xC1F,
        CHARGEDINVENOPEN_REQ = 0xC20,
        CHARGEDINVENOPEN_ACK = 0xC21,
        CHARGED_WITHDRAW_REQ = 0xC22,
        CHARGED_WITHDRAW_ACK = 0xC23,
        BREAKSUCCESS_CMD = 0xC24,
        BREAKFAIL_CMD = 0xC25,
        GUILD_STORAGE_WITHDRAW_REQ = 0xC26,
        GUILD_STORAGE_WITHDRAW_ACK = 0xC27,
        OPENSTORAGEPAGE_REQ = 0xC28,
        SOMEONEUSE_CMD = 0xC29,
        DISMANTLE_REQ = 0xC2A,
        DISMANTLE_ACK = 0xC2B,
        REWARDINVENOPEN_REQ = 0xC2C,
        REWARDINVENOPEN_ACK = 0xC2D,
        REWARDINVENOPENFAIL_ACK = 0xC2E,
        GUILD_ACADEMY_REWARD_STORAGE_WITHDRAW_REQ = 0xC2F,
        GUILD_ACADEMY_REWARD_STORAGE_WITHDRAW_ACK = 0xC30,
        GUILD_ACADEMY_REWARD_STORAGE_DEPOSIT_REQ = 0xC31,
        GUILD_ACADEMY_REWARD_STORAGE_DEPOSIT_ACK = 0xC32,
        MH_FURNITURE_ENDURE_KIT_USE_REQ = 0xC33,
        MH_FURNITURE_ENDURE_KIT_USE_ACK = 0xC34,
        WEAPONENDURE_CHARGE_REQ = 0xC35,
        WEAPONENDURE_CHARGE_ACK = 0xC36,
        WEAPONENDURESET_CMD = 0xC37,
        ITEMBREAK_CMD = 0xC38,
        REVIVEITEMUSE_CMD = 0xC39,
        REVIVEITEMUSEFAIL_CMD = 0xC3A,
        DICE_GAME_CMD = 0xC3B,
        DICE_GAME_START_REQ = 0xC3C,
        DICE_GAME_START_ACK = 0xC3D,
        DICE_GAME_START_CMD = 0xC3E,
        DICE_GAME_RESULT_CMD = 0xC3F,
        ENCHANT_ADD_GEM_REQ = 0xC40,
        ENCHANT_ADD_GEM_ACK = 0xC41,
        ENCHANT_REMOVE_GEM_REQ = 0xC42,
        ENCHANT_REMOVE_GEM_ACK = 0xC43,
        ENCHANT_ADD_NEW_SOCKET_REQ = 0xC44,
        ENCHANT_ADD_NEW_SOCKET_ACK = 0xC45,
        ENCHANT_SET_GEM_LOT_CMD = 0xC46,
        BUY_SUC_ACTION_CMD = 0xC47,
        EQUIP_BELONGED_CANCEL_USE_REQ = 0xC48,
        EQUIP_BELONGED_CANCEL_USE_ACK = 0xC49,
        AUTO_ARRANGE_INVEN_REQ = 0xC4A,
        AUTO_ARRANGE_INVEN_ACK = 0xC4B,
        ACCOUNT_STORAGE_OPEN_CMD = 0xC4C,
        ACCOUNT_STORAGE_CLOSE_CMD = 0xC4D,
        USE_ACTIVESKILL_REQ = 0xC4E,
        USE_ACTIVESKILL_ACK = 0xC4F,
        MINIMON_EQUIP_REQ = 0xC50,
        MOVER_UPGRADE_REQ = 0xC51,
        MOVER_UPGRADE_ACK = 0xC52,
        RANDOMOPTION_CHANGE_REQ = 0xC53,
        RANDOMOPTION_CHANGE_ACK = 0xC54,
        CHAT_COLOR_CHANGE_REQ = 0xC55,
        CHAT_COLOR_CHANGE_ACK = 0xC56,
        TERMEXTEND_REQ = 0xC57,
        TERMEXTEND_ACK = 0xC58,
        REPURCHASE_REQ = 0xC59,
        REPURCHASE_ACK = 0xC5A,
        SELL_ITEM_LIST_CMD = 0xC5B,
        SELL_ITEM_INSERT_CMD = 0xC5C,
        SELL_ITEM_DELETE_CMD = 0xC5D,
        CLASS_CHANGE_REQ = 0xC5E,
        CLASS_CHANGE_ACK = 0xC5F,
        OPENCLASSCHANGEMENU_CMD = 0xC60,
        RANDOMOPTION_CHANGE_ACCEPT_REQ = 0xC61,
        RANDOMOPTION_CHANGE_ACCEPT_ACK = 0xC62,
        /// <summary>
        /// No member takes 0xC63, because the values step from 0xC62 straight to 0xC64. A received
        /// 0xC63 cast to this enum stays unnamed.
        /// </summary>
        SHIELDENDURE_CHARGE_REQ = 0xC64,
        SHIELDENDURE_CHARGE_ACK = 0xC65,
        SHIELDENDURESET_CMD = 0xC66,
        MAPLINK_SCROLL_REQ = 0xC67,
        MAPLINK_SCROLL_ACK = 0xC68,
        MIX_ITEM_REQ = 0xC69,
        MIX_ITEM_ACK = 0xC6A,
        RANDOMOPTION_RECOVER_COUNT_LIMIT_REQ = 0xC6B,
        RANDOMOPTION_RECOVER_COUNT_LIMIT_ACK = 0xC6C,
        /// <summary>
        /// NEW_UPGRADE_REQ and NEW_UPGRADE_ACK have their own codes, 0xC6D and 0xC6E, separate from
        /// UPGRADE_REQ and UPGRADE_ACK at 0xC17 and 0xC18.
        /// </summary>
        NEW_UPGRADE_REQ = 0xC6D,
        NEW_UPGRADE_ACK = 0xC6E,
        BRACELET_UPGRADE_REQ = 0xC6F,
        /// <summary>
        /// BRACELET_UPGRADE_ACK at 0xC70 is the highest code in the group, 0x70 or 112 above the
        /// base.
        /// </summary>
        BRACELET_UPGRADE_ACK = 0xC70
    }
}
