/*
 * Loads sale records through the data access layer and fills in their related objects: lookups,
 * staff contacts, customers, vehicles, products, payments, finance, delivery items and
 * opportunities. There are two fill paths. PopulateSale runs a separate query for each child
 * collection of one sale. The flag-driven PopulateSales overload fetches each child type once for
 * the whole batch of sale ids and attaches rows to their sale by SaleId. The search methods split
 * the query text and call stored procedures with the session owner id. PopulateSaleProduct and
 * PopulateSalePayment are shared by both fill paths.
 */
namespace Welvorio.Package.Core.BusinessRules
{
  using System;
  using GarveRo.Core.BusinessRules;
  using GarveRo.Core.Common;
  using GarveRo.Core.DataObjects;
  using Welvorio.Package.Core.DataObjects;

	public partial class BRTrade : BRBase
	{
		public DOBaseCollection SearchSalesLight(string query, Guid customerId, Guid salespersonId, Guid dealershipId, SaleStatus saleStatusEnum, DateTime startDate, DateTime endDate, TaxStatusEnum taxStatusEnum, SaleOrderBy orderBy, bool orderDescending, int pageNumber, int pageSize)
		{
			var searchQuery = query;
			string[] searchTerms;
			Utilities.Common.Text.StringHelper.SplitQuery(query, out searchQuery, out searchTerms);

			// The argument order here is the procedure's parameter order, with the current
			// session's owner id placed first, so both must change together.
			var result = DA.ExecuteProcedureCollection(typeof(DOSaleResultLight), "TradeSaleSearchLight", CurrentUserSession.OwnerId, searchQuery, customerId, salespersonId, dealershipId, saleStatusEnum, startDate, endDate, taxStatusEnum, orderBy, orderDescending, pageNumber, pageSize);
			foreach (DOSaleResultLight sale in result)
			{
				// Each caption is read from the lookup assigned just before it, so every lookup
				// assignment must stay ahead of its caption line.
				sale.SaleStatus = BR.SelectLookupInternal(LookupInternalCollection.SaleStatus, (int)sale.SaleStatusEnum);
				sale.SaleStatusCaption = sale.SaleStatus.Caption;
				sale.SaleType = BR.SelectLookupInternal(LookupInternalCollection.SaleType, (int)sale.SaleTypeEnum);
				sale.SaleTypeCaption = sale.SaleType.Caption;
			}

			return result;
		}

		/// <summary>
		/// Passes the same arguments as SearchSalesLight but to the index procedure, and returns
		/// DOIndexNameResult rows as they come back with no lookup filling.
		/// </summary>
		public DOBaseCollection GetSalesIndex(string query, Guid customerId, Guid salespersonId, Guid dealershipId, SaleStatus saleStatusEnum, DateTime startDate, DateTime endDate, TaxStatusEnum taxStatusEnum, SaleOrderBy orderBy, bool orderDescending, int pageNumber, int pageSize)
		{
			var searchQuery = query;
			string[] searchTerms;
			Utilities.Common.Text.StringHelper.SplitQuery(query, out searchQuery, out searchTerms);

			return DA.ExecuteProcedureCollection(typeof(DOIndexNameResult), "TradeSaleIndexGet", CurrentUserSession.OwnerId, searchQuery, customerId, salespersonId, dealershipId, saleStatusEnum, startDate, endDate, taxStatusEnum, orderBy, orderDescending, pageNumber, pageSize);
		}

		public DOBaseCollection SelectSalesWithIncompleteSaleProducts(bool recursive, ProductClass productClass)
		{
			// The subquery matches sales with at least one sale product whose product has the
			// given class and whose workflow status is Incomplete.
			var sales = DA.SelectWhere(typeof(DOSale), "SaleId in (select sp.SaleId from SaleProduct sp inner join Product p on p.ProductId = sp.ProductId where p.ProductClass = {0} and sp.WFStatusEnum = {1})", productClass, WorkflowStatus.Incomplete);

			// When recursive is set, each sale goes through the full PopulateSale, which runs its
			// own set of queries for every sale.
			if (recursive)
			{
				foreach (DOSale sale in sales)
				{
					PopulateSale(sale);
				}
			}
			
			return sales;
		}

		public DOBaseCollection SelectIncompleteSigningRequests(bool recursive, ProductClass productClass)
		{
			// The filter is the predefined incomplete-request filter on DOSigningRequest, and
			// recursive fills each request through PopulateSigningRequest.
			var signingRequests = DA.SelectWhere(typeof(DOSigningRequest), DOSigningRequest.FilterIncompleteSigningRequests);

			if (recursive)
			{
				foreach (DOSigningRequest signingRequest in signingRequests)
				{
					PopulateSigningRequest(signingRequest);
				}
			}

			return signingRequests;
		}

		public void PopulateSales(DOBaseCollection sales)
		{
			foreach (DOSale sale in sales)
			{
				PopulateSale(sale);
			}
		}

		public void PopulateSale(DOSale sale)
		{
			PopulateSale(sale, false);
		}

		/// <summary>
		/// The bypass flag only changes how sale products load their Product. Every child set is
		/// filled through Set with this sale's rows. Vehicles, products, payments and finance get a
		/// back-reference to the sale, but customers do not.
		/// </summary>
		public void PopulateSale(DOSale sale, bool bypassProductCache)
		{
			var doConfigGeneral = BR.SelectConfigGeneral();
			sale.Company = (DOCompany)BRContact.SelectDealershipsAdmin().Get(sale.CompanyId);
			sale.SalesPerson = (DOContact)BRContact.SelectUsersAdmin().Get(sale.SalesPersonId);
			sale.BusManager = (DOContact)BRContact.SelectUsersAdmin().Get(sale.BusManagerId);
			sale.ReferralMethod = BR.SelectLookupExternal(sale.ReferralMethodId);
			sale.DeliveryStatus = BR.SelectLookupInternal(LookupInternalCollection.SaleDeliveryStatus, (int)sale.DelStatusEnum);
			sale.DeliveryStartBy = (DOContactBase)BRContact.SelectUsersAdmin().Get(sale.DelStartBy);
			sale.DeliveryEndBy = (DOContactBase)BRContact.SelectUsersAdmin().Get(sale.DelEndBy);
			sale.SaleStatus = BR.SelectLookupInternal(LookupInternalCollection.SaleStatus, (int)sale.SaleStatusEnum);
			sale.SaleType = BR.SelectLookupInternal(LookupInternalCollection.SaleType, (int)sale.SaleTypeEnum);
			sale.ExternalSystemStatus = BR.SelectLookupExternal(sale.ExternalSystemStatusId);
			// A DorsaFen application given no status yet (empty id) reads the lookups' none row, whose Code is empty: the
			// sale gets a copy with NotSet's code, as SelectLookupExternalEnum reads it, so the sale views read NotSet.
			if (sale.ExternalSystemProviderType == ExtenSpecKey.DorsaFen && sale.ExternalSystemStatusId == Guid.Empty && sale.ExternalSystemStatus != null)
			{
				// The shared lookup is copied before its Code is overwritten, so other users of
				// the lookup row keep the original code.
				sale.ExternalSystemStatus = (DOLookupExternal)sale.ExternalSystemStatus.Copy();
				sale.ExternalSystemStatus.Code = ((int)DorsaFenApplicationStatusType.NotSet).ToString();
			}

			sale.SaleCustomers.Set(DA.SelectWhere(typeof(DOSaleCustomer), DOSaleCustomer.FilterSale, sale.SaleId));
			foreach (DOSaleCustomer saleCustomer in sale.SaleCustomers)
			{
				saleCustomer.Customer = BRContact.SelectContactBase(saleCustomer.CustomerId, false);
			}

			sale.SaleVehicles.Set(DA.SelectWhere(typeof(DOSaleVehicle), DOSaleVehicle.FilterSale, sale.SaleId));
			foreach (DOSaleVehicle saleVehicle in sale.SaleVehicles)
			{
				saleVehicle.Sale = sale;
				saleVehicle.Vehicle = VehicleRules().SelectVehicle(saleVehicle.VehicleId, false);
			}
			
			sale.SaleProducts.Set(DA.SelectWhere(typeof(DOSaleProduct), DOSaleProduct.FilterSale, sale.SaleId));
			foreach (DOSaleProduct saleProduct in sale.SaleProducts)
			{
				// Sale is set before PopulateSaleProduct runs.
				saleProduct.Sale = sale;
				PopulateSaleProduct(saleProduct, bypassProductCache);
			}
			
			sale.SalePayments.Set(DA.SelectWhere(typeof(DOSalePayment), DOSalePayment.FilterSale, sale.SaleId));
			foreach (DOSalePayment salePayment in sale.SalePayments)
			{
				salePayment.Sale = sale;
				PopulateSalePayment(salePayment);
			}
			
			sale.SaleFinance = (DOSaleFinance)DA.SelectWhereSingleObject(typeof(DOSaleFinance), DOSaleFinance.FilterSale, sale.SaleId);
			// If no finance row exists, EmptySaleFinance supplies one, which the back-reference
			// assignment below then dereferences.
			if (sale.SaleFinance == null)
				sale.SaleFinance = EmptySaleFinance(sale);
			sale.SaleFinance.Sale = sale;
				
			// Keeps the admin delivery-item lookups whose Id appears in DeliveryItemIds. For
			// example, ids [A, C] against lookups A, B, C give A and C.
			sale.DeliveryItems = BR.SelectLookupExternalCollectionAdmin(VehicleClass.Unspecified, LookupExternalCollection.SaleDeliveryItems).GetItems(o => Array.IndexOf(sale.DeliveryItemIds, o.Id) >= 0);
		}

		/// <summary>
		/// Each flag selects one part, and each part queries all sale ids at once. Children are
		/// attached with Add, so they are appended to whatever each sale already holds. Rows whose
		/// SaleId is not in the collection are skipped. An empty collection runs no queries.
		/// </summary>
		public void PopulateSales(DOBaseCollection sales, SaleData saleData)
		{
			if (sales.Count > 0)
			{
				// Masking and then comparing with None is true when the bit is set. For example,
				// Customers | Payments enters this block and the payments block.
				if ((saleData & SaleData.Customers) > SaleData.None)
				{
					// populate sales.SaleCustomers and saleCustomers.Customer
					var saleCustomers = DA.SelectWhere(typeof(DOSaleCustomer), DOSaleCustomer.FilterSaleIds, (object)sales.Ids);
					// If one customer appears on several sales, that customer's id is repeated in
					// this array.
					var customerIds = new Guid[saleCustomers.Count];
					for (int i = 0; i < saleCustomers.Count; i++)
						customerIds[i] = ((DOSaleCustomer)saleCustomers[i]).CustomerId;

					var customers = new DOBaseCollection();
					if (customerIds.Length > 0)
					{
						// A customer id may name a person or a company, so both tables are queried
						// into one collection, and Get then finds either kind.
						customers.Add(DA.SelectWhere(typeof(DOContact), DOContact.FilterIds, (object)customerIds));
						customers.Add(DA.SelectWhere(typeof(DOCompany), DOCompany.FilterIds, (object)customerIds));
					}
					
					foreach (DOContactBase customer in customers)
					{
						// Countries and cities are set once on each loaded customer object, and
						// every sale customer pointing to it shares the result.
						customer.PhysicalCountry = BR.SelectCountry(customer.PhysicalCountryId);
						customer.PostalCountry = BR.SelectCountry(customer.PostalCountryId);
						customer.PhysicalCity = BR.SelectLookupExternal(customer.PhysicalCityId);
						customer.PostalCity = BR.SelectLookupExternal(customer.PostalCityId);
					}
					
					foreach (DOSaleCustomer saleCustomer in saleCustomers)
					{
						saleCustomer.Customer = (DOContactBase)customers.Get(saleCustomer.CustomerId);

						var sale = (DOSale)sales.Get(saleCustomer.SaleId);
						// Get returns null for an id that is not in the collection, which this
						// check relies on.
						if (sale != null)
							sale.SaleCustomers.Add(saleCustomer);
					}
				}

				// populate sales.SaleVehicles and saleVehicles.Vehicle
				if ((saleData & SaleData.Vehicles) > SaleData.None || (saleData & SaleData.DealStructureDetails) > SaleData.None)
				{
					// Vehicles are also loaded when only DealStructureDetails is requested,
					// because deal-structure filling works on these vehicle objects.
					var saleVehicles = DA.SelectWhere(typeof(DOSaleVehicle), DOSaleVehicle.FilterSaleIds, (object)sales.Ids);
					var vehicleIds = saleVehicles.GetIds<DOSaleVehicle>(o => o.VehicleId);
					
					if (vehicleIds.Length > 0)
					{
						var vehicles = DA.SelectWhere(typeof(DOVehicle), DOVehicle.FilterIds, (object)vehicleIds);
						VehicleRules().PopulateVehicles(vehicles, false);
					
						foreach (DOSaleVehicle saleVehicle in saleVehicles)
						{
							var sale = (DOSale)sales.Get(saleVehicle.SaleId);
							if (sale != null)
							{
								var vehicle = (DOVehicle)vehicles.Get(saleVehicle.VehicleId);
								// A sale vehicle whose vehicle row was not returned is not
								// attached to its sale.
								if (vehicle != null)
								{
									saleVehicle.Vehicle = vehicle;
									saleVehicle.Sale = sale;
									sale.SaleVehicles.Add(saleVehicle);
								}
							}
						}

						if ((saleData & SaleData.DealStructureDetails) > SaleData.None)
						{
							// This runs after attachment on the same vehicle objects, so the
							// vehicles already attached to sales receive the deal-structure data.
							VehicleRules().PopulateVehicles(vehicles, VehicleData.DealStructure);
						}
					}
				}

				// populate sales.SaleFinance
				if ((saleData & SaleData.Finance) > SaleData.None)
				{
					// Unlike PopulateSale, a sale with no finance row keeps its current
					// SaleFinance and gets no empty one. If a sale has several rows, the last one
					// in the loop stays.
					var saleFinances = DA.SelectWhere(typeof(DOSaleFinance), DOSaleFinance.FilterSaleIds, (object)sales.Ids);

					foreach (DOSaleFinance saleFinance in saleFinances)
					{
						var sale = (DOSale)sales.Get(saleFinance.SaleId);
						if (sale != null)
						{
							// The finance company is found by querying suppliers for this one id,
							// once per finance row.
							saleFinance.FinCompany = (DOContactBase)BRContact.SelectSuppliers(SalesStatus.All, saleFinance.FinCompanyId, true).Get(saleFinance.FinCompanyId);
							saleFinance.Sale = sale;
							sale.SaleFinance = saleFinance;
						}
					}
				}

				// populate sales.SaleProducts, also populates saleProducts.PartCategory, saleProducts.Part, saleProducts.Supplier
				if ((saleData & SaleData.Products) > SaleData.None)
				{
					var saleProducts = DA.SelectWhere(typeof(DOSaleProduct), DOSaleProduct.FilterSaleIds, (object)sales.Ids);
					foreach (DOSaleProduct saleProduct in saleProducts)
					{
						var sale = (DOSale)sales.Get(saleProduct.SaleId);
						if (sale != null)
						{
							// Here the product is filled before its Sale back-reference is set,
							// and the product cache is used.
							PopulateSaleProduct(saleProduct);
							saleProduct.Sale = sale;
							sale.SaleProducts.Add(saleProduct);
						}
					}
				}
				
				// populate sales.SalePayments
				if ((saleData & SaleData.Payments) > SaleData.None)
				{
					var salePayments = DA.SelectWhere(typeof(DOSalePayment), DOSalePayment.FilterSaleIds, (object)sales.Ids);
					foreach (DOSalePayment salePayment in salePayments)
					{
						var sale = (DOSale)sales.Get(salePayment.SaleId);
						if (sale != null)
						{
							PopulateSalePayment(salePayment);
							salePayment.Sale = sale;
							sale.SalePayments.Add(salePayment);
						}
					}
				}
				
				// populate sales.TradeOpportunity
				if ((saleData & SaleData.OpportunityDetails) > SaleData.None)
				{
					// Sale ids are joined with commas into one search string, and the opportunity
					// search runs on the SaleId field with the widest date ranges and all other
					// filters unspecified.
					var saleIds = string.Join(Constants.TermConstants.Comma, sales.GetIds<DOSale>(o => o.SaleId));
					var opportunities = SearchOpportunities(OpportunityView.Unspecified, saleIds, OpportunitySearchField.SaleId, GarveRo.Core.Common.Constants.GeneralConstants.MinimumDate, GarveRo.Core.Common.Constants.GeneralConstants.MaximumDate, GarveRo.Core.Common.Constants.GeneralConstants.MinimumDate, GarveRo.Core.Common.Constants.GeneralConstants.MaximumDate, OpportunityStatus.Unspecified, Guid.Empty, Guid.Empty, Guid.Empty, GarveRo.Core.Common.Constants.GeneralConstants.MinimumDate, GarveRo.Core.Common.Constants.GeneralConstants.MaximumDate);
					foreach (DOSale sale in sales)
					{
						// The match goes by each sale's OpportId. A sale with no matching
						// opportunity keeps its current Opportunity.
						var opportunity = (DOOpportunity)opportunities.Get(sale.OpportId);
						if (opportunity != null)
						{
							sale.Opportunity = opportunity;
						}
					}
				}
			}
		}
		
		public void PopulateSaleProduct(DOSaleProduct saleProduct)
		{
			PopulateSaleProduct(saleProduct, false);
		}

		/// <summary>
		/// Product and Supplier are reloaded only when missing or when their id no longer matches.
		/// ModifiedByContact is loaded only when it is null, and is not compared against
		/// ModifiedBy. Part, Category and the currency display are recomputed on every call.
		/// </summary>
		public void PopulateSaleProduct(DOSaleProduct saleProduct, bool bypassProductCache)
		{
			if (saleProduct.ProductId != Guid.Empty)
			{	
				if (saleProduct.Product == null || saleProduct.Product.ProductId != saleProduct.ProductId)
				{
					if (!bypassProductCache)
					{
						saleProduct.Product = SelectProduct(saleProduct.ProductId);
					}
					else
					{
						// Bypassing skips SelectProduct and reads the row directly, using a
						// one-element id array with FilterIds.
						saleProduct.Product = (DOProduct)DA.SelectWhereSingleObject(typeof(DOProduct), DOProduct.FilterIds, (object)new[] { saleProduct.ProductId });
					}
				}
			}

			saleProduct.Part = BRProducts.SelectPart(saleProduct.PartId);
			
			if (saleProduct.SupplierId != Guid.Empty)
			{
				if (saleProduct.Supplier == null || saleProduct.Supplier.Id != saleProduct.SupplierId)
				{
					saleProduct.Supplier = BRContact.SelectSupplier(saleProduct.SupplierId);
				}
			}
			else
				saleProduct.Supplier = null;

			if (saleProduct.ModifiedBy != Guid.Empty)
			{
				if (saleProduct.ModifiedByContact == null)
				{
					saleProduct.ModifiedByContact = BRContact.SelectContact(saleProduct.ModifiedBy);
				}
			}
			else
				saleProduct.ModifiedByContact = null;

			saleProduct.Category = BR.SelectLookupExternal(saleProduct.CategoryId);

			var currency = BR.SelectCurrency(saleProduct.SaleCurrencyId);
			// The display text is built from the sale currency, the tax status and SaleAmount with
			// the Standard options.
			saleProduct.SaleCurrencyDisplay = BR.GetCurrencyTaxDisplay(currency, saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount, CurrencyTaxDisplayOptions.Standard);
		}

		public void PopulateSalePayment(DOSalePayment salePayment)
		{
			salePayment.TransMethod = BR.SelectLookupInternal(salePayment.TransMethodId);
			// The checker is resolved from the admin users collection by TransCheckedById, the
			// same source PopulateSale uses for staff contacts.
			salePayment.TransCheckedBy = (DOContactBase)BRContact.SelectUsersAdmin().Get(salePayment.TransCheckedById);
		}
	}
}
