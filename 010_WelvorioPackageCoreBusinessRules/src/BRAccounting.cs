/*
 * Builds accounting export items by loading pending source records, their related parties,
 * vehicles, sales, invoices and parts, and wiring them together for export. Export items that were
 * already stored are read back by batch, vehicle or sale and then get their related objects
 * attached. Pending items are built in two passes. The first pass gathers distinct related ids
 * from every source record and loads each kind of related object with a single query per kind. The
 * second pass turns each source record into export items using those loaded collections. Every
 * helper business-rule object and the data-access object is created lazily and shares this
 * instance's session and connection adapter.
 */
namespace Welvorio.Package.Core.BusinessRules
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using GrapeCity.ActiveReports;
    using GrapeCity.ActiveReports.Export.Pdf.Page;

    using GarveRo.Core.Common.Session;
    using GarveRo.Core.BusinessRules;
    using GarveRo.Core.DataAccess;
    using GarveRo.Core.DataObjects;

    using GarveRo.Core.Common;
    using Welvorio.Package.Core.DataAccess;
    using Welvorio.Package.Core.DataObjects;

    public partial class BRAccounting : BRBase
    {
        #region Class Attributes

        /// <summary>
        /// Created on first use by the DAAccounting property. The constructor call also needs the
        /// base time zone from the general configuration.
        /// </summary>
        private DAAccounting _daAccounting;
        /// <summary>
        /// Backing fields for the lazily created helper rule objects. Each one is built on first
        /// access with this instance's session, adapter, CacheMode and OperatingMode.
        /// </summary>
        private BREnvironment _brEnvironment;
        private BRVehicle _brVehicle;
        private BRTrade _brTrade;
        private BRInterface _brInterface;
        private BRCompany _brCompany;
        private BRScriptContext _brScriptContext;
        /// <summary>
        /// Backs the BRPart property.
        /// </summary>
        private BRPart _brItem;

        #endregion Class Attributes

        #region Constructors

        /// <summary>
        /// Chains to the two-argument constructor and passes null for the connection adapter, so
        /// the base class decides what a missing adapter means.
        /// </summary>
        public BRAccounting(UserSessionContextBase userSession) :
            this(userSession, null)
        {
        }

        public BRAccounting(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter) :
            base(userSession, connectionAdapter)
        {
        }

        #endregion Constructors

        #region Class Properties

        /// <summary>
        /// The first read builds the data-access object. This forces BREnvironment to be created
        /// and the general configuration to be selected, so that its BaseTimeZoneInfo can be passed
        /// in. Later reads reuse the same instance.
        /// </summary>
        private DAAccounting DAAccounting
        {
            get
            {
                if (this._daAccounting == null)
                {
                    // The time zone is read once, when the object is built. A configuration change
                    // after that point does not reach this instance.
                    this._daAccounting = new DAAccounting(this.CurrentUserSession, this.CurrentConnectionAdapter,
                        this.BREnvironment.SelectConfigGeneral().BaseTimeZoneInfo);
                }
                return this._daAccounting;
            }
        }

        /// <summary>
        /// CacheMode and OperatingMode are copied only when the object is created. Changing them on
        /// this instance afterwards leaves an already created helper with the old values. The same
        /// applies to every helper property below.
        /// </summary>
        private BREnvironment BREnvironment
        {
            get
            {
                if (this._brEnvironment == null)
                {
                    this._brEnvironment = new BREnvironment(this.CurrentUserSession, this.CurrentConnectionAdapter);
                    this._brEnvironment.CacheMode = this.CacheMode;
                    this._brEnvironment.OperatingMode = this.OperatingMode;
                }
                return this._brEnvironment;
            }
        }

        private BRVehicle BRVehicle
        {
            get
            {
                if (this._brVehicle == null)
                {
                    this._brVehicle = new BRVehicle(this.CurrentUserSession, this.CurrentConnectionAdapter);
                    this._brVehicle.CacheMode = this.CacheMode;
                    this._brVehicle.OperatingMode = this.OperatingMode;
                }
                return this._brVehicle;
            }
        }

        private BRTrade BRTrade
        {
            get
            {
                if (this._brTrade == null)
                {
                    this._brTrade = new BRTrade(this.CurrentUserSession, this.CurrentConnectionAdapter);
                    this._brTrade.CacheMode = this.CacheMode;
                    this._brTrade.OperatingMode = this.OperatingMode;
                }
                return this._brTrade;
            }
        }

        private BRInterface BRInterface
        {
            get
            {
                if (this._brInterface == null)
                {
                    this._brInterface = new BRInterface(this.CurrentUserSession, this.CurrentConnectionAdapter);
                    this._brInterface.CacheMode = this.CacheMode;
                    this._brInterface.OperatingMode = this.OperatingMode;
                }
                return this._brInterface;
            }
        }

        private BRCompany BRCompany
        {
            get
            {
                if (this._brCompany == null)
                {
                    this._brCompany = new BRCompany(this.CurrentUserSession, this.CurrentConnectionAdapter);
                    this._brCompany.CacheMode = this.CacheMode;
                    this._brCompany.OperatingMode = this.OperatingMode;
                }
                return this._brCompany;
            }
        }

        private BRScriptContext BRScriptContext
        {
            get
            {
                if (this._brScriptContext == null)
                {
                    this._brScriptContext = new BRScriptContext(this.CurrentUserSession, this.CurrentConnectionAdapter);
                    this._brScriptContext.CacheMode = this.CacheMode;
                    this._brScriptContext.OperatingMode = this.OperatingMode;
                }
                return this._brScriptContext;
            }
        }

        private BRPart BRPart
        {
            get
            {
                if (this._brItem == null)
                {
                    this._brItem = new BRPart(this.CurrentUserSession, this.CurrentConnectionAdapter);
                    this._brItem.CacheMode = this.CacheMode;
                    this._brItem.OperatingMode = this.OperatingMode;
                }
                return this._brItem;
            }
        }

        #endregion Class Properties

        #region Select Methods: Export

        /// <summary>
        /// Runs the filter with no parameter values and returns the rows unpopulated, so no party,
        /// vehicle or sale objects are attached.
        /// </summary>
        public DOBaseCollection SelectAccExportBatches()
        {
            return this.DAAccounting.SelectWhere(typeof(DOAccExportItem), baa.bjd.aDU());
        }

        /// <summary>
        /// Returns the stored export items of one batch, with their parties, vehicles, sales,
        /// dealership and tax status attached by PopulateAccExportItems.
        /// </summary>
        public DOBaseCollection SelectAccExportItems(Guid batchId)
        {
            DOBaseCollection accExportItems = this.DAAccounting.SelectWhere(typeof(DOAccExportItem),
                DOAccExportItem.FilterBatch, batchId);

            this.PopulateAccExportItems(accExportItems);

            return accExportItems;
        }

        /// <summary>
        /// Filters on vehicle.VehicleId, so a null vehicle raises a NullReferenceException before
        /// any query runs.
        /// </summary>
        public DOBaseCollection SelectAccExportItems(DOVehicle vehicle)
        {
            DOBaseCollection accExportItems = this.DAAccounting.SelectWhere(typeof(DOAccExportItem),
                DOAccExportItem.FilterVehicle, vehicle.VehicleId);

            this.PopulateAccExportItems(accExportItems);

            return accExportItems;
        }

        /// <summary>
        /// Filters on sale.SaleId and populates the results in the same way as the batch overload.
        /// </summary>
        public DOBaseCollection SelectAccExportItems(DOSale sale)
        {
            DOBaseCollection accExportItems = this.DAAccounting.SelectWhere(typeof(DOAccExportItem),
                DOAccExportItem.FilterSale, sale.SaleId);

            this.PopulateAccExportItems(accExportItems);

            return accExportItems;
        }

        /// <summary>
        /// Populate the export items with their child objects
        /// </summary>
        /// <remarks>This method is used to populate export items after they are selected, including the party, vehicle and sale.</remarks>
        /// <param name="accExportItems">The export item collection to populate</param>
        private void PopulateAccExportItems(DOBaseCollection accExportItems)
        {
            // Collects each referenced id only once and skips Guid.Empty, so every related type
            // costs one query whatever the item count. For example, five items that share two
            // parties give partyIds a count of 2.
            List<Guid> partyIds = new List<Guid>();
            List<Guid> vehicleIds = new List<Guid>();
            List<Guid> saleIds = new List<Guid>();
            foreach (DOAccExportItem accExportItem in accExportItems)
            {
                if (accExportItem.PartyId != Guid.Empty && !partyIds.Contains(accExportItem.PartyId))
                {
                    partyIds.Add(accExportItem.PartyId);
                }
                if (accExportItem.VehicleId != Guid.Empty && !vehicleIds.Contains(accExportItem.VehicleId))
                {
                    vehicleIds.Add(accExportItem.VehicleId);
                }
                if (accExportItem.SaleId != Guid.Empty && !saleIds.Contains(accExportItem.SaleId))
                {
                    saleIds.Add(accExportItem.SaleId);
                }
            }

            DOBaseCollection parties = new DOBaseCollection();
            // With no ids the query is skipped and the collection stays empty, so the Get calls
            // below find nothing and the affected links stay unset.
            if (partyIds.Count > 0)
            {
                // The same id array is queried as contacts and as companies, and both result sets
                // go into one collection. A party id can therefore resolve to either type through
                // a single Get.
                parties.Add(this.DAAccounting.SelectWhere(typeof(DOContact), baa.bjd.bq(), partyIds.ToArray()));
                parties.Add(this.DAAccounting.SelectWhere(typeof(DOCompany), baa.bjd.bq(), partyIds.ToArray()));
            }
            // Contacts and companies are handled together through the shared DOContactBase type,
            // so both get their country and city lookups resolved.
            foreach (DOContactBase partyBase in parties)
            {
                partyBase.PhysicalCountry = this.BREnvironment.SelectCountry(partyBase.PhysicalCountryId);
                partyBase.PostalCountry = this.BREnvironment.SelectCountry(partyBase.PostalCountryId);
                partyBase.PhysicalCity = this.BREnvironment.SelectLookupExternal(partyBase.PhysicalCityId);
                partyBase.PostalCity = this.BREnvironment.SelectLookupExternal(partyBase.PostalCityId);
            }

            DOBaseCollection vehicles = new DOBaseCollection();
            if (vehicleIds.Count > 0)
            {
                vehicles.Add(this.DAAccounting.SelectWhere(typeof(DOVehicle), baa.bjd.aS(), vehicleIds.ToArray()));
            }
            foreach (DOVehicle vehicle in vehicles)
            {
                // Each loaded vehicle is populated through BRVehicle before it is attached to the
                // items.
                this.BRVehicle.PopulateVehicle(vehicle, false);
            }

            DOBaseCollection sales = new DOBaseCollection();
            if (saleIds.Count > 0)
            {
                sales.Add(this.DAAccounting.SelectWhere(typeof(DOSale), baa.bjd.Bs(), saleIds.ToArray()));
            }
            foreach (DOSale sale in sales)
            {
                // Company and salesperson are looked up once per loaded sale, not once per export
                // item.
                sale.Company = this.BRCompany.SelectDealership(sale.CompanyId);
                sale.SalesPerson = this.BRCompany.SelectUser(sale.SalesPersonId);
            }

            foreach (DOAccExportItem accExportItem in accExportItems)
            {
                // Links each item to the objects loaded above by id. The null check on Party below
                // shows that a missing id is expected to give null.
                accExportItem.Party = (DOContactBase)parties.Get(accExportItem.PartyId);
                // The dealership is looked up once per item rather than batched, so repeated ids
                // cause repeated calls to BRCompany.
                accExportItem.Dealership = this.BRCompany.SelectDealership(accExportItem.DealershipId);
                accExportItem.Vehicle = (DOVehicle)vehicles.Get(accExportItem.VehicleId);
                accExportItem.Sale = (DOSale)sales.Get(accExportItem.SaleId);

                // When the stored party can no longer be found, a transient DOContact is built
                // from the name and reference saved on the item. This only happens if at least one
                // of them is non-empty. Otherwise Party stays null.
                if (accExportItem.Party == null)
                {
                    if (accExportItem.PartyName.Length > 0 || accExportItem.PartyReference.Length > 0)
                    {
                        accExportItem.Party = new DOContact { Name = accExportItem.PartyName, Reference = accExportItem.PartyReference };
                    }
                }

                accExportItem.ItemTaxStatus = this.BREnvironment.SelectTaxStatus(accExportItem.ItemTaxStatusEnum);
            }
        }

        /// <summary>
        /// Returns the raw items of a batch with nothing attached, unlike the public batch
        /// overload.
        /// </summary>
        private DOBaseCollection SelectAccExportItemsForBatch(Guid accExportBatchId)
        {
            DOBaseCollection accExportItems = this.DAAccounting.SelectWhere(typeof(DOAccExportItem),
                baa.bjd.aDW(), accExportBatchId);

            return accExportItems;
        }

        /// <summary>
        /// An empty id array returns an empty collection without querying. Only the dealership is
        /// attached to the items found.
        /// </summary>
        private DOBaseCollection SelectAccExportItems(Guid[] accExportItemIds)
        {
            DOBaseCollection accExportItems = new DOBaseCollection();

            if (accExportItemIds.Length > 0)
            {
                accExportItems = this.DAAccounting.SelectWhere(typeof(DOAccExportItem), baa.bjd.aDw(), accExportItemIds);

                foreach (DOAccExportItem accExportItem in accExportItems)
                {
                    accExportItem.Dealership = this.BRCompany.SelectDealership(accExportItem.DealershipId);
                }
            }

            return accExportItems;
        }

        #endregion Select Methods: Export

        #region Export Methods

        /// <summary>
        /// Requires at least one AccExport extension spec, and only the first one returned is used.
        /// If there is none, a plain Exception is thrown with the message from baa.bjd.aDX() and
        /// nothing is queried.
        /// </summary>
        public DOBaseCollection SelectAccExportItemsPendingExport(DateTime asAt)
        {
            DOBaseCollection specs = this.BRInterface.SelectExtensionSpecs(ExtenSpecType.AccExport, false);
            DOExtenSpec spec = (DOExtenSpec)specs.FirstOrDefault();
            if (spec == null)
            {
                throw new Exception(baa.bjd.aDX());
            }

            DOBaseCollection objects = new DOBaseCollection();
            // Each of the eight source types is queried with asAt plus one day as its parameter.
            // The results go into one mixed collection in this order, and the build below walks
            // that collection in the same order.
            objects.Add(this.DAAccounting.SelectWhere(typeof(DOVehicleExp), baa.bjd.aDx(), asAt.AddDays(1)));
            objects.Add(this.DAAccounting.SelectWhere(typeof(DOSaleVehicle), baa.bjd.aDY(), asAt.AddDays(1)));
            objects.Add(this.DAAccounting.SelectWhere(typeof(DOSaleProduct), baa.bjd.aDy(), asAt.AddDays(1)));
            objects.Add(this.DAAccounting.SelectWhere(typeof(DOSaleFinance), baa.bjd.aDZ(), asAt.AddDays(1)));
            objects.Add(this.DAAccounting.SelectWhere(typeof(DOAccPurchaseInvoiceItem), baa.bjd.aDz(), asAt.AddDays(1)));
            objects.Add(this.DAAccounting.SelectWhere(typeof(DOAccSaleInvoiceItem), baa.bjd.adA(), asAt.AddDays(1)));
            objects.Add(this.DAAccounting.SelectWhere(typeof(DOAccSaleInvoice), baa.bjd.ada(), asAt.AddDays(1)));
            objects.Add(this.DAAccounting.SelectWhere(typeof(DOAccCustomItem), baa.bjd.adB(), asAt.AddDays(1)));

            DOBaseCollection accExportItems = new DOBaseCollection();
            // The items returned by the build are copied into a new collection, which is the one
            // handed back to the caller.
            accExportItems.Add(this.BuildAccExportItems(objects, spec));

            return accExportItems;
        }

        private DOBaseCollection BuildAccExportItems(DOBaseCollection objects, DOExtenSpec spec)
        {
            // Selected once and shared by vehicle population, every item creator and the
            // post-select script check, so every item is built against the same configuration.
            DOConfigContainer configContainer = this.BREnvironment.SelectConfigContainer();

            //Loop over each object to retrieve it's child items
            List<Guid> partyIds = new List<Guid>();
            List<Guid> vehicleIds = new List<Guid>();
            List<Guid> saleIds = new List<Guid>();
            List<Guid> purchaseExternalInvoiceIds = new List<Guid>();
            List<Guid> purchaseInternalInvoiceIds = new List<Guid>();
            List<Guid> purchaseInvoiceIds = new List<Guid>();
            List<Guid> saleInvoiceIds = new List<Guid>();
            List<Guid> partIds = new List<Guid>();
            // First pass. Only one of the eight casts can apply to each object, and the else-if
            // chain sends it to a single branch. Objects of any other type add no ids and are also
            // skipped by the second pass.
            foreach (DOBase objBase in objects)
            {
                DOVehicleExp vehicleExp = objBase as DOVehicleExp;
                DOSaleVehicle saleVehicle = objBase as DOSaleVehicle;
                DOSaleProduct saleProduct = objBase as DOSaleProduct;
                DOSaleFinance saleFinance = objBase as DOSaleFinance;
                DOAccPurchaseInvoiceItem purchaseInvoiceItem = objBase as DOAccPurchaseInvoiceItem;
                DOAccSaleInvoiceItem saleInvoiceItem = objBase as DOAccSaleInvoiceItem;
                DOAccSaleInvoice saleInvoice = objBase as DOAccSaleInvoice;
                DOAccCustomItem accCustomItem = objBase as DOAccCustomItem;

                if (vehicleExp != null)
                {
                    if (vehicleExp.SupplierId != Guid.Empty && !partyIds.Contains(vehicleExp.SupplierId))
                    {
                        partyIds.Add(vehicleExp.SupplierId);
                    }
                    if (vehicleExp.VehicleId != Guid.Empty && !vehicleIds.Contains(vehicleExp.VehicleId))
                    {
                        vehicleIds.Add(vehicleExp.VehicleId);
                    }
                    // Expense origins are split by type. Purchase-form origins and
                    // journal-movement origins later load their invoice items through different
                    // filters.
                    if (vehicleExp.OriginType == DataObjectType.PurchaseForm)
                    {
                        purchaseExternalInvoiceIds.Add(vehicleExp.OriginId);
                    }
                    else if (vehicleExp.OriginType == DataObjectType.JournalMovement)
                    {
                        purchaseInternalInvoiceIds.Add(vehicleExp.OriginId);
                    }
                }
                else if (saleVehicle != null)
                {
                    if (saleVehicle.VehicleId != Guid.Empty && !vehicleIds.Contains(saleVehicle.VehicleId))
                    {
                        vehicleIds.Add(saleVehicle.VehicleId);
                    }
                    if (saleVehicle.SaleId != Guid.Empty && !saleIds.Contains(saleVehicle.SaleId))
                    {
                        saleIds.Add(saleVehicle.SaleId);
                    }
                }
                else if (saleProduct != null)
                {
                    if (saleProduct.SupplierId != Guid.Empty && !partyIds.Contains(saleProduct.SupplierId))
                    {
                        partyIds.Add(saleProduct.SupplierId);
                    }
                    if (saleProduct.VehicleId != Guid.Empty && !vehicleIds.Contains(saleProduct.VehicleId))
                    {
                        vehicleIds.Add(saleProduct.VehicleId);
                    }
                    if (saleProduct.SaleId != Guid.Empty && !saleIds.Contains(saleProduct.SaleId))
                    {
                        saleIds.Add(saleProduct.SaleId);
                    }
                }
                else if (saleFinance != null)
                {
                    if (saleFinance.FinCompanyId != Guid.Empty && !partyIds.Contains(saleFinance.FinCompanyId))
                    {
                        partyIds.Add(saleFinance.FinCompanyId);
                    }
                    if (saleFinance.SaleId != Guid.Empty && !saleIds.Contains(saleFinance.SaleId))
                    {
                        saleIds.Add(saleFinance.SaleId);
                    }
                }
                else if (purchaseInvoiceItem != null)
                {
                    // Purchase invoice items add their parent invoice id rather than a party id.
                    // The supplier is reached through the invoice once it has been loaded.
                    if (purchaseInvoiceItem.AccPurchaseInvoiceId != Guid.Empty && !purchaseInvoiceIds.Contains(purchaseInvoiceItem.AccPurchaseInvoiceId))
                    {
                        purchaseInvoiceIds.Add(purchaseInvoiceItem.AccPurchaseInvoiceId);
                    }
                    if (purchaseInvoiceItem.VehicleId != Guid.Empty && !vehicleIds.Contains(purchaseInvoiceItem.VehicleId))
                    {
                        vehicleIds.Add(purchaseInvoiceItem.VehicleId);
                    }
                    if (purchaseInvoiceItem.PartId != Guid.Empty && !partIds.Contains(purchaseInvoiceItem.PartId))
                    {
                        partIds.Add(purchaseInvoiceItem.PartId);
                    }
                }
                else if (saleInvoiceItem != null)
                {
                    if (saleInvoiceItem.AccSaleInvoiceId != Guid.Empty && !saleInvoiceIds.Contains(saleInvoiceItem.AccSaleInvoiceId))
                    {
                        saleInvoiceIds.Add(saleInvoiceItem.AccSaleInvoiceId);
                    }
                    if (saleInvoiceItem.VehicleId != Guid.Empty && !vehicleIds.Contains(saleInvoiceItem.VehicleId))
                    {
                        vehicleIds.Add(saleInvoiceItem.VehicleId);
                    }
                    if (saleInvoiceItem.PartId != Guid.Empty && !partIds.Contains(saleInvoiceItem.PartId))
                    {
                        partIds.Add(saleInvoiceItem.PartId);
                    }
                }
                else if (saleInvoice != null)
                {
                    // A sale invoice adds its own id to saleInvoiceIds, so it is loaded again
                    // below alongside the parents of any sale invoice items.
                    if (saleInvoice.CustomerId != Guid.Empty && !partyIds.Contains(saleInvoice.CustomerId))
                    {
                        partyIds.Add(saleInvoice.CustomerId);
                    }
                    if (saleInvoice.AccSaleInvoiceId != Guid.Empty && !saleInvoiceIds.Contains(saleInvoice.AccSaleInvoiceId))
                    {
                        saleInvoiceIds.Add(saleInvoice.AccSaleInvoiceId);
                    }
                }
                else if (accCustomItem != null)
                {
                    if (accCustomItem.PartyId != Guid.Empty && !partyIds.Contains(accCustomItem.PartyId))
                    {
                        partyIds.Add(accCustomItem.PartyId);
                    }
                    if (accCustomItem.VehicleId != Guid.Empty && !vehicleIds.Contains(accCustomItem.VehicleId))
                    {
                        vehicleIds.Add(accCustomItem.VehicleId);
                    }
                    if (accCustomItem.SaleId != Guid.Empty && !saleIds.Contains(accCustomItem.SaleId))
                    {
                        saleIds.Add(accCustomItem.SaleId);
                    }
                }
            }

            //Retrieve the child objects
            DOBaseCollection purchaseInvoices = new DOBaseCollection();
            // Invoices must be loaded before the party query, because their supplier and customer
            // ids are added to partyIds here. Moving the party load earlier would leave those
            // suppliers and customers unresolved.
            if (purchaseInvoiceIds.Count > 0)
            {
                purchaseInvoices.Add(this.DAAccounting.SelectWhere(typeof(DOAccPurchaseInvoice), baa.bjd.adb(), purchaseInvoiceIds.ToArray()));
                foreach (DOAccPurchaseInvoice purchaseInvoice in purchaseInvoices)
                {
                    if (purchaseInvoice.SupplierId != Guid.Empty && !partyIds.Contains(purchaseInvoice.SupplierId))
                    {
                        partyIds.Add(purchaseInvoice.SupplierId);
                    }
                }
            }
            DOBaseCollection saleInvoices = new DOBaseCollection();
            if (saleInvoiceIds.Count > 0)
            {
                saleInvoices.Add(this.DAAccounting.SelectWhere(typeof(DOAccSaleInvoice), baa.bjd.adC(), saleInvoiceIds.ToArray()));
                foreach (DOAccSaleInvoice acc in saleInvoices)
                {
                    if (acc.CustomerId != Guid.Empty && !partyIds.Contains(acc.CustomerId))
                    {
                        partyIds.Add(acc.CustomerId);
                    }
                }
            }
            DOBaseCollection parts = new DOBaseCollection();
            if (partIds.Count > 0)
            {
                // Parts are loaded only for the ids collected from purchase and sale invoice
                // items.
                parts.Add(this.DAAccounting.SelectWhere(typeof(DOPart), baa.bjd.adc(), partIds.ToArray()));
            }
            DOBaseCollection parties = new DOBaseCollection();
            if (partyIds.Count > 0)
            {
                // As in PopulateAccExportItems, every party id is queried as both a contact and a
                // company, and the results are merged into one collection.
                parties.Add(this.DAAccounting.SelectWhere(typeof(DOContact), baa.bjd.bq(), partyIds.ToArray()));
                parties.Add(this.DAAccounting.SelectWhere(typeof(DOCompany), baa.bjd.bq(), partyIds.ToArray()));
            }
            foreach (DOContactBase partyBase in parties)
            {
                partyBase.PhysicalCountry = this.BREnvironment.SelectCountry(partyBase.PhysicalCountryId);
                partyBase.PostalCountry = this.BREnvironment.SelectCountry(partyBase.PostalCountryId);
                partyBase.PhysicalCity = this.BREnvironment.SelectLookupExternal(partyBase.PhysicalCityId);
                partyBase.PostalCity = this.BREnvironment.SelectLookupExternal(partyBase.PostalCityId);
            }
            DOBaseCollection sales = new DOBaseCollection();
            if (saleIds.Count > 0)
            {
                sales.Add(this.DAAccounting.SelectWhere(typeof(DOSale), baa.bjd.Bs(), saleIds.ToArray()));
            }
            foreach (DOSale sale in sales)
            {
                sale.Company = this.BRCompany.SelectDealership(sale.CompanyId);
                sale.SalesPerson = this.BRCompany.SelectUser(sale.SalesPersonId);
            }
            // Sales are populated through BRTrade with SaleData.VehicleProduct before the sale
            // vehicles and finance loaded below are attached to them.
            this.BRTrade.PopulateSales(sales, SaleData.VehicleProduct);
            DOBaseCollection saleVehicles = new DOBaseCollection();
            if (saleIds.Count > 0)
            {
                // Loads the sale vehicles of every collected sale, not only those among the source
                // objects. Their vehicle ids must be added before the vehicle query below runs, or
                // those vehicles would never be loaded.
                saleVehicles.Add(this.DAAccounting.SelectWhere(typeof(DOSaleVehicle), baa.bjd.yr(), SaleVehicleType.Sale, saleIds.ToArray()));
            }
            foreach (DOSaleVehicle saleVehicle in saleVehicles)
            {
                // Unlike the first pass, this check does not skip Guid.Empty. An empty vehicle id
                // would be sent to the vehicle query.
                if (!vehicleIds.Contains(saleVehicle.VehicleId))
                {
                    vehicleIds.Add(saleVehicle.VehicleId);
                }
            }
            DOBaseCollection saleFinances = new DOBaseCollection();
            if (saleIds.Count > 0)
            {
                // Loads the finance records of every collected sale, using the same filter as the
                // sale query, so each sale can carry its finance when its items are built.
                saleFinances.Add(this.DAAccounting.SelectWhere(typeof(DOSaleFinance), baa.bjd.Bs(), saleIds.ToArray()));
            }
            DOBaseCollection vehicles = new DOBaseCollection();
            if (vehicleIds.Count > 0)
            {
                vehicles.Add(this.DAAccounting.SelectWhere(typeof(DOVehicle), baa.bjd.aS(), vehicleIds.ToArray()));
            }
            foreach (DOVehicle vehicle in vehicles)
            {
                // This overload receives the shared config container and false as its flag, unlike
                // the call in PopulateAccExportItems.
                this.BRVehicle.PopulateVehicle(vehicle, configContainer, false);
            }
            foreach (DOSaleVehicle saleVehicle in saleVehicles)
            {
                DOVehicle vehicle = (DOVehicle)vehicles.Get(saleVehicle.VehicleId);
                DOSale sale = (DOSale)sales.Get(saleVehicle.SaleId);

                // A sale vehicle is linked only when both its vehicle and its sale were loaded.
                // Otherwise it is left out of the sale's SaleVehicles.
                if (vehicle != null && sale != null)
                {
                    saleVehicle.Vehicle = vehicle;
                    sale.SaleVehicles.Add(saleVehicle);
                }
            }
            foreach (DOSaleFinance saleFinance in saleFinances)
            {
                DOSale sale = (DOSale)sales.Get(saleFinance.SaleId);

                if (sale != null)
                {
                    // Each finance record overwrites the sale's SaleFinance, so if several records
                    // share a sale, the last one in the collection is kept.
                    sale.SaleFinance = saleFinance;
                }
            }
            DOBaseCollection extenExtras = new DOBaseCollection();
            if (purchaseExternalInvoiceIds.Count > 0)
            {
                // Loads the purchase invoice items that originate from the collected expense
                // origins. These extras are passed only to the vehicle-expense item builder.
                extenExtras.Add(this.DAAccounting.SelectWhere(typeof(DOAccPurchaseInvoiceItem), baa.bjd.adD(), DataObjectType.PurchaseForm, purchaseExternalInvoiceIds.ToArray()));
            }
            if (purchaseInternalInvoiceIds.Count > 0)
            {
                // Journal-movement origins use a separate filter that does not take the
                // DataObjectType argument used for purchase forms.
                extenExtras.Add(this.DAAccounting.SelectWhere(typeof(DOAccPurchaseInvoiceItem), baa.bjd.add(), purchaseInternalInvoiceIds.ToArray()));
            }

            //Build the account code config dictionary for use when building each object
            SortedList<string, string> categoryAccountCodeConfig = BuildAccExportCategoryAccountCodeConfig();

            //Build the export collection, merging in the sale vehicles, finance and extra charges with their respective vehicle exps
            DOBaseCollection accExportItems = new DOBaseCollection();
            // Second pass. Each source object is turned into export items using the lookups loaded
            // above. The Add calls merge whatever each creator returns into one collection.
            foreach (DOBase objBase in objects)
            {
                DOVehicleExp vehicleExp = objBase as DOVehicleExp;
                DOSaleVehicle saleVehicle = objBase as DOSaleVehicle;
                DOSaleProduct saleProduct = objBase as DOSaleProduct;
                DOSaleFinance saleFinance = objBase as DOSaleFinance;
                DOAccPurchaseInvoiceItem purchaseInvoiceItem = objBase as DOAccPurchaseInvoiceItem;
                DOAccSaleInvoiceItem saleInvoiceItem = objBase as DOAccSaleInvoiceItem;
                DOAccSaleInvoice saleInvoice = objBase as DOAccSaleInvoice;
                DOAccCustomItem accountExportCustom = objBase as DOAccCustomItem;

                if (vehicleExp != null)
                {
                    accExportItems.Add(this.CreateVehicleExpExportItem(vehicleExp, configContainer, categoryAccountCodeConfig, parties, vehicles, extenExtras));
                }
                else if (saleVehicle != null)
                {
                    // Sale vehicles are built with the populated sales, which by now carry their
                    // linked sale vehicles and finance.
                    accExportItems.Add(this.CreateSaleVehicleExportItems(saleVehicle, configContainer, categoryAccountCodeConfig, parties, vehicles, sales));
                }
                else if (saleProduct != null)
                {
                    accExportItems.Add(this._ConvertToExportItems(saleProduct, configContainer, categoryAccountCodeConfig, parties, vehicles, sales));
                }
                else if (saleFinance != null)
                {
                    accExportItems.Add(this._ConvertToExportItems(saleFinance, configContainer, categoryAccountCodeConfig, parties, vehicles, sales));
                }
                else if (purchaseInvoiceItem != null)
                {
                    accExportItems.Add(this._CreateExportItemFrom(purchaseInvoiceItem, configContainer, categoryAccountCodeConfig, parties, vehicles, purchaseInvoices, parts));
                }
                else if (saleInvoiceItem != null)
                {
                    accExportItems.Add(this._CreateExportItemFrom(saleInvoiceItem, configContainer, categoryAccountCodeConfig, parties, vehicles, saleInvoices, parts));
                }
                else if (saleInvoice != null)
                {
                    // Sale invoices receive only the parties lookup. Vehicles, sales and parts are
                    // not passed to this overload.
                    accExportItems.Add(this.CreateAccExportItem(saleInvoice, configContainer, categoryAccountCodeConfig, parties));
                }
                else if (accountExportCustom != null)
                {
                    accExportItems.Add(this.CreateAccExportItem(accountExportCustom, configContainer, categoryAccountCodeConfig, parties, vehicles, sales));
                }
            }

            // The spec's tax adjustments are applied only after every item has been built, using
            // the spec chosen at the start.
            foreach (DOAccExportItem accExportItem in accExportItems)
            {
                this.ApplyAuctionTaxStatus(accExportItem, spec);
            }

            // BR Script
            if (configContainer.AccScriptPostSelectItemsPendingExport.Trim().Length > 0)
            {
                this.BRScriptContext.ExecuteAccScriptPostSelectItemsPendingExport(configContainer.AccScriptPostSelectItemsPendingExport, accExportItems);
            }

            return accExportItems;
        }

        #endregion Export Methods
    }
}
