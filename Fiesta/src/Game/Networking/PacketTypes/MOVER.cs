/*
 * Names ushort codes counting up from 13056 with no other explicit values, so position alone fixes
 * each value: RIDE_ON_REQ is 13057 and SKILLBASH_FLD_CAST_REQ ends the list at 13071.
 */
using Fiesta.Game.Networking;

namespace Fiesta.Game.Networking.PacketTypes
{
    public enum MOVER : ushort
    {
        NULL = 13056,
        RIDE_ON_REQ,
        RIDE_ON_CMD,
        RIDE_ON_FAIL_CMD,
        SOMEONE_RIDE_ON_CMD,
        RIDE_OFF_REQ,
        RIDE_OFF_CMD,
        RIDE_OFF_FAIL_CMD,
        SOMEONE_RIDE_OFF_CMD,
        FEEDING_ERROR_CMD,
        HUNGRY_CMD,
        LINKDATA_WORLD_CMD,
        LINKDATA_ZONE_CMD,
        MOVESPEED_CMD,

        SKILLBASH_OBJ_CAST_REQ,
        SKILLBASH_FLD_CAST_REQ,

    }
}
