/*
 * Packet IDs for player booths: opening, closing, browsing, trading and searching. Each has group
 * 26 in the high byte and a command in the low byte.
 */
namespace Fiesta.Game.Networking.PacketTypes
{
    public enum BOOTH : ushort
    {
        /// <summary>
        /// 26 &lt;&lt; 8 is 6656, so OPEN_REQ is 6657 and SEARCH_BOOTH_CLOSED_CMD is 6679.
        /// </summary>
        NULL = (26 << 8),
        OPEN_REQ = ((26 << 8) + 1),
        OPEN_ACK = ((26 << 8) + 2),
        SOMEONEOPEN_CMD = ((26 << 8) + 3),
        CLOSE_REQ = ((26 << 8) + 4),
        CLOSE_ACK = ((26 << 8) + 5),
        SOMEONECLOSE_CMD = ((26 << 8) + 6),
        ENTRY_REQ = ((26 << 8) + 7),
        ENTRY_SELL_ACK = ((26 << 8) + 8),
        ENTRY_BUY_ACK = ((26 << 8) + 9),
        REFRESH_REQ = ((26 << 8) + 10),
        REFRESH_SELL_ACK = ((26 << 8) + 11),
        REFRESH_BUY_ACK = ((26 << 8) + 12),
        /// <summary>
        /// The command sits in one byte, so a group can hold at most 255 commands after NULL.
        /// </summary>
        ITEMTRADE_REQ = ((26 << 8) + 13),
        ITEMTRADE_ACK = ((26 << 8) + 14),
        BUYREFRESH_CMD = ((26 << 8) + 15),
        INTERIORSTART_REQ = ((26 << 8) + 16),
        INTERIORSTART_ACK = ((26 << 8) + 17),
        SOMEONEINTERIORSTART_CMD = ((26 << 8) + 18),
        SEARCH_ITEM_LIST_CATEGORIZED_REQ = ((26 << 8) + 19),
        SEARCH_ITEM_LIST_CATEGORIZED_ACK = ((26 << 8) + 20),
        SEARCH_BOOTH_POSITION_REQ = ((26 << 8) + 21),
        SEARCH_BOOTH_POSITION_ACK = ((26 << 8) + 22),
        SEARCH_BOOTH_CLOSED_CMD = ((26 << 8) + 23),
    }
}
