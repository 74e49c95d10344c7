using System;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Controls.View.Accounting
{
    /// <summary>
    /// The purchase invoices of a supplier, or of every supplier when the bound contact is a user
    /// (the inbox), found through BFAccounting.SearchPurchaseInvoices. New creates an invoice for
    /// the supplier; opening a row edits its invoice; both refresh the list when their form closes
    /// with OK.
    /// </summary>
    public class PurchaseInvoiceSearch : InvoiceSearchBase
    {
        protected override string ViewDefinition
        {
            get { return ViewDefinitions.MainPurchaseInvoice; }
        }

        protected override NavigationContainerTargetObject TargetObject
        {
            get { return NavigationContainerTargetObject.AccPurchaseInvoice; }
        }

        protected override DOBaseCollection SearchInvoices(string query, Guid contactId)
        {
            return GetBFAccounting(CurrentUserContext).SearchPurchaseInvoices(query, contactId, TaskCompletedDate.ActionedAnyDate);
        }

        protected override DOBase CreateInvoice(DOContactBase contact)
        {
            return GetBFAccounting(CurrentUserContext).CreatePurchaseInvoice(contact);
        }

        protected override DOBase SelectInvoice(Guid id)
        {
            return GetBFAccounting(CurrentUserContext).SelectPurchaseInvoice(id, true);
        }

        protected override AppFormBase CreateInvoiceForm(DOBase invoice)
        {
            return new PurchaseInvoiceForm(CurrentUserContext, (DOAccPurchaseInvoice)invoice, false);
        }
    }
}
