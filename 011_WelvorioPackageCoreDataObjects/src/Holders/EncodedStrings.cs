namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the named strings that DOContactExtFin.cs, DOImportSpec.cs, DOSystemEvent.cs and
    /// DOVehicleExpInvoice.cs name: captions in plain words, the separators their callers split and
    /// join with (an import spec's keys are comma-separated), and the event icons' image keys (014
    /// ClientImages).
    /// </summary>
    internal static class EncodedStrings
    {
        internal static string ContactExtFinDefaultCaption(params object[] args) => "Finance";
        internal static string EnvironmentSeparator(params object[] args) => " / ";
        internal static string ErrorIcon(params object[] args) => "IconError";
        internal static string InformationIcon(params object[] args) => "IconInfo";
        internal static string KeySeparator(params object[] args) => ",";
        internal static string VehicleExpInvoiceCaption(params object[] args) => "Vehicle expense invoice";
        internal static string WarningIcon(params object[] args) => "IconWarning";
    }
}
