/*
 * Fixed display texts for invoices, licence names and payment states, reached through the nested
 * Resources class as Properties.Resources.Name. Each property is expression-bodied, so every read
 * returns the same literal and nothing is stored or loaded.
 */
namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the named strings that DOAccSaleInvoice.cs, DOLicense.cs, DOVehicleTemplate.cs name, each under its working value (the unnamed ____ stays empty).
    /// </summary>
    internal static class Properties
    {
        internal static class Resources
        {
            internal static string Default => "Default";
            internal static string Elbelio__Express => "Elbelio Express";
            internal static string Elbelio__Solo => "Elbelio Solo";
            internal static string Elbelio__Standard__1 => "Elbelio Standard (1 dealership)";
            internal static string Elbelio__Standard__100 => "Elbelio Standard (100 dealerships)";
            internal static string Elbelio__Standard__Indefinite_ => "Elbelio Standard (unlimited dealerships)";
            internal static string Error => "Error";
            internal static string Inactive => "Inactive";
            /// <summary>
            /// A composite format with one slot: string.Format(Invoice_0, 42) gives "Invoice 42".
            /// </summary>
            internal static string Invoice_0 => "Invoice {0}";
            internal static string Paid => "Paid";
            /// <summary>
            /// {0:N2} prints two decimals with the current culture's grouping, so 1234.5 gives
            /// "Part paid (1,234.50 outstanding)" under en-US.
            /// </summary>
            internal static string PartPaidX => "Part paid ({0:N2} outstanding)";
            internal static string Unpaid => "Unpaid";
            internal static string ____ => "";
        }
    }
}
