namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Texts and menu command names of the sales tab (TabSales). Texts hold what their names say; the command names
    /// of its row menu items are the commands the tab raises (SearchCommand's), which the host compares.
    /// </summary>
    internal static class TextConstants
    {
        internal const string All = "All";
        internal const string Blank = "Blank";
        internal const string Reports = "Reports";
        // The sales list's layout, its {0}/{1} slots taking the custom field columns and captions.
        internal const string SalesViewKeySuffixFormat = Welvorio.Utilities.Common.Constants.ViewDefinitions.MainSale;
        internal const string DeliveryChecklist = SearchCommand.ExportDocument_DeliveryChecklist;
        internal const string Edit_2 = SearchCommand.Edit_Wholesale;
        internal const string MR13BTextOnly = SearchCommand.ExportDocument_MR13BTextOnly;
        internal const string SaleCIN = SearchCommand.ExportDocument_SaleCIN;
        internal const string Vehicle_Offer_Sales_Agreement_VOSA_ = SearchCommand.ExportDocument_VOSA;
        internal const string Wholesale_Invoice = SearchCommand.ExportDocument_WholesaleInvoice;
    }
}
