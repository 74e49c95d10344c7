using System;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Controls.View.Accounting
{
    /// <summary>
    /// The sale invoices of a customer, or of every customer when the bound contact is a user (the
    /// inbox), found through BFAccounting.SearchSaleInvoices. New creates an invoice for the
    /// customer; opening a row edits its invoice; both refresh the list when their form closes
    /// with OK.
    /// </summary>
    public class SaleInvoiceSearch : InvoiceSearchBase
    {
        protected override string ViewDefinition
        {
            get { return ViewDefinitions.MainSaleInvoice; }
        }

        protected override NavigationContainerTargetObject TargetObject
        {
            get { return NavigationContainerTargetObject.AccSaleInvoice; }
        }

        protected override DOBaseCollection SearchInvoices(string query, Guid contactId)
        {
            return GetBFAccounting(CurrentUserContext).SearchSaleInvoices(SaleInvoiceStatus.None, query, contactId, TaskDueDate.AllDates);
        }

        protected override DOBase CreateInvoice(DOContactBase contact)
        {
            return GetBFAccounting(CurrentUserContext).CreateSaleInvoice(contact);
        }

        protected override DOBase SelectInvoice(Guid id)
        {
            return GetBFAccounting(CurrentUserContext).SelectSaleInvoice(id, true);
        }

        protected override AppFormBase CreateInvoiceForm(DOBase invoice)
        {
            return new SaleInvoiceForm(CurrentUserContext, (DOAccSaleInvoice)invoice, false);
        }
    }
}
