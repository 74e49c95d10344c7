/*
 * Builds customer statements from sale invoices and payments, ages outstanding amounts into day
 * buckets, manages stored custom items and attaches origin objects to records that point at them.
 * PopulateStatementParam resets every total on the statement parameter, then fills it in one of
 * two modes. It writes its results back into that same object rather than returning them. The
 * custom-item save and delete methods each wrap one data-access call in a begin, commit and
 * rollback sequence. Origin lookup groups ids by origin type and runs one batched select per type,
 * and SetOriginEntities then matches the results back by id.
 */
using System;
using System.Collections;
using System.Data.SqlTypes;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities;
using Welvorio.Utilities.Common;

namespace Welvorio.Package.Core.BusinessRules;

public partial class BRAccounting : BRBase
{
    /// <summary>
    /// Every total is zeroed and StatementItems is cleared first, so calling this again on the same
    /// parameter object rebuilds the statement instead of adding to earlier results;
    /// StatementCreationMode selects one of two branches, and any other mode leaves the statement
    /// empty with zero totals.
    /// </summary>
    public void PopulateStatementParam(DOStatementParam statementParam, DOContactBase customer)
    {
        statementParam.Customer = customer;
        statementParam.StatementItems.Clear();
        statementParam.BalanceOpen = decimal.Zero;
        statementParam.BalanceClose = decimal.Zero;
        statementParam.AgedCurrent = decimal.Zero;
        statementParam.Aged30Days = decimal.Zero;
        statementParam.Aged60Days = decimal.Zero;
        statementParam.Aged90Days = decimal.Zero;
        statementParam.Aged90PlusDays = decimal.Zero;

        // Cumulative balance after each row. In the dated branch it starts with the earliest
        // loaded transaction, not at StatementFrom, so listed rows already include the opening
        // balance.
        var runningBalance = decimal.Zero;

        if (statementParam.CreationMode == StatementCreationMode.TransactionsBetweenDates)
        {
            // Every paid and outstanding invoice from the minimum date up to StatementTo is loaded, not only those
            // from StatementFrom on. The earlier ones are needed to build the opening balance.
            var saleInvoices = new DOBaseCollection();
            // Paid and outstanding results are merged into one collection, so both settled and
            // open invoices become statement rows.
            saleInvoices.Add(SearchSaleInvoices(SaleInvoiceStatus.Paid, string.Empty, statementParam.Customer.Id,
                Guid.Empty, GeneralConstants.MinimumDate, statementParam.StatementTo, GeneralConstants.MaximumDate));
            saleInvoices.Add(SearchSaleInvoices(SaleInvoiceStatus.Outstanding, string.Empty, statementParam.Customer.Id,
                Guid.Empty, GeneralConstants.MinimumDate, statementParam.StatementTo, GeneralConstants.MaximumDate));
            var salePayments = SearchSalePayments(statementParam.Customer.Id, GeneralConstants.MinimumDate, statementParam.StatementTo);

            var salesItems = new DOBaseCollection();

            // invoices
            foreach (DOAccSaleInvoice invoice in saleInvoices)
            {
                // Invoices and payments are both turned into DOVehicleExp rows so they can share
                // one list, one sort and one balance pass.
                var item = new DOVehicleExp();
                item.ExpenseDate = invoice.InvoiceDate;
                item.CreatedDate = invoice.CreatedDate;
                item.Description = $" Sale Invoice {invoice.InvoiceNo} / {invoice.DueDate} ";
                item.ExpenseAmount = invoice.ItemTotalInclAmount;
                salesItems.Add(item);

                // TotalDays is fractional. For example, 45 days past due goes to Aged60Days and
                // 29.5 days goes to Aged30Days. A due date after StatementDate gives a negative
                // value and counts as current, and exactly 30 days falls into Aged60Days. Every
                // loaded invoice, paid ones included, adds its PaymentOutstanding here.
                var numDays = (statementParam.StatementDate - invoice.DueDate).TotalDays;
                if (numDays < 0)
                    statementParam.AgedCurrent += invoice.PaymentOutstanding;
                else if (numDays < 30)
                    statementParam.Aged30Days += invoice.PaymentOutstanding;
                else if (numDays < 60)
                    statementParam.Aged60Days += invoice.PaymentOutstanding;
                else if (numDays < 90)
                    statementParam.Aged90Days += invoice.PaymentOutstanding;
                else
                    statementParam.Aged90PlusDays += invoice.PaymentOutstanding;
            }

            // payments
            foreach (DOAccSalePayment payment in salePayments)
            {
                var item = new DOVehicleExp();
                item.ExpenseDate = payment.PaymentDate;
                item.CreatedDate = payment.CreatedDate;
                item.Description = $" Payment {payment.Reference} ";
                // Payments are negated so that summing rows in date order lowers the balance.
                // Invoices add their full ItemTotalInclAmount, not the amount still outstanding.
                item.ExpenseAmount = -payment.PaymentAmount;
                salesItems.Add(item);
            }

            // The running balance below depends on row order, so this sort must happen before the
            // balance loop.
            salesItems.Sort(new VehicleExpenseDateComparer());

            foreach (DOVehicleExp item in salesItems)
            {
                // Example, assuming the sort gives this order: an invoice of 100 before
                // StatementFrom, then a payment of 40 and an invoice of 50 inside the period. The
                // running balance goes 100, 60, 110. BalanceOpen ends at 100, the listed rows
                // carry 60 and 110, and BalanceClose is 110.
                runningBalance += item.ExpenseAmount;

                // Rows dated before StatementFrom are not listed; their amounts only feed
                // BalanceOpen.
                if (item.ExpenseDate < statementParam.StatementFrom)
                    statementParam.BalanceOpen += item.ExpenseAmount;
                else
                {
                    // BaseAmount holds the balance after this row, including everything before the
                    // period.
                    item.BaseAmount = runningBalance;
                    statementParam.StatementItems.Add(item);
                }

                // BalanceClose sums every loaded row, listed or not, so it equals the final
                // running balance.
                statementParam.BalanceClose += item.ExpenseAmount;
            }

            // The brought-forward row carries the opening balance in BaseAmount. It is inserted at
            // index 0 after the loop, so it stays first regardless of the sort.
            var closingBalance = new DOVehicleExp();
            closingBalance.ExpenseDate = statementParam.StatementFrom;
            closingBalance.CreatedDate = GeneralConstants.MinimumDate;
            closingBalance.Description = "** BALANCE BROUGHT FORWARD **";
            // decimal.MinValue is set here instead of a movement amount, so this row's
            // ExpenseAmount is not a real value and was never added to any balance.
            closingBalance.ExpenseAmount = decimal.MinValue;
            closingBalance.BaseAmount = statementParam.BalanceOpen;

            statementParam.StatementItems.Insert(0, closingBalance);
        }

        else if (statementParam.CreationMode == StatementCreationMode.OutstandingBalance)
        {
            // outstanding balance
            var saleInvoices = SearchSaleInvoices(SaleInvoiceStatus.Outstanding, string.Empty, statementParam.Customer.Id,
                Guid.Empty, GeneralConstants.MinimumDate, statementParam.StatementDate, GeneralConstants.MaximumDate);

            // Only outstanding invoices up to StatementDate are listed, in the order the search
            // returns them, with no payments and no sort. BalanceOpen stays zero and no
            // brought-forward row is added.
            foreach (DOAccSaleInvoice invoice in saleInvoices)
            {
                runningBalance += invoice.PaymentOutstanding;

                var item = new DOVehicleExp();
                item.ExpenseDate = invoice.InvoiceDate;
                // The :C2 format uses the current culture's currency format. The full invoice
                // total appears only in the text, while the row amount is the outstanding part.
                item.Description = $" Sale Invoice {invoice.InvoiceNo} / {invoice.DueDate} / {invoice.ItemTotalInclAmount:C2} ";
                item.ExpenseAmount = invoice.PaymentOutstanding;
                item.BaseAmount = runningBalance;
                statementParam.StatementItems.Add(item);

                var numDays = (statementParam.StatementDate - invoice.DueDate).TotalDays;
                if (numDays < 0)
                    statementParam.AgedCurrent += invoice.PaymentOutstanding;
                else if (numDays < 30)
                    statementParam.Aged30Days += invoice.PaymentOutstanding;
                else if (numDays < 60)
                    statementParam.Aged60Days += invoice.PaymentOutstanding;
                else if (numDays < 90)
                    statementParam.Aged90Days += invoice.PaymentOutstanding;
                else
                    statementParam.Aged90PlusDays += invoice.PaymentOutstanding;

                // Here BalanceClose accumulates the same values as the running balance, so it ends
                // equal to the last row's BaseAmount.
                statementParam.BalanceClose += invoice.PaymentOutstanding;
            }
        }
    }

    #region CustomItem

    /// <summary>
    /// Returns a new object that has not been stored; nothing reaches the database until
    /// SaveAccCustomItem is called.
    /// </summary>
    public DOAccCustomItem CreateAccCustomItem()
    {
        var item = new DOAccCustomItem();
        return item;
    }

    public DOAccCustomItem SelectAccCustomItem(Guid id)
    {
        // The cast assumes the data layer returns a DOAccCustomItem for this type.
        return (DOAccCustomItem)this.DAAccounting.SelectById(typeof(DOAccCustomItem), id);
    }

    /// <summary>
    /// An empty id array skips the query and returns an empty collection. All ids are bound to the
    /// single &lt;_p1&gt; placeholder inside the IN list.
    /// </summary>
    public DOBaseCollection SelectAccCustomItems(Guid[] ids)
    {
        var objects = new DOBaseCollection();

        if (ids.Length > 0)
            objects.Add(this.DAAccounting.SelectWhere(typeof(DOAccCustomItem), "cid IN (<_p1>)", ids));

        return objects;
    }

    /// <summary>
    /// Each by-field lookup binds one Guid to &lt;_p1&gt; and returns the matching custom items as
    /// a collection.
    /// </summary>
    public DOBaseCollection SelectAccCustomItemsByOrigin(Guid originId)
    {
        return this.DAAccounting.SelectWhere(typeof(DOAccCustomItem), "accCustomItemOriginId = <_p1>", originId);
    }

    /// <summary>
    /// As with SelectAccCustomItems, an empty array gives an empty collection without a database
    /// call.
    /// </summary>
    public DOBaseCollection SelectAccCustomItemsByOrigins(Guid[] originIds)
    {
        var objects = new DOBaseCollection();

        if (originIds.Length > 0)
            objects.Add(this.DAAccounting.SelectWhere(typeof(DOAccCustomItem), "accCustomItemOriginId IN (<_p1>)", originIds));

        return objects;
    }

    public DOBaseCollection SelectAccCustomItemsByParty(Guid partyId)
    {
        return this.DAAccounting.SelectWhere(typeof(DOAccCustomItem), "accCustomItemPartyId = <_p1>", partyId);
    }

    public DOBaseCollection SelectAccCustomItemsByVehicle(Guid vehicleId)
    {
        return this.DAAccounting.SelectWhere(typeof(DOAccCustomItem), "accCustomItemVehicleId = <_p1>", vehicleId);
    }

    public DOBaseCollection SelectAccCustomItemsBySale(Guid saleId)
    {
        return this.DAAccounting.SelectWhere(typeof(DOAccCustomItem), "accCustomItemSaleId = <_p1>", saleId);
    }

    /// <summary>
    /// Both the old and new object are handed to the data layer. On any exception the transaction
    /// is rolled back and the same exception is rethrown.
    /// </summary>
    public void SaveAccCustomItem(DOAccCustomItem oldObject, DOAccCustomItem newObject)
    {
        // The value from BeginTransaction is passed back to Commit or Rollback, so both end the
        // same transaction this call began.
        var transStarted = this.DAAccounting.BeginTransaction();

        try
        {
            this.DAAccounting.Save(oldObject, newObject);
            this.DAAccounting.CommitTransaction(transStarted);
        }
        catch
        {
            this.DAAccounting.RollbackTransaction(transStarted);
            // A bare throw rethrows the original exception with its stack trace after the
            // rollback.
            throw;
        }
    }

    /// <summary>
    /// Same begin, commit and rollback pattern as the single save, applied to whole collections in
    /// one transaction.
    /// </summary>
    public void SaveAccCustomItems(DOBaseCollection oldObjects, DOBaseCollection newObjects)
    {
        var transStarted = this.DAAccounting.BeginTransaction();

        try
        {
            this.DAAccounting.Save(oldObjects, newObjects);
            this.DAAccounting.CommitTransaction(transStarted);
        }
        catch
        {
            this.DAAccounting.RollbackTransaction(transStarted);
            throw;
        }
    }

    public void DeleteAccCustomItem(DOAccCustomItem item)
    {
        var transStarted = this.DAAccounting.BeginTransaction();

        try
        {
            this.DAAccounting.Delete(item);
            this.DAAccounting.CommitTransaction(transStarted);
        }
        catch
        {
            this.DAAccounting.RollbackTransaction(transStarted);
            throw;
        }
    }

    /// <summary>
    /// All items are deleted in one transaction, so a failure rolls back the whole batch.
    /// </summary>
    public void DeleteAccCustomItems(DOBaseCollection items)
    {
        var transStarted = this.DAAccounting.BeginTransaction();

        try
        {
            this.DAAccounting.Delete(items);
            this.DAAccounting.CommitTransaction(transStarted);
        }
        catch
        {
            this.DAAccounting.RollbackTransaction(transStarted);
            throw;
        }
    }

    #endregion

    #region Origin

    /// <summary>
    /// Wraps the single owner in a collection so it uses the same batched lookup as many owners.
    /// </summary>
    public void SetOriginEntity(DOBase owner, bool recursive)
    {
        var owners = new DOBaseCollection();
        owners.Add(owner);
        SetOriginEntities(owners, recursive);
    }

    /// <summary>
    /// One batched select is done for all owners first, then each origin is matched by id. This
    /// avoids one query per owner.
    /// </summary>
    public void SetOriginEntities(DOBaseCollection owners, bool recursive)
    {
        var originEntities = SelectOriginEntities(owners, recursive);

        foreach (DOBase owner in owners)
        {
            var item = owner as IDOHasOrigin;

            // Owners that do not implement IDOHasOrigin, or whose OriginId is Guid.Empty, are left
            // unchanged.
            if (item != null && item.OriginId != Guid.Empty)
                item.OriginEntity = originEntities.Get(item.OriginId);
        }
    }

    /// <summary>
    /// Returns one mixed collection of origin objects of different types for the given owners.
    /// </summary>
    public DOBaseCollection SelectOriginEntities(DOBaseCollection owners, bool recursive)
    {
        var purchaseIds = new ArrayList();
        var purchaseInvoiceItemIds = new ArrayList();
        var saleInvoiceItemIds = new ArrayList();
        var saleInvoiceIds = new ArrayList();
        var financeIds = new ArrayList();
        var productIds = new ArrayList();
        var vehicleIds = new ArrayList();
        var vehicleExpenseIds = new ArrayList();

        foreach (DOBase owner in owners)
        {
            var item = owner as IDOHasOrigin;

            if (item != null && item.OriginId != Guid.Empty)
            {
                // Origin types not listed in this switch are skipped, so their ids are never
                // loaded. The same id can be added more than once if several owners share an
                // origin.
                switch (item.OriginType)
                {
                    case DataObjectType.PurchaseOrder:
                        purchaseIds.Add(item.OriginId);
                        break;
                    case DataObjectType.PurchaseInvoiceItem:
                        purchaseInvoiceItemIds.Add(item.OriginId);
                        break;
                    case DataObjectType.AccSaleInvoiceItem:
                        saleInvoiceItemIds.Add(item.OriginId);
                        break;
                    case DataObjectType.AccSaleInvoice:
                        saleInvoiceIds.Add(item.OriginId);
                        break;
                    case DataObjectType.SaleFinance:
                        financeIds.Add(item.OriginId);
                        break;
                    case DataObjectType.SaleProduct:
                        productIds.Add(item.OriginId);
                        break;
                    // DealSaleVehicle origins are later loaded as DOSaleVehicle objects.
                    case DataObjectType.DealSaleVehicle:
                        vehicleIds.Add(item.OriginId);
                        break;
                    case DataObjectType.VehicleExpense:
                        vehicleExpenseIds.Add(item.OriginId);
                        break;
                }
            }
        }

        // At most one query runs per origin type, and only for types that collected at least one
        // id.
        var objects = new DOBaseCollection();
        if (purchaseIds.Count > 0)
        {
            // ArrayList holds boxed Guids; ToArray with typeof(Guid) turns them into the Guid[]
            // that SelectWhere binds to the FilterIds condition.
            var ids = (Guid[])purchaseIds.ToArray(typeof(Guid));
            objects.Add(this.DAAccounting.SelectWhere(typeof(DOAccPurchaseOrder), DOAccPurchaseOrder.FilterIds, ids));
        }
        if (purchaseInvoiceItemIds.Count > 0)
        {
            var ids = (Guid[])purchaseInvoiceItemIds.ToArray(typeof(Guid));
            objects.Add(this.DAAccounting.SelectWhere(typeof(DOAccPurchaseInvoiceItem), DOAccPurchaseInvoiceItem.FilterIds, ids));
        }
        if (saleInvoiceItemIds.Count > 0)
        {
            var ids = (Guid[])saleInvoiceItemIds.ToArray(typeof(Guid));
            objects.Add(this.DAAccounting.SelectWhere(typeof(DOAccSaleInvoiceItem), DOAccSaleInvoiceItem.FilterIds, ids));
        }
        if (saleInvoiceIds.Count > 0)
        {
            var ids = (Guid[])saleInvoiceIds.ToArray(typeof(Guid));
            objects.Add(this.DAAccounting.SelectWhere(typeof(DOAccSaleInvoice), DOAccSaleInvoice.FilterIds, ids));
        }
        if (financeIds.Count > 0)
        {
            var ids = (Guid[])financeIds.ToArray(typeof(Guid));
            objects.Add(this.DAAccounting.SelectWhere(typeof(DOSaleFinance), DOSaleFinance.FilterIds, ids));
        }
        if (productIds.Count > 0)
        {
            var ids = (Guid[])productIds.ToArray(typeof(Guid));
            objects.Add(this.DAAccounting.SelectWhere(typeof(DOSaleProduct), DOSaleProduct.FilterIds, ids));
        }
        if (vehicleIds.Count > 0)
        {
            var ids = (Guid[])vehicleIds.ToArray(typeof(Guid));
            objects.Add(this.DAAccounting.SelectWhere(typeof(DOSaleVehicle), DOSaleVehicle.FilterIds, ids));
        }
        if (vehicleExpenseIds.Count > 0)
        {
            var ids = (Guid[])vehicleExpenseIds.ToArray(typeof(Guid));
            objects.Add(this.DAAccounting.SelectWhere(typeof(DOVehicleExp), DOVehicleExp.FilterIds, ids));
        }

        // Results from all types are merged, so callers find an entity by id, as SetOriginEntities
        // does, rather than by position.
        return objects;
    }

    #endregion
}
