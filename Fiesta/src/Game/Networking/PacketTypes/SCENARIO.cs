/*
 * Names the SCENARIO message codes from 6912 (27 × 256) through 6946. Most of them are single
 * commands with no paired ack.
 */
namespace Fiesta.Game.Networking.PacketTypes
{
    public enum SCENARIO : ushort
    {
        NULL = 6912,
        RUNEFFECT_CMD = 6913,
        ANIMATION_CMD = 6914,
        MESSAGENPC_CMD = 6915,
        MESSAGENOTICE_CMD = 6916,
        /// <summary>
        /// AREAENTRY and AREALEAVE are the only request/ack pairs here, at 6917/6918 and 6919/6920.
        /// </summary>
        AREAENTRY_REQ = 6917,
        AREAENTRY_ACK = 6918,
        AREALEAVE_REQ = 6919,
        AREALEAVE_ACK = 6920,
        DOORSTATE_CMD = 6921,
        LIGHT_CMD = 6922,
        OBJTYPECHANGE_CMD = 6923,
        CHATWIN_CMD = 6924,
        ANIMATE_CMD = 6925,
        FOG_CMD = 6926,
        PLAYERLIKEMOB_ANIMATE_CMD = 6927,
        BRIEFEFFECT_CMD = 6928,
        NPCCHAT_CMD = 6929,
        MESSAGE_CMD = 6930,
        /// <summary>
        /// No member has 6931, so the code jumps from MESSAGE_CMD to CAMERA_MOVE_CMD. A 6931 cast
        /// to SCENARIO has no name, and Enum.IsDefined returns false for it.
        /// </summary>
        CAMERA_MOVE_CMD = 6932,
        SCRIPTMESSAGE_CMD = 6933,
        TIMER_CMD = 6934,
        MAPMARK_CMD = 6935,
        MAP_OBJECT_CONTROL_CMD = 6936,
        DIALOG_CMD = 6937,
        TOPVIEW_CMD = 6938,
        SYSTEM_MESSAGE_CMD = 6939,
        HIDE_OTHER_PLAYER_CMD = 6940,
        EFFECT_TIMER_CMD = 6941,
        DIRECTIONAL_ARROW_CMD = 6942,
        DEL_DIRECTIONAL_ARROW_CMD = 6943,
        RANKING_LIST_CMD = 6944,
        TIMER_START_CMD = 6945,
        /// <summary>
        /// C# allows the trailing comma, so a new member can be appended below without editing this
        /// line.
        /// </summary>
        TIMER_END_CMD = 6946,
    }
}
