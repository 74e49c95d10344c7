/*
 * Fixed messages with no placeholders, for a vehicle record that is not found and for the supplier
 * and vehicle-or-part requirements of purchase invoices and orders.
 */
namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// The messages that the business rules name as SR.
    /// </summary>
    internal static class SR
    {
        internal static string ExceptionVehicleRecordNotFound => "The vehicle record was not found.";
        /// <summary>
        /// This message speaks of each invoice line, while the order message speaks of the order as
        /// a whole.
        /// </summary>
        internal static string PurchaseInvoiceItemObjectRequired => "Each purchase invoice line needs a vehicle or a part.";
        internal static string PurchaseInvoiceSupplierRequired => "The purchase invoice needs a supplier.";
        internal static string PurchaseOrderObjectRequired => "The purchase order needs a vehicle or a part.";
        internal static string PurchaseOrderSupplierRequired => "The purchase order needs a supplier.";
    }
}
