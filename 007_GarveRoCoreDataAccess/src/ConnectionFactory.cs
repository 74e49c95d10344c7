namespace GarveRo.Core.DataAccess
{
    /// <summary>
    /// Creates instances of <see cref="IConnectionAdapter"/>s.
    /// </summary>
    public sealed class ConnectionFactory
    {
        public const string MicrosoftSql = "MicrosoftSql";

        /// <summary>
        /// Private so the factory is never instantiated; callers use the static methods only.
        /// </summary>
        private ConnectionFactory()
        {
            
        }

        /// <summary>
        /// Creates and returns a <see cref="IConnectionAdapter"/> based on the connection string of the
        /// user session.
        /// </summary>
        /// <param name="userSession">
        /// <para>
        /// Required. Null reference not allowed.
        /// </para>
        /// <para>
        /// The context of the user session for which the connection is requested.
        /// Identifies for which environment and user the database is connected to.
        /// </para>
        /// </param>
        public static IConnectionAdapter CreateConnectionAdapter(Core.Common.Session.UserSessionContextBase userSession)
        {
            // Dereferences the session before delegating, so a null session throws here.
            return CreateConnectionAdapter(userSession, userSession.ConnectionString);
        }

        public static IConnectionAdapter CreateConnectionAdapter
            (Core.Common.Session.UserSessionContextBase userSession, string connectionString)
        {
            // The session argument is not read here, so any connection string passed in is used as
            // given and the adapter is always the Microsoft SQL Server one.
            return new DataAccess.ConnectionAdapter.MicrosoftSql.MicrosoftSqlConnectionAdapter(connectionString);
        }
    }
}
