/*
 * Implements vehicle business rules in five areas: returning on-behalf vehicles, grouping and
 * sorting vehicle result lists, filtering the status and purchase-type choices, creating and
 * loading vehicle expenses and their payments, and computing expense balances and the duty amount.
 * Expense reads go through DAVehicle, then PopulateVehicleExpense attaches the related lookups and
 * builds currency display strings. The vehicle and expense-list overloads also link expenses to
 * their vehicle, sales invoice items and payments. CalculateVehicleExpense and CalculateImportTax
 * then work on expenses already in memory and write their results back onto the objects.
 */
using System;
using System.Collections;
using Welvorio.Package.Core.DataAccess;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common;

namespace Welvorio.Package.Core.BusinessRules
{
	public partial class BRVehicle : BRBase
	{
		/// <summary>
		/// Acts only when the new purchase type is OnBehalfConsignor or OnBehalfPrincipal; a null
		/// purchase type or any other type leaves the vehicle untouched. The warning event and the
		/// deactivation run in one transaction, so neither is kept without the other.
		/// </summary>
		public void OnBehalfVehicleReturn(DOVehicle oldObject, DOVehicle newObject)
		{
			if (newObject.PurchaseType != null)
			{
				if (newObject.PurchaseType.Member == (int) VehiclePurchaseType.OnBehalfConsignor ||
				    newObject.PurchaseType.Member == (int) VehiclePurchaseType.OnBehalfPrincipal)
				{
					// The value returned here must go back to CommitTransaction or
					// RollbackTransaction so the data layer can match the begin with its end.
					bool hasBrokenTransaction = this.DAVehicle.BeginTransaction();
					try
					{
						// Picks the party wording for the event message, so a principal purchase
						// says principal and a consignor purchase says consignor.
						string principalOrConsignor = newObject.PurchaseType.Member == (int) VehiclePurchaseType.OnBehalfPrincipal ? Frwk.PrincipalDisplay : Frwk.ConsignorDisplay;
						this.BREnvironment.SaveSystemEvent(SystemEventType.Warning, SystemEventCategory.OnBehalfStatus, 
						                   newObject.StockNo.ToString(), string.Format(Frwk.VehicleOnBehalfStatusConfirmCaption, newObject.StockNo), 
						                   string.Format(Frwk.VehicleOnBehalfReturnedMessageCaption, principalOrConsignor));
						// Sets the vehicle inactive inside the same transaction that recorded the
						// event.
						SetActiveVehicle(newObject, false);
						this.DAVehicle.CommitTransaction(hasBrokenTransaction);
					}
					catch
					{
						// Undoes both the event and the deactivation, then rethrows so the caller
						// still sees the original exception.
						this.DAVehicle.RollbackTransaction(hasBrokenTransaction);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Sorts the vehicles with up to three comparers (outside, group, order), then stamps every
		/// item with a GroupById and a GroupByCaption for display grouping. A null collection is
		/// ignored. The items are read as DOVehicleResult, so they must be of that type.
		/// </summary>
		public void GroupVehicles(DOBaseCollection vehicles, IComparer outsideComparer, VehicleGroupBy groupBy, VehicleOrderBy orderBy)
		{
			if (vehicles != null)
			{

				// Both comparers stay null when the enum value matches no branch, which leaves
				// that key out of the sort.
				IComparer groupComparer = null;
				IComparer orderComparer = null;
				if (groupBy == VehicleGroupBy.Company)
				{
					groupComparer = new VehicleDealershipComparer();
				}

				// This chain begins with a plain if, but Company matches none of its tests, so the
				// Company comparer set above is kept.
				if (groupBy == VehicleGroupBy.BodyStyle)
				{
					groupComparer = new VehicleBodyStyleComparer();
				}
				else if (groupBy == VehicleGroupBy.PurchaseType)
				{
					groupComparer = new VehiclePurchaseTypeComparer();
				}
				else if (groupBy == VehicleGroupBy.Appraiser)
				{
					groupComparer = new VehicleAppraiserComparer();
				}
				else if (groupBy == VehicleGroupBy.Salesperson)
				{
					groupComparer = new VehicleSalespersonComparer();
				}
				else if (groupBy == VehicleGroupBy.SupplierNameOrTrade)
				{
					groupComparer = new VehicleSupplierNameOrTradeComparer();
				}
				else if (groupBy == VehicleGroupBy.VesselVoyage)
				{
					groupComparer = new VehicleVesselVoyageComparer();
				}
				else if (groupBy == VehicleGroupBy.VehicleAgeingCategory)
				{
					groupComparer = new VehicleAgeingCategoryComparer();
				}
				else if (groupBy == VehicleGroupBy.PriceRange)
				{
					groupComparer = new VehiclePriceRangeComparer();
				}
				else if (groupBy == VehicleGroupBy.Status)
				{
					groupComparer = new VehicleStatusComparer();
				}
				else if (groupBy == VehicleGroupBy.Make)
				{
					groupComparer = new VehicleMakeComparer();
				}
				else if (groupBy == VehicleGroupBy.MakeModel)
				{
					groupComparer = new VehicleMakeModelComparer();
				}
				else if (groupBy == VehicleGroupBy.MakeModelVariant)
				{
					groupComparer = new VehicleMakeModelVariantComparer();
				}
				else if (groupBy == VehicleGroupBy.EngineType)
				{
					// Engine and fuel grouping read the Caption of EngineType1 and FuelType1, and
					// the labelling loop below reads their Id as well, so these must be populated
					// on each vehicle.
					groupComparer = new GenericPropertyComparer<DOVehicle, string>(v => v.EngineType1.Caption, false);
				}
				else if (groupBy == VehicleGroupBy.FuelType)
				{
					groupComparer = new GenericPropertyComparer<DOVehicle, string>(v => v.FuelType1.Caption, false);
				}

				if (orderBy == VehicleOrderBy.StockNo)
				{
					orderComparer = new VehicleStockNoComparer();
				}
				else if (orderBy == VehicleOrderBy.ListingVariant)
				{
					orderComparer = new GenericPropertyComparer<DOVehicle, string>(v => v.Caption, false);
				}
				else if (orderBy == VehicleOrderBy.ManuModelVariant)
				{
					orderComparer = new VehicleMakeModelComparer();
				}
				else if (orderBy == VehicleOrderBy.RetailPrice)
				{
					orderComparer = new VehicleRetailPriceComparer();
				}
				else if (orderBy == VehicleOrderBy.AgeingDate)
				{
					orderComparer = new VehicleAgeingDateComparer();
				}
				else if (orderBy == VehicleOrderBy.StatusDate)
				{
					orderComparer = new VehicleStatusDateComparer();
				}
				else if (orderBy == VehicleOrderBy.SaleDate)
				{
					orderComparer = new VehicleSaleDateComparer();
				}
				else if (orderBy == VehicleOrderBy.Make)
				{
					orderComparer = new GenericPropertyComparer<DOVehicle, string>(v => v.ManuCaption, false);
				}
				else if (orderBy == VehicleOrderBy.Model)
				{
					orderComparer = new GenericPropertyComparer<DOVehicle, string>(v => v.ModelCaption, false);
				}
				else if (orderBy == VehicleOrderBy.Hotspot)
				{
					orderComparer = new GenericPropertyComparer<DOVehicle, decimal>(v => v.IsHotFactor, false);
				}
				else if (orderBy == VehicleOrderBy.CreatedDate)
				{
					orderComparer = new GenericPropertyComparer<DOVehicle, DateTime>(v => v.CreatedDate, false);
				}
				else if (orderBy == VehicleOrderBy.AmendedDate)
				{
					orderComparer = new GenericPropertyComparer<DOVehicle, DateTime>(v => v.ModifiedDate, false);
				}


				// The list is sorted only when at least one comparer exists; otherwise it keeps
				// its incoming order.
				if (outsideComparer != null || groupComparer != null || orderComparer != null)
				{
				    // The comparers go in as outside, group, order, so grouped items sit together
				    // before the order key is applied within them.
				    vehicles.Sort(new CompoundComparer(outsideComparer, groupComparer, orderComparer));
				}

				foreach (DOVehicleResult vehicle in vehicles)
				{
					if (groupBy == VehicleGroupBy.Company)
					{
						vehicle.GroupById = vehicle.CompanyId.ToString();
						vehicle.GroupByCaption = vehicle.CompanyName;
					}
					else if (groupBy == VehicleGroupBy.BodyStyle)
					{
						vehicle.GroupById = vehicle.BodyStyleId.ToString();
						vehicle.GroupByCaption = vehicle.BodyStyleCaption;
					}
					else if (groupBy == VehicleGroupBy.PurchaseType)
					{
						vehicle.GroupById = vehicle.PurchaseTypeId.ToString();
						vehicle.GroupByCaption = vehicle.PurchaseTypeCaption;
					}
					else if (groupBy == VehicleGroupBy.Appraiser)
					{
						vehicle.GroupById = vehicle.AppraisedBy.ToString();
						vehicle.GroupByCaption = vehicle.AppraiserCaption;
					}
					else if (groupBy == VehicleGroupBy.Salesperson)
					{
						vehicle.GroupById = vehicle.SalesPersonId.ToString();
						vehicle.GroupByCaption = vehicle.SalesPersonCaption;
					}
					else if (groupBy == VehicleGroupBy.SupplierNameOrTrade)
					{
						vehicle.GroupById = vehicle.PurchaseSupplierNameOrTrade;
						vehicle.GroupByCaption = vehicle.PurchaseSupplierNameOrTrade;
					}
					else if (groupBy == VehicleGroupBy.VesselVoyage)
					{
						vehicle.GroupById = vehicle.VesselVoyageCaption;
						vehicle.GroupByCaption = vehicle.VesselVoyageCaption;
					}
					else if (groupBy == VehicleGroupBy.VehicleAgeingCategory)
					{
						vehicle.GroupById = vehicle.VehicleAgeingCategory;
						vehicle.GroupByCaption = vehicle.VehicleAgeingCategory;
					}
					else if (groupBy == VehicleGroupBy.PriceRange)
					{
						vehicle.GroupById = vehicle.PriceRangeStart.ToString();
						vehicle.GroupByCaption = vehicle.PriceRangeCaption;
					}
					else if (groupBy == VehicleGroupBy.Status)
					{
						vehicle.GroupById = vehicle.VehicleStatusId.ToString();
						vehicle.GroupByCaption = vehicle.VehicleStatusCategoryCaption;
					}
					else if (groupBy == VehicleGroupBy.Make)
					{
						vehicle.GroupById = vehicle.ManuCaption;
						vehicle.GroupByCaption = vehicle.ManuCaption;
					}
					else if (groupBy == VehicleGroupBy.MakeModel)
					{
						vehicle.GroupById = vehicle.ManuModelNoVariantCaption;
						vehicle.GroupByCaption = vehicle.ManuModelNoVariantCaption;
					}
					else if (groupBy == VehicleGroupBy.MakeModelVariant)
					{
						vehicle.GroupById = vehicle.ManuModelCaption;
						vehicle.GroupByCaption = vehicle.ManuModelCaption;
					}
					else if (groupBy == VehicleGroupBy.EngineType)
					{
						vehicle.GroupById = vehicle.EngineType1.Id.ToString();
						vehicle.GroupByCaption = vehicle.EngineType1.Caption;
					}
					else if (groupBy == VehicleGroupBy.FuelType)
					{
						vehicle.GroupById = vehicle.FuelType1.Id.ToString();
						vehicle.GroupByCaption = vehicle.FuelType1.Caption;
					}
					else
					{
						// An unmatched groupBy gives empty labels, which the check below then
						// replaces, so every such vehicle falls into one null-named group.
						vehicle.GroupById = string.Empty;
						vehicle.GroupByCaption = string.Empty;
					}

					// An empty or null caption moves the vehicle into the shared NameNullCaption
					// group. For example, Salesperson grouping with no salesperson caption gives
					// id and caption NameNullCaption, whatever SalesPersonId held.
					if (vehicle.GroupByCaption == null || vehicle.GroupByCaption.Length == 0)
					{
						vehicle.GroupById = Frwk.NameNullCaption;
						vehicle.GroupByCaption = Frwk.NameNullCaption;
					}
				}
			}
		}

		/// <summary>
		/// Returns the status choices allowed for a vehicle whose current status is
		/// currentStatusId. The current status is always offered. StockTaken is offered only when
		/// it is already the current status.
		/// </summary>
		public DOBaseCollection SelectVehicleStatus(Guid currentStatusId)
		{
			DOBaseCollection statuses = this.BREnvironment.SelectLookupInternalCollection(LookupInternalCollection.VehicleStatus, currentStatusId, false);
			DOLookupInternal currentStatus = this.BREnvironment.SelectLookupInternal(currentStatusId);
			DOBaseCollection filteredStatuses = new DOBaseCollection();

			// Example: if the current status is StockTaken, only it and other StockTaken entries
			// are returned. If the current status is, say, Available, every non-StockTaken status
			// is returned plus the current one.
			if (currentStatus.Member == (int)VehicleStatus.StockTaken)
			{
				foreach (DOLookupInternal status in statuses)
				{
					// The current id is tested first, so the current status appears even when it
					// would fail the member test.
					if (status.Id == currentStatusId || status.Member == (int)VehicleStatus.StockTaken)
					{
						filteredStatuses.Add(status);
					}
				}
			}
			else
			{
				// Stock-taking status can only be selected if it is the current status
				foreach (DOLookupInternal status in statuses)
				{
					if (status.Id == currentStatusId || status.Member != (int)VehicleStatus.StockTaken)
					{
						filteredStatuses.Add(status);
					}
				}
			}

			return filteredStatuses;
		}

		/// <summary>
		/// Works the same way as SelectVehicleStatus, with Import in the role of StockTaken: Import
		/// is offered only when it is the current purchase type, and the current type is always
		/// included.
		/// </summary>
		public DOBaseCollection SelectVehiclePurchaseTypes(Guid currentPurchaseTypeId)
		{
			DOBaseCollection purchaseTypes = this.BREnvironment.SelectLookupInternalCollection(LookupInternalCollection.VehiclePurchaseType, currentPurchaseTypeId, false);
			DOLookupInternal currentPurchaseType = this.BREnvironment.SelectLookupInternal(currentPurchaseTypeId);
			DOBaseCollection filteredPurchaseTypes = new DOBaseCollection();

			// When the current type is Import, the choice narrows to Import entries only, so the
			// type can't be switched to a non-Import one here.
			if (currentPurchaseType.Member == (int)VehiclePurchaseType.Import)
			{
				foreach (DOLookupInternal purchaseType in purchaseTypes)
				{
					if (purchaseType.Id == currentPurchaseTypeId || purchaseType.Member == (int)VehiclePurchaseType.Import)
					{
						filteredPurchaseTypes.Add(purchaseType);
					}
				}
			}
			else
			{
				// Import purchase type can only be selected if it is the current purchase type
				foreach (DOLookupInternal purchaseType in purchaseTypes)
				{
					if (purchaseType.Id == currentPurchaseTypeId || purchaseType.Member != (int)VehiclePurchaseType.Import)
					{
						filteredPurchaseTypes.Add(purchaseType);
					}
				}
			}

			return filteredPurchaseTypes;
		}


		/// <summary>
		/// Builds a new, unsaved expense with defaults taken from the general config and the user
		/// session. The vehicle may be null only for Miscellaneous and MiscExpense types, because
		/// every other type reads vehicle.PurchaseDate.
		/// </summary>
		public DOVehicleExp CreateVehicleExpense(DOVehicle vehicle, VehicleExpenseType expenseType)
		{
			DOVehicleExp vehicleExpense = new DOVehicleExp();
			vehicleExpense.Vehicle = vehicle;

			DOConfigGeneral generalConfig = this.BREnvironment.SelectConfigGeneral();

			vehicleExpense.VehicleId = vehicle != null ? vehicle.Id : Guid.Empty;
			vehicleExpense.ExpenseType = expenseType;
			// Miscellaneous expenses are dated now (the data layer's current time); all other
			// types take the vehicle's purchase date.
			if (vehicleExpense.ExpenseType == VehicleExpenseType.Miscellaneous  || vehicleExpense.ExpenseType == VehicleExpenseType.MiscExpense)
			{
				vehicleExpense.ExpenseDate = this.DAVehicle.CurrentDateTime;
			}
			else
			{
				vehicleExpense.ExpenseDate = vehicle.PurchaseDate;
			}
			vehicleExpense.DealershipId = this.CurrentUserSession.OwnerCompanyId;
			vehicleExpense.ExpenseCurrencyId = generalConfig.BaseCurrencyId;
			vehicleExpense.ExpenseTaxRate = generalConfig.BaseTaxRate;
			// These four types default to tax exclusive, the same four types that
			// CalculateImportTax sums. Duty defaults to tax inclusive, and other types use the
			// base tax status from config.
			if (expenseType == VehicleExpenseType.Auction || 
				expenseType == VehicleExpenseType.FreightIn ||
				expenseType == VehicleExpenseType.Inspection ||
				expenseType == VehicleExpenseType.ReconditionWork)
			{
				vehicleExpense.ExpenseTaxStatusEnum = TaxStatusEnum.TaxExclusive;
			}
			else if (expenseType == VehicleExpenseType.Duty)
			{
				vehicleExpense.ExpenseTaxStatusEnum = TaxStatusEnum.TaxInclusive;
			}
			else
			{
				vehicleExpense.ExpenseTaxStatusEnum = generalConfig.BaseTaxStatus.TaxStatusEnum;
			}

			// The expense starts in the base currency, so its exchange rate is 1.
			vehicleExpense.ExchangeRate = 1;
			vehicleExpense.SaleOrderTaxStatusEnum = generalConfig.BaseTaxStatus.TaxStatusEnum;
			vehicleExpense.SaleOrderTaxRate = generalConfig.BaseTaxRate;
			vehicleExpense.RecurPeriod = TimePeriod.Year;
			return vehicleExpense;
		}

		/// <summary>
		/// Creates an unsaved payment linked to the given expense. It copies the expense and
		/// vehicle ids, dates the payment now, and takes its exchange rate from the expense's
		/// currency.
		/// </summary>
		public DOVehicleExpPayment CreateVehicleExpensePayment(DOVehicleExp vehicleExpense)
		{
			DOCurrency currency = this.BREnvironment.SelectCurrency(vehicleExpense.ExpenseCurrencyId);
			DOVehicleExpPayment vehicleExpensePayment = new DOVehicleExpPayment();
			vehicleExpensePayment.VehicleExpense = vehicleExpense;
			vehicleExpensePayment.VehicleExpId = vehicleExpense.VehicleExpId;
			vehicleExpensePayment.VehicleId = vehicleExpense.VehicleId;
			vehicleExpensePayment.PaymentDate = this.DAVehicle.CurrentDateTime;
			vehicleExpensePayment.ExchangeRate = currency.ExchangeRate;
			return vehicleExpensePayment;
		}

		/// <summary>
		/// Finds the single expense whose source matches the given origin id and origin type;
		/// nothing else is loaded onto it.
		/// </summary>
		public DOVehicleExp SelectVehicleExpense(DataObjectType originType, Guid originId)
		{
			return (DOVehicleExp)this.DAVehicle.SelectWhereSingleObject(typeof(DOVehicleExp), DOVehicleExp.FilterSource, originId, originType);
		}

		/// <summary>
		/// Reads one expense by its id. Lookups and display strings are filled in only when
		/// recursive is true and a row was found, so a missing id returns null without touching
		/// anything.
		/// </summary>
		public DOVehicleExp SelectVehicleExpense(Guid vehicleExpenseId, bool recursive)
		{
			DOVehicleExp vehicleExpense =(DOVehicleExp)this.DAVehicle.SelectWhereSingleObject(typeof(DOVehicleExp), DOVehicleExp.FilterVehicleExpId, vehicleExpenseId);
			if (vehicleExpense != null && recursive)
			{
				PopulateVehicleExpense(vehicleExpense);
			}
			return vehicleExpense;
			
		}

		/// <summary>
		/// Loads every expense of the vehicle, attaches sales invoice items to the non-estimate
		/// ones, and populates all of them. When recursive is true it also links the payments in
		/// both directions. The returned expenses are the same objects that were changed.
		/// </summary>
		public DOBaseCollection SelectVehicleExpenses(DOVehicle vehicle, bool recursive)
		{
			DOBaseCollection expenses = this.DAVehicle.SelectWhere(typeof(DOVehicleExp), DOVehicleExp.FilterVehicle, vehicle.VehicleId);

			// Fetch related sales invoices
			DOBaseCollection relatedExpenses = expenses.GetItems<DOVehicleExp>(e => !e.IsEstimate);
			// Invoice items are matched to expenses through OriginId. An item whose origin is not
			// among these expenses is skipped, and estimates never get an invoice item.
			if (relatedExpenses != null && relatedExpenses.Count > 0)
			{
				DOBaseCollection salesInvoiceItems = this.DAVehicle.SelectWhere(typeof(DOAccSaleInvoiceItem), DOAccSaleInvoiceItem.FilterOriginIds, relatedExpenses.Ids);
				foreach (DOAccSaleInvoiceItem salesInvoiceItem in salesInvoiceItems)
				{
					DOVehicleExp vehicleExpense = relatedExpenses.Get(salesInvoiceItem.OriginId) as DOVehicleExp;
					if (vehicleExpense != null)
					{
						vehicleExpense.SalesInvoiceItem = salesInvoiceItem;
					}
				}
			}

			// Setting Vehicle on each expense is a separate step from populating it, because
			// PopulateVehicleExpense does not set the vehicle.
			foreach (DOVehicleExp expense in expenses)
			{
				expense.Vehicle = vehicle;
				PopulateVehicleExpense(expense);
			}

			if (recursive)
			{
				// Payments are read by their vehicle id; each one is
				// attached only if its VehicleExpId matches an expense loaded above, so unmatched
				// payments are dropped.
				DOBaseCollection payments = this.DAVehicle.SelectWhere(typeof(DOVehicleExpPayment), DOVehicleExpPayment.FilterVehicle, vehicle.VehicleId);
				foreach (DOVehicleExpPayment payment in payments)
				{
					DOVehicleExp vehicleExpense = (DOVehicleExp)expenses.Get(payment.VehicleExpId);
					if (vehicleExpense != null)
					{
						vehicleExpense.VehicleExpensePayments.Add(payment);
						payment.VehicleExpense = vehicleExpense;
					}

				}
			}
			return expenses;
		}

		/// <summary>
		/// Returns the raw expenses whose supplier is this contact, with no lookups or display
		/// strings filled in.
		/// </summary>
		public DOBaseCollection SelectVehicleExpenses(DOContactBase contactBase)
		{
			return this.DAVehicle.SelectWhere(typeof(DOVehicleExp), DOVehicleExp.FilterSupplier, contactBase.Id);
		}

		/// <summary>
		/// Runs the VehicleExpenseSearch procedure scoped to the session owner, then populates each
		/// result, including its vehicle make, model, variant and purchase type.
		/// </summary>
		public DOBaseCollection SearchVehicleExpenses(VehicleExpenseTypeCategory typeCategory, Guid supplierId, Guid dealershipId, 
													  DateTime startDate, DateTime endDate, VehicleSoldState vehicleSoldState,
													  VehicleExpensePriceMode priceMode)
		{
			// Only the date parts of startDate and endDate are passed, so the time of day in
			// either argument has no effect.
			DOBaseCollection expenses = this.DAVehicle.ExecuteProcedureCollection(typeof(DOVehicleExpResult), "VehicleExpenseSearch",
													CurrentUserSession.OwnerId, typeCategory, supplierId, dealershipId, startDate.Date, endDate.Date, vehicleSoldState, priceMode);

			foreach (DOVehicleExpResult expense in expenses)
			{
				PopulateVehicleExpense(expense);
			}
			return expenses;
		}

		/// <summary>
		/// Fills in the expense's dealership, part, supplier and category, then builds two display
		/// strings: the expense amount in the expense currency and the base amount in the base
		/// currency. Each call reads the general config and the dealership list again.
		/// </summary>
		public void PopulateVehicleExpense(DOVehicleExp vehicleExpense)
		{
			DOConfigGeneral configGeneral = this.BREnvironment.SelectConfigGeneral();

			DOCurrency currency = this.BREnvironment.SelectCurrency(vehicleExpense.ExpenseCurrencyId);
			// The dealership is looked up in the admin dealership list, so an id missing from that
			// list leaves Dealership null.
			vehicleExpense.Dealership = (DOContactBase)this.BRCompany.SelectDealershipsAdmin().Get(vehicleExpense.DealershipId);
			vehicleExpense.Part = this.BRPart.SelectPart(vehicleExpense.PartId);
			vehicleExpense.Supplier = this.BRCompany.SelectSupplier(vehicleExpense.SupplierId);
			vehicleExpense.Category = this.BREnvironment.SelectLookupExternal(vehicleExpense.CategoryId);

			// SaveDecimals is always set. Estimates add the Estimate option, so both display
			// strings show that the amount is an estimate.
			CurrencyTaxDisplayOptions options = CurrencyTaxDisplayOptions.SaveDecimals | 
												(vehicleExpense.IsEstimate ? CurrencyTaxDisplayOptions.Estimate : CurrencyTaxDisplayOptions.Default);

			vehicleExpense.ExpenseCurrencyDisplay = this.BREnvironment.GetCurrencyTaxDisplay(currency, vehicleExpense.ExpenseTaxStatusEnum, 
																								vehicleExpense.ExpenseAmount, options);
			vehicleExpense.BaseCurrencyDisplay = this.BREnvironment.GetCurrencyTaxDisplay(configGeneral.BaseCurrency, vehicleExpense.ExpenseTaxStatusEnum, 
																								vehicleExpense.BaseAmount, options);
		}

		public void PopulateVehicleExpense(DOVehicleExpResult vehicleExpense)
		{
			// The cast is required: without it, overload resolution would pick this
			// DOVehicleExpResult overload again and recurse without end.
			PopulateVehicleExpense((DOVehicleExp)vehicleExpense);
			vehicleExpense.VehicleManufacturer = this.BREnvironment.SelectLookupExternal(vehicleExpense.ManuId);
			vehicleExpense.VehicleModel = this.BREnvironment.SelectLookupExternal(vehicleExpense.ModelId);
			vehicleExpense.VehicleVariant = this.BREnvironment.SelectLookupExternal(vehicleExpense.VariantId);
			vehicleExpense.PurchaseType = this.BREnvironment.SelectLookupInternal(vehicleExpense.PurchaseTypeId);
		}

		/// <summary>
		/// Computes PaymentBalance as the expense amount converted to tax exempt, minus the sum of
		/// its loaded payments. For example, if the conversion gives 100 and payments of 30 and 20
		/// are attached, the balance is 50. Payments that were never loaded are not subtracted.
		/// </summary>
		public void CalculateVehicleExpense(DOVehicleExp vehicleExpense)
		{
			decimal convertedAmount;
			decimal convertedTaxAmount;
			// Converting to TaxExempt takes the tax out of the amount, so the balance is compared
			// against payments on a tax-free basis.
			this.BREnvironment.CalculateCurrencyTax(vehicleExpense.ExpenseTaxStatusEnum, vehicleExpense.ExpenseAmount, vehicleExpense.ExpenseTaxAmount,
													   TaxStatusEnum.TaxExempt, out convertedAmount, out convertedTaxAmount);
			vehicleExpense.PaymentBalance = convertedAmount;
			foreach (DOVehicleExpPayment payment in vehicleExpense.VehicleExpensePayments)
			{
				vehicleExpense.PaymentBalance -= payment.PaymentAmount;
			}
		}

		/// <summary>
		/// Adds up the tax on the vehicle's tax-exclusive Auction, FreightIn, Inspection and
		/// ReconditionWork expenses and writes the total into the vehicle's Duty expense. When the
		/// vehicle has no Duty expense, the total is computed and then discarded.
		/// </summary>
		public void CalculateImportTax(DOVehicle vehicle)
		{
			decimal total = 0;
			foreach (DOVehicleExp vehicleExpense in vehicle.VehicleExpenses)
			{
				if (vehicleExpense.ExpenseType == VehicleExpenseType.Auction ||
					vehicleExpense.ExpenseType == VehicleExpenseType.FreightIn ||
					vehicleExpense.ExpenseType == VehicleExpenseType.Inspection ||
					vehicleExpense.ExpenseType == VehicleExpenseType.ReconditionWork)
				{
					// Types from the list whose tax status was changed away from exclusive add
					// nothing to the total.
					if (vehicleExpense.ExpenseTaxStatusEnum == TaxStatusEnum.TaxExclusive)
					{
						// Tax is calculated on BaseAmount at each expense's own tax rate, so the
						// total is in the base currency. This matches the base currency set on the
						// Duty expense below.
						total += this.BREnvironment.CalculateTax(TaxStatusEnum.TaxExemptable, vehicleExpense.BaseAmount, vehicleExpense.ExpenseTaxRate, 0);
					}
				}
			}

			DOVehicleExp importTaxExpense = vehicle.GetVehicleExpense(VehicleExpenseType.Duty);
			if (importTaxExpense != null)
			{
				DOConfigGeneral generalConfig = this.BREnvironment.SelectConfigGeneral();
				importTaxExpense.ExpenseCurrencyId = generalConfig.BaseCurrencyId;
				importTaxExpense.ExpenseTaxStatusEnum = TaxStatusEnum.TaxInclusive;
				importTaxExpense.ExpenseTaxRate = generalConfig.BaseTaxRate;
				// The expense amount and the tax amount are both set to the total, and the base
				// fields to the same value. With tax-inclusive status, the whole Duty amount is
				// therefore treated as tax.
				importTaxExpense.ExpenseAmount = total;
				importTaxExpense.ExpenseTaxAmount = total;

				importTaxExpense.BaseAmount = total;
				importTaxExpense.BaseTaxAmount = total;
			}
		}
	}
}
