/*
 * Searches, selects and populates vehicle records, and works out a vehicle's supplier. The
 * SearchVehicles overloads fill in default filters and page size and funnel into one
 * stored-procedure search. That search then attaches display prices, sale status and staff
 * contacts to each result. PopulateVehicles takes a collection already loaded and a set of
 * VehicleData flags, and runs one batched query per requested relation, linking the results back
 * to vehicles by id. Some sections depend on earlier ones: the supplier step reads expenses loaded
 * by the expense step, and the primary-customer step reads the sale links set just before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Text;

namespace Welvorio.Package.Core.BusinessRules
{
    public partial class BRVehicle : BRBase
    {
        #region SelectVehicleSupplier
        /// <summary>
        /// Finds the supplier in one of two ways. For stock purchases it is the primary customer of
        /// the vehicle's purchase sale. For any other purchase type, or when PurchaseType is null,
        /// it is the supplier on the vehicle-cost expense. Related data is loaded onto the vehicle
        /// on demand, so later calls reuse it. Returns null when no purchase sale, primary customer
        /// or cost expense is found.
        /// </summary>
        public DOContactBase SelectVehicleSupplier(DOVehicle vehicle)
        {
            DOContactBase supplier = null;
            if (vehicle.PurchaseType != null && vehicle.PurchaseType.Member == (int)VehiclePurchaseType.Stock)
            {
                // Reaches the trade layer only when the primary customer is not already cached on
                // the vehicle; a vehicle populated with VehicleData.Supplier skips both queries.
                if (vehicle.SaleCustomerPurchasePrimary == null)
                {
                    vehicle.SaleVehiclePurchase = this.BRTrade.SelectSaleVehicle(vehicle, SaleVehicleType.Purchase);
                    // A missing purchase sale leaves SaleCustomerPurchasePrimary null, so the
                    // method falls through and returns null.
                    if (vehicle.SaleVehiclePurchase != null)
                        vehicle.SaleCustomerPurchasePrimary = this.BRTrade.SelectSaleCustomerPrimary(vehicle.SaleVehiclePurchase.SaleId);
                }
                if (vehicle.SaleCustomerPurchasePrimary != null)
                    supplier = vehicle.SaleCustomerPurchasePrimary.Customer;
            }
            else
            { 
                // Expenses are loaded only when the list is empty, so GetVehicleExpenseVehicleCost
                // below has something to search.
                if (vehicle.VehicleExpenses.Count == 0)
                    vehicle.VehicleExpenses.Add(SelectVehicleExpenses(vehicle, false));

                var vehicleExp = vehicle.GetVehicleExpenseVehicleCost();
                if (vehicleExp != null)
                    supplier = vehicleExp.Supplier;
            }
            return supplier;
        }
        #endregion

        #region Select
        /// <summary>
        /// Loads the single row the latest-stock-number procedure returns, or null when there is
        /// none; recursive is passed on to PopulateVehicle.
        /// </summary>
        public DOVehicle SelectVehicleLatestStockNo(bool recursive)
        {
            var vehicle = this.DAVehicle.SelectWhereSingleObject<DOVehicle>(dbo_usp.SelectLatestStockNo);
            if (vehicle != null)
                PopulateVehicle(vehicle, recursive);

            return vehicle;
        }

        public DOBaseCollection SelectUnsoldVehicles()
        {
            // Looks up the internal lookup entry for the Sold vehicle status and passes its Id to
            // the unsold query as its parameter.
            var soldStates = this.BREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleStatus, (int)VehicleStatus.Sold);
            return this.DAVehicle.SelectWhere<DOVehicle>(dbo_usp.SelectUnsold(), soldStates.Id);
        }

        public DOBaseCollection SelectVehiclesForBlobImageMigration()
        {
            return this.DAVehicle.SelectWhere<DOVehicle>(dbo_usp.SelectForBlobImageMigration());
        }

        #endregion
        #region Search
        /// <summary>
        /// Convenience overloads that chain down to the full search. Each fills the omitted filters
        /// with an empty query, VehicleSearchField.None, Guid.Empty ids, VehicleSoldState.All and
        /// the MinimumDate to MaximumDate range.
        /// </summary>
        public DOBaseCollection SearchVehicles(VehicleView view)
        {
            return SearchVehicles(view, string.Empty, VehicleSearchField.None, Guid.Empty, Guid.Empty, VehicleSoldState.All, GeneralConstants.MinimumDate, GeneralConstants.MaximumDate);
        }

        public DOBaseCollection SearchVehicles(VehicleView view, Guid partyId)
        {
            return SearchVehicles(view, string.Empty, VehicleSearchField.None, partyId, Guid.Empty, VehicleSoldState.All, GeneralConstants.MinimumDate, GeneralConstants.MaximumDate);
        }

        public DOBaseCollection SearchVehicles(VehicleView view, string query, VehicleSearchField searchField, Guid partyId, Guid dealershipId, VehicleSoldState soldState)
        {
            return SearchVehicles(view, query, searchField, partyId, dealershipId, soldState, GeneralConstants.MinimumDate, GeneralConstants.MaximumDate);
        }

        public DOBaseCollection SearchVehicles(VehicleView view, string query, VehicleSearchField searchField, Guid partyId, Guid dealershipId, VehicleSoldState soldState, DateTime asAt)
        {
            // Only the upper date bound is supplied, so the range runs from
            // GeneralConstants.MinimumDate up to asAt.
            return SearchVehicles(view, query, searchField, partyId, dealershipId, soldState, GeneralConstants.MinimumDate, asAt);
        }

        public DOBaseCollection SearchVehicles(VehicleView view, string query, VehicleSearchField searchField, Guid partyId, Guid dealershipId, VehicleSoldState soldState, DateTime asFrom, DateTime asAt)
        {
            // Picks the first page, ordered by make, model and variant. The page size drops to
            // 1000 only for an unfiltered detailed listing. For example, Detailed with None and
            // All gives 1000, while Detailed with a search field set gives 5000.
            var pageSize = 5000;
            if (view == VehicleView.Detailed && searchField == VehicleSearchField.None && soldState == VehicleSoldState.All)
                pageSize = 1000;

            return SearchVehicles
            (
                view,
                query,
                searchField,
                partyId,
                dealershipId,
                soldState,
                asFrom,
                asAt,
                VehicleOrderBy.MakeModelVariant,
                1,
                pageSize
            );
        }

        /// <summary>
        /// The full search. Suspended views return an empty collection without touching the
        /// database. Otherwise the procedure runs scoped to the current session's owner, and each
        /// result is then enriched in memory. Results are filtered when the query held chassis or
        /// VIN terms, and finally sorted.
        /// </summary>
        public DOBaseCollection SearchVehicles(VehicleView view, string query, VehicleSearchField searchField, Guid partyId, Guid dealershipId, VehicleSoldState soldState, DateTime asFrom, DateTime asAt, VehicleOrderBy orderBy, int pageIndex, int pageSize)
        {
            if (view == VehicleView.Suspended)
                return new DOBaseCollection();

            // The config container is read once and shared by PopulateVehicles and the currency
            // display in the loop below.
            var configContainer = this.BREnvironment.SelectConfigContainer(false);
            var findByChassisAndVin = searchField;
            string[] chassisAndVins=null;
            var findByQuery = query;
            // SplitQuery overwrites findByQuery with the plain text part and yields the
            // chassis/VIN terms separately. Only findByQuery goes to the procedure; the terms are
            // used afterwards at the filtering step.
            StringHelper.SplitQuery(query, out findByQuery, out chassisAndVins);
            // asFrom and asAt are cut to their date part, so a time of day is dropped; an asAt of
            // 14:30 becomes midnight of that day.
            var vehicles = this.DAVehicle.ExecuteProcedureCollection<DOVehicleResult>(dbo_usp.SearchVehicles(),CurrentUserSession.OwnerId, view, findByQuery, findByChassisAndVin, partyId, dealershipId, soldState, asFrom.Date, asAt.Date, orderBy, pageIndex, pageSize);
            PopulateVehicles(vehicles, configContainer, true);

            foreach (DOVehicleResult vehicleResult in vehicles)
            {
                // Sale price text is built in the base currency with the Full tax display option,
                // from the amount and tax status the procedure returned.
                vehicleResult.SalePriceDisplay = this.BREnvironment.GetCurrencyTaxDisplay(configContainer.ConfigGeneral.BaseCurrency, vehicleResult.SalePriceTaxStatusEnum, vehicleResult.SalePriceAmount, CurrencyTaxDisplayOptions.Full);
                vehicleResult.SaleStatus = this.BREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleSaleStatus, (int)vehicleResult.SaleStatusEnum);
                // Salesperson and appraiser are resolved by id from the admin user collection; a
                // cast of an unmatched lookup leaves the property null.
                vehicleResult.SalesPerson = (DOContactBase)this.BRCompany.SelectUsersAdmin().Get(vehicleResult.SalesPersonId);
                vehicleResult.Appraiser = (DOContactBase)this.BRCompany.SelectUsersAdmin().Get(vehicleResult.AppraisedBy);
            }

            // Runs only when SplitQuery produced at least one chassis/VIN term; the collection is
            // then replaced by the results whose ChassisNo is null.
            if (!(chassisAndVins == null || chassisAndVins.Length == 0))
                vehicles=vehicles.GetItems<DOVehicleResult>(delegate(DOVehicleResult vehicle) { return vehicle.ChassisNo==null;});

            // The in-memory sort is always by make, model and variant. The orderBy argument
            // therefore only decides which page the procedure returns, not the final order.
            vehicles.Sort(new VehicleMakeModelVariantComparer());

            return vehicles;
        }

        /// <summary>
        /// Lighter search: a different procedure with explicit sort direction and vehicle class,
        /// and no per-result price, status or staff enrichment afterwards.
        /// </summary>
        public DOBaseCollection SearchVehiclesLight(string query, VehicleSearchField searchField, Guid dealershipId, VehicleSoldState soldState, DateTime asFrom, DateTime asAt, VehicleOrderBy orderBy, bool orderByDesc, int pageIndex, int pageSize, VehicleClass vehicleClass)
        {
            var configContainer = this.BREnvironment.SelectConfigContainer(false);
            var vehicles = this.DAVehicle.ExecuteProcedureCollection<DOVehicleResultLight>(dbo_usp.VehicleFindLight(), query, searchField, dealershipId, soldState, asFrom.Date, asAt.Date, orderBy, orderByDesc, pageIndex, pageSize, vehicleClass);
            PopulateVehicles(vehicles, configContainer);

            return vehicles;
        }

        /// <summary>
        /// Returns the make/model index rows for the dealership, sold state and class straight from
        /// the procedure, with no population step.
        /// </summary>
        public DOBaseCollection GetVehiclesMakeManuIndex(Guid dealershipId, VehicleSoldState soldState, VehicleClass vehicleClass)
        {
            var configContainer = this.BREnvironment.SelectConfigContainer(false);
            return this.DAVehicle.ExecuteProcedureCollection<DOVehicleMakeModelResult>(dbo_usp.VehicleMakeModelGet(), dealershipId, soldState, vehicleClass);
        }
        #endregion

        #region Populate
        /// <summary>
        /// Bulk-loads relations for every vehicle in the collection. Each VehicleData flag tested
        /// with a bitwise AND switches on one section, and most sections issue one query keyed by
        /// vehicles.Ids rather than one per vehicle. An empty collection does nothing.
        /// </summary>
        public void PopulateVehicles(DOBaseCollection vehicles, VehicleData vehicleData)
        {
            if (vehicles.Count > 0)
            {
                // Expenses are loaded for Supplier as well as Expenses, because the supplier
                // section further down reads the vehicle-cost expense from VehicleExpenses.
                if ((vehicleData & VehicleData.Expenses) > 0 || (vehicleData & VehicleData.Supplier) > 0)
                {
                    var vehicleExps = this.DAVehicle.SelectWhere<DOVehicleExp>(dbo_usp.SelectForVehicles(), vehicles.Ids);
                    foreach (DOVehicleExp vehicleExp in vehicleExps)
                    {
                        var vehicle = (DOVehicle)vehicles.Get(vehicleExp.VehicleId);
                        if (vehicle != null)
                        {
                            vehicle.VehicleExpenses.Add(vehicleExp);
                            vehicleExp.Vehicle = vehicle;
                        }

                        // Each expense is populated even when its VehicleId matches no vehicle in
                        // the collection; only the two-way link is skipped then.
                        PopulateVehicleExpense(vehicleExp);
                    }
                }

                // Image section. It collects attachments for all vehicles, starts one background
                // task per image that needs a poster render or a download, and blocks until all
                // finish. When PrimaryImage is requested it then does the same for the full-size
                // versions of the primary images.
                if ((vehicleData & VehicleData.VehicleImages) > 0 || (vehicleData & VehicleData.VehiclePrimaryImage) > 0)
                {
                    var attachments = this.DAVehicle.SelectWhere<DOVehicleAttachment>(dbo_usp.SelectVehicleImages(), vehicles.Ids);
                    var primaryAttachments = new DOBaseCollection();
                    var tasks = new List<Task>();
                    foreach (DOVehicleAttachment attachment in attachments)
                    {
                        // Matches the attachment to vehicles by ParentId with a linear filter over
                        // the whole collection, once per attachment.
                        var vehicles2 = vehicles.GetItems<DOVehicle>(delegate (DOVehicle vehicle2)
                        {
                            return vehicle2.Id == attachment.ParentId;
                        });

                        foreach (DOVehicle vehicle2 in vehicles2)
                        {
                            vehicle2.VehicleImages.Add(attachment);
                            if (attachment.AttachmentType == AttachmentType.Primary)
                            {
                                // A Primary attachment becomes the vehicle's primary image and is
                                // also kept aside so its full-size version can be fetched later.
                                vehicle2.VehiclePrimaryImage = attachment;
                                primaryAttachments.Add(attachment);
                            }

                            if (attachment.PosterId != Guid.Empty)
                                tasks.Add(Task.Run(() => { attachment.DynamicAttachment = ApplyVehiclePoster(vehicle2, attachment.PosterId); }));

                            else if (!string.IsNullOrWhiteSpace(attachment.AttachmentUrl))
                            {
                                // Without the VehicleImages flag only the primary image is
                                // downloaded; other images keep their metadata in VehicleImages
                                // but get no DynamicAttachment.
                                if ((vehicleData & VehicleData.VehicleImages) > 0 || attachment.AttachmentType == AttachmentType.Primary)
                                    tasks.Add(Task.Run(() => { attachment.DynamicAttachment = this.BRAzure.DownloadVehicleAttachment(attachment); }));
                            }
                        }
                    }

                    // The calling thread blocks until every poster and download task has finished;
                    // an exception from any task is rethrown here wrapped in AggregateException.
                    Task.Run(() => { Task.WaitAll(tasks.ToArray()); }).Wait();

                    if ((vehicleData & VehicleData.VehiclePrimaryImage) > 0 && primaryAttachments.Count > 0)
                    {
                        // Full-size rows are fetched by the ids of the primary attachments and
                        // matched back through each row's ParentId.
                        var fullAttachments = this.DAVehicle.SelectWhere<DOVehicleAttachment>(dbo_usp.SelectVehicleImagesFull(), primaryAttachments.Ids);
                        var fullTasks = new List<Task>();
                        foreach (DOVehicleAttachment fullAttachment in fullAttachments)
                        {
                            var attachment = (DOVehicleAttachment)primaryAttachments.Get(fullAttachment.ParentId);
                            if (attachment != null)
                            {
                                attachment.FullAttachment = fullAttachment;

                                // A poster image is reused as the full-size content. Otherwise the
                                // full-size file is downloaded, and the result is assigned to the
                                // primary attachment's DynamicAttachment, replacing what the
                                // earlier download put there.
                                if (attachment.PosterId != Guid.Empty)
                                    attachment.FullAttachment.DynamicAttachment = attachment.DynamicAttachment;
                                else if (!string.IsNullOrWhiteSpace(attachment.FullAttachment.AttachmentUrl))
                                    fullTasks.Add(Task.Run(() => { attachment.DynamicAttachment = this.BRAzure.DownloadVehicleAttachment(attachment.FullAttachment); }));
                            }
                        }

                        if (fullTasks.Count > 0)
                            Task.Run(() => { Task.WaitAll(fullTasks.ToArray()); }).Wait();
                    }
                }

                // Supplier section. Stock vehicles get their purchase sale and primary customer
                // one by one. For other purchase types the cost expenses loaded above are
                // gathered, and all their suppliers are resolved in one batch. Vehicles with a
                // null PurchaseType are left untouched.
                if ((vehicleData & VehicleData.Supplier) > 0)
                {
                    var vehicleExps = new DOBaseCollection();
                    foreach (DOVehicle vehicle in vehicles)
                    {
                        if (vehicle.PurchaseType != null)
                        {
                            if (vehicle.PurchaseType.Member == (int)VehiclePurchaseType.Stock)
                            {
                                vehicle.SaleVehiclePurchase = this.BRTrade.SelectSaleVehicle(vehicle, SaleVehicleType.Purchase);
                                if(vehicle.SaleVehiclePurchase!=null)
                                    vehicle.SaleCustomerPurchasePrimary = this.BRTrade.SelectSaleCustomerPrimary(vehicle.SaleVehiclePurchase.SaleId);
                            }
                            else
                            {
                                var vehicleExp = vehicle.GetVehicleExpenseVehicleCost();
                                if (vehicleExp != null)
                                    vehicleExps.Add(vehicleExp);
                            }
                        }
                    }

                    //Use Batch Supplier to reduce # of queries.
                    if (vehicleExps.Count > 0)
                    {
                        // Suppliers may be people or companies, so both tables are queried with
                        // the same expense ids and merged into one collection for lookup by
                        // SupplierId.
                        var suppliers = new DOBaseCollection();
                        suppliers.Add(this.DAVehicle.SelectWhere<DOContact>(DOContactBase.FilterExpenseSuppliers, vehicleExps.Ids));
                        suppliers.Add(this.DAVehicle.SelectWhere<DOCompany>(DOContactBase.FilterExpenseSuppliers, vehicleExps.Ids));
                        foreach (DOVehicleExp vehicleExp in vehicleExps)
                        {
                            var supplier = (DOContactBase)suppliers.Get(vehicleExp.SupplierId);
                            // An expense whose supplier was not found keeps whatever Supplier
                            // value it already had.
                            if (supplier != null)
                                vehicleExp.Supplier = supplier;
                        }
                    }
                }

                // SaleCustomerPrimary also triggers this query, because the step after it needs
                // SaleVehicleSale to be set first.
                if ((vehicleData & VehicleData.SaleInformation) > 0 || (vehicleData & VehicleData.SaleCustomerPrimary) > 0)
                {
                    var saleVehicles = this.DAVehicle.SelectWhere<DOSaleVehicle>
                    (
                        DOSaleVehicle.FilterMultipleVehicleSaleType,
                        vehicles.Ids,
                        SaleVehicleType.Sale
                    );

                    foreach (DOSaleVehicle saleVehicle in saleVehicles)
                    {
                        var vehicle = (DOVehicle)vehicles.Get(saleVehicle.VehicleId);
                        if (vehicle != null)
                            vehicle.SaleVehicleSale = saleVehicle;
                    }
                }

                if ((vehicleData & VehicleData.SaleCustomerPrimary) > 0)
                {
                    // Sale ids are collected from each vehicle's sale link so that all sales load
                    // in one query.
                    var saleIds = vehicles.GetIds<DOVehicle>(delegate(DOVehicle vehicle) { return vehicle.SaleVehicleSale.SaleId; });
                    var sales = this.DAVehicle.SelectWhere<DOSale>(DOSale.FilterIds, saleIds);
                    foreach (DOVehicle vehicle in vehicles)
                    {
                        // Vehicles without a sale link are skipped, and a link whose sale was not
                        // returned keeps Sale unset.
                        if (vehicle.SaleVehicleSale != null)
                        {
                            var sale = (DOSale)sales.Get(vehicle.SaleVehicleSale.SaleId);
                            if (sale != null)
                                vehicle.SaleVehicleSale.Sale = sale;
                        }
                    }
                }

                if ((vehicleData & VehicleData.VehiclePurchaseOrder) > 0)
                {
                    // Purchase orders are linked both ways to their vehicle, then populated
                    // through the accounting rules whether or not a vehicle matched.
                    var purchaseOrders = this.DAVehicle.SelectWhere<DOAccPurchaseOrder>(DOAccPurchaseOrder.FilterVehicles, vehicles.Ids);
                    foreach (DOAccPurchaseOrder purchaseOrder in purchaseOrders)
                    {
                        var vehicle = (DOVehicle)vehicles.Get(purchaseOrder.VehicleId);
                        if (vehicle != null)
                        {
                            vehicle.VehiclePurchaseOrders.Add(purchaseOrder);
                            purchaseOrder.Vehicle = vehicle;
                        }

                        this.BRAccounting.PopulatePurchaseOrder(purchaseOrder);
                    }
                }

                if ((vehicleData & VehicleData.VehicleSalesperson) > 0)
                {
                    // Despite the flag's name, the ids come from VehicleStatusSupId, and the
                    // contacts found are stored in VehicleStatusSup.
                    var salespeopleIds = vehicles.GetElements<DOVehicle, Guid>(delegate (DOVehicle vehicle) { return vehicle.VehicleStatusSupId; }, true);
                    var salespeople = new DOBaseCollection();
                    // As with suppliers, both contacts and companies are queried so either kind of
                    // party can be resolved.
                    salespeople.Add(this.DAVehicle.SelectWhere<DOContact>(DOContactBase.FilterIds, salespeopleIds));
                    salespeople.Add(this.DAVehicle.SelectWhere<DOCompany>(DOContactBase.FilterIds, salespeopleIds));
                    foreach (DOVehicle vehicle in vehicles)
                    {
                        if (vehicle.VehicleStatusSupId != Guid.Empty)
                            vehicle.VehicleStatusSup = (DOContactBase)salespeople.Get(vehicle.VehicleStatusSupId);
                    }
                }

                // Four history tables are each loaded once for the whole collection. Each vehicle
                // then takes its own entries by a VehicleId filter, which scans every list once
                // per vehicle.
                if ((vehicleData & VehicleData.FullHistory) > 0)
                {
                    var vehicleComHis = this.DAVehicle.SelectWhere<DOVehicleComHis>(dbo_usp.SelectForVehicles(), vehicles.Ids);
                    var vehicleOdoHis = this.DAVehicle.SelectWhere<DOVehicleOdoHis>(dbo_usp.SelectForVehicles(), vehicles.Ids);
                    var vehiclePriceHis = this.DAVehicle.SelectWhere<DOVehiclePriceHis>(dbo_usp.SelectForVehicles(), vehicles.Ids);
                    var vehicleStatusHis = this.DAVehicle.SelectWhere<DOVehicleStatusHis>(dbo_usp.SelectForVehicles(), vehicles.Ids);

                    foreach (DOVehicle vehicle in vehicles)
                    {
                        vehicle.VehicleCompanies.Add(vehicleComHis.GetItems<DOVehicleComHis>(delegate(DOVehicleComHis historyEntry) { return historyEntry.VehicleId == vehicle.Id; }));
                        vehicle.VehicleOdometers.Add(vehicleOdoHis.GetItems<DOVehicleOdoHis>(delegate(DOVehicleOdoHis historyEntry) { return historyEntry.VehicleId == vehicle.Id; }));
                        vehicle.VehiclePrices.Add(vehiclePriceHis.GetItems<DOVehiclePriceHis>(delegate(DOVehiclePriceHis historyEntry) { return historyEntry.VehicleId == vehicle.Id; }));
                        vehicle.VehicleStatuses.Add(vehicleStatusHis.GetItems<DOVehicleStatusHis>(delegate(DOVehicleStatusHis historyEntry) { return historyEntry.VehicleId == vehicle.Id; }));
                    }

                    // The general config is read once and passed to every price-history entry,
                    // rather than being fetched per entry.
                    var configGeneral = this.BREnvironment.SelectConfigGeneral();
                    foreach (DOVehicleComHis vehicleComHisEntry in vehicleComHis)
                        PopulateVehicleCompany(vehicleComHisEntry);

                    // Status history entries are attached to vehicles but get no further
                    // population, unlike company, odometer and price history.
                    foreach (DOVehicleOdoHis vehicleOdoHisEntry in vehicleOdoHis)
                        PopulateVehicleOdometer(vehicleOdoHisEntry);

                    foreach (DOVehiclePriceHis vehiclePriceHisEntry in vehiclePriceHis)
                        PopulateVehiclePriceHistory(vehiclePriceHisEntry, configGeneral);
                }

                // Fleet activities gather three kinds of records into VehicleActivities: plain
                // opportunity activities, finance calculations and sales.
                if ((vehicleData & VehicleData.FleetActivities) > 0)
                {
                    var activities = this.DAVehicle.SelectWhere<DOOpportunityActivity>(dbo_usp.SelectForVehicles(), vehicles.Ids);
                    foreach (DOOpportunityActivity activity in activities)
                    {
                        var vehicle = (DOVehicle)vehicles.Get(activity.VehicleId);
                        if (vehicle != null)
                        {
                            vehicle.VehicleActivities.Add(activity);
                            activity.Vehicle = vehicle;
                        }
                    }

                    var activitiesFC = this.DAVehicle.SelectWhere<DOOpportunityActivityFinanceCalc>(DOOpportunityActivityFinanceCalc.FilterVehicles, vehicles.Ids);
                    foreach (DOOpportunityActivityFinanceCalc activity in activitiesFC)
                    {
                        // A finance calculation can reference two vehicles, so the same activity
                        // may be added to both vehicles' lists and linked through Vehicle1 and
                        // Vehicle2.
                        var vehicle1 = (DOVehicle)vehicles.Get(activity.Vehicle1Id);
                        if (vehicle1 != null)
                        {
                            vehicle1.VehicleActivities.Add(activity);
                            activity.Vehicle1 = vehicle1;
                        }

                        var vehicle2 = (DOVehicle)vehicles.Get(activity.Vehicle2Id);
                        if (vehicle2 != null)
                        {
                            vehicle2.VehicleActivities.Add(activity);
                            activity.Vehicle2 = vehicle2;
                        }
                    }

                    var saleVehicles = this.DAVehicle.SelectWhere<DOSaleVehicle>(DOSaleVehicle.FilterMultipleVehicleActivityType, vehicles.Ids, SaleVehicleType.Sale);
                    // The sales query is skipped when no sale links exist.
                    if (saleVehicles.Count > 0)
                    {
                        var saleHandles = saleVehicles.GetIds<DOSaleVehicle>(delegate(DOSaleVehicle saleVehicle) {return saleVehicle.SaleId; });
                        var sales = this.DAVehicle.SelectWhere<DOSale>(DOSale.FilterIds, saleHandles);
                        foreach (DOSaleVehicle saleVehicle in saleVehicles)
                        {
                            var vehicle = (DOVehicle)vehicles.Get(saleVehicle.VehicleId);
                            var sale = (DOSale)sales.Get(saleVehicle.SaleId);
                            // A sale is attached only when both its vehicle and its sale row were
                            // found. It is linked from both sides, so the sale's
                            // SaleVehicleSaleCol gains the link.
                            if (vehicle != null && sale != null)
                            {
                                vehicle.VehicleActivities.Add(sale);
                                saleVehicle.Vehicle = vehicle;
                                sale.SaleVehicleSaleCol.Add(saleVehicle);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the config container and populates recursively; the bool overload below lets
        /// callers choose the recursive flag.
        /// </summary>
        public void PopulateVehicle(DOVehicle vehicle)
        {
            var configContainer = this.BREnvironment.SelectConfigContainer(false);
            PopulateVehicle(vehicle, configContainer, true);
        }

        public void PopulateVehicle(DOVehicle vehicle, bool recursive)
        {
            var configContainer = this.BREnvironment.SelectConfigContainer(false);
            PopulateVehicle(vehicle, configContainer, recursive);
        }

        /// <summary>
        /// Loads company history for one vehicle by its VehicleId and populates each entry before
        /// returning it.
        /// </summary>
        private DOBaseCollection SelectVehicleCompany(DOVehicle vehicle)
        {
            DOBaseCollection companies = this.DAVehicle.SelectWhere<DOVehicleComHis>(DOVehicleComHis.FilterVehicle, vehicle.VehicleId);
            foreach (DOVehicleComHis company in companies)
                PopulateVehicleCompany(company);
            return companies;
        }

        /// <summary>
        /// Loads odometer history for one vehicle by its VehicleId and populates each entry with
        /// its unit and creator.
        /// </summary>
        private DOBaseCollection SelectVehicleOdometer(DOVehicle vehicle)
        {
            DOBaseCollection odometers = this.DAVehicle.SelectWhere<DOVehicleOdoHis>(DOVehicleOdoHis.FilterVehicle, vehicle.VehicleId);
            foreach (DOVehicleOdoHis odometer in odometers)
                PopulateVehicleOdometer(odometer);
            return odometers;
        }

        private void PopulateVehicleOdometer(DOVehicleOdoHis vehicleOdometer)
        {
            // The odometer unit comes from the internal lookup table by OdoUnitId, and the creator
            // is resolved as a contact or company base record.
            vehicleOdometer.OdometerUnit = this.BREnvironment.SelectLookupInternal(vehicleOdometer.OdoUnitId);
            vehicleOdometer.CreatedByContact = this.BRCompany.SelectContactBase(vehicleOdometer.CreatedBy, false);
        }

        private void PopulateVehiclePriceHistory(DOVehiclePriceHis vehiclePrice, DOConfigGeneral configGeneral)
        {
            // All four price kinds are formatted in the base currency with their own tax status,
            // using the default display options rather than Full. The creator is resolved through
            // SelectContact.
            vehiclePrice.RetailPriceDisplay = this.BREnvironment.GetCurrencyTaxDisplay(configGeneral.BaseCurrency, vehiclePrice.RetailPriceTaxStatusEnum, vehiclePrice.RetailPriceAmount);
            vehiclePrice.WholesalePriceDisplay = this.BREnvironment.GetCurrencyTaxDisplay(configGeneral.BaseCurrency, vehiclePrice.WholesalePriceTaxStatusEnum, vehiclePrice.WholesalePriceAmount);
            vehiclePrice.Other1PriceDisplay = this.BREnvironment.GetCurrencyTaxDisplay(configGeneral.BaseCurrency, vehiclePrice.Other1PriceTaxStatusEnum, vehiclePrice.Other1PriceAmount);
            vehiclePrice.Other2PriceDisplay = this.BREnvironment.GetCurrencyTaxDisplay(configGeneral.BaseCurrency, vehiclePrice.Other2PriceTaxStatusEnum, vehiclePrice.Other2PriceAmount);
            vehiclePrice.CreatedByContact = this.BRCompany.SelectContact(vehiclePrice.CreatedBy, false);
        }
        #endregion
    }
}
