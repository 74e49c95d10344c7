/*
 * Customer-facing messages for sale invoices, sale payments and turning a vehicle expense into a
 * purchase order. Two of them take a placeholder and must be formatted before use.
 */
namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the named strings that the accounting rules read from their rules manager, each under its working value.
    /// </summary>
    internal static class RulesMessages
    {
        internal static string SaleInvoiceCustomerIdEmptyException => "Select a customer for the invoice.";
        /// <summary>
        /// {0:N2} adds group separators and exactly two decimals in the current culture; for
        /// example, 1234.5 becomes 1,234.50 under an English culture.
        /// </summary>
        internal static string SalePaymentAmountNotEnoughException => "The payment is more than the amount outstanding; enter at most {0:N2}.";
        internal static string SalePaymentAmountNotPositiveException => "Enter a payment amount above zero.";
        internal static string VehicleExpAccPurchaseOrderCurrencyNotBaseCurrencyException => "Only an expense in the base currency (exchange rate 1) can become a purchase order.";
        /// <summary>
        /// When formatted with the Origin member below, this reads "The expense already comes from
        /// another document, so no purchase order can be made for it."
        /// </summary>
        internal static string VehicleExpAccPurchaseOrderSourceTypeExistsException => "The expense already comes from {0}, so no purchase order can be made for it.";
        internal static string VehicleExpAccPurchaseOrderSourceTypeExistsExceptionOrigin => "another document";
        internal static string VehicleExpAccPurchaseOrderVehicleIdEmptyException => "The expense has no vehicle, so no purchase order can be made for it.";
    }
}
