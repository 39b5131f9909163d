/*
 * Names six codes, 257 to 262. No member takes 256, the offset the other groups use for NULL.
 */
namespace Fiesta.Login.Worlds.Networking.PacketTypes
{
    public enum MISC : ushort
    {
        AUTHENTICATION = 257,
        AUTHENTICATION_ERROR = 258,
        AUTHENTICATION_SUCCESS = 259,
        STATUS_UPDATE = 260,
        WORLD_TRANSFER = 261,
        LOGIN_TRANSFER = 262
    }
}
