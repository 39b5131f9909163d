/*
 * Describes one world server: an ID and name taken from its configuration, and a status byte that
 * starts Offline.
 */
using static Fiesta.Config.ServerInfo;

namespace Fiesta.Worlds
{
    public sealed class World
    {
        public byte ID;
        
        private string _name;
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // Keeps at most the first 16 characters, so a 20-character name is stored as its
                // first 16.
                _name = value.Length > 16 ? value.Substring(0, 16) : value;
            }
        }

        public WorldServerInfo WorldServerInfo;

        public WorldStatus Status = WorldStatus.Offline;

        public World(WorldServerInfo worldServerInfo)
        {
            WorldServerInfo = worldServerInfo;
            ID = worldServerInfo.ID;
            Name = worldServerInfo.Name;
        }

        /// <summary>
        /// Stored as a byte; no members are defined for 0x07 and 0x08.
        /// </summary>
        public enum WorldStatus : byte
        {
            Offline = 0x00,
            Maintenance = 0x01,
            Empty = 0x02,
            Reserved = 0x03,
            UnknownError = 0x04,
            Full = 0x05,
            Low = 0x06,
            Medium = 0x09,
            High = 0x0A
        }
    }
}
