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
            internal static string Elbelio__Express => "Elbelio express";
            internal static string Elbelio__Solo => "Elbelio solo";
            internal static string Elbelio__Standard__1 => "Elbelio standard 1";
            internal static string Elbelio__Standard__100 => "Elbelio standard 100";
            internal static string Elbelio__Standard__Indefinite_ => "Elbelio standard indefinite";
            internal static string Error => "Error";
            internal static string Inactive => "Inactive";
            internal static string Invoice_0 => "Invoice {0}";
            internal static string Paid => "Paid";
            internal static string PartPaidX => "Part paid ({0} outstanding)";
            internal static string Unpaid => "Unpaid";
            internal static string ____ => "";
        }
    }
}
