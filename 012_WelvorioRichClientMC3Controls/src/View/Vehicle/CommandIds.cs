/*
 * Ten string constants, each equal to its own name and all distinct, so a handler can match every
 * raised string without collisions.
 */
namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    /// <summary>Command identifiers that the purchase-costs import view raises.</summary>
    internal static class CommandIds
    {
        public const string VehicleExpense = "VehicleExpense";
        public const string SupplierDuty = "SupplierDuty";
        public const string SupplierCarriage = "SupplierCarriage";
        /// <summary>
        /// Commission and office each have a base id and an Out id, and office also has Other.
        /// These are separate values that a handler must list individually.
        /// </summary>
        public const string SupplierCommission = "SupplierCommission";
        public const string SupplierOffice = "SupplierOffice";
        public const string SupplierImportTax = "SupplierImportTax";
        public const string SupplierVat = "SupplierVat";
        public const string SupplierOfficeOther = "SupplierOfficeOther";
        public const string SupplierCommissionOut = "SupplierCommissionOut";
        public const string SupplierOfficeOut = "SupplierOfficeOut";
    }
}
