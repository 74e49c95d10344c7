// Stand-in for the Transient Fault Handling application block: only the members its callers use.
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.TransientFaultHandling;

namespace Microsoft.Practices.EnterpriseLibrary.WindowsAzure.TransientFaultHandling.SqlAzure
{
    /// <summary>
    /// A SqlConnection whose Open is retried by the connection retry policy; its commands are
    /// the connection's own SqlCommands.
    /// </summary>
    public sealed class ReliableSqlConnection : IDbConnection
    {
        private readonly SqlConnection underlyingConnection;
        private readonly RetryPolicy connectionRetryPolicy;

        /// <summary>
        /// commandRetryPolicy is dropped here, whereas the library's class keeps it as its
        /// CommandRetryPolicy property.
        /// </summary>
        public ReliableSqlConnection(string connectionString, RetryPolicy connectionRetryPolicy, RetryPolicy commandRetryPolicy)
        {
            this.underlyingConnection = new SqlConnection(connectionString);
            this.connectionRetryPolicy = connectionRetryPolicy;
        }

        public string ConnectionString
        {
            get { return underlyingConnection.ConnectionString; }
            set { underlyingConnection.ConnectionString = value; }
        }

        public int ConnectionTimeout { get { return underlyingConnection.ConnectionTimeout; } }

        public string Database { get { return underlyingConnection.Database; } }

        public ConnectionState State { get { return underlyingConnection.State; } }

        public void Open()
        {
            connectionRetryPolicy.ExecuteAction<object>(() =>
            {
                if (underlyingConnection.State != ConnectionState.Open)
                    underlyingConnection.Open();
                return null;
            });
        }

        public void Close() { underlyingConnection.Close(); }

        public IDbCommand CreateCommand() { return underlyingConnection.CreateCommand(); }

        public IDbTransaction BeginTransaction() { return underlyingConnection.BeginTransaction(); }

        public IDbTransaction BeginTransaction(IsolationLevel il) { return underlyingConnection.BeginTransaction(il); }

        public void ChangeDatabase(string databaseName) { underlyingConnection.ChangeDatabase(databaseName); }

        public void Dispose() { underlyingConnection.Dispose(); }
    }
}
