/*
 * Exposes accounting operations (export batches and items, accounting-date checks, sale invoices
 * and payments, purchase orders, purchase invoices and statement parameters) by forwarding each
 * call unchanged to one BRAccounting rules object. That object is built on first use from the
 * session held by the base class and is then reused for every later call on the same facade
 * instance, so all calls through one facade share one rules instance and whatever state it keeps.
 * No method here adds logic of its own: arguments go in as given, and return values and exceptions
 * come back untouched because nothing is caught or wrapped.
 */
using GarveRo.Core.BusinessFacade;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Events;
using System;

namespace Welvorio.Package.Core.BusinessFacade
{
    public class BFAccounting : BFBase
    {
        #region constructor...

        public BFAccounting(UserSessionContextBase userSession) : base(userSession) { }

        #endregion

        /// <summary>
        /// Cached rules object; it stays null until BR() first runs and is then kept for the life
        /// of this facade.
        /// </summary>
        private BRAccounting accountingRules;
        /// <summary>
        /// Every public method reaches the rules through this accessor rather than the field, so
        /// none of them can see the field still null; the first call creates the object and later
        /// calls return that same instance.
        /// </summary>
        BRAccounting BR()
        {
            if (accountingRules == null)
            {
                // Binds the rules to the base class's current user session at the moment of first
                // use.
                accountingRules = new BRAccounting(base.CurrentUserSession);
            }

            return accountingRules;
        }

        #region Export ...

        public DOBaseCollection SelectAccExportBatches()
        {
            return BR().SelectAccExportBatches();
        }

        /// <summary>
        /// This overload and the next two select export items by one of three keys (a batch id, a
        /// vehicle or a sale) and share one name, so the argument's compile-time type picks the
        /// rules overload.
        /// </summary>
        public DOBaseCollection SelectAccExportItems(Guid batchId)
        {
            return BR().SelectAccExportItems(batchId);
        }

        public DOBaseCollection SelectAccExportItems(DOVehicle vehicle)
        {
            return BR().SelectAccExportItems(vehicle);
        }

        public DOBaseCollection SelectAccExportItems(DOSale sale)
        {
            return BR().SelectAccExportItems(sale);
        }

        /// <summary>
        /// The cut-off date is passed through unchanged; any comparison against it happens in the
        /// rules.
        /// </summary>
        public DOBaseCollection SelectAccExportItemsPendingExport(DateTime asAt)
        {
            return BR().SelectAccExportItemsPendingExport(asAt);
        }

        /// <summary>
        /// Follows the old/new pair convention used by the save methods here: both collections go
        /// to the rules together, so callers must supply the prior state alongside the edited one.
        /// </summary>
        public void SaveAccExportItems(DOBaseCollection oldObjects, DOBaseCollection newObjects)
        {
            BR().SaveAccExportItems(oldObjects, newObjects);
        }

        /// <summary>
        /// The progress callback is handed straight to the rules, so any progress events it
        /// receives are raised from inside the rules' export run.
        /// </summary>
        public void RunExport(DOExtenSpec extenSpec, ProgressEventHandler progressEventHandler)
        {
            BR().RunExport(extenSpec, progressEventHandler);
        }

        #endregion

        #region Accounting dates ...

        /// <summary>
        /// Returns the rules' string result as is; the three overloads check an expense pair, a
        /// sale pair or a bare date.
        /// </summary>
        public string ValidateAccountngDate(DOVehicleExp oldVehicleExp, DOVehicleExp newVehicleExp)
        {
            return BR().ValidateAccountngDate(oldVehicleExp, newVehicleExp);
        }

        public string ValidateAccountngDate(DOSale oldSale, DOSale newSale)
        {
            return BR().ValidateAccountngDate(oldSale, newSale);
        }

        public string ValidateAccountngDate(DateTime dateTime)
        {
            return BR().ValidateAccountngDate(dateTime);
        }

        /// <summary>
        /// Returns the rules' message text unchanged, for display next to a failed date check.
        /// </summary>
        public string GetValidAccountingRangeMessage()
        {
            return BR().GetValidAccountingRangeMessage();
        }

        /// <summary>
        /// Returns a plain bool from the rules, for callers that need a yes/no answer rather than
        /// the message text that ValidateAccountngDate gives.
        /// </summary>
        public bool DateOutsideAccountingRange(DateTime dateTime)
        {
            return BR().DateOutsideAccountingRange(dateTime);
        }

        #endregion

        #region General ...

        /// <summary>
        /// Looks up by the id of the originating record, not by an export item id.
        /// </summary>
        public bool IsExportedToAccounting(Guid originId)
        {
            return BR().IsExportedToAccounting(originId);
        }

        #endregion

        #region Sale Invoice ...

        public DOBaseCollection SearchSaleOrders(Guid customerId)
        {
            return BR().SearchSaleOrders(customerId);
        }

        public DOAccSaleInvoice CreateSaleInvoice(DOContactBase customer)
        {
            return BR().CreateSaleInvoice(customer);
        }

        /// <summary>
        /// Takes a collection of origin records where CreateSaleInvoice takes one customer; the
        /// rules decide how the origins are grouped into invoices.
        /// </summary>
        public DOBaseCollection CreateSaleInvoices(DOBaseCollection originCol)
        {
            return BR().CreateSaleInvoices(originCol);
        }

        public void PopulateSaleInvoiceCutomer(DOAccSaleInvoice invoice, DOContactBase customer)
        {
            BR().PopulateSaleInvoiceCutomer(invoice, customer);
        }

        /// <summary>
        /// The plural and singular item creators both take the invoice the items belong to, so the
        /// invoice must exist before items are made for it.
        /// </summary>
        public DOBaseCollection CreateSaleInvoiceItems(DOAccSaleInvoice invoice, DOBaseCollection originCol)
        {
            return BR().CreateSaleInvoiceItems(invoice, originCol);
        }

        public DOAccSaleInvoiceItem CreateSaleInvoiceItem(DOAccSaleInvoice invoice, DOBase origin)
        {
            return BR().CreateSaleInvoiceItem(invoice, origin);
        }

        /// <summary>
        /// The recursive flag is passed through; what it loads beyond the invoice itself is up to
        /// the rules.
        /// </summary>
        public DOAccSaleInvoice SelectSaleInvoice(Guid id, bool recursive)
        {
            return BR().SelectSaleInvoice(id, recursive);
        }

        public DOBaseCollection SearchSaleInvoices(SaleInvoiceStatus saleInvoiceStatus, string query, Guid customerId, TaskDueDate saleDueDateEnum)
        {
            return BR().SearchSaleInvoices(saleInvoiceStatus, query, customerId, saleDueDateEnum);
        }

        /// <summary>
        /// Batch form of SaveSaleInvoice, taking matching old and new collections.
        /// </summary>
        public void SaveSaleInvoices(DOBaseCollection oldInvoices, DOBaseCollection newInvoices)
        {
            BR().SaveSaleInvoices(oldInvoices, newInvoices);
        }

        public void SaveSaleInvoice(DOAccSaleInvoice oldObject, DOAccSaleInvoice newObject)
        {
            BR().SaveSaleInvoice(oldObject, newObject);
        }

        public void CalculateSaleInvoiceTotal(DOAccSaleInvoice invoice)
        {
            BR().CalculateSaleInvoiceTotal(invoice);
        }

        public void CancelSaleInvoice(DOAccSaleInvoice invoice)
        {
            BR().CancelSaleInvoice(invoice);
        }

        #endregion

        #region Sale Payment

        /// <summary>
        /// Payments are created against an invoice, and ValidateSalePayment below takes the same
        /// invoice and payment pair.
        /// </summary>
        public DOAccSalePayment CreateSalePayment(DOAccSaleInvoice invoice)
        {
            return BR().CreateSalePayment(invoice);
        }

        public void ValidateSalePayment(DOAccSaleInvoice invoice, DOAccSalePayment payment)
        {
            BR().ValidateSalePayment(invoice, payment);
        }

        public void DeleteSalePayments(DOBaseCollection payments)
        {
            BR().DeleteSalePayments(payments);
        }

        #endregion

        #region Purchase Order ...

        /// <summary>
        /// The two-argument overload below calls a separate rules overload rather than this one
        /// with a fixed flag, so whether an order number is generated by default is decided in the
        /// rules.
        /// </summary>
        public DOAccPurchaseOrder CreatePurchaseOrder(DOVehicle vehicle, DOContactBase supplier, bool doNotGenerateOrderNo)
        {
            return BR().CreatePurchaseOrder(vehicle, supplier, doNotGenerateOrderNo);
        }

        public DOAccPurchaseOrder CreatePurchaseOrder(DOVehicle vehicle, DOContactBase supplier)
        {
            return BR().CreatePurchaseOrder(vehicle, supplier);
        }

        /// <summary>
        /// Builds an order from a vehicle expense instead of from a vehicle and supplier pair.
        /// </summary>
        public DOAccPurchaseOrder CreatePurchaseOrder(DOVehicleExp vehExpense)
        {
            return BR().CreatePurchaseOrder(vehExpense);
        }

        public DOAccPurchaseOrder SelectPurchaseOrder(Guid id, bool recursive)
        {
            return BR().SelectPurchaseOrder(id, recursive);
        }

        /// <summary>
        /// Takes an array of ids; the recursive flag applies to every order selected.
        /// </summary>
        public DOBaseCollection SelectPurchaseOrders(Guid[] ids, bool recursive)
        {
            return BR().SelectPurchaseOrders(ids, recursive);
        }

        public DOBaseCollection SearchPurchaseOrders(Guid supplierId)
        {
            return BR().SearchPurchaseOrders(supplierId);
        }

        /// <summary>
        /// Short search form filtering by due date; the overload below swaps that for explicit date
        /// bounds, sort order and paging (pageIdx and pageSize), all passed through unchanged.
        /// </summary>
        public DOBaseCollection SearchPurchaseOrders(PurchaseOrderStatus purchaseOrderStatus, PurchaseOrderInvoicedStatus purchaseOrderInvoicedStatus, string query, PurchaseOrderSearchField searchField, Guid vehicleId, Guid supplierId, Guid dealershipId, TaskDueDate dueDateEnum)
        {
            return BR().SearchPurchaseOrders(purchaseOrderStatus, purchaseOrderInvoicedStatus, query, searchField, vehicleId, supplierId, dealershipId, dueDateEnum);
        }

        public DOBaseCollection SearchPurchaseOrders(PurchaseOrderStatus purchaseOrderStatus, PurchaseOrderInvoicedStatus purchaseOrderInvoicedStatus, string query, PurchaseOrderSearchField searchField, Guid vehicleId, Guid supplierId, Guid dealershipId, DateTime startOrderDate, DateTime endOrderDate, DateTime actionedDate, PurchaseOrderSortBy orderBy, bool orderByDesc, int pageIdx, int pageSize)
        {
            return BR().SearchPurchaseOrders(purchaseOrderStatus, purchaseOrderInvoicedStatus, query, searchField, vehicleId, supplierId, dealershipId, startOrderDate, endOrderDate, actionedDate, orderBy, orderByDesc, pageIdx, pageSize);
        }

        /// <summary>
        /// The workflow object travels with the old/new pair so the rules receive all three in one
        /// call.
        /// </summary>
        public void SavePurchaseOrder(DOAccPurchaseOrder oldObject, DOAccPurchaseOrder newObject, DOAccPurchaseOrderWorkflow workflow)
        {
            BR().SavePurchaseOrder(oldObject, newObject, workflow);
        }

        /// <summary>
        /// Approval and cancellation each come in two forms, one by order id and one by old/new
        /// order pair for callers already holding the loaded order.
        /// </summary>
        public void ApprovePurchaseOrder(Guid orderId)
        {
            BR().ApprovePurchaseOrder(orderId);
        }

        public void ApprovePurchaseOrder(DOAccPurchaseOrder oldOrder, DOAccPurchaseOrder newOrder)
        {
            BR().ApprovePurchaseOrder(oldOrder, newOrder);
        }

        public void CancelPurchaseOrder(Guid orderId)
        {
            BR().CancelPurchaseOrder(orderId);
        }

        public void CancelPurchaseOrder(DOAccPurchaseOrder oldOrder, DOAccPurchaseOrder newOrder)
        {
            BR().CancelPurchaseOrder(oldOrder, newOrder);
        }

        /// <summary>
        /// Returns whatever string the rules give for the order's reply-to override.
        /// </summary>
        public string SelectPurchaseOrderReplyToEmailOverride(DOAccPurchaseOrder purchaseOrder)
        {
            return BR().SelectPurchaseOrderReplyToEmailOverride(purchaseOrder);
        }

        #endregion

        #region Purchase Invoice ...

        public DOAccPurchaseInvoice CreatePurchaseInvoice(DOContactBase supplier)
        {
            return BR().CreatePurchaseInvoice(supplier);
        }

        public void PopulatePurchaseInvoiceSupplier(DOAccPurchaseInvoice invoice, DOContactBase supplier)
        {
            BR().PopulatePurchaseInvoiceSupplier(invoice, supplier);
        }


        /// <summary>
        /// Mirrors the sale side: items are made from origin records against an existing invoice.
        /// </summary>
        public DOBaseCollection CreatePurchaseInvoiceItems(DOAccPurchaseInvoice invoice, DOBaseCollection originCol)
        {
            return BR().CreatePurchaseInvoiceItems(invoice, originCol);
        }

        public DOAccPurchaseInvoiceItem CreatePurchaseInvoiceItem(DOAccPurchaseInvoice invoice, DOBase origin)
        {
            return BR().CreatePurchaseInvoiceItem(invoice, origin);
        }

        public DOAccPurchaseInvoice SelectPurchaseInvoice(Guid id, bool recursive)
        {
            return BR().SelectPurchaseInvoice(id, recursive);
        }

        public DOBaseCollection SearchPurchaseInvoices(string query, Guid supplierId, TaskCompletedDate purchaseCompletedDateEnum)
        {
            return BR().SearchPurchaseInvoices(query, supplierId, purchaseCompletedDateEnum);
        }

        public void SavePurchaseInvoice(DOAccPurchaseInvoice oldObject, DOAccPurchaseInvoice newObject)
        {
            BR().SavePurchaseInvoice(oldObject, newObject);
        }

        /// <summary>
        /// Recalculates on the invoice object passed in and returns nothing, so any result can only
        /// be read from that object.
        /// </summary>
        public void CalculatePurchaseInvoiceTotal(DOAccPurchaseInvoice invoice)
        {
            BR().CalculatePurchaseInvoiceTotal(invoice);
        }

        public void DeletePurchaseInvoice(DOAccPurchaseInvoice invoice)
        {
            BR().DeletePurchaseInvoice(invoice);
        }

        #endregion

        #region Statemnet ...

        /// <summary>
        /// Creation and population are separate calls: create the parameter object first, then fill
        /// it for a customer.
        /// </summary>
        public DOStatementParam CreateStatementParam()
        {
            return BR().CreateStatementParam();
        }

        public void PopulateStatementParam(DOStatementParam statementParam, DOContactBase customer)
        {
            BR().PopulateStatementParam(statementParam, customer);
        }

        #endregion

        /// <summary>
        /// The owner and recursive flag go to the rules as given.
        /// </summary>
        public void SetOriginEntity(DOBase owner, bool recursive)
        {
            BR().SetOriginEntity(owner, recursive);
        }
    }
}
