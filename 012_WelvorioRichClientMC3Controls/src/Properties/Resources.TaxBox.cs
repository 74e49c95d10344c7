namespace Welvorio.RichClient.MC3Controls.Properties
{
    // Strings of the purchase invoice item view; the resource file is not in the source, so each string holds what its name says.
    public partial class Resources
    {
        internal static string frmInvoiceItemOverridePart => "Replace details";
        internal static string frmInvoiceItemOverridePartTitle => "Replace the category, description and amount with the part's values?";
        internal static string VehicleBaseErrorReadOnly => "Vehicle read only";
        internal static string VehicleBaseErrorReadOnlyTitle => "This vehicle is read only; it cannot be added to the invoice.";
    }
}
