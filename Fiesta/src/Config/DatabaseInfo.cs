using System.Collections.Generic;
using System.IO;
using Villain.Data;

namespace Fiesta.Config
{
    /// <summary>
    /// Connection information for the databases, keyed by name.
    /// </summary>
    public sealed class DatabaseInfo : Dictionary<string, DatabaseInfo.Info>
    {
        /// <summary>
        /// Connection settings for one database. The fields start as empty strings so that keys
        /// missing from the JSON do not leave them null.
        /// </summary>
        public class Info
        {
            public string Host          = "";
            public string Username      = "";
            public string Password      = "";
            public string Database      = "";
        }

        /// <summary>
        /// Loads a file containing a serialized DatabaseInfo object.
        /// </summary>
        public static DatabaseInfo Load(string path)
        {
            // The result is copied entry by entry into a new DatabaseInfo, because the
            // deserializer produces a plain Dictionary and not this subclass.
            var to = new DatabaseInfo();
            var from = JSON.Deserialize<Dictionary<string, Info>>(File.ReadAllText(path));

            // A file that deserializes to null gives an empty DatabaseInfo instead of null.
            // Duplicate keys cannot reach Add, because the source is already a dictionary.
            if (from != null)
            {
                foreach (var entry in from)
                    to.Add(entry.Key, entry.Value);
            }

            return to;
        }

        /// <summary>
        /// Serializes DatabaseInfo object and returns the result.
        /// </summary>
        public string Serialize()
        {
            return JSON.Serialize(this);
        }
    }
}
