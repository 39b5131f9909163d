using System.Data.SqlClient;
using Villain.Data.Types;
using Villain.Databases;

namespace Fiesta.Databases.Account.StoredProcedures
{
    /// <summary>
    /// Checks an account's credentials through the usp_User_loginGame_US procedure on the "Account"
    /// database and exposes the output values.
    /// </summary>
    public class usp_User_loginGame_US
    {
        /// <summary>
        ///     A unique account identification number.
        /// </summary>
        public int UserNo;

        /// <summary>
        ///     Authentication ID specifying what type of user the account is.
        /// </summary>
        public byte AuthID;

        /// <summary>
        ///     Whether or not the account is banned.
        /// </summary>
        public int Block;

        /// <summary>
        ///     Whether or not the account is able to log in.
        /// </summary>
        public int IsLoginable;

        /// <summary>
        ///     Constructs a usp_User_loginGame_US query and retrieves the data from database.
        /// </summary>
        public usp_User_loginGame_US(string userID, string userPW)
        {
            // The lookup is by name, so the database settings must have an entry called "Account".
            var accountDb = DatabaseManager.Get<SQLServer>("Account");

            // The ID is cut to 260 characters and the password to 32. Input beyond those lengths
            // is dropped silently, so two passwords that match in their first 32 characters are
            // sent the same.
            userID = userID.Truncate(260);
            userPW = userPW.Truncate(32);

            var dbCommand = accountDb.StoredProcedure("usp_User_loginGame_US", new SqlParameter[]
                {
                new SqlParameter("@userID", userID),
                new SqlParameter("@userPW", userPW),
                new SqlParameter("@userNo", System.Data.SqlDbType.Int) { Direction = System.Data.ParameterDirection.Output },
                new SqlParameter("@authID", System.Data.SqlDbType.TinyInt) { Direction = System.Data.ParameterDirection.Output },
                new SqlParameter("@block", System.Data.SqlDbType.Int) { Direction = System.Data.ParameterDirection.Output },
                new SqlParameter("@isLoginable", System.Data.SqlDbType.Int) { Direction = System.Data.ParameterDirection.Output }
                });

            // Execute and retrieve data
            dbCommand.ExecuteNonQuery();

            // Output parameters can be read only after the command has run. A field keeps its
            // default of 0 if TryParse fails, so a UserNo of 0 should not be taken as a valid
            // account.
            dbCommand.TryParse("@userNo", out UserNo);
            dbCommand.TryParse("@authID", out AuthID);
            dbCommand.TryParse("@block", out Block);
            dbCommand.TryParse("@isLoginable", out IsLoginable);
        }
    }
}
