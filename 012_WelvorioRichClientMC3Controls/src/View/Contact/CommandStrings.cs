namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    /// <summary>
    /// Command identifiers of the contact's sale and vehicle lists; each carries its own name, so
    /// that they stay distinct.
    /// </summary>
    internal static class CommandStrings
    {
        internal const string CorrespondenceToggle = "CorrespondenceToggle";
        internal const string EditSale = "EditSale";
        internal const string NewSale = "NewSale";
        internal const string ReportCIN = "ReportCIN";
        internal const string ReportDeliveryChecklist = "ReportDeliveryChecklist";
        internal const string ReportMR13BTextOnly = "ReportMR13BTextOnly";
        internal const string ReportVOSANotice = "ReportVOSANotice";
        internal const string ReportWholesaleInvoice = "ReportWholesaleInvoice";
    }
}
