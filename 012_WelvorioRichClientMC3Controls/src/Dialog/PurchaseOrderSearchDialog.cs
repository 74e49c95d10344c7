/*
 * Lists the purchase orders of the invoice's supplier in the general search dialog and returns the
 * picked ones. The search runs while the dialog is constructed, so the list is loaded before the
 * dialog is shown.
 */
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Picks purchase orders of the invoice's supplier; SelectedPurchaseOrders holds them.
    /// </summary>
    public class PurchaseOrderSearchDialog : GeneralSearchDialog
    {
        /// <summary>
        /// The invoice is dereferenced for SupplierId before the base constructor runs, so a null
        /// invoice fails here.
        /// </summary>
        public PurchaseOrderSearchDialog(ApplicationUserContext userContext, DOAccPurchaseInvoice invoice)
            : base(userContext, invoice, "Purchase Orders", new BFAccounting(userContext).SearchPurchaseOrders(invoice.SupplierId))
        {
        }

        /// <summary>
        /// The same collection the base dialog exposes as SelectedObjects, under a purchase-order
        /// name.
        /// </summary>
        public DOBaseCollection SelectedPurchaseOrders
        {
            get { return SelectedObjects; }
        }
    }
}
