namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the hidden strings that the business rules name as StoredProcedureCalls; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class StoredProcedureCalls
    {
        internal static string sp_SelectPurchaseInvoices => string.Empty;
        internal static string sp_SelectPurchaseOrders => string.Empty;
    }
}
