/*
 * Describes the network layout as a tree that is read from and written to JSON. The tree has one
 * login server with ports for players and worlds, and a list of worlds. Each world has its own
 * ports and a list of zone servers. Load deserializes a whole file into this tree, and Serialize
 * writes it back.
 */
using System.Collections.Generic;
using System.IO;
using Villain.Data;

namespace Fiesta.Config
{
    public sealed class ServerInfo
    {
        /// <summary>
        /// Initialized so that a newly constructed ServerInfo serializes with empty, non-null
        /// sections.
        /// </summary>
        public LoginServerInfo                  Login = new LoginServerInfo();
        public List<WorldServerInfo>            Worlds = new List<WorldServerInfo>();

        public class LoginServerInfo
        {
            public class LoginServerInfoPorts
            {
                public int                 Players = 0;
                public int                 Worlds = 0;
            }

            public string                  Host = "";
            public LoginServerInfoPorts    Ports = new LoginServerInfoPorts();
        }

        public class WorldServerInfo
        {
            public class WorldServerInfoPorts
            {
                public int                  Players = 0;
                public int                  Zones = 0;
            }

            /// <summary>
            /// World IDs are bytes, so there are at most 256 distinct values.
            /// </summary>
            public byte                     ID = 0;
            public string                   Name = "";
            public string                   Host = "";
            public WorldServerInfoPorts     Ports = new WorldServerInfoPorts();
            public List<ZoneServerInfo>     Zones = new List<ZoneServerInfo>();
        }

        public class ZoneServerInfo
        {
            public class ZoneServerInfoPorts
            {
                public int                  Players = 0;
            }

            public byte                     ID = 0;
            public string                   Host = "";
            public ZoneServerInfoPorts      Ports = new ZoneServerInfoPorts();
        }

        /// <summary>
        /// Reads the whole file at once; a missing file raises File.ReadAllText's exception.
        /// </summary>
        public static ServerInfo Load(string path)
        {
            return JSON.Deserialize<ServerInfo>(File.ReadAllText(path));
        }

        public string Serialize()
        {
            return JSON.Serialize(this);
        }
    }
}
