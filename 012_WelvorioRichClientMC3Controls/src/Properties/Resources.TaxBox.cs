namespace Welvorio.RichClient.MC3Controls.Properties
{
    // Strings of the purchase invoice item view; the resource file is not in the source, so each string is empty.
    public partial class Resources
    {
        internal static string frmInvoiceItemOverridePart => string.Empty;
        internal static string frmInvoiceItemOverridePartTitle => string.Empty;
        internal static string VehicleBaseErrorReadOnly => string.Empty;
        internal static string VehicleBaseErrorReadOnlyTitle => string.Empty;
    }
}
