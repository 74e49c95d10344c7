namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>Command names that the sales tab (TabSales) raises; each is its own name.</summary>
    internal static class SearchCommand
    {
        internal const string Edit_Wholesale = "Edit_Wholesale";
        internal const string Edit_Wholesale_Quick_Add = "Edit_Wholesale_Quick_Add";
        internal const string ExportDocument_DeliveryChecklist = "ExportDocument_DeliveryChecklist";
        internal const string ExportDocument_MR13BTextOnly = "ExportDocument_MR13BTextOnly";
        internal const string ExportDocument_SaleCIN = "ExportDocument_SaleCIN";
        internal const string ExportDocument_VOSA = "ExportDocument_VOSA";
        internal const string ExportDocument_WholesaleInvoice = "ExportDocument_WholesaleInvoice";
    }
}
