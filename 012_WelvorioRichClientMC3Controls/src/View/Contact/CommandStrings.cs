using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    /// <summary>
    /// Command identifiers of the contact's sale and vehicle lists: the sale and report commands
    /// hold 014's ViewCommands values, which the contact form compares; the others their own names.
    /// </summary>
    internal static class CommandStrings
    {
        internal const string CorrespondenceToggle = "CorrespondenceToggle";
        internal const string EditSale = ViewCommands.SaleEdit;
        internal const string NewSale = ViewCommands.SaleAdd;
        internal const string ReportCIN = ViewCommands.ReportSaleCIN;
        internal const string ReportDeliveryChecklist = ViewCommands.ReportDeliveryChecklist;
        internal const string ReportMR13BTextOnly = ViewCommands.ReportMR13BTextOnly;
        internal const string ReportVOSANotice = ViewCommands.ReportVOSA;
        internal const string ReportWholesaleInvoice = ViewCommands.ReportWholesaleInvoice;
    }
}
