using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Accounting
{
    /// <summary>
    /// Holder of the sale invoice form's texts, whose resource file is not in the source. The
    /// command names it compares carry their own names (the payment list's are the payment
    /// list's commands); the texts are empty.
    /// </summary>
    internal static class ResourceUtils
    {
        internal static string CommandSave() => "SaleInvoiceSave";
        internal static string CommandPreview() => "SaleInvoicePreview";
        internal static string CommandCreate() => Commands.Add;
        internal static string CommandEdit() => "SaleInvoicePaymentEdit";
        internal static string CommandReceipt() => Commands.Print;
        internal static string CommandDelete() => Commands.Delete;
        internal static string CommandPrintTooltip() => string.Empty;
        internal static string MenuFile() => string.Empty;
        internal static string StatusSaved() => string.Empty;
        internal static string SaleOrders() => string.Empty;
    }

    /// <summary>Holder of the invoice lines' texts, whose resource file is not in the source; every string is empty.</summary>
    internal static class LocalizedStrings
    {
        internal static string SearchSaleOrder => string.Empty;
        internal static string LabelTotalIncl => string.Empty;
        internal static string LabelTotalTax => string.Empty;
    }

    /// <summary>Holder of the payment list's hidden view name; none is decoded, it is empty.</summary>
    internal static class MC3DefinitionNames
    {
        internal static string View_LookupsAccSalePayments => string.Empty;
    }
}
