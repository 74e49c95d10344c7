namespace Welvorio.RichClient.MC3Controls.Properties
{
    // Strings of the purchase invoice item view; the resource file is not in the source, so each string holds what its name says.
    public partial class Resources
    {
        internal static string frmInvoiceItemOverridePart => "Invoice item override part";
        internal static string frmInvoiceItemOverridePartTitle => "Invoice item override part";
        internal static string VehicleBaseErrorReadOnly => "Vehicle base error read only";
        internal static string VehicleBaseErrorReadOnlyTitle => "Vehicle base error read only";
    }
}
