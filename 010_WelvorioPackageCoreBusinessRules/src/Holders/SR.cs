namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the hidden strings that the business rules name as SR; none is decoded here, each
    /// is empty.
    /// </summary>
    internal static class SR
    {
        internal static string ExceptionVehicleRecordNotFound => string.Empty;
        internal static string PurchaseInvoiceItemObjectRequired => string.Empty;
        internal static string PurchaseInvoiceSupplierRequired => string.Empty;
        internal static string PurchaseOrderObjectRequired => string.Empty;
        internal static string PurchaseOrderSupplierRequired => string.Empty;
    }
}
