namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the named strings that the accounting rules read from their rules manager, each under its working value.
    /// </summary>
    internal static class RulesMessages
    {
        internal static string SaleInvoiceCustomerIdEmptyException => "Sale invoice customer id empty exception";
        internal static string SalePaymentAmountNotEnoughException => "Sale payment amount not enough exception: {0}";
        internal static string SalePaymentAmountNotPositiveException => "Sale payment amount not positive exception";
        internal static string VehicleExpAccPurchaseOrderCurrencyNotBaseCurrencyException => "Vehicle exp acc purchase order currency not base currency exception";
        internal static string VehicleExpAccPurchaseOrderSourceTypeExistsException => "Vehicle exp acc purchase order source type exists exception: {0}";
        internal static string VehicleExpAccPurchaseOrderSourceTypeExistsExceptionOrigin => "Vehicle exp acc purchase order source type exists exception origin";
        internal static string VehicleExpAccPurchaseOrderVehicleIdEmptyException => "Vehicle exp acc purchase order vehicle id empty exception";
    }
}
