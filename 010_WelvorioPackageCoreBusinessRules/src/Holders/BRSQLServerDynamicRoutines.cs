namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// The stored procedures of the parts inbox, by the names the business rules give them (db/schema.sql).
    /// </summary>
    internal static class BRSQLServerDynamicRoutines
    {
        internal static string SearchPartUsages => "SearchPartUsages";
        internal static string SearchParts => "SearchParts";
    }
}
