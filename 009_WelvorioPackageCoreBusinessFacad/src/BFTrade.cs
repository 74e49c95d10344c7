/*
 * Fronts trade operations for one user session: products and product families, sales with their
 * vehicles, customers, products and payments, finance calculations, signing requests,
 * opportunities and their activities. Apart from BuyerNumberPrefix, each member hands its
 * arguments on, almost always unchanged, to a single BRTrade instance and returns its result as
 * is. The rules, checks and storage therefore all sit behind that object. The instance is created
 * on first use and then kept, and it is the only state the facade holds. No call order is enforced
 * here, so callers must keep any sequence a workflow needs.
 */
using System;

using Welvorio.Package.Core.BusinessRules;
using GarveRo.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessFacade {
	public class BFTrade : BFBase {

		/// <summary>
		/// The session goes to BFBase. BRTrade is not built here but on the first operation call.
		/// </summary>
		public BFTrade(UserSessionContextBase userSession)
			: base(userSession) { }
		/// <summary>
		/// Builds the BRTrade from CurrentUserSession on the first call and returns that same
		/// object every time after, so it is constructed with the session value read at that first
		/// call. Every BRTrade call in this class is routed through here.
		/// </summary>
		private BRTrade GetBRTrade() {
			if(brTrade == null) {
				brTrade = new BRTrade(CurrentUserSession);
			}
			return brTrade;
		}
		/// <summary>
		/// Null until GetBRTrade first runs. Other members use the accessor rather than this field,
		/// so they never meet the null.
		/// </summary>
		private BRTrade brTrade;
		/// <summary>
		/// The prefix that buyer numbers are entered with; the opportunities tab (012) strips it
		/// before searching. Its configured value is not in the sources: "B" is the example that
		/// caller gives (it must not be empty, string.Replace rejects that).
		/// </summary>
		public string BuyerNumberPrefix {
			get { return "B"; }
		}

		#region  Product Operations 
		public DOProduct CreateProduct(ProductClass productClass, ProductSubClass productSubClass) {
			return GetBRTrade().CreateProduct(productClass, productSubClass);
		}

		/// <summary>
		/// The object passed in is forwarded as the copy source. Whether the result shares any
		/// child objects with it is decided by BRTrade.
		/// </summary>
		public DOProduct CopyProduct(DOProduct targetObject) {
			return GetBRTrade().CopyProduct(targetObject);
		}

		/// <summary>
		/// The Admin variant takes only class and subclass, while SelectProducts also forwards
		/// includeId and includeNone. Both lists come back as BRTrade's DOBaseCollection with no
		/// filtering here.
		/// </summary>
		public DOBaseCollection SelectProductsAdmin(ProductClass productClass, ProductSubClass productSubClass) {
			return GetBRTrade().SelectProductsAdmin(productClass, productSubClass);
		}

		public DOBaseCollection SelectProducts(ProductClass productClass, ProductSubClass productSubClass, Guid includeId, bool includeNone) {
			return GetBRTrade().SelectProducts(productClass, productSubClass, includeId, includeNone);
		}

		public DOProduct SelectProduct(Guid id) {
			return GetBRTrade().SelectProduct(id);
		}

		public void SetActiveProduct(DOProduct product, bool active) {
			GetBRTrade().SetActiveProduct(product, active);
		}

		/// <summary>
		/// The previous and edited objects are forwarded in that order. The same old-then-new
		/// pairing holds for every two-argument Save method in this class. Because both parameters
		/// share one type in each of them, swapping the arguments still compiles, so check the
		/// order at call sites.
		/// </summary>
		public void SaveProduct(DOProduct oldObject, DOProduct newObject) {
			GetBRTrade().SaveProduct(oldObject, newObject);
		}

		public void DeleteProduct(DOProduct product) {
			GetBRTrade().DeleteProduct(product);
		}

		public void PopulateProduct(DOProduct product) {
			GetBRTrade().PopulateProduct(product);
		}

		/// <summary>
		/// Two overloads: this one searches by class and text only, and the next also forwards a
		/// sale and a vehicle.
		/// </summary>
		public DOBaseCollection SearchProducts(ProductClass productClass, string query) {
			return GetBRTrade().SearchProducts(productClass, query);
		}

		public DOBaseCollection SearchProducts(ProductClass productClass, DOSale sale, DOVehicle vehicle, string query) {
			return GetBRTrade().SearchProducts(productClass, sale, vehicle, query);
		}
		#endregion

		#region Product Family Operations

		public DOProductFamily CreateProductFamily() {
			return GetBRTrade().CreateProductFamily();
		}

		/// <summary>
		/// The one-argument overload passes only the class, and the two-argument one also passes a
		/// subclass; each calls its matching BRTrade overload.
		/// </summary>
		public DOBaseCollection SelectProductFamiliesAdmin(ProductClass productClass) {
			return GetBRTrade().SelectProductFamiliesAdmin(productClass);
		}

		public DOBaseCollection SelectProductFamiliesAdmin(ProductClass productClass, ProductSubClass productSubClass) {
			return GetBRTrade().SelectProductFamiliesAdmin(productClass, productSubClass);
		}

		public DOBaseCollection SelectProductFamilies(ProductClass productClass, ProductSubClass productSubClass, Guid includeProductId, bool includeNone) {
			return GetBRTrade().SelectProductFamilies(productClass, productSubClass, includeProductId, includeNone);
		}

		public DOProductFamily SelectProductFamily(Guid id) {
			return GetBRTrade().SelectProductFamily(id);
		}

		public void SetActiveProductFamily(DOProductFamily productFamily, bool active) {
			GetBRTrade().SetActiveProductFamily(productFamily, active);
		}

		public void SaveProductFamily(DOProductFamily oldObject, DOProductFamily newObject) {
			GetBRTrade().SaveProductFamily(oldObject, newObject);
		}

		public void DeleteProductFamily(DOProductFamily productFamily) {
			GetBRTrade().DeleteProductFamily(productFamily);
		}
		#endregion

		#region Sale Operations 
		/// <summary>
		/// Three overloads differ only in what accompanies the record type: nothing, a customer
		/// with a vehicle, or an existing opportunity. Each calls the BRTrade overload with the
		/// same parameter list.
		/// </summary>
		public DOSale CreateSale(SaleRecordType recordType) {
			return GetBRTrade().CreateSale(recordType);
		}
		public DOSale CreateSale(SaleRecordType recordType, DOContactBase customer, DOVehicle vehicle) {
			return GetBRTrade().CreateSale(recordType, customer, vehicle);
		}
		public DOSale CreateSale(SaleRecordType recordType, DOOpportunity opportunity) {
			return GetBRTrade().CreateSale(recordType, opportunity);
		}
		/// <summary>
		/// The SaleVehicleType value is forwarded exactly as given, together with the sale and the
		/// vehicle.
		/// </summary>
		public DOSaleVehicle CreateSaleVehicle(
			DOSale sale,
			DOVehicle vehicle,
			SaleVehicleType saleVehicleType) {
			return GetBRTrade().CreateSaleVehicle(sale, vehicle, saleVehicleType);
		}
		/// <summary>
		/// The customer can be given by Guid here or as a loaded contact in the next overload.
		/// CreateSaleProduct offers the same two forms, by Guid or by object.
		/// </summary>
		public DOSaleCustomer CreateSaleCustomer(
			DOSale sale,
			Guid customerId) {
			return GetBRTrade().CreateSaleCustomer(sale, customerId);
		}
		public DOSaleCustomer CreateSaleCustomer(
			DOSale sale,
			DOContactBase customer) {
			return GetBRTrade().CreateSaleCustomer(sale, customer);
		}
		public DOSaleProduct CreateSaleProduct(DOSale sale, Guid productId) {
			return GetBRTrade().CreateSaleProduct(sale, productId);
		}
		public DOSaleProduct CreateSaleProduct(DOSale sale, DOProduct product) {
			return GetBRTrade().CreateSaleProduct(sale, product);
		}
		public DOSalePayment CreateSalePayment(DOSale sale) {
			return GetBRTrade().CreateSalePayment(sale);
		}
		/// <summary>
		/// UpdateSaleFinance and RemoveSaleFinance take the same sale and finance-contact pair and
		/// differ only in which BRTrade method they reach.
		/// </summary>
		public void UpdateSaleFinance(DOSale sale, DOContactExtFin contactExtFin) {
			GetBRTrade().UpdateSaleFinance(sale, contactExtFin);
		}
		public void RemoveSaleFinance(DOSale sale, DOContactExtFin contactExtFin) {
			GetBRTrade().RemoveSaleFinance(sale, contactExtFin);
		}

		/// <summary>
		/// Three lookups are offered: by Guid, by Guid with an explicit bypassProductCache flag,
		/// and by integer sale number. The two-argument Guid form leaves the cache choice to
		/// BRTrade's own overload.
		/// </summary>
		public DOSale SelectSale(Guid id, bool recursive) {
			return GetBRTrade().SelectSale(id, recursive);
		}
		public DOSale SelectSale(Guid id, bool recursive, bool bypassProductCache) {
			return GetBRTrade().SelectSale(id, recursive, bypassProductCache);
		}
		public DOSale SelectSale(int saleNo, bool recursive) {
			return GetBRTrade().SelectSale(saleNo, recursive);
		}
		public DOSaleVehicle SelectSaleVehicle(DOVehicle vehicle, SaleVehicleType saleVehicleType) {
			return GetBRTrade().SelectSaleVehicle(vehicle, saleVehicleType);
		}
		/// <summary>
		/// Several SearchSales overloads take consecutive Guid parameters, so only count and
		/// position tell them apart. With one Guid it is the dealership; with two, the first is the
		/// customer and the second the dealership. An id in the wrong slot compiles without
		/// warning.
		/// </summary>
		public DOBaseCollection SearchSales(SaleView view, string query, Guid dealershipId) {
			return GetBRTrade().SearchSales(view, query, dealershipId);
		}
		public DOBaseCollection SearchSales(SaleView view, string query, Guid dealershipId, SaleStatus saleStatusEnum) {
			return GetBRTrade().SearchSales(view, query, dealershipId, saleStatusEnum);
		}
		public DOBaseCollection SearchSales(SaleView view, string query, Guid customerId, Guid dealershipId) {
			return GetBRTrade().SearchSales(view, query, customerId, dealershipId);
		}
		/// <summary>
		/// The widest form forwards the customer, salesperson and dealership ids, then the start
		/// and end dates, keeping the same positions.
		/// </summary>
		public DOBaseCollection SearchSales(SaleView view, string query,
			Guid customerId, Guid salespersonId, Guid dealershipId,
			DateTime startDate, DateTime endDate, TaxStatusEnum taxStatusEnum) {
			return GetBRTrade().SearchSales(view, query, customerId, salespersonId, dealershipId,
				startDate, endDate, taxStatusEnum);
		}
		/// <summary>
		/// SearchSalesLight and GetSalesIndex declare identical parameter lists and differ only in
		/// the BRTrade method they call, so a call site can switch between them without changing
		/// any arguments.
		/// </summary>
		public DOBaseCollection SearchSalesLight(string query,
			Guid customerId, Guid salespersonId, Guid dealershipId,
			SaleStatus saleStatusEnum, DateTime startDate, DateTime endDate, TaxStatusEnum taxStatusEnum,
			SaleOrderBy orderBy, bool orderDescending, int pageNumber, int pageSize) {
			return GetBRTrade().SearchSalesLight(query, customerId, salespersonId, dealershipId,
				saleStatusEnum, startDate, endDate, taxStatusEnum, orderBy, orderDescending, pageNumber, pageSize);
		}
		public DOBaseCollection GetSalesIndex(string query,
			Guid customerId, Guid salespersonId, Guid dealershipId,
			SaleStatus saleStatusEnum, DateTime startDate, DateTime endDate, TaxStatusEnum taxStatusEnum,
			SaleOrderBy orderBy, bool orderDescending, int pageNumber, int pageSize) {
			return GetBRTrade().GetSalesIndex(query, customerId, salespersonId, dealershipId,
				saleStatusEnum, startDate, endDate, taxStatusEnum, orderBy, orderDescending, pageNumber, pageSize);
		}
		/// <summary>
		/// Searches within a single SaleSearchField and takes no customer or dealership ids.
		/// </summary>
		public DOBaseCollection SearchSales(SaleView view, string query, SaleSearchField saleSearchField) {
			return GetBRTrade().SearchSales(view, query, saleSearchField);
		}
		public void PopulateSaleProduct(DOSaleProduct saleProduct) {
			GetBRTrade().PopulateSaleProduct(saleProduct);
		}
		public void PopulateSalePayment(DOSalePayment salePayment) {
			GetBRTrade().PopulateSalePayment(salePayment);
		}
		public void SaveSale(
			DOSale oldObject,
			DOSale newObject) {
			GetBRTrade().SaveSale(oldObject, newObject);
		}
		/// <summary>
		/// The five fee calculations take the whole sale, while CalculateSaleProfitProduct takes
		/// one sale product. None of them returns a value, and the facade imposes no order among
		/// them, so callers decide which recalculations run and in what sequence.
		/// </summary>
		public void CalculateSaleProfitFinTerm(DOSale newObject) {
			GetBRTrade().CalculateSaleProfitFinTerm(newObject);
		}
		public void CalculateSaleProfitAdminFee(DOSale newObject) {
			GetBRTrade().CalculateSaleProfitAdminFee(newObject);
		}
		public void CalculateSaleProfitCostEstFee(DOSale newObject) {
			GetBRTrade().CalculateSaleProfitCostEstFee(newObject);
		}
		public void CalculateSaleProfitCostReferralFee(DOSale newObject) {
			GetBRTrade().CalculateSaleProfitCostReferralFee(newObject);
		}
		public void CalculateSaleProfitCostSecRegFee(DOSale newObject) {
			GetBRTrade().CalculateSaleProfitCostSecRegFee(newObject);
		}
		public void CalculateSaleProfitProduct(DOSaleProduct newObject) {
			GetBRTrade().CalculateSaleProfitProduct(newObject);
		}
		public void CalculatePaymentInsurance(DOSale sale) {
			GetBRTrade().CalculatePaymentInsurance(sale);
		}
		/// <summary>
		/// CalculateFinanceAmount and CalculateSummary take the same triple of sale, target
		/// currency and target tax status and forward it unchanged.
		/// </summary>
		public void CalculateFinanceAmount(
			DOSale sale,
			DOCurrency targetCurrency,
			TaxStatusEnum targetTaxStatusEnum) {
			GetBRTrade().CalculateFinanceAmount(sale, targetCurrency, targetTaxStatusEnum);
		}
		public void SaveSalePayment(DOSalePayment oldObject, DOSalePayment newObject) {
			GetBRTrade().SaveSalePayment(oldObject, newObject);
		}

		/// <summary>
		/// Bulk form of SaveSalePayment, taking old and new collections in the same old-then-new
		/// order.
		/// </summary>
		public void SaveSalePayments(DOBaseCollection oldObjects, DOBaseCollection newObjects) {
			GetBRTrade().SaveSalePayments(oldObjects, newObjects);
		}

		/// <summary>
		/// The reason string is forwarded as given, including null or empty, with no check made
		/// here.
		/// </summary>
		public void DeleteSale(DOSale sale, string reason) {
			GetBRTrade().DeleteSale(sale, reason);
		}
		public string GetSaleFullDescription(DOSale sale) {
			return GetBRTrade().GetSaleFullDescription(sale);
		}
		public void PopulateSaleVehicleAddedPrompt(DOSale sale, DOBaseCollection vehiclesAdded) {
			GetBRTrade().PopulateSaleVehicleAddedPrompt(sale, vehiclesAdded);
		}
		/// <summary>
		/// Returns BRTrade's answer directly. The facade keeps no cached read-only flag, so each
		/// call asks again.
		/// </summary>
		public bool IsSaleReadOnly(DOSale sale) {
			return GetBRTrade().IsSaleReadOnly(sale);
		}
		public void CalculateSummary(
			DOSale sale,
			DOCurrency targetCurrency,
			TaxStatusEnum targetTaxStatusEnum) {
			GetBRTrade().CalculateSummary(sale, targetCurrency, targetTaxStatusEnum);
		}
		/// <summary>
		/// Takes the sale before and after editing, in that order, like the Save methods.
		/// </summary>
		public void CalculateWorkflowStatus(DOSale oldSale, DOSale newSale) {
			GetBRTrade().CalculateWorkflowStatus(oldSale, newSale);
		}
		public bool IsWorkflowEnabled(DOSaleProduct saleProduct) {
			return GetBRTrade().IsWorkflowEnabled(saleProduct);
		}
		public bool IsBatchSubmissionEnabled(DOSaleProduct saleProduct) {
			return GetBRTrade().IsBatchSubmissionEnabled(saleProduct);
		}
		public string ValidateSale(DOSale originalSale, DOSale currentSale) {
			return GetBRTrade().ValidateSale(originalSale, currentSale);
		}

		public string GetDiscontinuedSaleProductsCaption(DOSale sale) {
			return GetBRTrade().GetDiscontinuedSaleProductsCaption(sale);
		}

		/// <summary>
		/// This overload also forwards a vehicle id to its BRTrade counterpart.
		/// </summary>
		public string GetDiscontinuedSaleProductsCaption(DOSale sale, Guid vehicleId) {
			return GetBRTrade().GetDiscontinuedSaleProductsCaption(sale, vehicleId);
		}
		#endregion

		#region Finance Calc Operations

		/// <summary>
		/// A finance calculation can be started three ways: from a customer and vehicle, from an
		/// opportunity, or from a sale through the separately named CreateFinanceCalcBySale.
		/// </summary>
		public DOOpportunityActivityFinanceCalc CreateFinanceCalc(
			DOContactBase customer1, DOVehicle vehicle1) {
			return GetBRTrade().CreateFinanceCalc(customer1, vehicle1);
		}
		public DOOpportunityActivityFinanceCalc CreateFinanceCalc(
			DOOpportunity opportunity) {
			return GetBRTrade().CreateFinanceCalc(opportunity);
		}
		public DOOpportunityActivityFinanceCalc CreateFinanceCalcBySale(
			DOSale sale) {
			return GetBRTrade().CreateFinanceCalcBySale(sale);
		}
		public DOOpportunityActivityFinanceCalc SelectFinanceCalc(Guid id, bool recursive) {
			return GetBRTrade().SelectFinanceCalc(id, recursive);
		}
		public void SaveFinanceCalc(DOOpportunityActivityFinanceCalc oldObject,
			DOOpportunityActivityFinanceCalc newObject) {
			GetBRTrade().SaveFinanceCalc(oldObject, newObject);
		}
		public void DeleteFinanceCalc(DOOpportunityActivityFinanceCalc financeCalc) {
			GetBRTrade().DeleteFinanceCalc(financeCalc);
		}
		public void CalculateFinanceCalc(DOOpportunityActivityFinanceCalc financeCalc) {
			GetBRTrade().CalculateFinanceCalc(financeCalc);
		}
		#endregion

		#region SigningRequest operations
		public DOSigningRequest CreateSigningRequest(DOSale sale) {
			// The cast gives the argument the static type DOBase, as in the DOBase overload
			// further down, so both bind to the same BRTrade method. Without it, a DOSale-typed
			// call could bind to a more specific overload if BRTrade declares one.
			return GetBRTrade().CreateSigningRequest((DOBase)sale);
		}
		/// <summary>
		/// One-argument save with no prior snapshot. The overload below forwards the current
		/// request first and the new one second.
		/// </summary>
		public void SaveSigningRequest(
			DOSigningRequest signingRequest) {
			GetBRTrade().SaveSigningRequest(signingRequest);
		}

		public void SaveSigningRequest(DOSigningRequest currentSigningRequest, DOSigningRequest signingRequest) {
			GetBRTrade().SaveSigningRequest(currentSigningRequest, signingRequest);
		}
		public void CheckDigitalSigning(DOBase sourceObject) {
			GetBRTrade().CheckDigitalSigning(sourceObject);
		}

		public bool SaleDataChanged(DOSale sale) {
			return GetBRTrade().SaleDataChanged(sale);
		}

		public bool SigningRequestExists(Guid id) {
			return GetBRTrade().SigningRequestExists(id);
		}

		/// <summary>
		/// The default true for recursive is a compile-time constant copied into each caller, so
		/// changing it here only affects call sites once they are recompiled.
		/// </summary>
		public DOBaseCollection GetSigningRequests(DOBase sourceObject, bool recursive = true) {
			return GetBRTrade().GetSigningRequests(sourceObject, recursive);
		}

		public DOSigningRequest GetCurrentActiveSigningRequest(DOBase sourceObject, bool recursive = true) {
			return GetBRTrade().GetCurrentActiveSigningRequest(sourceObject, recursive);
		}

		/// <summary>
		/// Unlike the two methods above, this one takes no recursive flag.
		/// </summary>
		public DOSigningRequest GetCurrentIncompleteSigningRequest(DOBase sourceObject) {
			return GetBRTrade().GetCurrentIncompleteSigningRequest(sourceObject);
		}

		public DOSigningRequest CreateSigningRequest(DOBase sourceObject) {
			return GetBRTrade().CreateSigningRequest(sourceObject);
		}

		public void ResendSigningRequest(DOSigningRequest signingRequest) {
			GetBRTrade().ResendSigningRequest(signingRequest);
		}

		public void SendSigningRequest(DOSigningRequest signingRequest) {
			GetBRTrade().SendSigningRequest(signingRequest);
		}

		/// <summary>
		/// suppressNotification defaults to false, so calls that omit it forward false.
		/// RevokeSigningRequest takes the same optional flag, but its DOSaleProduct overload
		/// further down has no such parameter.
		/// </summary>
		public void CancelSigningRequest(DOSigningRequest signingRequest, string cancellationReason, bool suppressNotification = false) {
			GetBRTrade().CancelSigningRequest(signingRequest, cancellationReason, suppressNotification);
		}

		public void RevokeSigningRequest(DOSigningRequest signingRequest, string cancellationReason, bool suppressNotification = false) {
			GetBRTrade().RevokeSigningRequest(signingRequest, cancellationReason, suppressNotification);
		}

		/// <summary>
		/// From here on, Send, Resend and Revoke also accept a DOSaleProduct. The overload chosen
		/// depends on the argument's static type, DOSigningRequest or DOSaleProduct.
		/// </summary>
		public DOSaleProduct CreateSaleProductDocumentSignature(DOSale sale) {
			return GetBRTrade().CreateSaleProductDocumentSignature(sale);
		}

		public void SendSigningRequest(DOSaleProduct saleProduct) {
			GetBRTrade().SendSigningRequest(saleProduct);
		}

		public void ResendSigningRequest(DOSaleProduct saleProduct) {
			GetBRTrade().ResendSigningRequest(saleProduct);
		}

		public void RevokeSigningRequest(DOSaleProduct saleProduct, string cancellationReason) {
			GetBRTrade().RevokeSigningRequest(saleProduct, cancellationReason);
		}


		#endregion

		#region  Opportunity Operations 
		public void SetOpportNameExtras(DOOpportunity opport) {
			GetBRTrade().SetOpportNameExtras(opport);
		}

		public DOOpportunity SelectOpportunity(Guid id, bool recursive) {
			return GetBRTrade().SelectOpportunity(id, recursive);
		}

		/// <summary>
		/// The three overloads grow by parameters. The short form takes a status and three ids; the
		/// next adds a search field and the open, closed and last-activity date ranges; the third
		/// adds pageIndex and pageSize on top.
		/// </summary>
		public DOBaseCollection SearchOpportunities(
			OpportunityView view,
			string query,
			OpportunityStatus statusEnum,
			Guid customerId,
			Guid assigneeId,
			Guid dealershipId) {
			return GetBRTrade().SearchOpportunities(view, query,
				statusEnum, customerId, assigneeId, dealershipId);
		}

		public DOBaseCollection SearchOpportunities(
			OpportunityView view,
			string query,
			OpportunitySearchField searchField,
			DateTime openStartDate,
			DateTime openEndDate,
			DateTime closedStartDate,
			DateTime closedEndDate,
			OpportunityStatus statusEnum,
			Guid customerId,
			Guid assigneeId,
			Guid dealershipId,
			DateTime lastActivityStartDate,
			DateTime lastActivityEndDate) {
			// Date pairs go in the order open, closed, then last activity, with start before end
			// in each. All of them are DateTime, so a misplaced pair still compiles.
			return GetBRTrade().SearchOpportunities(view, query, searchField,
				openStartDate, openEndDate, closedStartDate, closedEndDate,
				statusEnum, customerId, assigneeId, dealershipId,
				lastActivityStartDate, lastActivityEndDate);
		}

		public DOBaseCollection SearchOpportunities(
			OpportunityView view,
			string query,
			OpportunitySearchField searchField,
			DateTime openStartDate,
			DateTime openEndDate,
			DateTime closedStartDate,
			DateTime closedEndDate,
			OpportunityStatus statusEnum,
			Guid customerId,
			Guid assigneeId,
			Guid dealershipId,
			DateTime lastActivityStartDate,
			DateTime lastActivityEndDate,
			int pageIndex,
			int pageSize) {
			return GetBRTrade().SearchOpportunities(view, query, searchField,
				openStartDate, openEndDate, closedStartDate, closedEndDate,
				statusEnum, customerId, assigneeId, dealershipId,
				lastActivityStartDate, lastActivityEndDate, pageIndex, pageSize);
		}
		/// <summary>
		/// Adds vehicleId, a sort field with its direction, and progressFlags beyond the
		/// SearchOpportunities forms. FetchOpportCustomerIndex below repeats this list without
		/// progressFlags.
		/// </summary>
		public DOBaseCollection SearchOpportunitiesLight(
			string query,
			DateTime openStartDate, DateTime openEndDate,
			DateTime closedStartDate, DateTime closedEndDate,
			OpportunityStatus statusEnum,
			Guid customerId, Guid assigneeId, Guid dealershipId,
			Guid vehicleId,
			DateTime lastActivityStartDate, DateTime lastActivityEndDate,
			OpportSortBy orderBy, bool orderByDesc,
			int pageIndex, int pageSize, OpportunityProgressFlags progressFlags) {
			return GetBRTrade().SearchOpportunitiesLight(query, openStartDate, openEndDate,
				closedStartDate, closedEndDate, statusEnum, customerId, assigneeId, dealershipId, vehicleId,
				lastActivityStartDate, lastActivityEndDate,
				orderBy, orderByDesc, pageIndex, pageSize, progressFlags);
		}

		public DOBaseCollection FetchOpportCustomerIndex(
			string query,
			DateTime openStartDate, DateTime openEndDate,
			DateTime closedStartDate, DateTime closedEndDate,
			OpportunityStatus statusEnum,
			Guid customerId, Guid assigneeId, Guid dealershipId,
			Guid vehicleId,
			DateTime lastActivityStartDate, DateTime lastActivityEndDate,
			OpportSortBy orderBy, bool orderByDesc,
			int pageIndex, int pageSize) {
			return GetBRTrade().FetchOpportCustomerIndex(query, openStartDate, openEndDate,
				closedStartDate, closedEndDate, statusEnum, customerId, assigneeId, dealershipId,
				vehicleId, lastActivityStartDate, lastActivityEndDate,
				orderBy, orderByDesc, pageIndex, pageSize);
		}

		public void SaveOpportunity(
			DOOpportunity oldObject,
			DOOpportunity newObject) {
			GetBRTrade().SaveOpportunity(oldObject, newObject);
		}

		#endregion

		#region  Opportunity Activity Operations 
		/// <summary>
		/// The activity can be created for a customer and vehicle or for an existing opportunity.
		/// The activity type is forwarded unchanged in both cases.
		/// </summary>
		public DOOpportunityActivity CreateOpportunityActivity(
			OpportunityActivityType opportActivityType,
			DOContactBase customer, DOVehicle vehicle) {
			return GetBRTrade().CreateOpportunityActivity(opportActivityType, customer, vehicle);
		}

		public DOOpportunityActivity CreateOpportunityActivity(
			OpportunityActivityType opportActivityType,
			DOOpportunity opportunity) {
			return GetBRTrade().CreateOpportunityActivity(opportActivityType, opportunity);
		}

		public DOOpportunityActivityResult CreateOpportunityActivityResult(
			OpportunityActivityType opportActivityType, DOOpportunityActivity sourceActivity) {
			return GetBRTrade().CreateOpportunityActivityResult(opportActivityType, sourceActivity);
		}

		public DOOpportunityActivity SelectOpportunityActivity(Guid id, bool recursive) {
			return GetBRTrade().SelectOpportunityActivity(id, recursive);
		}

		public void PopulateOpportunityActivity(DOOpportunityActivity activity) {
			GetBRTrade().PopulateOpportunityActivity(activity);
		}

		/// <summary>
		/// Arguments go in the order customer id, status, company id. The two Guids are not
		/// adjacent, but swapping them still compiles.
		/// </summary>
		public DOOpportunity SelectLatestOpportunity(
			Guid customerId, OpportunityStatus statusEnum, Guid companyId) {
			return GetBRTrade().SelectLatestOpportunity(customerId, statusEnum, companyId);
		}

		public DOOpportunityActivity SelectLatestOpportunityActivityForVehicle(Guid vehicleId) {
			return GetBRTrade().SelectLatestOpportunityActivityForVehicle(vehicleId);
		}

		public void SaveOpportunityActivity(
			DOOpportunityActivity oldObject,
			DOOpportunityActivity newObject) {
			GetBRTrade().SaveOpportunityActivity(oldObject, newObject);
		}

		/// <summary>
		/// Adds an opportunityDefaults object as a third argument after the usual old-then-new
		/// pair.
		/// </summary>
		public void SaveOpportunityActivity(
			DOOpportunityActivity oldObject,
			DOOpportunityActivity newObject,
			DOOpportunity opportunityDefaults) {
			GetBRTrade().SaveOpportunityActivity(oldObject, newObject, opportunityDefaults);
		}

		public void DeleteOpportunityActivity(DOOpportunityActivity opportActivity) {
			GetBRTrade().DeleteOpportunityActivity(opportActivity);
		}

		public DOBaseCollection SearchOpportunityActivities(Guid opportunityId, Guid vehicleId) {
			return GetBRTrade().SearchOpportunityActivities(opportunityId, vehicleId);
		}

		public DOBaseCollection SelectOpportunityActivites(OpportunityActivityType opportActType) {
			return GetBRTrade().SelectOpportunityActivites(opportActType);
		}

		public DOBaseCollection SelectOpportunityActivites(
			OpportunityActivityType opportActType, DateTime startDate, DateTime endDate) {
			return GetBRTrade().SelectOpportunityActivites(opportActType, startDate, endDate);
		}

		public DOBaseCollection SelectOpportunityActivitiesByType(Guid opportunityId, OpportunityActivityType opportActType) {
			// Calls its own three-argument overload with recursive set to true, so it always
			// forwards true and picks up every later change made to that overload.
			return SelectOpportunityActivitiesByType(opportunityId, opportActType, true);
		}

		public DOBaseCollection SelectOpportunityActivitiesByType(Guid opportunityId, OpportunityActivityType opportActType, bool recursive) {
			return GetBRTrade().SelectOpportunityActivitiesByType(opportunityId, opportActType, recursive);
		}

		/// <summary>
		/// The byte array goes to BRTrade and the returned array comes back as is; the facade
		/// neither copies nor checks it.
		/// </summary>
		public byte[] ResizeActivityImage(byte[] bytes) {
			return GetBRTrade().ResizeActivityImage(bytes);
		}

		public void CopyAppraisalToVehicle(DOOpportunityActivity activity, DOVehicle vehicle) {
			GetBRTrade().CopyAppraisalToVehicle(activity, vehicle);
		}

		#endregion

	}
}
