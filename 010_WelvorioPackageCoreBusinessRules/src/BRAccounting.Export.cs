/*
 * Builds accounting export items from sale invoice discounts, custom accounting items and sale
 * figures, saves them in batches inside a transaction, and audits what re-exporting changed source
 * entities would alter. It also checks dates against the open accounting period and assembles sale
 * invoices from sale order search results. The source-specific CreateAccExportItem overloads fill
 * party, dealership, vehicle, amounts and account. They rely on the smaller overloads to set type,
 * direction, category and origin, and on AdjustDueDate to move bill due dates. AuditExport diffs
 * old and new source entities, rebuilds export items for the changed ones through
 * BuildAccExportItems, and pairs the items by origin, category and item type to raise information
 * events. Date checks and due-date handling read the config container from BREnvironment on every
 * call.
 */
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Events;
using Welvorio.Utilities.Common.Exceptions;
using System;
using System.Collections.Generic;
using BusinessRulesException = GarveRo.Core.Common.Exceptions.BusinessRulesException;

namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// This business class is used for export to accounting functionalities.
    /// </summary>
    public partial class BRAccounting : BRBase
    {
        /// <summary>
        /// Builds the export item for an invoice's discount line, dated on the invoice date and
        /// grouped under the invoice through GroupId; configContainer is accepted but not read
        /// here.
        /// </summary>
        private DOAccExportItem CreateAccExportItem(DOAccSaleInvoice saleInvoice,
            DOConfigContainer configContainer, SortedList<string, string> partyAccountMap, DOBaseCollection contacts)
        {
            // The account code for the Revenue category comes from the party account map; a null
            // result leaves the item without an account and inactive at the check further down.
            string partyAccountName = GetCategoryAccountCode(partyAccountMap, AccExportCategory.Revenue);

            DOContactBase partyExport = (DOContactBase)contacts.Get(saleInvoice.CustomerId);
            DOContactBase dealershipExport = this.BRCompany.SelectDealership(saleInvoice.CompanyId);
            // A discount has no vehicle, so Vehicle stays null and VehicleId becomes Guid.Empty
            // below.
            DOVehicle vehicle = null;

            // Direction is passed explicitly as Revenue through the five-argument overload, so no
            // type-to-direction check happens here.
            DOAccExportItem accExportItem = CreateAccExportItem(
                AccExportItemType.Invoice, AccExportItemDirection.Revenue,
                AccExportCategory.Revenue, DataObjectType.AccSaleInvoice, saleInvoice.Id);
            accExportItem.ItemDate = saleInvoice.InvoiceDate;
            accExportItem.ItemTaxStatusEnum = saleInvoice.DiscountTaxStatusEnum;
            accExportItem.ItemTaxStatus = this.BREnvironment.SelectTaxStatus(saleInvoice.DiscountTaxStatusEnum);
            accExportItem.ItemTaxRate = saleInvoice.DiscountTaxRate;
            // Discount figures are stored negated, so a discount of 50 with 7.5 tax is exported as
            // -50 and -7.5.
            accExportItem.ItemAmount = saleInvoice.DiscountAmount * -1;
            accExportItem.ItemTaxAmount = saleInvoice.DiscountTaxAmount * -1;
            accExportItem.Party = partyExport;
            accExportItem.PartyId = (partyExport != null ? partyExport.Id : Guid.Empty);
            accExportItem.PartyName = (partyExport != null ? partyExport.Caption : string.Empty);
            accExportItem.PartyReference = (partyExport != null ? partyExport.Reference : string.Empty);
            accExportItem.Dealership = dealershipExport;
            accExportItem.DealershipId = (dealershipExport != null ? dealershipExport.Id : Guid.Empty);
            accExportItem.Vehicle = vehicle;
            accExportItem.VehicleId = (vehicle != null ? vehicle.Id : Guid.Empty);
            accExportItem.Name = CommonResources.InvoiceDiscount;
            accExportItem.Reference = saleInvoice.Reference;
            accExportItem.Comment = saleInvoice.Comment;
            accExportItem.Description = CommonResources.InvoiceDiscount;
            // The item type is Invoice, not Bill, so AdjustDueDate returns the invoice date
            // unchanged.
            accExportItem.DueDate = AdjustDueDate(accExportItem, saleInvoice.InvoiceDate);
            // The account is set only when a mapped account exists and at least one amount is
            // non-zero; a zero discount or an unmapped revenue account still yields an item, but
            // one marked inactive.
            if (!(partyAccountName == null) && (accExportItem.ItemAmount != Decimal.Zero || accExportItem.ItemTaxAmount != Decimal.Zero))
            {
                accExportItem.AccountName = partyAccountName;
            }
            else
            {
                accExportItem.Active = false;
            }
            // GroupId ties this discount item to the invoice it came from.
            accExportItem.GroupId = saleInvoice.AccSaleInvoiceId;

            return accExportItem;
        }

        /// <summary>
        /// Copies a user-defined accounting item into an export item, resolving party, vehicle and
        /// sale from the supplied collections and the dealership through BRCompany.
        /// </summary>
        private DOAccExportItem CreateAccExportItem(DOAccCustomItem customAcc,
            DOConfigContainer configContainer, SortedList<string, string> partyAccountMap, DOBaseCollection contacts,
            DOBaseCollection vehicles, DOBaseCollection sales)
        {
            // Callers get null when both amounts are zero, so they must check the result before
            // adding it to a collection.
            if (customAcc.ItemAmount == Decimal.Zero && customAcc.ItemTaxAmount == Decimal.Zero)
            {
                return null;
            }

            // The null-guarded assignments below leave empty ids and names when a lookup finds
            // nothing.
            DOContactBase partyExport = (DOContactBase)contacts.Get(customAcc.PartyId);
            DOContactBase dealershipExport = this.BRCompany.SelectDealership(customAcc.DealershipId);
            DOVehicle vehicle = (DOVehicle)vehicles.Get(customAcc.VehicleId);
            DOSale sale = (DOSale)sales.Get(customAcc.SaleId);

            // Type, direction and category are taken from the custom item as they are; the
            // five-argument overload does not check that direction matches type.
            DOAccExportItem accExportItem = CreateAccExportItem(
                customAcc.ItemType, customAcc.ItemDirection,
                customAcc.Category, DataObjectType.AccCustomItem, customAcc.Id);
            accExportItem.ItemDate = customAcc.ItemDate;
            accExportItem.ItemTaxStatusEnum = customAcc.ItemTaxStatusEnum;
            accExportItem.ItemTaxStatus = this.BREnvironment.SelectTaxStatus(customAcc.ItemTaxStatusEnum);
            accExportItem.ItemTaxRate = customAcc.ItemTaxRate;
            accExportItem.ItemAmount = customAcc.ItemAmount;
            accExportItem.ItemTaxAmount = customAcc.ItemTaxAmount;
            accExportItem.Party = partyExport;
            accExportItem.PartyId = (partyExport != null ? partyExport.Id : Guid.Empty);
            accExportItem.PartyName = (partyExport != null ? partyExport.Caption : string.Empty);
            accExportItem.PartyReference = (partyExport != null ? partyExport.Reference : string.Empty);
            accExportItem.Dealership = dealershipExport;
            accExportItem.DealershipId = (dealershipExport != null ? dealershipExport.Id : Guid.Empty);
            accExportItem.Vehicle = vehicle;
            accExportItem.VehicleId = (vehicle != null ? vehicle.Id : Guid.Empty);
            accExportItem.Sale = sale;
            accExportItem.SaleId = (sale != null ? sale.Id : Guid.Empty);
            accExportItem.Name = customAcc.Name;
            accExportItem.Reference = customAcc.Reference;
            accExportItem.Comment = customAcc.Comment;
            accExportItem.Description = customAcc.Description;
            // The item date is cut to its date part before AdjustDueDate, which for a Bill may
            // replace it with the 20th of the following month.
            accExportItem.DueDate = AdjustDueDate(accExportItem, customAcc.ItemDate.Date);
            // The account name is copied straight from the custom item rather than looked up in
            // partyAccountMap, and this path never marks the item inactive.
            accExportItem.AccountName = customAcc.AccountName;
            accExportItem.GroupId = customAcc.GroupId;

            return accExportItem;
        }

        /// <summary>
        /// Builds one export item for a single amount of a sale, such as a price or cost line, from
        /// figures the caller has already resolved.
        /// </summary>
        private DOAccExportItem CreateAccExportItem(
            SortedList<string, string> partyAccountMap,
            DOContactBase party, DOContactBase dealership, DOVehicle vehicle, DOSale sale,
            AccExportItemType itemType, Guid originId, DataObjectType originType, TaxStatusEnum tstat,
            decimal rate, decimal item, decimal tax, AccExportCategory category, string name, string description)
        {
            // The account is looked up for the category passed in, so the same sale can produce
            // items posted to different accounts.
            string partyAccountName = GetCategoryAccountCode(partyAccountMap, category);

            // The four-argument overload derives direction from itemType and throws for any type
            // other than Bill or Invoice.
            DOAccExportItem accExportItem = CreateAccExportItem(itemType, category, originType, originId);
            // sale must be non-null: its EffectiveAccountingDate, SaleId and SettleDate are read
            // without a guard.
            accExportItem.ItemDate = sale.EffectiveAccountingDate.Date;
            accExportItem.ItemTaxStatusEnum = tstat;
            accExportItem.ItemTaxStatus = this.BREnvironment.SelectTaxStatus(accExportItem.ItemTaxStatusEnum);
            accExportItem.ItemTaxRate = rate;
            accExportItem.ItemAmount = item;
            accExportItem.ItemTaxAmount = tax;
            accExportItem.Party = party;
            accExportItem.PartyId = (party != null ? party.Id : Guid.Empty);
            accExportItem.PartyName = (party != null ? party.Caption : string.Empty);
            accExportItem.PartyReference = (party != null ? party.Reference : string.Empty);
            accExportItem.Dealership = dealership;
            accExportItem.DealershipId = (dealership != null ? dealership.Id : Guid.Empty);
            accExportItem.Vehicle = vehicle;
            // The vehicle's VehicleId property is used here, not Id as in the other builders.
            accExportItem.VehicleId = (vehicle != null ? vehicle.VehicleId : Guid.Empty);
            accExportItem.Sale = sale;
            accExportItem.SaleId = sale.SaleId;
            accExportItem.Name = name;
            accExportItem.Reference = (sale != null ? sale.ExportCaption : string.Empty);
            // An empty or null description falls back to the item name, so Description is never
            // left blank when a name is given.
            accExportItem.Description = (string.IsNullOrEmpty(description) ? name : description);
            // The due date starts from the settle date's date part; bills may still be moved by
            // the configured due-date rule.
            accExportItem.DueDate = AdjustDueDate(accExportItem, sale.SettleDate.Date);

            // As for discounts, an item with no mapped account or with both amounts zero is kept
            // but set inactive.
            if (!(partyAccountName == null) && (item != Decimal.Zero || tax != Decimal.Zero))
            {
                accExportItem.AccountName = partyAccountName;
            }
            else
            {
                accExportItem.Active = false;
            }

            return accExportItem;
        }

        /// <summary>
        /// Returns the given due date unchanged unless the item is a Bill and the configuration
        /// asks for purchase invoices due on the 20th of the next month.
        /// </summary>
        private DateTime AdjustDueDate(DOAccExportItem accExportItem, DateTime dueDate)
        {
            DateTime adjDueDate = dueDate;

            // ItemType and ItemDate must already be set on the item; every builder here sets them
            // before calling.
            if (accExportItem.ItemType == AccExportItemType.Bill)
            {
                DOConfigContainer configContainer = this.BREnvironment.SelectConfigContainer();

                if (configContainer.AccPurchaseInvoicesDueDate == PurchaseInvoicesDueDate.TwentiethOfNextMonth)
                {
                    // The new date comes from ItemDate, not from the dueDate argument: any day of
                    // a month gives the 20th of the next month, and AddMonths rolls December into
                    // January of the following year.
                    adjDueDate = accExportItem.ItemDate.AddMonths(1);
                    adjDueDate = new DateTime(adjDueDate.Year, adjDueDate.Month, 20);
                }
            }

            return adjDueDate;
        }

        /// <summary>
        /// Derives direction from the item type: Bill gives Expense and Invoice gives Revenue. Any
        /// other type raises a BusinessRulesException, so the initial Expense value is only a
        /// placeholder.
        /// </summary>
        private DOAccExportItem CreateAccExportItem(AccExportItemType itemType,
            AccExportCategory category, DataObjectType originType, Guid originId)
        {
            AccExportItemDirection itemDirection = AccExportItemDirection.Expense;

            if (itemType == AccExportItemType.Bill)
            {
                itemDirection = AccExportItemDirection.Expense;
            }
            else if (itemType == AccExportItemType.Invoice)
            {
                itemDirection = AccExportItemDirection.Revenue;
            }
            else
            {
                throw new BusinessRulesException(CommonResources.ExportItemTypeInvalid);
            }

            return CreateAccExportItem(itemType, itemDirection, category, originType, originId);
        }

        /// <summary>
        /// Creates a bare export item holding only its classification and origin; every other field
        /// is left for the caller to fill.
        /// </summary>
        private DOAccExportItem CreateAccExportItem(AccExportItemType itemType,
            AccExportItemDirection itemDirection, AccExportCategory category, DataObjectType originType, Guid originId)
        {
            DOAccExportItem accExportItem = new DOAccExportItem();
            accExportItem.ItemType = itemType;
            accExportItem.ItemDirection = itemDirection;
            accExportItem.Category = category;
            accExportItem.OriginId = originId;
            accExportItem.OriginType = originType;

            return accExportItem;
        }

        /// <summary>
        /// Save accounting export items.
        /// </summary>
        /// <param name="oldObjects">Old collection of accounting export objects.</param>
        /// <param name="newObjects">Current collection of accounting export objects.</param>
        public void SaveAccExportItems(DOBaseCollection oldObjects, DOBaseCollection newObjects)
        {
            // Each call opens a fresh batch, so all new items saved together share one batch id
            // and one creation time.
            Guid batchId = Guid.NewGuid();
            DateTime batchDateTime = this.BREnvironment.GetCurrentDateTime();

            SaveAccExportItems(oldObjects, newObjects, batchId, batchDateTime);
        }

        /// <summary>
        /// Save accounting export items.
        /// </summary>
        /// <param name="batchId">Target batch Id.</param>
        /// <param name="batchDateTime">Target batch datetime.</param>
        /// <param name="oldObjects">Old collection of accounting export objects.</param>
        /// <param name="newObjects">Current collection of accounting export objects.</param>
        public void SaveAccExportItems(DOBaseCollection oldObjects, DOBaseCollection newObjects, Guid batchId, DateTime batchDateTime)
        {
            // Only items still in New status are stamped; items saved earlier keep their original
            // batch id and creation date.
            foreach (DOAccExportItem accExportItem in newObjects)
            {
                if (accExportItem.PersistenceStatus == ObjectPersistenceStatus.New)
                {
                    accExportItem.BatchId = batchId;
                    accExportItem.CreatedDate = batchDateTime;
                }
            }

            // The value from BeginTransaction is passed to both CommitTransaction and
            // RollbackTransaction. If Save or commit throws, the rollback runs and the same
            // exception is rethrown by the bare throw.
            bool beganTransaction = this.DAAccounting.BeginTransaction();
            try
            {
                this.DAAccounting.Save(oldObjects, newObjects);
                this.DAAccounting.CommitTransaction(beganTransaction);
            }
            catch
            {
                this.DAAccounting.RollbackTransaction(beganTransaction);
                throw;
            }
        }

        /// <summary>
        /// Execute a custom export operation.
        /// </summary>
        /// <param name="extenSpec">Export specification to use.</param>
        /// <param name="progressEventHandler">A reference to an event handler for progress event routing.</param>
        public void RunExport(DOExtenSpec extenSpec, ProgressEventHandler progressEventHandler)
        {
            // Runs the export as an ExportAccData extension service over the data items held by
            // the spec itself.
            BRInterface.RunExtensionSpec(extenSpec, ExtenServiceType.ExportAccData, extenSpec.DataItems, progressEventHandler);
        }

        /// <summary>
        /// Execute a export audit.
        /// </summary>
        /// <param name="oldSourceEntities">Old source entities.</param>
        /// <param name="newSourceEntities">New source entities.</param>
        /// <param name="extenSpec">Export specification to use.</param>
        /// <param name="auditExportedEntitiesOnly">Validate only entities pending export.</param>
        /// <returns>Collection of system events.</returns>
        public DOBaseCollection AuditExport(DOBaseCollection oldSourceEntities,
            DOBaseCollection newSourceEntities, DOExtenSpec extenSpec, bool auditExportedEntitiesOnly)
        {
            // Events are collected here and returned; this method saves nothing.
            DOBaseCollection systemEvents = new DOBaseCollection();

            // Old and new entities are merged only to gather every id for the export-item lookup
            // below.
            DOBaseCollection sourceEntities = new DOBaseCollection();
            sourceEntities.Add(oldSourceEntities);
            sourceEntities.Add(newSourceEntities);

            DOBaseCollection oldSourceEntitiesExport = new DOBaseCollection();
            DOBaseCollection newSourceEntitiesExport = new DOBaseCollection();

            if (auditExportedEntitiesOnly)
            {
                // With auditExportedEntitiesOnly set, the audit is limited to source entities that
                // already have at least one export item; old and new sides are filtered
                // separately.
                DOBaseCollection exportItems = SelectAccExportItems(sourceEntities.Ids);

                foreach (DOAccExportItem exportItem in exportItems)
                {
                    // An origin that appears on several export items is added only once to the
                    // filtered sets.
                    DOBase oldSourceEntity = oldSourceEntities.Get(exportItem.OriginId);

                    if (oldSourceEntity != null && oldSourceEntitiesExport.Get(oldSourceEntity.Id) == null)
                    {
                        oldSourceEntitiesExport.Add(oldSourceEntity);
                    }

                    DOBase newSourceEntity = newSourceEntities.Get(exportItem.OriginId);

                    if (newSourceEntity != null && newSourceEntitiesExport.Get(newSourceEntity.Id) == null)
                    {
                        newSourceEntitiesExport.Add(newSourceEntity);
                    }
                }
            }
            else
            {
                // Otherwise every supplied entity takes part in the audit.
                oldSourceEntitiesExport.Add(oldSourceEntities);
                newSourceEntitiesExport.Add(newSourceEntities);
            }


            // An entity counts as changed when it exists only on the new side (added), only on the
            // old side (deleted), or on both sides with IsDifferent true. Unchanged entities are
            // dropped before any export items are built.
            DOBaseCollection changedOldSourceEntities = new DOBaseCollection();
            DOBaseCollection changedNewSourceEntities = new DOBaseCollection();

            foreach (DOBase newSourceEntity in newSourceEntitiesExport)
            {
                DOBase oldSourceEntity = oldSourceEntitiesExport.Get(newSourceEntity.Id);

                if (oldSourceEntity == null)
                {
                    // Is a new object
                    changedNewSourceEntities.Add(newSourceEntity);
                }
                else if (newSourceEntity.IsDifferent(oldSourceEntity))
                {
                    // A modified entity goes into both sets, so its old and new export items can
                    // be paired below.
                    changedOldSourceEntities.Add(oldSourceEntity);
                    changedNewSourceEntities.Add(newSourceEntity);
                }
            }

            foreach (DOBase oldSourceEntity in oldSourceEntitiesExport)
            {
                DOBase newSourceEntity = newSourceEntitiesExport.Get(oldSourceEntity.Id);

                if (newSourceEntity == null)
                {
                    // Was deleted
                    changedOldSourceEntities.Add(oldSourceEntity);
                }
            }

            // Export items are rebuilt for both sides with the same spec, so differences come from
            // the entity data and not from the export rules.
            DOBaseCollection newSourceEntitiesExportItems = BuildAccExportItems(
                changedNewSourceEntities, extenSpec);

            DOBaseCollection oldSourceEntitiesExportItems = BuildAccExportItems(
                changedOldSourceEntities, extenSpec);

            // Now compare the items.
            foreach (DOAccExportItem newSourceEntityExportItem in newSourceEntitiesExportItems)
            {
                // Items are paired when origin, category and item type all match; amounts are
                // compared only through AccAudit.
                DOBaseCollection fExExportItemCol = oldSourceEntitiesExportItems.GetItems<DOAccExportItem>(delegate(DOAccExportItem ei)
                {
                    return (ei.OriginId == newSourceEntityExportItem.OriginId &&
                            ei.Category == newSourceEntityExportItem.Category &&
                            ei.ItemType == newSourceEntityExportItem.ItemType);
                });

                DOAccExportItem fExExportItem = null;

                // With a single candidate it is used as is. With several, the first active one is
                // taken, and if none is active the new item is reported as new.
                if (fExExportItemCol.Count == 1)
                {
                    fExExportItem = (DOAccExportItem)fExExportItemCol[0];
                }
                else if (fExExportItemCol.Count > 1)
                {
                    fExExportItem = fExExportItemCol.GetFirstItem<DOAccExportItem>(
                        delegate(DOAccExportItem ei)
                        {
                            return (ei.Active);
                        });
                }

                // A new item with no counterpart is logged as an information event keyed by its
                // vehicle id, carrying its amount and audit text.
                if (fExExportItem == null)
                {
                    // It is new.
                    systemEvents.Add(this.BREnvironment.CreateSystemEvent(
                                         SystemEventType.Information, SystemEventCategory.Export,
                                         newSourceEntityExportItem.VehicleId.ToString(),
                                         string.Format(CommonResources.AccAuditMismatch,
                                                       newSourceEntityExportItem.ItemAmount),
                                         newSourceEntityExportItem.AccAudit));
                }
                else if (fExExportItem.AccAudit != newSourceEntityExportItem.AccAudit)
                {
                    // When both sides exist but their AccAudit values differ, the event
                    // description shows the old and new audit values side by side.
                    string eventDescription = string.Format(CommonResources.AccAuditMismatchChanged,
                                                       fExExportItem.AccAudit, newSourceEntityExportItem.AccAudit);

                    systemEvents.Add(this.BREnvironment.CreateSystemEvent(
                                         SystemEventType.Information, SystemEventCategory.Export,
                                         newSourceEntityExportItem.VehicleId.ToString(),
                                         string.Format(CommonResources.AccAuditMismatchChangeV2,
                                                       newSourceEntityExportItem.ItemAmount),
                                         eventDescription));
                }
            }

            // Now compare the items.
            foreach (DOAccExportItem fExSaleExportItem in oldSourceEntitiesExportItems)
            {
                // Deleted items are found the other way round: any new item with the same origin,
                // category and type counts as a match, whether active or not.
                DOAccExportItem fExExportItem = newSourceEntitiesExportItems.GetFirstItem<DOAccExportItem>(
                                                    delegate (DOAccExportItem ei)
                                                    {
                                                        return (ei.OriginId == fExSaleExportItem.OriginId &&
                                                                ei.Category == fExSaleExportItem.Category &&
                                                                ei.ItemType == fExSaleExportItem.ItemType);
                                                    });

                if (fExExportItem == null)
                {
                    // It was deleted.
                    systemEvents.Add(this.BREnvironment.CreateSystemEvent(
                                         SystemEventType.Information, SystemEventCategory.Export,
                                         fExSaleExportItem.VehicleId.ToString(),
                                         string.Format(CommonResources.AccAuditMismatchDeleted,
                                                       fExSaleExportItem.ItemAmount),
                                         fExSaleExportItem.AccAudit));
                }
            }

            return systemEvents;
        }

        /// <summary>
        /// Validates the purchase date only for a new vehicle or when the purchase date changed;
        /// newVehicle must be non-null. An empty string means the date is acceptable.
        /// </summary>
        public string ValidateAccountngDate(DOVehicle oldVehicle, DOVehicle newVehicle)
        {
            string msg = string.Empty;

            if (oldVehicle == null || oldVehicle.PurchaseDate != newVehicle.PurchaseDate)
            {
                msg = ValidateAccountngDate(newVehicle.PurchaseDate.Date);
            }

            return msg;
        }
        public string ValidateAccountngDate(DOVehicleExp oldVehicleExp, DOVehicleExp newVehicleExp)
        {
            string msg = string.Empty;

            // An expense is checked when it is new, was an estimate, or has a changed date, but
            // estimates themselves are never checked, so converting an estimate to a real expense
            // triggers the check.
            if (oldVehicleExp == null || oldVehicleExp.PersistenceStatus == ObjectPersistenceStatus.New ||
                oldVehicleExp.IsEstimate || oldVehicleExp.ExpenseDate != newVehicleExp.ExpenseDate)
            {
                if (!newVehicleExp.IsEstimate)
                {
                    msg = ValidateAccountngDate(newVehicleExp.ExpenseDate.Date);
                }
            }

            return msg;
        }
        public string ValidateAccountngDate(DOSale oldSale, DOSale newSale)
        {
            string msg = string.Empty;

            // A sale is checked only when it becomes Complete in this change; a sale already
            // Complete before is not re-checked even if its dates move.
            if ((oldSale == null || 
                oldSale.PersistenceStatus == ObjectPersistenceStatus.New ||
                oldSale.SaleStatusEnum != SaleStatus.Complete) 
                &&
                (newSale.SaleStatusEnum == SaleStatus.Complete))
            {
                msg = ValidateAccountngDate(newSale.EffectiveAccountingDate.Date);
            }

            return msg;
        }

        /// <summary>
        /// Both period bounds are inclusive: a date equal to AccPeriodOpenStart or AccPeriodOpenEnd
        /// passes.
        /// </summary>
        public string ValidateAccountngDate(DateTime dateTime)
        {
            DOConfigContainer configContainer = this.BREnvironment.SelectConfigContainer();

            if (dateTime < configContainer.AccPeriodOpenStart || 
                dateTime > configContainer.AccPeriodOpenEnd)
            {
                return GetValidAccountingRangeMessage();
            }

            return string.Empty;
        }

        public string GetValidAccountingRangeMessage()
        {
            DOConfigContainer configContainer = this.BREnvironment.SelectConfigContainer();

            // Bounds left at GeneralConstants.MinimumDate or MaximumDate count as open, so the
            // message names only the bounds actually set; with neither set it is empty.
            if (configContainer.AccPeriodOpenStart > GeneralConstants.MinimumDate &&
                configContainer.AccPeriodOpenEnd < GeneralConstants.MaximumDate)
            {
                return string.Format(CommonResources.AccountingEntryPeriodValidation,
                        configContainer.AccPeriodOpenStart, configContainer.AccPeriodOpenEnd);
            }
            else if (configContainer.AccPeriodOpenStart > GeneralConstants.MinimumDate)
            {
                return string.Format(CommonResources.AccountingEntryStartPeriodValidation,
                        configContainer.AccPeriodOpenStart);
            }
            else if (configContainer.AccPeriodOpenEnd < GeneralConstants.MaximumDate)
            {
                return string.Format(CommonResources.AccountingEntryEndPeriodValidation,
                        configContainer.AccPeriodOpenEnd);
            }

            return string.Empty;
        }

        /// <summary>
        /// Unlike ValidateAccountngDate, a bound equal to its sentinel value is skipped entirely,
        /// so only configured bounds can put a date outside the range.
        /// </summary>
        public bool DateOutsideAccountingRange(DateTime dateTime)
        {
            DOConfigContainer configContainer = this.BREnvironment.SelectConfigContainer();

            if (configContainer.AccPeriodOpenStart > GeneralConstants.MinimumDate )
            {
                if (dateTime < configContainer.AccPeriodOpenStart)
                {
                    return true;
                }
            }

            if ( configContainer.AccPeriodOpenEnd < GeneralConstants.MaximumDate)
            {
                if (dateTime > configContainer.AccPeriodOpenEnd)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A sale counts as exported as soon as any export item exists for its id, active or not.
        /// </summary>
        public bool IsExportedToAccounting(Guid saleId)
        {
            bool isExported = false;
            DOBaseCollection exportItems = SelectAccExportItems(saleId);

            if (exportItems != null && exportItems.Count > 0)
            {
                isExported = true;
            }

            return isExported;
        }

        #region Sale Invoice

        public DOBaseCollection SearchSaleOrders(Guid customerId)
        {
            // Passes tomorrow's date from the data layer's clock with an empty query, so orders
            // due up to that point are searched.
            DateTime dueDate = this.DAAccounting.CurrentDateTime.Date.AddDays(1);
            return SearchSaleOrders(string.Empty, customerId, dueDate);
        }

        public DOBaseCollection SearchSaleOrders(string query, Guid customerId, DateTime dueDate)
        {
            // The current owner id is the first argument to the search procedure, ahead of the
            // query, customer and due date.
            DOBaseCollection accSaleOrders =  this.DAAccounting.ExecuteProcedureCollection(typeof(DOAccSaleOrderResult),
                DomainProcedure.AccSaleOrderSearch, new object[] {
                    CurrentUserSession.OwnerId,
                    query, customerId, dueDate });

            foreach (DOAccSaleOrderResult accSaleOrder in accSaleOrders)
            {
                // Lookup captions are resolved on each result after the procedure returns, one
                // call per result row.
                accSaleOrder.VehicleStatus = this.BREnvironment.SelectLookupInternal(accSaleOrder.VehicleStatusId);
                accSaleOrder.SaleStatus = this.BREnvironment.SelectLookupInternal(LookupInternalCollection.SaleStatus, (int)accSaleOrder.SaleStatusEnum);

                // The supplier contact is fetched only when a supplier id is present.
                if (accSaleOrder.VehicleStatusSupId != Guid.Empty)
                {
                    accSaleOrder.VehicleStatusSup = this.BRCompany.SelectContactBase(accSaleOrder.VehicleStatusSupId, false);
                }
            }

            return accSaleOrders;
        }

        /// <summary>
        /// The new invoice is dated today and due the same day, with the discount tax status and
        /// rate taken from the general configuration.
        /// </summary>
        public DOAccSaleInvoice CreateSaleInvoice(DOContactBase customer)
        {
            DOConfigGeneral configGeneral = this.BREnvironment.SelectConfigGeneral();

            DOAccSaleInvoice saleInvoice = new DOAccSaleInvoice();
            saleInvoice.InvoiceDate = this.DAAccounting.CurrentDateTime.Date;
            saleInvoice.DueDate = saleInvoice.InvoiceDate;

            saleInvoice.CompanyId = CurrentUserSession.OwnerCompanyId;
            saleInvoice.SalesPersonId = CurrentUserSession.OwnerId;

            saleInvoice.DiscountTaxStatusEnum = configGeneral.BaseTaxStatus.TaxStatusEnum;
            saleInvoice.DiscountTaxRate = configGeneral.BaseTaxRate;

            // Customer details, and an invoice number when a customer is given, are filled in by
            // PopulateSaleInvoiceCutomer.
            PopulateSaleInvoiceCutomer(saleInvoice, customer);

            return saleInvoice;
        }

        /// <summary>
        /// Groups sale order results into one invoice per customer, creating each invoice on the
        /// first order for that customer; entries that are not DOAccSaleOrderResult are skipped.
        /// </summary>
        public DOBaseCollection CreateSaleInvoices(DOBaseCollection originCol)
        {
            DOBaseCollection accSaleInvoices = new DOBaseCollection();

            foreach (DOBase saleInvoiceLineBase in originCol)
            {
                DOAccSaleOrderResult accSaleOrder = saleInvoiceLineBase as DOAccSaleOrderResult;

                if (accSaleOrder != null)
                {
                    DOAccSaleInvoice accSaleInvoice = null;

                    // Each customer gets at most one invoice in the list, so the scan finds at
                    // most one match.
                    foreach (DOAccSaleInvoice accSaleInvoiceExist in accSaleInvoices)
                    {
                        if (accSaleOrder.CustomerId == accSaleInvoiceExist.CustomerId)
                        {
                            accSaleInvoice = accSaleInvoiceExist;
                        }
                    }

                    if (accSaleInvoice == null)
                    {
                        DOContactBase customer = this.BRCompany.SelectContactBase(accSaleOrder.CustomerId, false);
                        accSaleInvoice = CreateSaleInvoice(customer);
                        accSaleInvoices.Add(accSaleInvoice);
                    }

                    DOAccSaleInvoiceItem accSaleInvoiceItem = CreateSaleInvoiceItem(accSaleInvoice, saleInvoiceLineBase);
                    accSaleInvoice.InvoiceItems.Add(accSaleInvoiceItem);
                }
            }

            // Now populate the items
            foreach (DOAccSaleInvoice accSaleInvoice in accSaleInvoices)
            {
                // Descriptions are built after every order has been added, so each invoice
                // description covers all of its items.
                UpdateSaleInvoiceDescription(accSaleInvoice, accSaleInvoice.InvoiceItems);
            }

            return accSaleInvoices;
        }

        public void PopulateSaleInvoiceCutomer(DOAccSaleInvoice invoice, DOContactBase customer)
        {
            if (customer != null)
            {
                // An invoice number is drawn from the counter only when none is set yet, so
                // switching customer on a numbered invoice keeps its number.
                if (invoice.InvoiceNo == 0)
                {
                    invoice.InvoiceNo = this.BREnvironment.GetCounterNextSaleInvoiceNo();
                }

                // With a null customer nothing is copied and the invoice keeps its existing
                // values.
                invoice.CustomerId = customer.Id;
                invoice.CustomerName = customer.Caption;

                invoice.PostalAddress1 = customer.PostalAddress1;
                invoice.PostalAddress2 = customer.PostalAddress2;
                invoice.PostalAddress3 = customer.PostalAddress3;
                invoice.PostalSuburb = customer.PostalSuburb;
                invoice.PostalCityId = customer.PostalCityId;
                invoice.PostalPostCode = customer.PostalPostCode;
                invoice.PostalCountryId = customer.PostalCountryId;

                invoice.PhysicalAddress1 = customer.PhysicalAddress1;
                invoice.PhysicalAddress2 = customer.PhysicalAddress2;
                invoice.PhysicalAddress3 = customer.PhysicalAddress3;
                invoice.PhysicalSuburb = customer.PhysicalSuburb;
                invoice.PhysicalCityId = customer.PhysicalCityId;
                invoice.PhysicalPostCode = customer.PhysicalPostCode;
                invoice.PhysicalCountryId = customer.PhysicalCountryId;
            }
        }

        /// <summary>
        /// Builds an item for every entry in originCol on the given invoice without grouping by
        /// customer; the items are returned but not added to invoice.InvoiceItems here.
        /// </summary>
        public DOBaseCollection CreateSaleInvoiceItems(DOAccSaleInvoice invoice, DOBaseCollection originCol)
        {
            DOBaseCollection accSaleInvoiceItems = new DOBaseCollection();

            foreach (DOBase saleInvoiceLineBase in originCol)
            {
                DOAccSaleInvoiceItem accSaleInvoiceItem = CreateSaleInvoiceItem(invoice, saleInvoiceLineBase);
                accSaleInvoiceItems.Add(accSaleInvoiceItem);
            }

            // The description is built over the whole new item set, not per item.
            UpdateSaleInvoiceDescription(invoice, accSaleInvoiceItems);

            return accSaleInvoiceItems;
        }

        #endregion
    }
}
