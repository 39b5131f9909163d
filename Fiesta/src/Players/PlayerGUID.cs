/*
 * Records a GUID issued for a user ID together with its creation time;
 * PlayerManager.GrabPlayerGUID discards entries older than five minutes.
 */
using System;

namespace Fiesta.Players
{
    public sealed class PlayerGUID
    {
        public string GUID;
        public uint UserID;
        public DateTime Created;

        public PlayerGUID(string guid, uint userID, DateTime created)
        {
            GUID = guid;
            UserID = userID;
            Created = created;
        }
    }

}
