namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Texts and menu command names of the sales tab (TabSales). Texts hold what their names say; the command names
    /// of its context menu items are their own names, so each is distinct.
    /// </summary>
    internal static class TextConstants
    {
        internal const string All = "All";
        internal const string Blank = "Blank";
        internal const string Reports = "Reports";
        // The sales list's layout, its {0}/{1} slots taking the custom field columns and captions.
        internal const string SalesViewKeySuffixFormat = Welvorio.Utilities.Common.Constants.ViewDefinitions.MainSale;
        internal const string DeliveryChecklist = "DeliveryChecklist";
        internal const string Edit_2 = "Edit_2";
        internal const string MR13BTextOnly = "MR13BTextOnly";
        internal const string SaleCIN = "SaleCIN";
        internal const string Vehicle_Offer_Sales_Agreement_VOSA_ = "Vehicle_Offer_Sales_Agreement_VOSA_";
        internal const string Wholesale_Invoice = "Wholesale_Invoice";
    }
}
