namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the named strings that the business rules name as BRSQLServerDynamicRoutines, each under its working value.
    /// </summary>
    internal static class BRSQLServerDynamicRoutines
    {
        internal static string SearchPartUsages => string.Empty;
        internal static string SearchParts => string.Empty;
    }
}
