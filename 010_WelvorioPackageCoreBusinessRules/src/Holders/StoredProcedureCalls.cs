namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// The stored procedures that the business rules name as StoredProcedureCalls, each under its own
    /// name (db/schema.sql).
    /// </summary>
    internal static class StoredProcedureCalls
    {
        internal static string sp_SelectPurchaseInvoices => nameof(sp_SelectPurchaseInvoices);
        internal static string sp_SelectPurchaseOrders => nameof(sp_SelectPurchaseOrders);
    }
}
