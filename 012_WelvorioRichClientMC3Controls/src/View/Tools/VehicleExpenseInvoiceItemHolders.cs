namespace Welvorio.RichClient.MC3Controls.View.Tools
{
    // The recon expense invoice views (VehicleExpenseInvoiceHeader, VehicleExpenseInvoiceItem,
    // VehicleExpenseInvoiceItems) name their commands and texts through holders of their own. Texts
    // come from resource files that are not in the source, so they hold what their names say; commands are their
    // own names.

    /// <summary>Commands that the recon expense invoice views raise to their form.</summary>
    public static class VehicleExpenseInvoiceCommands
    {
        /// <summary>The vehicle of an invoice line is opened (the vehicle's id goes with the command).</summary>
        public const string OpenVehicle = "OpenVehicle";
        /// <summary>A new supplier is asked for in the invoice header.</summary>
        public const string CreateNewSupplier = "CreateNewSupplier";
        /// <summary>The user chose the invoice currency or its exchange rate in the header.</summary>
        public const string UserSelectedCurrencyFromSupplier = "UserSelectedCurrencyFromSupplier";
    }

    /// <summary>Commands of the recon expense invoice line.</summary>
    internal static class AppCommands
    {
        internal const string OpenVehicle = VehicleExpenseInvoiceCommands.OpenVehicle;
    }

    /// <summary>Texts of the recon expense invoice line.</summary>
    internal static class Language
    {
        internal static string StringInvalidVehicle => "Invalid vehicle";
        internal static string StringInvalidVehicleCannotHaveExpense => "This vehicle cannot have expenses.";
        internal static string StringNotFound => "Not found";
        internal static string StringNoVehicleFound => "No vehicle was found.";
        internal static string StringGenericSoldToWithStartMark => "* Sold on {0:d}";
        internal static string StringMissing => "Missing";
    }
}
