using System;
using System.Data;
using System.Data.SqlClient;

namespace Villain.Databases
{
    public class SQLServer : IDisposable
    {
	    
        private SqlConnection _sqlConnection;
        public Action<ConnectionState> OnStateChange;


        /// <summary>
        /// Null credentials leave only Trusted_Connection in the string.
        /// </summary>
        public SQLServer(string host, string database) : this(host, database, null, null)
        {
        }

        public SQLServer(string host, string database, string username, string password) 
			: this(GenerateConnectionString(host, database, username, password))
        {
            
        }

        public SQLServer(string connectionString)
        {
            _sqlConnection = new SqlConnection(connectionString);
            // Subscribed before Open, but the Open transition here happens before any caller can
            // assign OnStateChange, so only later changes reach it.
            _sqlConnection.StateChange += StateChange;

            // Opening happens in the constructor, so a connection failure throws from it and no
            // instance is returned.
            _sqlConnection.Open();
        }

        /// <summary>
        /// Destructor; calls <see cref="Dispose"/> when this class is destroyed.
        /// </summary>
        ~SQLServer() => Dispose();


        /// <summary>
        /// Disposes of this instance, closing the SQL connection as well.
        /// </summary>
        public void Dispose() => _sqlConnection?.Dispose();

        /// <summary>
        /// Generates a connection string given the host, database, username, and password parameters.
        /// </summary>
        /// <param name="host">The host to connect to.</param>
        /// <param name="database">The name of the database to connect to.</param>
        /// <param name="username">The username to connect with.</param>
        /// <param name="password">The password to connect with.</param>
        /// <returns>The resulting connection string.</returns>
        public static string GenerateConnectionString(string host, string database, string username = null,
            string password = null)
        {
            var userIdPart = "";
            var passwordPart = "";

            if (username != null)
            {
                userIdPart = $" User Id={username};";
            }


            if (password != null)
            {
                passwordPart = $" Password={password};";
            }

            // Trusted_Connection=True is included only without a username, as the server ignores
            // the credentials with it. For example, ("db", "app", "u", null) gives "Server=db;
            // Database=app; User Id=u;".
            return $"Server={host}; Database={database};" + (string.IsNullOrEmpty(username) ? " Trusted_Connection=True;" : "") + userIdPart + passwordPart;
        }

        void StateChange(object sender, StateChangeEventArgs e) => OnStateChange?.Invoke(e.CurrentState);


        /// <summary>
        /// Construct a stored procedure, using the given name and paramters.
        /// </summary>
        /// <param name="name">The name of the stored procedure.</param>
        /// <returns>The <see cref="SqlCommand"/> instance.</returns>
        public SqlCommand StoredProcedure(string name) => StoredProcedure(name, null);

        /// <summary>
        /// Construct a stored procedure, using the given stored procedure name and set of parameters.
        /// </summary>
        /// <param name="name">The name of the stored procedure.</param>
        /// <param name="parameters">The set of paramters to use.</param>
        /// <returns>The <see cref="SqlCommand"/> instance.</returns>
        public SqlCommand StoredProcedure(string name, SqlParameter[] parameters)
        {
            SqlCommand sqlCommand = null;
            // Returns null only when the connection is Closed; any other state, including Broken,
            // yields a command. Callers must check for null.
            if (_sqlConnection.State != ConnectionState.Closed)
            {
                sqlCommand = new SqlCommand(name, _sqlConnection);
                sqlCommand.CommandType = CommandType.StoredProcedure;
                if (parameters != null)
                {
                    // A SqlParameter belongs to one collection at a time, so adding one already
                    // attached to another command throws.
                    sqlCommand.Parameters.AddRange(parameters);
                }
            }

            return sqlCommand;
        }
    }
}
