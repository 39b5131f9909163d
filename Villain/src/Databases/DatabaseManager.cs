/*
 * Keeps a static registry of SQLServer containers by key and hooks each container's state changes,
 * so that a change to Closed raises OnClosed with that key. Close disposes every registered
 * container but leaves them in the registry.
 */
using System;
using System.Collections.Generic;

namespace Villain.Databases
{
    /// <summary>
    /// Manages all the databases
    /// </summary>
    public static class DatabaseManager
    {
        /// <summary>
        /// Stored as object so Get can cast to any SQLServer subtype; Get throws for an unknown key
        /// or the wrong type.
        /// </summary>
        private static Dictionary<string, object> _databases = new Dictionary<string, object>();
        public static Action<string> OnClosed;

        /// <summary>
        /// Adds a new database container.
        /// </summary>
        public static void Add<TDatabase>(string key, TDatabase value) where TDatabase : SQLServer
        {
            if (value != null)
            {
                // Plain assignment replaces any handler already set on this container.
                value.OnStateChange = (state) =>
                {
                    if (state == System.Data.ConnectionState.Closed)
                    {
                        Closed(key);
                    }
                };
            }

            // A null container is still registered, just without a hook; a duplicate key throws
            // here.
            _databases.Add(key, value);
        }

        /// <summary>
        /// Gets a database container
        /// </summary>
        public static TDatabase Get<TDatabase>(string key) where TDatabase : SQLServer
        {
            return (TDatabase)_databases[key];
        }

        public static void Close()
        {
            foreach (var item in _databases)
            {
                if (item.Value is SQLServer sqlServer)
                {
                    sqlServer.Dispose();
                }
            }
        }

        public static void Closed(string key)
        {
            OnClosed?.Invoke(key);
        }
    }
}
