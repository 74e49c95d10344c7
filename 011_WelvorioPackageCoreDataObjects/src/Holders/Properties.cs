namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the hidden strings that DOAccSaleInvoice.cs, DOLicense.cs, DOVehicleTemplate.cs name; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class Properties
    {
        internal static class Resources
        {
            internal static string Default => string.Empty;
            internal static string Elbelio__Express => string.Empty;
            internal static string Elbelio__Solo => string.Empty;
            internal static string Elbelio__Standard__1 => string.Empty;
            internal static string Elbelio__Standard__100 => string.Empty;
            internal static string Elbelio__Standard__Indefinite_ => string.Empty;
            internal static string Error => string.Empty;
            internal static string Inactive => string.Empty;
            internal static string Invoice_0 => string.Empty;
            internal static string Paid => string.Empty;
            internal static string PartPaidX => string.Empty;
            internal static string Unpaid => string.Empty;
            internal static string ____ => string.Empty;
        }
    }
}
