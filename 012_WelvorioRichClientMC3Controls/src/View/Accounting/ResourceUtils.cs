using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Accounting
{
    /// <summary>
    /// Holder of the sale invoice form's texts, whose resource file is not in the source. The
    /// command names it compares carry their own names (Save is also the File menu item's caption; the payment list's are the payment
    /// list's commands: its buttons' and its row double-click's); the texts hold what their names say.
    /// </summary>
    internal static class ResourceUtils
    {
        internal static string CommandSave() => "Save";
        internal static string CommandPreview() => "SaleInvoicePreview";
        internal static string CommandCreate() => Commands.Add;
        internal static string CommandEdit() => ViewCommandHelper.TargetObjectRowSelectCommand(NavigationContainerTargetObject.AccSalePayment, NavigationContainerTargetObjectContext.None);
        internal static string CommandReceipt() => Commands.Print;
        internal static string CommandDelete() => Commands.Delete;
        internal static string CommandPrintTooltip() => "Print";
        internal static string MenuFile() => "File";
        internal static string StatusSaved() => "Saved";
        internal static string SaleOrders() => "Sale orders";
    }

    /// <summary>Holder of the invoice lines' texts, whose resource file is not in the source; every string holds what its name says.</summary>
    internal static class LocalizedStrings
    {
        internal static string SearchSaleOrder => "Search sale order";
        internal static string LabelTotalIncl => "Total incl. tax ({0}): {1:N2}";
        internal static string LabelTotalTax => "Tax: {0:N2}";
    }

    /// <summary>Holder of the payment list's view name; it holds what its name says.</summary>
    internal static class MC3DefinitionNames
    {
        internal static string View_LookupsAccSalePayments => "Lookups acc sale payments";
    }
}
