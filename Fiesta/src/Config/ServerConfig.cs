/*
 * Loads and saves the server's ID and maintenance flag as JSON; Load returns whatever the
 * deserializer yields.
 */
using System.IO;
using Villain.Data;

namespace Fiesta.Config
{
    public sealed class ServerConfig
    {
        public byte ID;
        public bool Maintenance;

        public static ServerConfig Load(string path)
        {
            return JSON.Deserialize<ServerConfig>(File.ReadAllText(path));
        }

        public string Serialize()
        {
            return JSON.Serialize(this);
        }
    }
}
