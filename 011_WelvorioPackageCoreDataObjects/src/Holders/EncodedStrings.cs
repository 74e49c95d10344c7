namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the hidden strings that DOContactExtFin..cs, DOImportSpec..cs, DOSystemEvent.cs, DOVehicleExpInvoice..cs name; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class EncodedStrings
    {
        internal static string ContactExtFinDefaultCaption(params object[] args) => string.Empty;
        internal static string EnvironmentSeparator(params object[] args) => string.Empty;
        internal static string ErrorIcon(params object[] args) => string.Empty;
        internal static string InformationIcon(params object[] args) => string.Empty;
        internal static string KeySeparator(params object[] args) => string.Empty;
        internal static string VehicleExpInvoiceCaption(params object[] args) => string.Empty;
        internal static string WarningIcon(params object[] args) => string.Empty;
    }
}
