using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>Command names that the sales tab (TabSales) raises, with the values of 014's ViewCommands that the host compares.</summary>
    internal static class SearchCommand
    {
        internal const string Edit_Wholesale = ViewCommands.SaleEdit;
        internal const string Edit_Wholesale_Quick_Add = ViewCommands.SaleAdd;
        internal const string ExportDocument_DeliveryChecklist = ViewCommands.ReportDeliveryChecklist;
        internal const string ExportDocument_MR13BTextOnly = ViewCommands.ReportMR13BTextOnly;
        internal const string ExportDocument_SaleCIN = ViewCommands.ReportSaleCIN;
        internal const string ExportDocument_VOSA = ViewCommands.ReportVOSA;
        internal const string ExportDocument_WholesaleInvoice = ViewCommands.ReportWholesaleInvoice;
    }
}
