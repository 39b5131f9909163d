/*
 * Names ushort codes from 8960 to 9063. Only the first six members count up implicitly from 8960,
 * and every later member carries its own explicit value. Reordering or inserting lines below them
 * therefore shifts no existing code, but any new value has to be checked by hand against the
 * listed ones. Many operations come as a REQ, ACK and CMD triple on consecutive numbers, for
 * example KICKOUT at 8978, 8979 and 8980.
 */
using Fiesta.Game.Networking;

namespace Fiesta.Game.Networking.PacketTypes
{
    public enum MINIHOUSE : ushort
    {
        /// <summary>
        /// ACTIV_REQ through BUILDING_CMD take 8961 to 8965 from their position.
        /// </summary>
        NULL = 8960,
        ACTIV_REQ,
        ACTIV_ACK,
        BUILDING_REQ,
        BUILDING_ACK,
        BUILDING_CMD,
        /// <summary>
        /// 8966 and 8967 are left without a member.
        /// </summary>
        FUNICHERINVEN_CMD = 8968,
        FUNICHER_CMD = 8969,
        LOGINCOMPLETE_REQ = 8970,
        LOGINCOMPLETE_ACK = 8971,
        LOGINCOMPLETE_CMD = 8972,
        LOGOUTCOMPLETE_CMD = 8973,
        VISITREADY_REQ = 8974,
        VISITREADY_ACK = 8975,
        VISIT_REQ = 8976,
        VISIT_ACK = 8977,
        KICKOUT_REQ = 8978,
        KICKOUT_ACK = 8979,
        KICKOUT_CMD = 8980,
        KICKOUTCANCEL_REQ = 8981,
        KICKOUTCANCEL_ACK = 8982,
        KICKOUTCANCEL_CMD = 8983,
        EXIT_REQ = 8984,
        EXIT_ACK = 8985,
        ARRANGEMODE_REQ = 8986,
        ARRANGEMODE_ACK = 8987,
        ARRANGEMODE_CMD = 8988,
        FUNITUREINFOCOMPLETE_REQ = 8989,
        FUNITUREINFOCOMPLETE_ACK = 8990,
        REARRANGE_REQ = 8991,
        REARRANGE_ACK = 8992,
        REARRANGE_CMD = 8993,
        CREATE_FURNITURE_REQ = 8994,
        CREATE_FURNITURE_ACK = 8995,
        CREATE_FURNITURE_CMD = 8996,
        DELETE_FURNITURE_REQ = 8997,
        DELETE_FURNITURE_ACK = 8998,
        DELETE_FURNITURE_CMD = 8999,
        COMPULSIONMOVETO_REQ = 9000,
        COMPULSIONMOVETO_ACK = 9001,
        COMPULSIONMOVETO_CMD = 9002,
        MODIFY_PASSWORD_REQ = 9003,
        MODIFY_PASSWORD_ACK = 9004,
        MODIFY_PASSWORD_CMD = 9005,
        MODIFY_TITLE_REQ = 9006,
        MODIFY_TITLE_ACK = 9007,
        MODIFY_TITLE_CMD = 9008,
        MODIFY_OUTSIDE_TITLE_CMD = 9009,
        MODIFY_MAXENTERNUM_REQ = 9010,
        MODIFY_MAXENTERNUM_ACK = 9011,
        MODIFY_MAXENTERNUM_CMD = 9012,
        MODIFY_OWNERBLOG_REQ = 9013,
        MODIFY_OWNERBLOG_ACK = 9014,
        OWNERBLOG_REQ = 9015,
        OWNERBLOG_ACK = 9016,
        DB_OWNERBLOG_GET_REQ = 9017,
        DB_OWNERBLOG_GET_ACK = 9018,
        DB_OWNERBLOG_SET_REQ = 9019,
        DB_OWNERBLOG_SET_ACK = 9020,
        CHAR_ACTION_REQ = 9021,
        CHAR_ACTION_ACK = 9022,
        CHAR_ACTION_CMD = 9023,
        FURNITURE_EFFECT_REQ = 9024,
        FURNITURE_EFFECT_ACK = 9025,
        FURNITURE_EFFECT_CMD = 9026,        
        MODIFY_ITEM_INFO_OPEN_REQ = 9027,
        MODIFY_ITEM_INFO_OPEN_ACK = 9028,
        MODIFY_ITEM_INFO_OPEN_CMD = 9029,
        /// <summary>
        /// 9030 and 9031 are skipped between MODIFY_ITEM_INFO_OPEN_CMD and this member.
        /// </summary>
        MODIFY_NOTIFY_REQ = 9032,
        MODIFY_NOTIFY_ACK = 9033,
        MODIFY_NOTIFY_CMD = 9034,
        PORTAL_LIST_CMD = 9035,
        PORTAL_ADD_CMD = 9036,
        PORTAL_DEL_REQ = 9037,
        PORTAL_DEL_ACK = 9038,
        PORTAL_DEL_CMD = 9039,
        PORTAL_OPEN_REQ = 9040,
        PORTAL_OPEN_ACK = 9041,
        /// <summary>
        /// 9042 has no member, and 9045 is likewise skipped before PORTAL_EFFECT_REQ; neither
        /// PORTAL_OPEN nor PORTAL_CLOSE has a CMD member.
        /// </summary>
        PORTAL_CLOSE_REQ = 9043,
        PORTAL_CLOSE_ACK = 9044,
        PORTAL_EFFECT_REQ = 9046,
        PORTAL_EFFECT_ACK = 9047,
        PORTAL_EFFECT_CMD = 9048,
        DB_PORTAL_LIST_REQ = 9049,
        DB_PORTAL_LIST_ACK = 9050,
        DB_VISITER_COUNT_REQ = 9051,
        DB_VISITER_COUNT_ACK = 9052,
        DB_PORTAL_ADD_REQ = 9053,
        DB_PORTAL_ADD_ACK = 9054,
        DB_PORTAL_DEL_REQ = 9055,
        DB_PORTAL_DEL_ACK = 9056,
        /// <summary>
        /// FURNITURE_ENDURE_CMD at 9057 stands alone. The emotion groups after it return to REQ,
        /// ACK and CMD triples, ending at 9063.
        /// </summary>
        FURNITURE_ENDURE_CMD = 9057,
        FURNITURE_EMOTION_REQ = 9058,
        FURNITURE_EMOTION_ACK = 9059,
        FURNITURE_EMOTION_CMD = 9060,
        FURNITURE_EMOTION_CANCEL_REQ = 9061,
        FURNITURE_EMOTION_CANCEL_ACK = 9062,
        FURNITURE_EMOTION_CANCEL_CMD = 9063

    }
}
