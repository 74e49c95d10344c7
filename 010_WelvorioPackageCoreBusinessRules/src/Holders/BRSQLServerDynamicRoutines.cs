namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the hidden strings that the business rules name as BRSQLServerDynamicRoutines; none
    /// is decoded here, each is empty.
    /// </summary>
    internal static class BRSQLServerDynamicRoutines
    {
        internal static string SearchPartUsages => string.Empty;
        internal static string SearchParts => string.Empty;
    }
}
