/*
 * Checks the stored procedures against the databases that Program.Main registered, so every test
 * here shares the running login server fixture. Login and character creation run their procedures
 * through their constructors and then read the result properties. The last test registers an extra
 * connection, disposes it, and watches the close callback write its key.
 */
using System;
using Fiesta.Config;
using Fiesta.Databases.Account.StoredProcedures;
using Fiesta.Databases.World.StoredProcedures;
using Villain.Databases;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The stored procedures on the databases that the login server's start registered, served by
    /// the SQL Server stand-in.
    /// </summary>
    [Collection("Login server")]
    public class DatabaseTests
    {
        readonly LoginServerFixture _server;

        public DatabaseTests(LoginServerFixture server)
        {
            _server = server;
        }

        [Fact]
        public void LoginCheckReturnsTheAccountsNumbersForTheRightPasswordOnly()
        {
            var login = new usp_User_loginGame_US("blocked", "blockedpass");
            // The four numbers come back only for the right password; a wrong one gives UserNo 0,
            // the only value checked then.
            Assert.Equal(new[] { 3, 1, 1, 0 }, new[] { login.UserNo, login.AuthID, login.Block, login.IsLoginable });

            Assert.Equal(0, new usp_User_loginGame_US("blocked", "wrong").UserNo);
        }

        [Fact]
        public void CharacterCreationKeepsANewNumber()
        {
            // Only CharNo is checked: it must be non-zero and must differ between two creations
            // whose arguments differ.
            var first = new p_Char_Create(2, 1, 0, 0, "Archer", 1, 2, 0, 3, 4, 5);
            var second = new p_Char_Create(2, 1, 0, 1, "Mage", 1, 3, 1, 3, 4, 5);

            Assert.NotEqual(0, first.CharNo);
            Assert.NotEqual(first.CharNo, second.CharNo);
        }

        [Fact]
        public void ClosedConnectionIsReportedByItsKey()
        {
            // Takes the World entry's server details for a fresh connection under its own key, so
            // disposing it touches no other registered key.
            var info = DatabaseInfo.Load(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DatabaseInfo.json"))["World"];
            DatabaseManager.Add("Closing", new SQLServer(info.Host, info.Database, info.Username, info.Password));

            DatabaseManager.Get<SQLServer>("Closing").Dispose();

            // Waits on the fixture's captured console for the line that Program.Main's OnClosed
            // handler writes.
            _server.WaitForOutput("Database Closing closed");
        }
    }
}
