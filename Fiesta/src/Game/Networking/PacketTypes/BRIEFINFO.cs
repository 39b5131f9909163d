/*
 * Packet IDs for brief information about visible entities such as characters, mobs, dropped items,
 * doors, effects and pets. Each is group 7 in the high byte plus a command in the low byte.
 */
namespace Fiesta.Game.Networking.PacketTypes
{
    public enum BRIEFINFO : ushort
    {
        /// <summary>
        /// 0x7 &lt;&lt; 8 is 1792, so INFORM_CMD is 1793.
        /// </summary>
        NULL = (0x7 << 8),
        INFORM_CMD = ((0x7 << 8) + 1),
        CHANGEDECORATE_CMD = ((0x7 << 8) + 2),
        CHANGEUPGRADE_CMD = ((0x7 << 8) + 3),
        UNEQUIP_CMD = ((0x7 << 8) + 4),
        CHANGEWEAPON_CMD = ((0x7 << 8) + 5),
        LOGINCHARACTER_CMD = ((0x7 << 8) + 6),
        CHARACTER_CMD = ((0x7 << 8) + 7),
        REGENMOB_CMD = ((0x7 << 8) + 8),
        MOB_CMD = ((0x7 << 8) + 9),
        DROPEDITEM_CMD = ((0x7 << 8) + 10),
        ITEMONFIELD_CMD = ((0x7 << 8) + 11),
        MAGICFIELDSPREAD_CMD = ((0x7 << 8) + 12),
        MAGICFIELDINFO_CMD = ((0x7 << 8) + 13),
        BRIEFINFODELETE_CMD = ((0x7 << 8) + 14),
        BUILDDOOR_CMD = ((0x7 << 8) + 15),
        DOOR_CMD = ((0x7 << 8) + 16),
        EFFECTBLAST_CMD = ((0x7 << 8) + 17),
        EFFECT_CMD = ((0x7 << 8) + 18),
        MINIHOUSEBUILD_CMD = ((0x7 << 8) + 19),
        MINIHOUSE_CMD = ((0x7 << 8) + 20),
        /// <summary>
        /// The numbering skips 21 and 23, so low bytes stop matching declaration order from here
        /// on; PET_CMD is 1792 + 29 = 1821.
        /// </summary>
        PLAYER_LIST_INFO_APPEAR_CMD = ((0x7 << 8) + 22),
        ABSTATE_CHANGE_CMD = ((0x7 << 8) + 24),
        ABSTATE_CHANGE_LIST_CMD = ((0x7 << 8) + 25),
        REGENMOVER_CMD = ((0x7 << 8) + 26),
        MOVER_CMD = ((0x7 << 8) + 27),
        REGENPET_CMD = ((0x7 << 8) + 28),
        PET_CMD = ((0x7 << 8) + 29),
    }
}
