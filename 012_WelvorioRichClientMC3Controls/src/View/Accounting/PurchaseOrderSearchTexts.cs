using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;

namespace Welvorio.RichClient.MC3Controls.View.Accounting
{
    /// <summary>
    /// Holder of the purchase order search's commands and texts, whose resource file is not in the
    /// source. The commands it compares carry their own names, but View, which is the command the
    /// order list raises when a row is opened; the texts hold what their names say.
    /// </summary>
    internal static class ApplicationText
    {
        internal static readonly string AppMenuView = ViewCommandHelper.TargetObjectRowSelectCommand(NavigationContainerTargetObject.AccPurchaseOrder, NavigationContainerTargetObjectContext.None);
        internal const string AppButtonNew = "AppButtonNew";
        internal const string AccPurchaseOrderMenuPrint = "AccPurchaseOrderMenuPrint";
        internal const string AccPurchaseOrderMenuEmail = "AccPurchaseOrderMenuEmail";
        internal const string AccPurchaseOrderMenuApprove = "AccPurchaseOrderMenuApprove";
        internal const string AccPurchaseOrderMenuCancel = "AccPurchaseOrderMenuCancel";
        internal const string AccPurchaseOrderTitle = "Purchase order";
        internal const string AppTitleInvalidPONo = "Invalid invoice numbers";
        internal const string AppTarget = "Purchase orders";
        internal const string DialogEmailDispatchedMessage = "The e-mail has been sent.";
    }
}
