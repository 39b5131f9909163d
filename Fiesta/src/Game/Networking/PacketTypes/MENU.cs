/*
 * Names ushort codes from 3840 to 3856 as one counting run from 3840 with explicit re-anchors;
 * 3853 is the only number in that span with no member.
 */
using Fiesta.Game.Networking;

namespace Fiesta.Game.Networking.PacketTypes
{
    public enum MENU : ushort
    {
        NULL = 3840,
        SERVERMENU_REQ,
        SERVERMENU_ACK,
        SHOPOPENWEAPON_CMD,
        SHOPOPENSKILL_CMD,
        SHOPOPENSOULSTONE_CMD,
        SHOPOPENITEM_CMD,
        OPENSTORAGE_FAIL_CMD,
        OPENSTORAGE_CMD,
        SHOPOPENTABLE_WEAPON_CMD,
        SHOPOPENTABLE_SKILL_CMD,
        SHOPOPENTABLE_ITEM_CMD,
        
        GUILDMENUOPEN_CMD = 3852,


        RANDOMOPTION_CMD = 3854,
        SERVERMENU_CLOSE_CMD,

        INDUNRANK_CMD = 3856

    }
}
