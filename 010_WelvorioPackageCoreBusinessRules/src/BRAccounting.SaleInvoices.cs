/*
 * Holds the business rules for sale invoices, sale payments and purchase orders in the accounting
 * layer. It builds new objects with the configured tax defaults, loads them with their lookups and
 * child collections, searches through a stored procedure or filters, and writes through
 * DAAccounting. Each multi-step write runs inside a transaction that is rolled back and rethrown
 * on failure. Vehicle expenses are linked both ways: invoice items record an expense as their
 * origin, and purchase orders become an expense's source. Saving a new invoice also rolls any
 * recurring expense forward to its next occurrence.
 */
using System;
using GrapeCity.ActiveReports;
using Welvorio.Utilities.Common.Text;
using GarveRo.Core.Common;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;
using GarveRo.Core.DataAccess;
using GarveRo.Core.BusinessRules;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules
{
	public partial class BRAccounting : BRBase
	{
		#region Sale Invoices

		/// <summary>
		/// Appends one caption line to invoice.Description for each vehicle referenced by a
		/// VehicleExpense-origin item, joining stock number, model, registration, odometer and
		/// colour with the vehicle caption separator. All vehicles are fetched in one query by id.
		/// Existing text is kept, and a newline goes before a caption only when the description
		/// already has content.
		/// </summary>
		private void UpdateSaleInvoiceDescription(DOAccSaleInvoice invoice, DOBaseCollection items)
		{
			DOBaseCollection saleItems = items.GetItems<DOAccSaleInvoiceItem>(
				item => item.OriginType == DataObjectType.VehicleExpense);
			if (saleItems != null && saleItems.Count > 0)
			{
				Guid[] vehicleIds = saleItems.GetIds<DOAccSaleInvoiceItem>(
					item => item.VehicleId);
				DOBaseCollection vehicles = this.DAAccounting.SelectWhere(typeof(DOVehicle),
					DOVehicle.FilterIds, vehicleIds);
				foreach (DOVehicle vehicle in vehicles)
				{
					// The vehicle is populated before its caption properties are read below.
					this.BRVehicle.PopulateVehicle(vehicle, false);
					if (invoice.Description.Length > 0)
					{
						invoice.Description += Environment.NewLine;
					}
					invoice.Description += StringHelper.Join(DOVehicleBase.STR_BRVehicleCaptionSeparator,
						vehicle.StockNo.ToString(),
						vehicle.YearManuModelCaption, 
						vehicle.RegNo, 
						vehicle.OdometerCaption,
						vehicle.ExtColorCaption);
				}
			}
		}

		/// <summary>
		/// Builds an unsaved item for the invoice with quantity 1, zero amounts and the configured
		/// base tax status and rate. When origin is a vehicle expense, or a sale-order result that
		/// points to one, the expense's sale-order amounts and tax, category caption, description
		/// and vehicle replace those defaults. Any other origin leaves the defaults and an Unknown
		/// origin in place.
		/// </summary>
		public DOAccSaleInvoiceItem CreateSaleInvoiceItem(DOAccSaleInvoice invoice, DOBase origin)
		{
			DOAccSaleInvoiceItem invoiceItem = new DOAccSaleInvoiceItem();

			// Set up the defaults.
			DOConfigGeneral generalConfig = this.BREnvironment.SelectConfigGeneral();
			invoiceItem.AccSaleInvoiceId = invoice.Id;
			invoiceItem.UnitQty = 1;
			invoiceItem.UnitTaxStatusEnum = generalConfig.BaseTaxStatus.TaxStatusEnum;
			invoiceItem.UnitTaxRate = generalConfig.BaseTaxRate;
			invoiceItem.UnitAmount = 0.0M;
			invoiceItem.UnitTaxAmount = 0.0M;
			invoiceItem.OriginType = DataObjectType.Unknown;
			invoiceItem.OriginId = Guid.Empty;

			// Populate fields based on origin object.
			if (origin != null)
			{
				// Get the result object content of selected order.
				DOAccSaleOrderResult selectedResultOrder = origin as DOAccSaleOrderResult;
				// A sale-order result is swapped for the expense it points to. If that lookup
				// finds nothing, origin becomes null and the item keeps its defaults.
				if (selectedResultOrder != null && selectedResultOrder.OriginType == DataObjectType.VehicleExpense)
				{
					// Get the original expense object.
					origin = this.DAAccounting.SelectById(typeof(DOVehicleExp), 
						selectedResultOrder.OriginId) as DOVehicleExp;
				}

				// Get vehicle expense amounts.
				DOVehicleExp selectedExp = origin as DOVehicleExp;
				if (selectedExp != null)
				{
					invoiceItem.UnitTaxStatusEnum = selectedExp.SaleOrderTaxStatusEnum;
					invoiceItem.UnitTaxRate = selectedExp.SaleOrderTaxRate;
					invoiceItem.UnitAmount = selectedExp.SaleOrderAmount;
					invoiceItem.UnitTaxAmount = selectedExp.SaleOrderTaxAmount;

					// Get category selected.
					if (selectedExp.Category == null)
					{
						// The category is loaded only when missing so that CategoryCaption can be
						// read. The loaded lookup stays on the expense object.
						selectedExp.Category = this.BREnvironment.SelectLookupExternal(
							selectedExp.CategoryId);
					}
					invoiceItem.Name = selectedExp.CategoryCaption;
					invoiceItem.Description = selectedExp.Description;

					// Associate with car
					invoiceItem.VehicleId = selectedExp.VehicleId;

					// Keep original origin object to track accounting sales.
					invoiceItem.OriginType = DataObjectType.VehicleExpense;
					// SaveSaleInvoice and UpdateSaleInvoiceDescription both locate the expense
					// through this origin pair.
					invoiceItem.OriginId = selectedExp.Id;
				}
			}

			// Done.
			return invoiceItem;
		}

		/// <summary>
		/// Returns null when no invoice has the id. Otherwise it resolves both countries and
		/// cities, attaches the items and computes totals. Payments are loaded only when recursive
		/// is true, and CancelSaleInvoice relies on that.
		/// </summary>
		public DOAccSaleInvoice SelectSaleInvoice(Guid id, bool recursive)
		{
			DOAccSaleInvoice invoice = this.DAAccounting.SelectById(typeof(DOAccSaleInvoice), id) as DOAccSaleInvoice;
			if (invoice != null)
			{
				invoice.PhysicalCountry = 
					this.BREnvironment.SelectCountry(invoice.PhysicalCountryId);
				invoice.PostalCountry =
					this.BREnvironment.SelectCountry(invoice.PostalCountryId);
				invoice.PhysicalCity =
					this.BREnvironment.SelectLookupExternal(invoice.PhysicalCityId);
				invoice.PostalCity =
					this.BREnvironment.SelectLookupExternal(invoice.PostalCityId);

				invoice.InvoiceItems.Add(this.DAAccounting.SelectWhere(typeof(DOAccSaleInvoiceItem), 
					DOAccSaleInvoiceItem.FilterSaleInvoice, 
					invoice.Id));

				// Must come after the items are added, because the totals are summed from
				// InvoiceItems.
				CalculateSaleInvoiceTotal(invoice);

				// Load payments.
				if (recursive)
				{
					invoice.Payments.Add(this.DAAccounting.SelectWhere(typeof(DOAccSalePayment),
						DOAccSalePayment.FilterSaleInvoice,
						invoice.Id));
				}
			}
			return invoice;
		}

		public DOBaseCollection SearchSaleInvoices(SaleInvoiceStatus saleInvoiceStatus,
			string query, Guid customerId, TaskDueDate saleDueDateEnum)
		{
			DateTime dueDate = this.DAAccounting.CurrentDateTime.Date;
			if (SaleInvoiceStatus.ToDo == saleInvoiceStatus)
			{
				switch (saleDueDateEnum)
				{
					case TaskDueDate.Today:
						dueDate = dueDate.AddDays(1);
						break;
					case TaskDueDate.Week:						
						dueDate = dueDate.AddDays(8);
						break;
					case TaskDueDate.Month:						
						dueDate= dueDate.AddDays(31);
						break;
					case TaskDueDate.AllDates:
						dueDate = GeneralConstants.MaximumDate;
						break;
				}
			}
			else if (SaleInvoiceStatus.Done == saleInvoiceStatus)
			{
				switch (saleDueDateEnum)
				{
					case TaskDueDate.Today:
						// Ignore all (using today by default).
						break;
					case TaskDueDate.Week:
						dueDate = dueDate.AddDays(-7);
						break;
					case TaskDueDate.Month:
						dueDate = dueDate.AddDays(-30);
						break;
					case TaskDueDate.AllDates:
						dueDate = GeneralConstants.MinimumDate;
						break;
				}
			}
			return this.SearchSaleInvoices(saleInvoiceStatus, query, customerId,
				Guid.Empty, GeneralConstants.MinimumDate,
				GeneralConstants.MaximumDate, dueDate);
		}

		public DOBaseCollection SearchSaleInvoices(SaleInvoiceStatus saleInvoiceStatus,
			string query, Guid customerId, Guid dealershipId, DateTime startInvoiceDate, 
			DateTime endInvoiceDate, DateTime dueDate)
		{
			// Both bounds are truncated to dates, and the end moves to the following midnight, so
			// an end of the 5th at 14:00 becomes the 6th at 00:00 and the whole end day falls
			// before the bound.
			startInvoiceDate = startInvoiceDate.Date;
			endInvoiceDate = endInvoiceDate.Date.AddDays(1);

			// The current session's owner is passed first, so results are scoped to that owner.
			DOBaseCollection list = this.DAAccounting.ExecuteProcedureCollection(typeof(DOAccSaleInvoiceResult),
				DOAccSaleInvoiceResult.PROCEDURE_SearchSaleInvoices,
				CurrentUserSession.OwnerId,
				saleInvoiceStatus,
				query,
				customerId,
				dealershipId,
				startInvoiceDate,
				endInvoiceDate,
				dueDate);

			foreach (DOAccSaleInvoiceResult item in list)
			{
				// Each result row triggers one user lookup to attach its salesperson.
				item.SalesPerson = this.BRCompany.SelectUser(item.SalesPersonId);
			}

			return list;
		}

		/// <summary>
		/// Pairs each new invoice with the old invoice that has the same id and saves the pair.
		/// When oldInvoices is null or lacks that id, the old side is null. The whole loop runs in
		/// one transaction, which is rolled back and the exception rethrown on any failure.
		/// </summary>
		public void SaveSaleInvoices(DOBaseCollection oldInvoices, DOBaseCollection newInvoices)
		{
			bool trans = this.DAAccounting.BeginTransaction();
			try
			{
				foreach (DOAccSaleInvoice newInvoice in newInvoices)
				{
					DOAccSaleInvoice oldInvoice = oldInvoices != null ? oldInvoices.Get(newInvoice.Id) as DOAccSaleInvoice : null;
					this.SaveSaleInvoice(oldInvoice, newInvoice);
				}
				this.DAAccounting.CommitTransaction(trans);
			}
			catch
			{
				this.DAAccounting.RollbackTransaction(trans);
				throw;
			}
		}

		/// <summary>
		/// Requires a customer and checks each payment against the invoice's outstanding amount.
		/// For a new invoice it prepares recurring-expense records, then drops empty items and
		/// resequences them. Finally it saves the invoice, its items, its payments and the prepared
		/// expenses in one transaction.
		/// </summary>
		public void SaveSaleInvoice(DOAccSaleInvoice oldObject, DOAccSaleInvoice newObject)
		{
            // Validation.
            if (newObject.CustomerId == Guid.Empty)
            {
                throw new ValidationException(RulesMessages.SaleInvoiceCustomerIdEmptyException);
            }
            foreach (DOAccSalePayment payment in newObject.Payments)
			{
				this.ValidateSalePayment(newObject, payment);
			}

			// Recurring Expenses.
			DOBaseCollection recurringExpenses = new DOBaseCollection();
			// Recurrence is handled only when the invoice is new, so saving an existing invoice
			// again does not advance any expense.
			if (newObject.PersistenceStatus == ObjectPersistenceStatus.New)
			{
				foreach (DOAccSaleInvoiceItem item in newObject.InvoiceItems)
				{
					if (item.OriginType == DataObjectType.VehicleExpense)
					{
						// Recurring vehicle expense.
						DOVehicleExp expense = this.DAAccounting.SelectById(typeof(DOVehicleExp), item.OriginId) as DOVehicleExp;
						if (expense != null && expense.RecurPeriodCount > 0)
						{
							// Validate vehicle status.
							DOVehicle vehicle = this.BRVehicle.SelectVehicle(expense.VehicleId, false);
							// A next occurrence is created only for an applicable vehicle that is
							// not SoldRetailed. The original expense loses its recurrence settings
							// whatever the vehicle status.
							if (vehicle.IsApplicable && vehicle.VehicleStatus.Member != (int)VehicleStatus.SoldRetailed)
							{
								// Make sure recurring expense is created only once.
								DOVehicleExp availableExp = this.DAAccounting.SelectWhereSingleObject(typeof(DOVehicleExp),
									DOVehicleExp.FilterRecurParentExp, expense.Id) as DOVehicleExp;
								// An expense that already has a child pointing to it through
								// RecurParentExpId gets no second copy.
								if (availableExp == null)
								{
									// The copy is taken before the original's recurrence fields
									// are cleared below, so it keeps RecurPeriod and
									// RecurPeriodCount and can itself recur later.
									availableExp = expense.Copy(true) as DOVehicleExp;
									// The copy's date moves ahead by RecurPeriodCount units of
									// RecurPeriod from the original expense date.
									availableExp.ExpenseDate = this.BREnvironment.AddTimePeriod(
										availableExp.ExpenseDate, availableExp.RecurPeriod, availableExp.RecurPeriodCount);
									availableExp.RecurParentExpId = expense.Id;
									recurringExpenses.Add(availableExp);
								}
							}

							// Remove original expense recurring info.
							expense.RecurPeriod = TimePeriod.None;
							expense.RecurPeriodCount = 0;
							// The original expense is saved together with the copy, with
							// recurrence cleared, so it is not rolled forward again.
							recurringExpenses.Add(expense);
						}
					}
				}
			}

			// Save data to database.
			newObject.RemoveEmptyItems();
			// Empty items are removed first, so the resequencing covers only items that will be
			// saved.
			newObject.ResetItemSsequence();
			bool trans = this.DAAccounting.BeginTransaction();
			try
			{
				this.DAAccounting.Save(oldObject, newObject);
				// Old collections are passed so Save can compare old and new. With no old invoice,
				// null is passed, as it is for the recurring expenses.
				this.DAAccounting.Save(oldObject != null ? oldObject.InvoiceItems : null, newObject.InvoiceItems);
				this.DAAccounting.Save(oldObject != null ? oldObject.Payments : null, newObject.Payments);
				if (recurringExpenses != null && recurringExpenses.Count > 0)
				{
					this.DAAccounting.Save(null, recurringExpenses);
				}
				this.DAAccounting.CommitTransaction(trans);
			}
			catch
			{
				this.DAAccounting.RollbackTransaction(trans);
				throw;
			}
		}

		/// <summary>
		/// Recomputes ItemTotalExclAmount and ItemTotalTaxAmount in place. Each item's unit amount
		/// and tax are converted to tax-exclusive base-currency values and multiplied by UnitQty,
		/// and the discount, converted the same way, is then subtracted. For example, an item
		/// converting to 100 excl and 15 tax with UnitQty 2, and a discount converting to 20 and 3,
		/// gives totals of 180 and 27.
		/// </summary>
		public void CalculateSaleInvoiceTotal(DOAccSaleInvoice invoice)
		{
			DOConfigGeneral generalConfig = this.BREnvironment.SelectConfigGeneral();

			// Item total.
			invoice.ItemTotalExclAmount = 0.0M;
			invoice.ItemTotalTaxAmount = 0.0M;
			foreach (DOAccSaleInvoiceItem invoiceItem in invoice.InvoiceItems)
			{
				decimal exclAmount, taxAmount;
				this.BREnvironment.CalculateCurrencyTax(generalConfig.BaseCurrency, invoiceItem.UnitTaxStatusEnum,
					invoiceItem.UnitAmount, invoiceItem.UnitTaxAmount,
					generalConfig.BaseCurrency, TaxStatusEnum.Exclusive,
					out exclAmount, out taxAmount);
				invoice.ItemTotalExclAmount += exclAmount * invoiceItem.UnitQty;
				invoice.ItemTotalTaxAmount += taxAmount * invoiceItem.UnitQty;
			}

			// Discount.
			decimal discountExclAmount, discountTaxAmount;
			this.BREnvironment.CalculateCurrencyTax(generalConfig.BaseCurrency, invoice.DiscountTaxStatusEnum,
				invoice.DiscountAmount, invoice.DiscountTaxAmount,
				generalConfig.BaseCurrency, TaxStatusEnum.Exclusive,
				out discountExclAmount, out discountTaxAmount);
			invoice.ItemTotalExclAmount -= discountExclAmount;
			invoice.ItemTotalTaxAmount -= discountTaxAmount;
		}

		/// <summary>
		/// Reloads the invoice together with its payments, so payments recorded since the caller
		/// loaded it are included. It then flags the invoice inactive and deletes those payments in
		/// a single transaction.
		/// </summary>
		public void CancelSaleInvoice(DOAccSaleInvoice invoice)
		{
			// Reload invoice from database with payments, avoid outdated registering while
			// user directly clicks the cancel button without refresh
			invoice = this.SelectSaleInvoice(invoice.Id, true);

			bool trans = this.DAAccounting.BeginTransaction();
			try
			{
				// Not deleted even though 'selected', just flag it as deleted.
				this.DAAccounting.SetActive(invoice, false, false);

				// Delete invoice payments
				this.DAAccounting.Delete(invoice.Payments);

				this.DAAccounting.CommitTransaction(trans);
			}
			catch
			{
				this.DAAccounting.RollbackTransaction(trans);
				throw;
			}
		}

		#endregion

		#region Sale Payment

		/// <summary>
		/// Creates an unsaved payment dated now, prefilled with the invoice's outstanding amount
		/// and holding a reference back to the invoice.
		/// </summary>
		public DOAccSalePayment CreateSalePayment(DOAccSaleInvoice invoice)
		{
			DOAccSalePayment payment = new DOAccSalePayment();
			payment.AccSaleInvoiceId = invoice.AccSaleInvoiceId;
			payment.PaymentDate = this.DAAccounting.CurrentDateTime;
			payment.PaymentAmount = invoice.PaymentOutstanding;
			payment.Invoice = invoice;
			return payment;
		}

		/// <summary>
		/// A payment must be positive and must not exceed the outstanding amount. When the payment
		/// is already in the invoice's Payments, its own amount is added to the limit. So editing
		/// an existing payment of 100 on an invoice with 50 outstanding allows up to 150.
		/// </summary>
		public void ValidateSalePayment(DOAccSaleInvoice invoice, DOAccSalePayment payment)
		{
			if (payment.PaymentAmount <= 0)
			{
				throw new ValidationException(RulesMessages.SalePaymentAmountNotPositiveException);
			}

			// Get maximum amount allowed (outstanding + current payment if exists)
			decimal maxPaymentAmount = invoice.PaymentOutstanding;
			if (invoice.Payments.Contains(payment.Id))
			{
				maxPaymentAmount += payment.PaymentAmount;
			}
			if (payment.PaymentAmount > maxPaymentAmount)
			{
				throw new ValidationException(String.Format(RulesMessages.SalePaymentAmountNotEnoughException, maxPaymentAmount));
			}
		}

		public DOBaseCollection SearchSalePayments(Guid customerId,
			DateTime startPaymentDate, DateTime endPaymentDate)
		{
			// Same day-boundary handling as the invoice search: the end bound becomes the midnight
			// after endPaymentDate.
			startPaymentDate = startPaymentDate.Date;
			endPaymentDate = endPaymentDate.Date.AddDays(1);

			DOBaseCollection infos = this.DAAccounting.SelectWhere(typeof(DOAccSalePayment),
				DOAccSalePayment.FilterCustomerPaymentDate,
				customerId,
				startPaymentDate,
				endPaymentDate);

			return infos;
		}

		public void DeleteSalePayments(DOBaseCollection payments)
		{
			this.DAAccounting.Delete(payments);
		}

		#endregion

		#region Purchase Order

		/// <summary>
		/// Convenience overload that always draws an order number from the counter.
		/// </summary>
		public DOAccPurchaseOrder CreatePurchaseOrder(DOVehicle vehicle, DOContactBase supplier)
		{
			return this.CreatePurchaseOrder(vehicle, supplier, false);
		}
		/// <summary>
		/// Builds an unsaved order for the vehicle and supplier, either of which may be null. The
		/// dealership comes from the vehicle's company, or from the session's company when there is
		/// no vehicle. Tax defaults come from the general configuration. The initial status comes
		/// from the container configuration: a Pending default stays pending, and anything else
		/// approves the order at once, actioned by its creator on the creation date.
		/// </summary>
		public DOAccPurchaseOrder CreatePurchaseOrder(DOVehicle vehicle, DOContactBase supplier, bool doNotGenerateOrderNo)
		{
			DOAccPurchaseOrder order = new DOAccPurchaseOrder();
			if (!doNotGenerateOrderNo && order.OrderNo == 0)
			{
				order.OrderNo = this.BREnvironment.GetCounterNextPurchaseOrderNo();
			}
			order.Vehicle = vehicle;
			order.VehicleId = vehicle != null ? vehicle.Id : Guid.Empty;
			order.Supplier = supplier;
			order.SupplierId = supplier != null ? supplier.Id : Guid.Empty;
			order.OrderDate = this.DAAccounting.CurrentDateTime.Date;
			order.ExpenseType = VehicleExpenseType.Others;
			order.DealershipId = vehicle != null ? vehicle.CompanyId : CurrentUserSession.OwnerCompanyId;

			// Default tax to generic.
			DOConfigGeneral generalConfig = this.BREnvironment.SelectConfigGeneral();
			order.OrderTaxStatusEnum = generalConfig.BaseTaxStatus.TaxStatusEnum;
			order.OrderTaxRate = generalConfig.BaseTaxRate;

			// Order was created by ...
			order.CreatedBy = CurrentUserSession.OwnerId;
			order.CreatedDate = this.DAAccounting.CurrentDateTime;

			// Default status.
			DOConfigContainer configContainer = this.BREnvironment.SelectConfigContainer(false);
			if (configContainer.AccPurchaseOrderDefaultStatus == PurchaseOrderStatus.Pending)
			{
				order.OrderStatus = PurchaseOrderStatus.Pending;
			}
			else
			{
				order.OrderStatus = PurchaseOrderStatus.Approved;
				order.ActionedBy = order.CreatedBy;
				order.ActionedDate = order.CreatedDate.Date;
				order.ActionedByContact = this.BRCompany.SelectUser(order.ActionedBy);
			}

			// Done.
			return order;
		}

		/// <summary>
		/// Turns a vehicle expense into a purchase order. The expense must have a vehicle and no
		/// existing source, and must be in the base currency at rate 1 with its base amount equal
		/// to its expense amount. The expense is linked to the order through SourceType and
		/// SourceId. Its descriptive fields, tax and amounts are copied onto the order, and the
		/// vehicle and order are then saved in one transaction.
		/// </summary>
		public DOAccPurchaseOrder CreatePurchaseOrder(DOVehicleExp vehExpense)
		{
			DOConfigGeneral generalConfig = this.BREnvironment.SelectConfigGeneral();

			// Validation checking.
			if (vehExpense.VehicleId == Guid.Empty)
			{
				throw new Exception(RulesMessages.VehicleExpAccPurchaseOrderVehicleIdEmptyException);
			}
			if (vehExpense.SourceType != DataObjectType.Unknown)
			{
				// The linked entity is loaded only so its caption can appear in the error message,
				// with a fixed fallback text when none is found.
				this.SetOriginEntity(vehExpense, false);
				throw new Exception(String.Format(RulesMessages.VehicleExpAccPurchaseOrderSourceTypeExistsException, 
					vehExpense.OriginEntity != null ? vehExpense.OriginEntity.Caption : RulesMessages.VehicleExpAccPurchaseOrderSourceTypeExistsExceptionOrigin));
			}
			if (vehExpense.ExpenseCurrencyId != generalConfig.BaseCurrencyId ||
				vehExpense.ExchangeRate != 1 ||
				vehExpense.BaseAmount != vehExpense.ExpenseAmount ||
				vehExpense.BaseTaxAmount != vehExpense.BaseTaxAmount)
			{
				throw new Exception(RulesMessages.VehicleExpAccPurchaseOrderCurrencyNotBaseCurrencyException);
			}

			// Make sure the vehicle is loaded.
			DOVehicle vehicle = vehExpense.Vehicle;
			if (vehicle == null)
			{
				vehicle = this.BRVehicle.SelectVehicle(vehExpense.VehicleId, false);
			}

			// Set up purchase order.
			DOAccPurchaseOrder purchaseOrder = this.CreatePurchaseOrder(vehicle, null);
			vehExpense.SourceType = DataObjectType.AccountingPurchaseOrder;
			vehExpense.SourceId = purchaseOrder.Id;

			// Transfer value.
			purchaseOrder.Name = vehExpense.Name;
			purchaseOrder.Reference = vehExpense.Reference;
			purchaseOrder.Comment = vehExpense.Comment;
			purchaseOrder.Description = vehExpense.Description;
			purchaseOrder.SupplierId = vehExpense.SupplierId;
			// These copied values overwrite the defaults set by CreatePurchaseOrder, including the
			// supplier, the dealership and the configured tax status and rate.
			purchaseOrder.ExpenseType = vehExpense.ExpenseType;
			purchaseOrder.CategoryId = vehExpense.CategoryId;
			purchaseOrder.DealershipId = vehExpense.DealershipId;
			purchaseOrder.OrderTaxStatusEnum = vehExpense.ExpenseTaxStatusEnum;
			purchaseOrder.OrderTaxRate = vehExpense.ExpenseTaxRate;
			purchaseOrder.OrderAmount = vehExpense.ExpenseAmount;
			purchaseOrder.OrderTaxAmount = vehExpense.ExpenseTaxAmount;

			// Done.
			bool trans = this.DAAccounting.BeginTransaction();
			try
			{
				this.BRVehicle.SaveVehicle(null, vehicle);
				this.SavePurchaseOrder(null, purchaseOrder);
				this.DAAccounting.CommitTransaction(trans);
			}
			catch
			{
				this.DAAccounting.RollbackTransaction(trans);
				throw;
			}
			return purchaseOrder;
		}

		/// <summary>
		/// Returns null when no order has the id; otherwise the order is populated with its lookups
		/// and exclusive amount.
		/// </summary>
		public DOAccPurchaseOrder SelectPurchaseOrder(Guid id, bool recursive)
		{
			// Select info.
			DOAccPurchaseOrder order = this.DAAccounting.SelectById(typeof(DOAccPurchaseOrder), id) as DOAccPurchaseOrder;
			if (order != null)
			{
				this.PopulatePurchaseOrder(order);
			}
			return order;
		}

		public DOBaseCollection SelectPurchaseOrders(Guid[] ids, bool recursive)
		{
			// Select info.
			DOBaseCollection orders = this.DAAccounting.SelectWhere(typeof(DOAccPurchaseOrder),
				DOAccPurchaseOrder.FilterIds, ids);
			foreach (DOAccPurchaseOrder order in orders)
			{
				this.PopulatePurchaseOrder(order);
			}
			return orders;
		}

		/// <summary>
		/// Resolves the category, dealership and actioning user, then stores the order amount
		/// converted to tax-exclusive in OrderExclAmount. The second conversion output is not
		/// stored.
		/// </summary>
		public void PopulatePurchaseOrder(DOAccPurchaseOrder order)
		{
			// Lookups.
			order.Category = this.BREnvironment.SelectLookupExternal(order.CategoryId);
			order.Dealership = this.BRCompany.SelectDealership(order.DealershipId);
			order.ActionedByContact = this.BRCompany.SelectUser(order.ActionedBy);

			// Totals.
			decimal excluding, includingTax;
			this.BREnvironment.CalculateCurrencyTax(order.OrderTaxStatusEnum, order.OrderAmount, order.OrderTaxAmount,
				TaxStatusEnum.Exclusive, out excluding, out includingTax);
			order.OrderExclAmount = excluding; 
		}

		/// <summary>
		/// Supplier lookup: approved, uninvoiced orders with any text, any vehicle, any dealership
		/// and DueAnyDate, which sets the cutoff to the minimum date.
		/// </summary>
		public DOBaseCollection SearchPurchaseOrders(Guid supplierId)
		{
			// Supplier lookup covers approved orders not yet invoiced, over all dates.
			return SearchPurchaseOrders(PurchaseOrderStatus.Approved, PurchaseOrderInvoicedStatus.Uninvoiced,
				string.Empty, PurchaseOrderSearchField.AllFields, Guid.Empty, supplierId, Guid.Empty,
				TaskDueDate.DueAnyDate);
		}

		/// <summary>
		/// Sets the due-date cutoff for Approved or Cancelled orders by moving it back 7 or 30 days
		/// or to the minimum date, or keeping today for DueToday. Any other status keeps today. It
		/// then runs the full search over all order dates with no sort order.
		/// </summary>
		public DOBaseCollection SearchPurchaseOrders(PurchaseOrderStatus purchaseOrderStatus, PurchaseOrderInvoicedStatus purchaseOrderInvoicedStatus,
			string query, PurchaseOrderSearchField searchField, Guid vehicleId, Guid supplierId, Guid dealershipId, TaskDueDate dueDateEnum)
		{
			DateTime dueDate = this.DAAccounting.CurrentDateTime.Date;
			if (PurchaseOrderStatus.Approved == purchaseOrderStatus ||
				PurchaseOrderStatus.Cancelled == purchaseOrderStatus)
			{
				switch (dueDateEnum)
				{
					case TaskDueDate.DueToday:
						// Ignore all (using today by default).
						break;
					case TaskDueDate.DueNextDays7:
						dueDate = dueDate.AddDays(-7);
						break;
					case TaskDueDate.DueNextDays30:
						dueDate = dueDate.AddDays(-30);
						break;
					case TaskDueDate.DueAnyDate:
						dueDate = GeneralConstants.MinimumDate;
						break;
				}
			}

			return this.SearchPurchaseOrders(purchaseOrderStatus, purchaseOrderInvoicedStatus,
				query, searchField, vehicleId, supplierId, dealershipId,
				GeneralConstants.MinimumDate, GeneralConstants.MaximumDate,
				dueDate, PurchaseOrderSortBy.None, false, 1, 1000000);
		}

		#endregion
	}
}
