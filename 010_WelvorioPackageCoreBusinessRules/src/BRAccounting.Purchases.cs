/*
 * Business rules for purchase orders, purchase invoices and statement defaults, kept as part of
 * the accounting rules class and backed by the DAAccounting data layer. Approving an order that is
 * tied to a vehicle creates an estimate vehicle expense that mirrors the order. Saving an invoice
 * turns that estimate into final figures, or creates a standard expense for invoice lines that
 * have no order behind them. Both save paths do their validation, lookups and object building
 * first. They then write the vehicle expenses, the vehicle and the order or invoice inside one
 * transaction, which is rolled back and the exception rethrown when any write fails.
 */
namespace Welvorio.Package.Core.BusinessRules
{
	using System;
    using System.Linq.Expressions;

	using GarveRo.Core.BusinessRules;
	using GarveRo.Core.Common;
	using GarveRo.Core.Common.Constants;
	using GarveRo.Core.Common.Exceptions;
	using GarveRo.Core.DataAccess;
	using GarveRo.Core.DataObjects;

	using Welvorio.Package.Core.DataObjects;
	using Welvorio.Package.Core.DataAccess;

	public partial class BRAccounting : BRBase
	{
		#region Purchase Orders

		public DOBaseCollection SearchPurchaseOrders(PurchaseOrderStatus purchaseOrderStatus, PurchaseOrderInvoicedStatus purchaseOrderInvoicedStatus, string query, PurchaseOrderSearchField searchField, Guid vehicleId, Guid supplierId, Guid dealershipId, DateTime startOrderDate, DateTime endOrderDate, DateTime actionedDate, PurchaseOrderSortBy orderBy, bool orderByDesc, int pageIdx, int pageSize)
		{
			startOrderDate = startOrderDate.Date;
			// The end is moved to midnight of the following day so the procedure can use it as an
			// exclusive bound; an end of 14:30 on some day becomes 00:00 of the next day, which
			// keeps every order placed on that day.
			endOrderDate = endOrderDate.Date.AddDays(1);
			actionedDate = actionedDate.Date;

            // The current owner id is always passed as the first argument, ahead of the caller's
            // filters, paging and sort options.
            DOBaseCollection col = this.DAAccounting.ExecuteProcedureCollection(typeof(DOAccPurchaseOrderResult), StoredProcedureCalls.sp_SelectPurchaseOrders,
                CurrentUserSession.OwnerId, purchaseOrderStatus, purchaseOrderInvoicedStatus, query, searchField,
				vehicleId, supplierId, dealershipId, startOrderDate, endOrderDate, actionedDate, orderBy, orderByDesc, pageIdx, pageSize);

            // Each row is filled in by PopulatePurchaseOrder, so the cost of this loop grows with
            // the page size.
            foreach (DOAccPurchaseOrderResult result in col)
			{
				PopulatePurchaseOrder(result);
			}

			return col;
		}

		public void SavePurchaseOrder(DOAccPurchaseOrder oldObject, DOAccPurchaseOrder newObject)
		{
			// Passing no workflow means this overload never moves the vehicle to the at-supplier
			// status.
			this.SavePurchaseOrder(oldObject, newObject, null);
		}

		public void SavePurchaseOrder(DOAccPurchaseOrder oldObject, DOAccPurchaseOrder newObject, DOAccPurchaseOrderWorkflow workflow)
		{
			// Validation runs before any lookup or write, so a rejected order leaves nothing
			// changed.
			if (newObject.SupplierId == Guid.Empty)
			{
				throw new ValidationException(SR.PurchaseOrderSupplierRequired);
			}

			// An order needs a vehicle or a part; either one alone is enough.
			if (newObject.VehicleId == Guid.Empty && newObject.PartId == Guid.Empty)
			{
				throw new ValidationException(SR.PurchaseOrderObjectRequired);
			}

			if (oldObject == null && newObject.PersistenceStatus != ObjectPersistenceStatus.New)
			{
				// When the caller gives no baseline for a stored order, it is reloaded so the
				// status comparison below and the save have one to work from. New orders skip
				// this, and the status check below short-circuits on New, so a null oldObject is
				// never dereferenced.
				oldObject = SelectPurchaseOrder(newObject.Id, true);

			}

			// Reloads the vehicle when it is missing or belongs to another id, so the read-only
			// check and the status change below act on the right vehicle.
			if (newObject.Vehicle == null || newObject.Vehicle.Id != newObject.VehicleId)
			{
				newObject.Vehicle = this.BRVehicle.SelectVehicle(newObject.VehicleId, false);
			}

			DOVehicleExp expense = null;

			// Expense bookkeeping applies only to orders tied to a vehicle; orders for parts alone
			// skip straight to the save.
			if (newObject.VehicleId != Guid.Empty)
			{
				// Actioner fields are only touched when the order is new or its status has
				// changed, so an ordinary edit keeps the existing values.
				if (newObject.PersistenceStatus == ObjectPersistenceStatus.New || newObject.OrderStatus != oldObject.OrderStatus)
				{
					if (newObject.OrderStatus == PurchaseOrderStatus.Approved)
					{
						DOVehicleExp testExp = this.BRVehicle.SelectVehicleExpense(DataObjectType.PurchaseOrder, newObject.Id);
						// Looking the expense up by its source order first stops a repeat approval
						// from creating a second expense.
						if (testExp == null)
						{
							// An actioner already set, for example by ApprovePurchaseOrder, is
							// kept; otherwise the current user and today's date (with no time
							// part) are stamped.
							if (newObject.ActionedBy == Guid.Empty)
							{
								newObject.ActionedBy = CurrentUserSession.OwnerId;
								newObject.ActionedDate = this.DAAccounting.CurrentDateTime.Date;
							}

							expense = this.BRVehicle.CreateVehicleExpense(newObject.Vehicle, newObject.ExpenseType);
							this.CopyPurchaseOrderToVehicleExpense(expense, newObject);
							// Marked as an estimate so a later edit of the order, and a later
							// invoice, can still replace its figures.
							expense.IsEstimate = true;
						}
					}
					else if (newObject.OrderStatus == PurchaseOrderStatus.Cancelled)
					{
						newObject.ActionedBy = CurrentUserSession.OwnerId;
						// Unlike the approval branch, this stamps the environment's full current
						// date and time rather than the date alone.
						newObject.ActionedDate = this.BREnvironment.GetCurrentDateTime();
					}
					else
					{
						// Any other status clears the actioner to an empty id and the minimum
						// date.
						newObject.ActionedBy = Guid.Empty;
						newObject.ActionedDate = GeneralConstants.MinimumDate;
					}
				}

				// Editing an order that is already approved refreshes its expense only while that
				// expense is still an estimate. Once an invoice has copied its figures in and
				// cleared IsEstimate, the expense no longer follows the order. A new order never
				// reaches here, because its expense was built above.
				if (newObject.PersistenceStatus != ObjectPersistenceStatus.New && newObject.OrderStatus == PurchaseOrderStatus.Approved)
				{
					DOVehicleExp testExp = this.BRVehicle.SelectVehicleExpense(DataObjectType.PurchaseOrder, newObject.Id);

					if (testExp != null && testExp.IsEstimate)
					{
						expense = testExp;
						this.CopyPurchaseOrderToVehicleExpense(expense, newObject);
					}
				}
			}

			// A read-only vehicle gets no expense write, but the order itself is still saved.
			bool isReadOnly = this.BRVehicle.IsVehicleReadOnly(newObject.Vehicle);
			if (isReadOnly)
			{
				expense = null;
			}

			DOVehicle vehicle = null;
			// The vehicle status is set to the internal at-supplier lookup and the order's
			// supplier is recorded on it; this happens before the transaction so the vehicle save
			// below picks it up. The read-only check above does not stop this change.
			if (newObject.Vehicle != null && workflow != null && workflow.SetAtSupplier)
			{
				vehicle = newObject.Vehicle;

				((DOVehicleBase)vehicle).VehicleStatusId = this.BREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleStatus, (int)VehicleStatus.AtSupplier).Id;
				((DOVehicleBase)vehicle).VehicleStatusSupId = newObject.SupplierId;
			}

			// The flag returned here is handed to both commit and rollback, so they act on the
			// transaction state this call started from.
			bool started = this.DAAccounting.BeginTransaction();
			try
			{
				// Write order is expense, then vehicle, then the order itself; a failure in any of
				// them undoes all three.
				if (expense != null)
				{
					this.BRVehicle.SaveVehicleExpense(null, expense);
				}

				if (vehicle != null)
				{
					this.BRVehicle.SaveVehicle(null, vehicle);
				}

				this.DAAccounting.Save(oldObject, newObject);

				this.DAAccounting.CommitTransaction(started);
			}
			catch
			{
				// The bare throw rethrows the original exception with its stack after the
				// rollback.
				this.DAAccounting.RollbackTransaction(started);
				throw;
			}
		}

		/// <summary>
		/// The expense is linked back through SourceType and SourceId, which is how
		/// SelectVehicleExpense(PurchaseOrder, id) finds it again. Amounts are taken to be in the
		/// base currency, so the exchange rate is 1 and the base figures equal the expense figures;
		/// an order of 200 with 40 tax gives an expense and base of 200 and 40.
		/// </summary>
		private void CopyPurchaseOrderToVehicleExpense(DOVehicleExp destObject, DOAccPurchaseOrder sourceObject)
		{
			destObject.Name = sourceObject.Name;
			destObject.Reference = sourceObject.Reference;
			destObject.Comment = sourceObject.Comment;
			destObject.Description = sourceObject.Description;

			destObject.ExpenseDate = sourceObject.OrderDate;
			destObject.SupplierId = sourceObject.SupplierId;
			destObject.CategoryId = sourceObject.CategoryId;
			destObject.DealershipId = sourceObject.DealershipId;
			destObject.PartId = sourceObject.PartId;
			destObject.PartQty = sourceObject.PartQty;
			destObject.SourceType = DataObjectType.PurchaseOrder;
			destObject.SourceId = sourceObject.Id;

			DOConfigGeneral configGeneral = this.BREnvironment.SelectConfigGeneral();
			destObject.ExpenseCurrencyId = configGeneral.BaseCurrencyId;
			destObject.ExpenseTaxStatusEnum = sourceObject.OrderTaxStatusEnum;
			destObject.ExpenseTaxRate = sourceObject.OrderTaxRate;
			destObject.ExpenseAmount = sourceObject.OrderAmount;
			destObject.ExpenseTaxAmount = sourceObject.OrderTaxAmount;

			destObject.ExchangeRate = 1;
			destObject.BaseAmount = destObject.ExpenseAmount;
			destObject.BaseTaxAmount = destObject.ExpenseTaxAmount;
		}

		public void ApprovePurchaseOrder(Guid orderId)
		{
			// The order is loaded with its children, then copied so the change is made on a
			// separate object from the stored baseline.
			DOAccPurchaseOrder oldOrder = this.SelectPurchaseOrder(orderId, true);
			DOAccPurchaseOrder newOrder = (DOAccPurchaseOrder)oldOrder.Copy();

			this.ApprovePurchaseOrder(newOrder, oldOrder);
		}

		public void ApprovePurchaseOrder(DOAccPurchaseOrder oldOrder, DOAccPurchaseOrder newOrder)
		{
			// ActionedBy is set before saving, so the approval branch of the save keeps it and
			// does not restamp it.
			newOrder.OrderStatus = PurchaseOrderStatus.Approved;
			newOrder.ActionedBy = CurrentUserSession.OwnerId;
			newOrder.ActionedDate = this.DAAccounting.CurrentDateTime.Date;
			// Repopulates the order before the save so it uses the order's current related data.
			this.PopulatePurchaseOrder(newOrder);

			this.SavePurchaseOrder(oldOrder, newOrder);

		}

		public void CancelPurchaseOrder(Guid orderId)
		{
			DOAccPurchaseOrder oldOrder = this.SelectPurchaseOrder(orderId, true);
			DOAccPurchaseOrder newOrder = (DOAccPurchaseOrder)oldOrder.Copy();

			this.CancelPurchaseOrder(newOrder, oldOrder);
		}

		public void CancelPurchaseOrder(DOAccPurchaseOrder oldOrder, DOAccPurchaseOrder newOrder)
		{
			// When the status really changes, the save's cancelled branch stamps the actioner
			// again, replacing this date-only value with the full current time.
			newOrder.OrderStatus = PurchaseOrderStatus.Cancelled;
			newOrder.ActionedBy = CurrentUserSession.OwnerId;
			newOrder.ActionedDate = this.DAAccounting.CurrentDateTime.Date;
			this.PopulatePurchaseOrder(newOrder);

			this.SavePurchaseOrder(oldOrder, newOrder);
		}

		public String SelectPurchaseOrderReplyToEmailOverride(DOAccPurchaseOrder purchaseOrder)
		{
			// The dealership's own reply-to override wins. Only a null, empty or whitespace value
			// falls back to the container setting, which may also be unset.
			DOCompany dealership = this.BRCompany.SelectDealership(purchaseOrder.DealershipId);
			String replyToEmailOverride = dealership.ContactExtDealership.AccPacParamReplyToEmailOverride;
			if (String.IsNullOrWhiteSpace(replyToEmailOverride))
			{
				DOConfigContainer configContainer = this.BREnvironment.SelectConfigContainer(false);
				replyToEmailOverride = configContainer.AccPurchaseOrderReplyToEmailOverride;
			}

			return replyToEmailOverride;
		}

		#endregion Purchase Orders

		#region Purchase Invoices

		public DOAccPurchaseInvoice CreatePurchaseInvoice(DOContactBase supplier)
		{
			DOAccPurchaseInvoice invoice = new DOAccPurchaseInvoice();
			// A new invoice is dated today with no time part; the supplier may be left unset.
			invoice.InvoiceDate = this.DAAccounting.CurrentDateTime.Date;

			this.PopulatePurchaseInvoiceSupplier(invoice, supplier);

			return invoice;
		}

		public void PopulatePurchaseInvoiceSupplier(DOAccPurchaseInvoice invoice, DOContactBase supplier)
		{
			// A null supplier leaves both supplier fields as they are.
			if (supplier != null)
			{
				invoice.Supplier = supplier;
				invoice.SupplierId = supplier.Id;
			}
		}

		/// <summary>
		/// Builds one item per origin, in the same order; an empty origin collection gives an empty
		/// result.
		/// </summary>
		public DOBaseCollection CreatePurchaseInvoiceItems(DOAccPurchaseInvoice invoice, DOBaseCollection originCol)
		{
			DOBaseCollection invoiceItems = new DOBaseCollection();

			foreach (DOBase origin in originCol)
			{

				DOAccPurchaseInvoiceItem invoiceItem = this.CreatePurchaseInvoiceItem(invoice, origin);
				invoiceItems.Add(invoiceItem);
			}

			return invoiceItems;
		}

		public DOAccPurchaseInvoiceItem CreatePurchaseInvoiceItem(DOAccPurchaseInvoice invoice, DOBase origin)
		{
			// Defaults are quantity 1, the base tax status and rate, zero amounts and no origin.
			// An origin that is not a purchase order keeps all of them.
			DOAccPurchaseInvoiceItem invoiceItem = new DOAccPurchaseInvoiceItem();
			DOConfigGeneral configGeneral = this.BREnvironment.SelectConfigGeneral();

			invoiceItem.AccPurchaseInvoiceId = invoice.Id;
			invoiceItem.UnitQty = 1;

			invoiceItem.UnitTaxStatusEnum = configGeneral.BaseTaxStatus.TaxStatusEnum;
			invoiceItem.UnitTaxRate = configGeneral.BaseTaxRate;

			invoiceItem.UnitAmount = 0;
			invoiceItem.UnitTaxAmount = 0;

			invoiceItem.OriginType = DataObjectType.None;
			invoiceItem.OriginId = Guid.Empty;

			if (origin != null)
			{
				DOAccPurchaseOrder purchaseOrder = origin as DOAccPurchaseOrder;
				if (purchaseOrder != null)
				{
					invoiceItem.VehicleId = purchaseOrder.VehicleId;
					invoiceItem.DealershipId = purchaseOrder.DealershipId;
					invoiceItem.CategoryId = purchaseOrder.CategoryId;
					invoiceItem.PartId = purchaseOrder.PartId;
					// A part quantity of zero or less falls back to 1. An order of 300 with 60 tax
					// and a part quantity of 3 gives unit amounts of 100 and 20; with quantity 0
					// the unit amounts stay at 300 and 60.
					invoiceItem.UnitQty = (purchaseOrder.PartQty > 0) ? purchaseOrder.PartQty : 1;

					invoiceItem.Description = purchaseOrder.Description;

					invoiceItem.UnitTaxStatusEnum = purchaseOrder.OrderTaxStatusEnum;
					invoiceItem.UnitTaxRate = purchaseOrder.OrderTaxRate;

					invoiceItem.UnitAmount = purchaseOrder.OrderAmount;
					invoiceItem.UnitTaxAmount = purchaseOrder.OrderTaxAmount;

					if (invoiceItem.UnitQty != 0)
					{
						invoiceItem.UnitAmount = purchaseOrder.OrderAmount / invoiceItem.UnitQty;
						invoiceItem.UnitTaxAmount = purchaseOrder.OrderTaxAmount / invoiceItem.UnitQty;
					}

					invoiceItem.OriginType = DataObjectType.PurchaseOrder;
					invoiceItem.OriginId = purchaseOrder.Id;
					// Fills in the vehicle and the origin entity, so the new item can be shown
					// like a stored one.
					this.PopulatePurchaseInvoiceItem(invoiceItem);
				}
			}

			return invoiceItem;
		}

		public DOAccPurchaseInvoice SelectPurchaseInvoice(Guid id, bool recursive)
		{
			// Returns null when no invoice has this id; when one is found, its supplier, items,
			// item details and totals are loaded in that order.
			DOAccPurchaseInvoice invoice = (DOAccPurchaseInvoice)this.DAAccounting.SelectById(typeof(DOAccPurchaseInvoice), id);
			if (invoice != null)
			{
				invoice.Supplier = this.BRCompany.SelectContactBase(invoice.SupplierId, false);

				invoice.InvoiceItems.Add(this.DAAccounting.SelectWhere(typeof(DOAccPurchaseInvoiceItem), DOAccPurchaseInvoiceItem.FilterPurchaseInvoice, invoice.Id));
				this.PopulatePurchaseInvoiceItems(invoice.InvoiceItems);
				this.CalculatePurchaseInvoiceTotal(invoice);
			}

			return invoice;
		}

		public void PopulatePurchaseInvoiceItem(DOAccPurchaseInvoiceItem invoiceItem)
		{
			// Loads the vehicle for a single item, then its origin entity; the batch version below
			// does the same for a whole collection.
			invoiceItem.Vehicle = this.BRVehicle.SelectVehicle(invoiceItem.VehicleId, false);
			if (invoiceItem.Vehicle != null)
			{
				this.BRVehicle.PopulateVehicle(invoiceItem.Vehicle, false);
			}

			this.SetOriginEntity(invoiceItem, false);
		}

		public void PopulatePurchaseInvoiceItems(DOBaseCollection invoiceItems)
		{
			if (invoiceItems.Count > 0)
			{
				// All vehicles are fetched in one query by their ids and then matched to items by
				// id, instead of one query per item.
				Guid[] vehicleIds = invoiceItems.GetIds<DOAccPurchaseInvoiceItem>(p => p.VehicleId);
				DOBaseCollection vehicles = this.DAAccounting.SelectWhere(typeof(DOVehicle), DOVehicle.FilterIds, vehicleIds);

				foreach (DOAccPurchaseInvoiceItem invoiceItem in invoiceItems)
				{
					invoiceItem.Vehicle = (DOVehicle) vehicles.Get(invoiceItem.VehicleId);
					if (invoiceItem.Vehicle != null)
					{
						this.BRVehicle.PopulateVehicle(invoiceItem.Vehicle, false);
					}
				}

				this.SetOriginEntities(invoiceItems, false);
			}
		}

		/// <summary>
		/// Totals are reset first, so the method can be called again after items change without
		/// counting anything twice.
		/// </summary>
		public void CalculatePurchaseInvoiceTotal(DOAccPurchaseInvoice invoice)
		{
			DOConfigGeneral configGeneral = this.BREnvironment.SelectConfigGeneral();
			invoice.ItemTotalExclAmount = 0;
			invoice.ItemTotalTaxAmount = 0;

			foreach (DOAccPurchaseInvoiceItem invoiceItem in invoice.InvoiceItems)
			{
				decimal amountExcl = 0, amountTax = 0;

				// Each unit price is converted into its tax-exclusive amount and tax in the base
				// currency before being scaled by quantity. If a unit gives 100 and 20, a quantity
				// of 3 adds 300 and 60.
				this.BREnvironment.CalculateCurrencyTax(configGeneral.BaseCurrency, invoiceItem.UnitTaxStatusEnum, invoiceItem.UnitAmount, invoiceItem.UnitTaxAmount, configGeneral.BaseCurrency, TaxStatusEnum.TaxInclusive, out amountExcl, out amountTax);


				invoice.ItemTotalExclAmount += amountExcl * invoiceItem.UnitQty;
				invoice.ItemTotalTaxAmount += amountTax * invoiceItem.UnitQty;
			}
		}

		public DOBaseCollection SearchPurchaseInvoices(string query, Guid supplierId, TaskCompletedDate purchaseCompletedDateEnum)
		{
			DateTime startDate = GeneralConstants.MinimumDate;
			DateTime endDate = GeneralConstants.MaximumDate;

			// Today, Last7Days and Last30Days count back from the data layer's current date.
			// AllDates, and any value not listed, keep the minimum and maximum dates.
			switch (purchaseCompletedDateEnum)
			{
				case TaskCompletedDate.Today:
					startDate = this.DAAccounting.CurrentDateTime.Date;
					endDate = DateTime.Today.AddDays(1);
					break;
				case TaskCompletedDate.Last7Days:
					startDate = this.DAAccounting.CurrentDateTime.Date.AddDays(-7);
					endDate = DateTime.Today.AddDays(1);
					break;
				case TaskCompletedDate.Last30Days:
					startDate = this.DAAccounting.CurrentDateTime.Date.AddDays(-30);
					endDate = DateTime.Today.AddDays(1);
					break;
				case TaskCompletedDate.AllDates:
					break;
			}

			return this.SearchPurchaseInvoices(query, supplierId, startDate, endDate);
		}

		public DOBaseCollection SearchPurchaseInvoices(string query, Guid supplierId, DateTime startInvoiceDate, DateTime endInvoiceDate)
		{
			// As with orders, the end date is moved to the next midnight so the whole last day is
			// included; results are returned without further population.
			startInvoiceDate = startInvoiceDate.Date;
			endInvoiceDate = endInvoiceDate.Date.AddDays(1);

            DOBaseCollection col = this.DAAccounting.ExecuteProcedureCollection(typeof(DOAccPurchaseInvoiceResult), StoredProcedureCalls.sp_SelectPurchaseInvoices, 
				CurrentUserSession.OwnerId, query, supplierId, startInvoiceDate, endInvoiceDate);
			return col;
		}

		public void SavePurchaseInvoice(DOAccPurchaseInvoice oldObject, DOAccPurchaseInvoice newObject)
		{
			// Empty rows are removed and the rest renumbered before validation, so blank lines do
			// not fail the check below.
			newObject.RemoveEmptyItems();
			newObject.ResetItemSequence();

			if (newObject.SupplierId == Guid.Empty)
			{
				throw new ValidationException(SR.PurchaseInvoiceSupplierRequired);
			}

			foreach (DOAccPurchaseInvoiceItem invoiceItem in newObject.InvoiceItems)
			{
				// Every remaining line needs a vehicle or a part, or the whole save is rejected
				// before any write.
				if(invoiceItem.VehicleId == Guid.Empty && invoiceItem.PartId == Guid.Empty)
				{
					throw new ValidationException(SR.PurchaseInvoiceItemObjectRequired);
				}
			}

			foreach (DOAccPurchaseInvoiceItem invoiceItem in newObject.InvoiceItems)
			{
				invoiceItem.Vehicle = this.BRVehicle.SelectVehicle(invoiceItem.VehicleId, false);
			}

			// vehicleExps collects the expenses to save. vehicleExpsToDelete gets copies of each
			// stored expense taken before it is overwritten; below, these serve only as the
			// baseline for read-only vehicles.
			DOBaseCollection vehicleExps = new DOBaseCollection();
			DOBaseCollection vehicleExpsToDelete = new DOBaseCollection();

			if (newObject.InvoiceItems.Count > 0)
			{
				foreach (DOAccPurchaseInvoiceItem invoiceItem in newObject.InvoiceItems)
				{
					if (invoiceItem.VehicleId != Guid.Empty)
					{
						// A line that came from an order takes over that order's expense and
						// writes the final invoice figures into it; if the order has no expense,
						// nothing is written for the line.
						if (invoiceItem.OriginType == DataObjectType.PurchaseOrder)
						{
							DOVehicleExp vehicleExp = this.BRVehicle.SelectVehicleExpense(DataObjectType.PurchaseOrder, invoiceItem.OriginId);
							if (vehicleExp != null)
							{
								vehicleExpsToDelete.Add(vehicleExp.Copy());

								this.CopyPurchaseInvoiceItemToVehicleExpense(vehicleExp, newObject, invoiceItem);
								vehicleExp.Vehicle = invoiceItem.Vehicle;
								vehicleExps.Add(vehicleExp);
							}
						}
						else if (invoiceItem.OriginType == DataObjectType.PurchaseInvoiceItem || invoiceItem.OriginType == DataObjectType.None)
						{
							// A line with no order behind it reuses the expense sourced from this
							// item when one exists. Otherwise a standard expense is created and
							// linked to the item id so the next save finds it.
							DOVehicleExp vehicleExp = this.BRVehicle.SelectVehicleExpense(DataObjectType.PurchaseInvoiceItem, invoiceItem.Id);
							if (vehicleExp != null)
							{
								vehicleExpsToDelete.Add(vehicleExp.Copy());
							}

							if (vehicleExp == null)
							{
								vehicleExp = this.BRVehicle.CreateVehicleExpense(invoiceItem.Vehicle, VehicleExpenseType.StandardExpense);
								vehicleExp.SourceType = DataObjectType.PurchaseInvoiceItem;
								vehicleExp.SourceId = invoiceItem.Id;
							}

							this.CopyPurchaseInvoiceItemToVehicleExpense(vehicleExp, newObject, invoiceItem);
							vehicleExp.Vehicle = invoiceItem.Vehicle;
							vehicleExps.Add(vehicleExp);
						}
					}
				}
			}

            // Walking backwards lets RemoveAt drop entries without shifting the ones not yet
            // checked.
            for (int i = vehicleExps.Count - 1; i >= 0; i--)
            {
                DOVehicleExp vehicleExp = (DOVehicleExp)vehicleExps[i];

                bool isReadOnly = this.BRVehicle.IsVehicleReadOnly(vehicleExp.Vehicle);
                if (isReadOnly)
                {
                    // A newly created expense has no stored copy, so on a read-only vehicle it is
                    // always dropped.
                    DOVehicleExp oldVehicleExp = (DOVehicleExp)vehicleExpsToDelete.Get(vehicleExp.VehicleExpId);
                    if (oldVehicleExp == null)
                    {
                        vehicleExps.RemoveAt(i);
                    }
                    else
                    {
                        // When any one of these values differs from the stored expense, the
                        // change is dropped for a read-only vehicle; otherwise the rebuilt expense
                        // still goes to the save below.
                        if (vehicleExp.VehicleId != oldVehicleExp.VehicleId ||
                            vehicleExp.DealershipId != oldVehicleExp.DealershipId ||
                            vehicleExp.CategoryId != oldVehicleExp.CategoryId ||
                            vehicleExp.ExpenseAmount != oldVehicleExp.ExpenseAmount ||
                            vehicleExp.ExpenseTaxAmount != oldVehicleExp.ExpenseTaxAmount ||
                            vehicleExp.ExchangeRate != oldVehicleExp.ExchangeRate ||
                            vehicleExp.BaseAmount != oldVehicleExp.BaseAmount ||
                            vehicleExp.BaseTaxAmount != oldVehicleExp.BaseTaxAmount)
                        {
                            vehicleExps.RemoveAt(i);
                        }
                    }
                }
            }

			bool started = this.DAAccounting.BeginTransaction();
			try
			{
				this.DAAccounting.Save(oldObject, newObject);
				// The null-conditional passes no old items for a new invoice. The header is saved
				// before its items, and the expenses after both, all in one transaction.
				this.DAAccounting.Save(oldObject?.InvoiceItems, newObject.InvoiceItems);

				if (vehicleExps != null && vehicleExps.Count > 0)
				{
					this.BRVehicle.SaveVehicleExpenses(null, vehicleExps);
				}

				this.DAAccounting.CommitTransaction(started);
			}
			catch
			{
				this.DAAccounting.RollbackTransaction(started);
				throw;
			}
		}

		/// <summary>
		/// Reference, comment, date and supplier come from the invoice header; the description and
		/// the rest come from the line.
		/// </summary>
		private void CopyPurchaseInvoiceItemToVehicleExpense(DOVehicleExp destObject, DOAccPurchaseInvoice sourceHeader, DOAccPurchaseInvoiceItem sourceObject)
		{
			DOConfigGeneral configGeneral = this.BREnvironment.SelectConfigGeneral();

			destObject.Reference = sourceHeader.Reference;
			destObject.Comment = sourceHeader.Comment;

			destObject.ExpenseDate = sourceHeader.InvoiceDate;
			destObject.SupplierId = sourceHeader.SupplierId;
			destObject.Description = sourceObject.Description;

			destObject.CategoryId = sourceObject.CategoryId;
			destObject.DealershipId = sourceObject.DealershipId;
			destObject.PartId = sourceObject.PartId;
			// PartQty is only set when the line has a part; for a line with only a vehicle it is
			// 0.
			destObject.PartQty = (destObject.PartId != Guid.Empty) ? sourceObject.UnitQty : 0;

			destObject.ExpenseCurrencyId = configGeneral.BaseCurrencyId;
			destObject.ExpenseTaxRate = sourceObject.UnitTaxRate;
			destObject.ExpenseTaxStatusEnum = sourceObject.UnitTaxStatusEnum;

			// Line totals are unit values times quantity; 100 and 20 per unit at quantity 3 give
			// an expense of 300 and 60 tax, and base amounts the same at an exchange rate of 1.
			destObject.ExpenseAmount = sourceObject.UnitAmount * sourceObject.UnitQty;
			destObject.ExpenseTaxAmount = sourceObject.UnitTaxAmount * sourceObject.UnitQty;

			destObject.ExchangeRate = 1;
			destObject.BaseAmount = destObject.ExpenseAmount;
			destObject.BaseTaxAmount = destObject.ExpenseTaxAmount;

			// Clearing IsEstimate marks the figures as final, so edits to an approved order no
			// longer refresh this expense.
			destObject.IsEstimate = false;
		}

		public void DeletePurchaseInvoice(DOAccPurchaseInvoice invoice)
		{
			bool started = this.DAAccounting.BeginTransaction();
			try
			{
				// Items are deleted before the header, both inside one transaction.
				this.DAAccounting.Delete(invoice.InvoiceItems);
				this.DAAccounting.Delete(invoice);

				this.DAAccounting.CommitTransaction(started);
			}
			catch
			{
				this.DAAccounting.RollbackTransaction(started);
				throw;
			}
		}
		#endregion Purchase Invoices

		#region Statements

		public DOStatementParam CreateStatementParam()
		{
			// The time of day is kept, so the default range runs from this moment one month back
			// to now.
			DateTime today = this.DAAccounting.CurrentDateTime;

			DOStatementParam statementParam = new DOStatementParam();
			statementParam.StatementDate = today;
			statementParam.CreationMode = StatementCreationMode.None;
			statementParam.StatementFrom = today.AddMonths(-1);
			statementParam.StatementTo = today;

			return statementParam;
		}
		#endregion Statements
	}
}
