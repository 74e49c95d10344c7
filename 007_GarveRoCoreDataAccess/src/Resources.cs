namespace GarveRo.Core.DataAccess
{
    /// <summary>
    /// Texts of the SQL Server executors.
    /// </summary>
    internal static class Resources
    {
        public const string ExecutionFailureOfNonSqlException = "The connection gave a command that is not a SQL Server command.";
    }
}
