/*
 * Runs the login server. It reads the server and database settings from JSON files in the
 * program's own folder and registers one SQL Server connection for each database entry. It then
 * loads and starts the world and player listeners on the login host. It blocks on one console
 * line, then stops the listeners before it closes the databases.
 */
using Fiesta.Config;
using Fiesta.Players;
using Fiesta.Worlds;
using System;
using System.IO;
using Villain.Databases;
using Console = Villain.Output.Console;

namespace Fiesta
{
    public static class Program
    {
        /// <summary>
        /// Starts the login server from the settings beside it and runs until a line is typed.
        /// </summary>
        public static void Main()
        {
            ServerInfo serverInfo = ServerInfo.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServerInfo.json"));
            DatabaseInfo databaseInfo = DatabaseInfo.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DatabaseInfo.json"));

            // Every connection that closes is written out with its key, and the tests wait for
            // that line.
            DatabaseManager.OnClosed = (key) => Console.WriteLine($"Database {key} closed");
            foreach (var database in databaseInfo)
            {
                DatabaseManager.Add(database.Key, new SQLServer(database.Value.Host, database.Value.Database, database.Value.Username, database.Value.Password));
            }

            // Each manager is loaded before it is started, and the world tests repeat the same
            // order after a Stop.
            WorldManager.Load(serverInfo.Worlds);
            WorldManager.Start(serverInfo.Login.Host, serverInfo.Login.Ports.Worlds);
            PlayerManager.Load();
            PlayerManager.Start(serverInfo.Login.Host, serverInfo.Login.Ports.Players);
            Console.WriteLine($"Login server started on {serverInfo.Login.Host}, worlds port {serverInfo.Login.Ports.Worlds}, players port {serverInfo.Login.Ports.Players}");

            // Blocks until a line is read; the test fixture feeds an empty line here to shut the
            // server down.
            Console.ReadLine();

            // Both listeners stop before the databases close.
            WorldManager.Stop();
            PlayerManager.Stop();
            DatabaseManager.Close();
        }
    }
}
