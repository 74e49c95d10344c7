namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the hidden strings that the accounting rules read from their rules manager; none is
    /// decoded here, each is empty.
    /// </summary>
    internal static class RulesMessages
    {
        internal static string SaleInvoiceCustomerIdEmptyException => string.Empty;
        internal static string SalePaymentAmountNotEnoughException => string.Empty;
        internal static string SalePaymentAmountNotPositiveException => string.Empty;
        internal static string VehicleExpAccPurchaseOrderCurrencyNotBaseCurrencyException => string.Empty;
        internal static string VehicleExpAccPurchaseOrderSourceTypeExistsException => string.Empty;
        internal static string VehicleExpAccPurchaseOrderSourceTypeExistsExceptionOrigin => string.Empty;
        internal static string VehicleExpAccPurchaseOrderVehicleIdEmptyException => string.Empty;
    }
}
