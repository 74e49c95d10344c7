/*
 * Manages vehicle templates, decides when a stock vehicle is locked against editing, fetches fuel
 * economy labels from a web service, fills a vehicle's cost and price summary fields, and checks
 * for duplicate vehicles, all within the BRVehicle business-rule class. Template reads go through
 * RetrieveVehicleTemplatesFromCache. It keeps one collection per cache key in the shared
 * BRBase.VehicleCache and reloads it from DAVehicle when the newest template modification is later
 * than the cache's creation time. On a reload it fills in each template's dealership and vehicle,
 * and the select methods then filter or look up entries in that collection. Template saves and
 * deletes run inside a DAVehicle transaction and clear the cache only after commit.
 * CalculateSummary and IsVehicleReadOnly both load a sold vehicle's sale link on demand and store
 * it on the vehicle object, so later calls reuse it.
 */
namespace Welvorio.Package.Core.BusinessRules
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using GarveRo.Core.BusinessRules;
    using GarveRo.Core.Common.Exceptions;
    using GarveRo.Core.DataAccess;
    using GarveRo.Core.DataObjects;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.Package.Core.DataObjects.FuelSaver;
    using Newtonsoft.Json;

    /// <summary> Provides the vehicle services. </summary>
    public partial class BRVehicle : BRBase
    {
        /// <summary>
        ///     Creates a vehicle template using default configuration values.
        /// </summary>
        /// <returns> DOVehicleTemplate. </returns>
        public DOVehicleTemplate CreateVehicleTemplate()
        {
            // Returns a fresh, unsaved template; nothing is read from the cache or the database
            // here.
            return new DOVehicleTemplate();
        }

        /// <summary>
        ///     Selects the vehicle templates.
        /// </summary>
        /// <returns> A collect of DOVehicleTemplates. </returns>
        public DOBaseCollection SelectVehicleTemplatesAdmin()
        {
            // Admin view: inactive templates are kept, the Guid.Empty "None" entry is dropped, and
            // no extra id is forced in.
            return this.SelectVehicleTemplates(Guid.Empty, true, false);
        }

        /// <summary>
        ///     Selects the vehicle templates.
        /// </summary>
        /// <param name="includeTrade"> if set to <c>true</c> [include trade]. </param>
        /// <param name="includeNonTrade"> if set to <c>true</c> [include non trade]. </param>
        /// <returns> DOBaseCollection. </returns>
        public DOBaseCollection SelectVehicleTemplates(bool includeTrade, bool includeNonTrade)
        {
            // Starts from active templates without the "None" entry, then keeps each one whose
            // vehicle falls on a requested purchase-type side. Example: includeTrade true and
            // includeNonTrade false keeps only Trade vehicles, and both false returns an empty
            // collection.
            var collVTs = this.SelectVehicleTemplates(Guid.Empty, false, false);
            var collVTs1 = new DOBaseCollection();
            foreach (DOVehicleTemplate obj in collVTs)
            {
                // Templates with no loaded vehicle cannot be classified, so they are left out
                // whatever the flags are.
                if (obj.Vehicle != null)
                {
                    if (includeTrade && obj.Vehicle.PurchaseType.Member == (int)VehiclePurchaseType.Trade)
                    {
                        collVTs1.Add(obj);
                    }

                    // The two tests exclude each other (equal to Trade versus not equal), so a
                    // template is added at most once even when both flags are true.
                    if (includeNonTrade && obj.Vehicle.PurchaseType.Member != (int)VehiclePurchaseType.Trade)
                    {
                        collVTs1.Add(obj);
                    }
                }
            }

            return collVTs1;
        }

        /// <summary>
        ///     Selects vehicle templates.
        /// </summary>
        /// <param name="includeId"> The id always to include. </param>
        /// <param name="includeInactive"> if set to <c>true</c> [include inactive]. </param>
        /// <param name="includeNone"> if set to <c>true</c> [include none]. </param>
        /// <returns> Collection of DOVehicleTemplates. </returns>
        public DOBaseCollection SelectVehicleTemplates(Guid includeId, bool includeInactive, bool includeNone)
        {
            // Works on the collection returned by GetAllItems on the cache, removing entries from
            // it rather than building a new one.
            var coll = this.RetrieveVehicleTemplatesFromCache();

            // Remove the "None" option if includeNone is false
            if (!includeNone)
            {
                coll.Remove(Guid.Empty);
            }

            if (!includeInactive)
            {
                // includeId only matters on this path; when includeInactive is true it is ignored.
                coll = coll.GetActiveItems(includeId);
            }

            return coll;
        }

        /// <summary>
        ///     Selects a vehicle template.
        /// </summary>
        /// <param name="id"> The id. </param>
        /// <returns> DOVehicleTemplate. </returns>
        public DOVehicleTemplate SelectVehicleTemplate(Guid id)
        {
            // Non-recursive lookup: returns the cached template as it is, without loading vehicle
            // images.
            return this.SelectVehicleTemplate(id, false);
        }

        /// <summary>
        ///     Selects a vehicle template.
        /// </summary>
        /// <param name="id"> The id. </param>
        /// <param name="recursive">
        ///     if set to <c>true</c> [recursive].
        /// </param>
        /// <returns> DOVehicleTemplate. </returns>
        public DOVehicleTemplate SelectVehicleTemplate(Guid id, bool recursive)
        {
            // The cast result may be null; the recursive branch checks for this, and the method
            // then returns null.
            var dOVehicleTemplate = (DOVehicleTemplate)this.RetrieveVehicleTemplatesFromCache().Get(id);
            if (recursive &&
                dOVehicleTemplate != null &&
                dOVehicleTemplate.Vehicle != null)
            {
                // Image metadata is filled on the template's vehicle first, then each attachment
                // gets its full content through SelectVehicleImage, one call per image.
                this.PopulateVehicleImages(dOVehicleTemplate.Vehicle);
                foreach (DOVehicleAttachment att in dOVehicleTemplate.Vehicle.VehicleImages)
                {
                    att.FullAttachment = this.SelectVehicleImage(dOVehicleTemplate.Vehicle, att);
                }
            }

            return dOVehicleTemplate;
        }

        /// <summary>
        ///     Saves a vehicle template.
        /// </summary>
        /// <param name="oldObject"> The old object. </param>
        /// <param name="newObject"> The new object. </param>
        public void SaveVehicleTemplate(DOVehicleTemplate oldObject, DOVehicleTemplate newObject)
        {
            // A template needs a vehicle because the vehicle is saved alongside it below, so a
            // null vehicle is rejected before any transaction starts.
            if (newObject.Vehicle == null)
            {
                throw new ValidationException("A vehicle template must have a vehicle.");
            }

            // Keeps the foreign key in step with the attached vehicle, so the template row points
            // at the vehicle that SaveVehicle stores further down.
            if (newObject.VehicleId != newObject.Vehicle.VehicleId)
            {
                newObject.VehicleId = newObject.Vehicle.VehicleId;
            }

            // Everything from clearing other defaults to saving this template commits or rolls
            // back as one unit; the returned value must be passed back to CommitTransaction or
            // RollbackTransaction.
            var startedTransaction = this.DAVehicle.BeginTransaction();

            try
            {
                // Ensure that there is only ever one default vehicle template for each class (this doesn't stop the user from having no defaults)
                if (newObject.IsDefault)
                {
                    // Only active templates without the "None" entry are scanned, so an inactive
                    // template keeps its default flag.
                    var oldVTs = this.SelectVehicleTemplates(Guid.Empty, false, false);
                    foreach (DOVehicleTemplate oldVT in oldVTs)
                    {
                        // Another template competes for the default only if it is a different
                        // template, in the same vehicle class, and currently a default.
                        if (oldVT.VehicleTemplateId != newObject.VehicleTemplateId &&
                            oldVT.Vehicle.VehicleClass == newObject.Vehicle.VehicleClass &&
                            oldVT.IsDefault)
                        {
                            // Both purchase types must fall on the same side: both Trade or both
                            // not Trade. A Trade default and a non-Trade default can coexist in
                            // one class.
                            if ((newObject.Vehicle.PurchaseType.Member == (int)VehiclePurchaseType.Trade &&
                                 oldVT.Vehicle.PurchaseType.Member == (int)VehiclePurchaseType.Trade) ||
                                (newObject.Vehicle.PurchaseType.Member != (int)VehiclePurchaseType.Trade &&
                                 oldVT.Vehicle.PurchaseType.Member != (int)VehiclePurchaseType.Trade))
                            {
                                // Dealership scopes overlap when either side is Guid.Empty or both
                                // name the same dealership. Example: a new default for dealership
                                // A clears an existing default with no dealership and one for A,
                                // but leaves one for dealership B.
                                if (newObject.DealershipId == Guid.Empty ||
                                    oldVT.DealershipId == Guid.Empty ||
                                    newObject.DealershipId == oldVT.DealershipId)
                                {
                                    // The flag is cleared and saved with a null old object inside
                                    // the same transaction, so a later failure undoes this change
                                    // too.
                                    oldVT.IsDefault = false;
                                    this.DAVehicle.Save(null, oldVT);
                                }
                            }
                        }
                    }
                }

                // The vehicle is saved before the template, with the old vehicle passed when an
                // old template exists and null for a new one.
                this.SaveVehicle(oldObject?.Vehicle, newObject.Vehicle);
                this.DAVehicle.Save(oldObject, newObject);
                this.DAVehicle.CommitTransaction(startedTransaction);

                // Runs only after a successful commit, so a rolled-back save leaves the cached
                // collection untouched.
                this.InvalidateVehicleTemplatesCache();
            }
            catch
            {
                // Rollback undoes the cleared defaults and any partial vehicle or template save,
                // and the original exception is rethrown unchanged.
                this.DAVehicle.RollbackTransaction(startedTransaction);
                throw;
            }
        }

        /// <summary>
        ///     Deletes a vehicle template.
        /// </summary>
        /// <param name="vehicleTemplate"> The doVehicleTemplate. </param>
        public void DeleteVehicleTemplate(DOVehicleTemplate vehicleTemplate)
        {
            // The template row and its vehicle are removed in one transaction, so neither is
            // deleted without the other.
            var startedTransaction = this.DAVehicle.BeginTransaction();

            try
            {
                // The template is deleted before the vehicle it references.
                this.DAVehicle.Delete(vehicleTemplate);
                this.DeleteVehicle(vehicleTemplate.Vehicle, string.Empty);
                this.DAVehicle.CommitTransaction(startedTransaction);

                // As in SaveVehicleTemplate, the cache is cleared only after commit.
                this.InvalidateVehicleTemplatesCache();
            }
            catch
            {
                this.DAVehicle.RollbackTransaction(startedTransaction);
                throw;
            }
        }

        /// <summary>
        /// Suffix passed to GetKey; the same key is used to read, refresh and clear the full
        /// template collection.
        /// </summary>
        private const string StaticKeyCacheType_All = "VehicleTemplatesAll";

        /// <summary>
        ///     The price as the fuel saver service takes it: whole currency units, invariant culture.
        /// </summary>
        private string GetPriceTypeString(decimal priceAmount)
        {
            // decimal.Round with no mode rounds halves to even, and the result carries no decimal
            // places. Example: 12344.5 gives "12344", 12345.5 gives "12346" and 12345.49 gives
            // "12345". The invariant culture keeps the digits free of local formatting.
            return decimal.Round(priceAmount).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        private DOBaseCollection RetrieveVehicleTemplatesFromCache()
        { 
            // Reads and invalidation both build the key through GetKey, so any scoping it applies
            // is shared by every template cache operation here.
            var cacheKey = this.GetKey(StaticKeyCacheType_All);
            // Stays false when caching is disabled. In that mode a collection already held under
            // the key is still returned, and a load happens only when none exists.
            var refreshCache = false;

            if (this.CacheMode != CacheMode.Disabled)
            {
                var currentDateTime = this.DAVehicle.CurrentDateTime;

                // The database is checked at most once per CacheSecondsLicence seconds for this
                // key, measured by database time. Example: with 60 seconds and a last hit 30
                // seconds ago nothing is checked; after 61 seconds the last-modified query runs.
                if (BRBase.VehicleCache.GetCacheHit(cacheKey).AddSeconds(this.CacheSecondsLicence) <
                    currentDateTime)
                {
                    // Compares the newest template modification in the database with the time the
                    // cached collection was created.
                    var dbLastCacheDate = BRBase.VehicleCache.GetCacheCreation(cacheKey);
                    var dbLastModificationDate = this.GetDbLastModificationDate();

                    refreshCache = dbLastModificationDate > dbLastCacheDate;
                    // The hit time is reset whether or not a refresh is needed, which starts a new
                    // quiet period.
                    BRBase.VehicleCache.SetCacheHit(cacheKey, currentDateTime);
                }
            }

            // A missing collection forces a load even when the time check was skipped.
            var coll = BRBase.VehicleCache.GetCollection(cacheKey);
            if (coll == null || refreshCache)
            {
                // Loads every template ordered by OrderByName and fills in the dealership and
                // vehicle for each before caching, so cached templates are fully populated.
                coll = this.DAVehicle.SelectOrderBy(
                    typeof(DOVehicleTemplate),
                    DOVehicleTemplate.OrderByName);
                this.PopulateVTs(coll);
                // The creation time comes from the database clock, matching the ModifiedDate
                // values it is later compared against.
                BRBase.VehicleCache.SetCollection(cacheKey, coll, this.DAVehicle.CurrentDateTime);
            }

            // Callers work with the result of GetAllItems on the cached collection.
            return coll.GetAllItems();
        }

        private void PopulateVTs(DOBaseCollection vehicleTemplates)
        {
            // Each template goes through PopulateVT, which makes one dealership lookup and one
            // vehicle select per template.
            foreach (DOVehicleTemplate coll in vehicleTemplates)
            {
                this.PopulateVT(coll);
            }
        }

        private void PopulateVT(DOVehicleTemplate vehicleTemplate)
        {
            // The same DealershipId is passed to SelectDealerships and to Get on its result.
            vehicleTemplate.Dealership = (DOContactBase)this.BRCompany
                .SelectDealerships(vehicleTemplate.DealershipId, true)
                .Get(vehicleTemplate.DealershipId);
            // The vehicle is selected with the flag set to true, and the result replaces any
            // vehicle already on the template.
            vehicleTemplate.Vehicle = this.SelectVehicle(vehicleTemplate.VehicleId, true);
        }

        private DateTime GetDbLastModificationDate()
        {
            // FilterLastModified selects a single template row, whose ModifiedDate serves as the
            // last change time for all templates.
            var doBase = this.DAVehicle.SelectWhereSingleObject(
                typeof(DOVehicleTemplate),
                DOVehicleTemplate.FilterLastModified);
            // With no matching row the result is DateTime.MinValue, which is not later than any
            // cache creation time, so an empty table never forces a reload.
            return doBase?.ModifiedDate ?? DateTime.MinValue;
        }

        private void InvalidateVehicleTemplatesCache()
        {
            var cacheKey = this.GetKey(StaticKeyCacheType_All);
            // Removes the collection stored under the shared key in BRBase.VehicleCache.
            VehicleCache.Invalidate(cacheKey);
        }

        /// <summary>
        ///     Determines whether [is vehicle read only] [the specified do vehicle].
        /// </summary>
        /// <param name="vehicle"> The do vehicle. 
        ///  </param>
        /// <returns></returns>
        public bool IsVehicleReadOnly(DOVehicle vehicle)
        {
            // Only stock records can be locked; any other record type, or a null vehicle, returns
            // false.
            if (vehicle != null &&
                (vehicle.RecordType == VehicleRecordType.Stock))
            {
                var securityScopeVehicle = this.BRCompany.FindSecurityScope(LookupInternalCollection.SecurityScopeVehicle);
                // When the vehicle security scope is set to AllowAll, lock-down is off whatever
                // the configuration says.
                if (securityScopeVehicle.Member == (int)SecurityScopeLockAccess.AllowAll)
                {
                    return false;
                }

                var configContainer = this.BREnvironment.SelectConfigContainer();
                // The Sold condition locks a vehicle as soon as its status is Sold, with no
                // waiting period.
                if (configContainer.VehicleLockdownCondition == VehicleLockdownCondition.Sold)
                {
                    return vehicle.VehicleStatus.Member == (int)VehicleStatus.Sold;
                }

                // The timed conditions lock a sold vehicle only after 30 or 90 days from the sale
                // date, compared with database time. Example: under Sold30Days a sale 31 days ago
                // is locked and one 29 days ago is not.
                if (configContainer.VehicleLockdownCondition == VehicleLockdownCondition.Sold30Days ||
                    configContainer.VehicleLockdownCondition == VehicleLockdownCondition.Sold90Days)
                {
                    if (vehicle.VehicleStatus.Member == (int)VehicleStatus.Sold)
                    {
                        // The sale link and its sale are loaded only when SaleVehicleSale is null,
                        // and they then stay on the vehicle object. If SaleVehicleSale is already
                        // set but its Sale is null, nothing is loaded and the vehicle is not
                        // locked.
                        if (vehicle.SaleVehicleSale == null)
                        {
                            vehicle.SaleVehicleSale = this.BRTrade.SelectSaleVehicle(vehicle, SaleVehicleType.Sale);

                            if (vehicle.SaleVehicleSale != null)
                            {
                                vehicle.SaleVehicleSale.Sale = this.BRTrade.SelectSale(vehicle.SaleVehicleSale.SaleId, false);
                            }
                        }

                        // A sold vehicle with no sale link or no sale record found falls through
                        // to false.
                        if (vehicle.SaleVehicleSale != null && vehicle.SaleVehicleSale.Sale != null)
                        {
                            if (configContainer.VehicleLockdownCondition == VehicleLockdownCondition.Sold30Days)
                            {
                                return ((vehicle.SaleVehicleSale.Sale.SaleDate.AddDays(30)) < this.DAVehicle.CurrentDateTime);
                            }
                            else
                            {
                                return ((vehicle.SaleVehicleSale.Sale.SaleDate.AddDays(90)) < this.DAVehicle.CurrentDateTime);
                            }
                        }
                    }
                }
            }

            // Reached for non-stock vehicles, unsold vehicles, other lock-down conditions and
            // missing sale data.
            return false;
        }

        /// <summary>
        ///     Creates a fuel economy label image for the parsed vehicle.
        /// </summary>
        /// <param name="vehicle"> The vehicle. </param>
        /// <returns> Image to be used for printing </returns>
        public Image CreateFuelSaverLabel(DOVehicle vehicle)
        {
            // Calls the two-argument overload with the second flag set to false.
            return this.CreateFuelSaverLabel(vehicle, false);
        }

        /// <summary>
        ///     Creates a fuel economy label image for the parsed vehicle.
        /// </summary>
        /// <param name="vehicle"> The vehicle. </param>
        /// <param name="noText"> To show text in the image. </param>
        /// <returns> Image to be used for printing </returns>
        public Image CreateFuelSaverLabel(DOVehicle vehicle, bool noText)
        {
            // Each call makes a new web request through RetrieveFuelSaverLabels, and the image
            // comes from the deserialized response.
            var doFuelSaverResonse = this.RetrieveFuelSaverLabels(vehicle);


            return doFuelSaverResonse.GetEconomyImage();
        }

        /// <summary>
        ///     Rertrieves the fuel saver labels.
        /// </summary>
        /// <param name="vehicle"> The vehicle. </param>
        /// <returns></returns>
        public DOFuelSaverResponseRoot RetrieveFuelSaverLabels(DOVehicle vehicle)
        {
            // The price sent always includes Other2PriceAmount, whereas CalculateSummary includes
            // that amount only when VehicleProfitIncludeORC is set. Example: 14999.60 plus 500
            // gives 15499.60, sent as "15500".
            var priceAmount = vehicle.EffectiveRetailPriceAmount + vehicle.Other2PriceAmount;
            var priceType = this.GetPriceTypeString(priceAmount);

            var sResourcePath = baa.bjd.Om();

            // Format arguments in order: registration, VIN, chassis number, resource path and
            // price string.
            var sWebService = string.Format(
                baa.bjd.ON(),
                vehicle.RegNo,
                vehicle.VIN,
                vehicle.ChassisNo,
                sResourcePath,
                priceType);

            // A synchronous HttpWebRequest: GetResponse blocks, and it throws WebException on a
            // non-success status or a connection failure, which passes up to the caller.
            var request = (HttpWebRequest)WebRequest.Create(sWebService);
            request.ContentType = baa.bjd.On();
            request.Method = baa.bjd.OO();
            var response = (HttpWebResponse)request.GetResponse();
            using (var streamReader = new StreamReader(response.GetResponseStream()))
            {
                // The whole body is read before parsing so that it can be quoted in the error
                // below.
                var json = streamReader.ReadToEnd();
                try
                {
                    // Null JSON values are ignored, so the matching properties keep their default
                    // values instead of being set to null.
                    return
                        JsonConvert.DeserializeObject<DOFuelSaverResponseRoot>(
                            json,
                            new JsonSerializerSettings
                            {
                                NullValueHandling = NullValueHandling.Ignore
                            });
                }
                catch (Exception)
                {
                    // The raw response body goes into the message, with every occurrence of
                    // sResourcePath replaced first; the original deserialization exception is not
                    // attached.
                    throw new Exception(
                        Environment.NewLine
                        + "An error occurred during the serialization of the response back from fuelsaver."
                        + Environment.NewLine
                        + Environment.NewLine
                        + json.Replace(sResourcePath, baa.bjd.OP()));
                }
            }
        }

        /// <summary>
        ///     Calculates the summary fields.
        /// </summary>
        /// <param name="vehicle"> The vehicle. </param>
        /// <param name="targetCurrency"> Override the currency to the base if non null. </param>
        /// <param name="targetTaxStatusEnum"> Override the tax status to include or exclude in calculations. </param>
        public void CalculateSummary(DOVehicle vehicle, DOCurrency targetCurrency, TaxStatusEnum targetTaxStatusEnum)
        {
            // Recursive by default, so the vehicle cost expense is repopulated after the summary.
            this.CalculateSummary(vehicle, targetCurrency, targetTaxStatusEnum, true);
        }

        /// <summary>
        ///     Calculates the summary fields.
        /// </summary>
        /// <param name="vehicle"> The vehicle. </param>
        /// <param name="targetCurrency"> Override the currency to the base if non null. </param>
        /// <param name="targetTaxStatusEnum"> Override the tax status to include or exclude in calculations. </param>
        /// <param name="recursive"> Recurse to child objects and perform the calculation on those. </param>
        public void CalculateSummary(
            DOVehicle vehicle,
            DOCurrency targetCurrency,
            TaxStatusEnum targetTaxStatusEnum,
            bool recursive)
        {
            // Every conversion below starts from the configured base currency and converts into
            // targetCurrency and a tax status.
            var config = this.BREnvironment.SelectConfigContainer(false);

            // This is the WB but in not BC currency. If seeing it in BC currency is needed a formatted display field must be provided
            vehicle.SaleVehiclePurchaseWritebackAmount = 0;
            // Without a purchase sale link the writeback stays zero. The first output of
            // CalculateCurrencyTax is the converted amount; its tax is discarded here.
            if (vehicle.SaleVehiclePurchase != null)
            {
                this.BREnvironment.CalculateCurrencyTax(
                    config.ConfigGeneral.BaseCurrency,
                    vehicle.SaleVehiclePurchase.WritebackTaxStatusEnum,
                    vehicle.SaleVehiclePurchase.WritebackAmount,
                    vehicle.SaleVehiclePurchase.WritebackTaxAmount,
                    targetCurrency,
                    targetTaxStatusEnum,
                    out var taxedAmount,
                    out _);
                vehicle.SaleVehiclePurchaseWritebackAmount = taxedAmount;
            }

            // Cost calculations (in base currency)
            vehicle.SummaryPurchaseCostsImportAmount = 0;
            vehicle.SummaryPurchaseCostsImportTaxAmount = 0;

            vehicle.SummaryPurchaseCostsLocalAmount = 0;
            vehicle.SummaryPurchaseCostsLocalTaxAmount = 0;

            vehicle.SummaryStandardExpenseAmount = 0;
            vehicle.SummaryStandardExpenseTaxAmount = 0;

            vehicle.SummaryStandardExpenseAmountExact = 0;
            vehicle.SummaryStandardExpenseTaxAmountExact = 0;

            vehicle.SummaryStandardExpenseAmountEstimate = 0;
            vehicle.SummaryStandardExpenseTaxAmountEstimate = 0;

            vehicle.SummaryAfterSaleExpenseAmount = 0;
            vehicle.SummaryAfterSaleExpenseTaxAmount = 0;

            vehicle.SummaryAfterSaleExpenseAmountExact = 0;
            vehicle.SummaryAfterSaleExpenseTaxAmountExact = 0;

            vehicle.SummaryAfterSaleExpenseAmountEstimate = 0;
            vehicle.SummaryAfterSaleExpenseTaxAmountEstimate = 0;

            vehicle.SummaryGrossTotalCostsAmount = 0;
            vehicle.SummaryGrossTotalCostsTaxAmount = 0;

            vehicle.SummaryNetTotalCostsAmount = 0;
            vehicle.SummaryNetTotalCostsTaxAmount = 0;

            // All summaries were zeroed above, so repeated calls recompute from scratch instead of
            // adding on. Each expense is converted three times: into the requested tax status for
            // the category totals, and into Gross_TaxFull and Net_TaxFull for the gross and net
            // cost totals, which therefore ignore targetTaxStatusEnum.
            for (var curVE = 0; curVE < vehicle.VehicleExpenses.Count; curVE++)
            {
                var expense = (DOVehicleExp)vehicle.VehicleExpenses[curVE];

                // Set the current amount in the correct currency (final target values)
                this.BREnvironment.CalculateCurrencyTax(
                    config.ConfigGeneral.BaseCurrency,
                    expense.ExpenseTaxStatusEnum,
                    expense.BaseAmount,
                    expense.BaseTaxAmount,
                    targetCurrency,
                    targetTaxStatusEnum,
                    out var taxAmount,
                    out var taxTaxAmount);

                // Calculate the Gross in the correct currency (final target values, but Gross_TaxFull)
                this.BREnvironment.CalculateCurrencyTax(
                    config.ConfigGeneral.BaseCurrency,
                    expense.ExpenseTaxStatusEnum,
                    expense.BaseAmount,
                    expense.BaseTaxAmount,
                    targetCurrency,
                    TaxStatusEnum.Gross_TaxFull,
                    out var grossAmount,
                    out var grossTaxAmount);

                // Calculate the Net in the correct currency (final target values, but Net_TaxFull)
                this.BREnvironment.CalculateCurrencyTax(
                    config.ConfigGeneral.BaseCurrency,
                    expense.ExpenseTaxStatusEnum,
                    expense.BaseAmount,
                    expense.BaseTaxAmount,
                    targetCurrency,
                    TaxStatusEnum.Net_TaxFull,
                    out var netAmount,
                    out var netTaxAmount);

                // Gross and net total costs include every cost type handled in the category switch
                // except AfterSale. Example: in gross terms, Other 1000, ImportCost1 2000 and
                // AfterSale 300 give SummaryGrossTotalCostsAmount 3000.
                switch (expense.ExpenseType)
                {
                    case VehicleExpenseType.Other:
                    case VehicleExpenseType.ImportCost1:
                    case VehicleExpenseType.ImportCost2:
                    case VehicleExpenseType.ImportCost3:
                    case VehicleExpenseType.ImportCost4:
                    case VehicleExpenseType.ImportCost5:
                    case VehicleExpenseType.LocalCost1:
                    case VehicleExpenseType.LocalCost2:
                    case VehicleExpenseType.LocalCost3:
                    case VehicleExpenseType.LocalCost4:
                    case VehicleExpenseType.LocalCost5:
                    case VehicleExpenseType.LocalCostTax:
                    case VehicleExpenseType.Title_Guarantee:
                    case VehicleExpenseType.HandlingFee_Local:
                    case VehicleExpenseType.SecurityFee_Local:
                        vehicle.SummaryGrossTotalCostsAmount += grossAmount;
                        vehicle.SummaryGrossTotalCostsTaxAmount += grossTaxAmount;

                        vehicle.SummaryNetTotalCostsAmount += netAmount;
                        vehicle.SummaryNetTotalCostsTaxAmount += netTaxAmount;
                        break;
                }

                // Category totals use the amounts in the requested tax status, and expense types
                // listed in neither switch add nothing.
                switch (expense.ExpenseType)
                {
                    // Standard expenses are also split by IsEstimate, so
                    // SummaryStandardExpenseAmount always equals its Exact part plus its Estimate
                    // part.
                    case VehicleExpenseType.Other:
                        vehicle.SummaryStandardExpenseAmount += taxAmount;
                        vehicle.SummaryStandardExpenseTaxAmount += taxTaxAmount;

                        if (expense.IsEstimate)
                        {
                            vehicle.SummaryStandardExpenseAmountEstimate += taxAmount;
                            vehicle.SummaryStandardExpenseTaxAmountEstimate += taxTaxAmount;
                        }
                        else
                        {
                            vehicle.SummaryStandardExpenseAmountExact += taxAmount;
                            vehicle.SummaryStandardExpenseTaxAmountExact += taxTaxAmount;
                        }

                        break;

                    // After-sale expenses get the same exact/estimate split but stay out of the
                    // total costs above.
                    case VehicleExpenseType.AfterSale:
                        vehicle.SummaryAfterSaleExpenseAmount += taxAmount;
                        vehicle.SummaryAfterSaleExpenseTaxAmount += taxTaxAmount;

                        if (expense.IsEstimate)
                        {
                            vehicle.SummaryAfterSaleExpenseAmountEstimate += taxAmount;
                            vehicle.SummaryAfterSaleExpenseTaxAmountEstimate += taxTaxAmount;
                        }
                        else
                        {
                            vehicle.SummaryAfterSaleExpenseAmountExact += taxAmount;
                            vehicle.SummaryAfterSaleExpenseTaxAmountExact += taxTaxAmount;
                        }

                        break;

                    // The five import cost types add into one import figure, with no estimate
                    // split.
                    case VehicleExpenseType.ImportCost1:
                    case VehicleExpenseType.ImportCost2:
                    case VehicleExpenseType.ImportCost3:
                    case VehicleExpenseType.ImportCost4:
                    case VehicleExpenseType.ImportCost5:
                        vehicle.SummaryPurchaseCostsImportAmount += taxAmount;
                        vehicle.SummaryPurchaseCostsImportTaxAmount += taxTaxAmount;
                        break;

                    // Local costs also cover the local cost tax, the title guarantee and the local
                    // handling and security fees.
                    case VehicleExpenseType.LocalCost1:
                    case VehicleExpenseType.LocalCost2:
                    case VehicleExpenseType.LocalCost3:
                    case VehicleExpenseType.LocalCost4:
                    case VehicleExpenseType.LocalCost5:
                    case VehicleExpenseType.LocalCostTax:
                    case VehicleExpenseType.Title_Guarantee:
                    case VehicleExpenseType.HandlingFee_Local:
                    case VehicleExpenseType.SecurityFee_Local:
                        vehicle.SummaryPurchaseCostsLocalAmount += taxAmount;
                        vehicle.SummaryPurchaseCostsLocalTaxAmount += taxTaxAmount;
                        break;
                }
            }

            // Price calculations
            vehicle.SummaryGrossPriceAmount = 0;
            vehicle.SummaryGrossPriceTaxAmount = 0;

            vehicle.SummaryNetPriceAmount = 0;
            vehicle.SummaryNetPriceTaxAmount = 0;

            // A null status counts as not sold and takes the retail-price branch.
            if (vehicle.VehicleStatus != null && vehicle.VehicleStatus.Member == (int)VehicleStatus.Sold)
            {
                // Loaded once and kept on the vehicle, as in IsVehicleReadOnly; its Sale is not
                // loaded here.
                if (vehicle.SaleVehicleSale == null)
                {
                    vehicle.SaleVehicleSale = this.BRTrade.SelectSaleVehicle(vehicle, SaleVehicleType.Sale);
                }

                // If no sale link is found, the price summaries stay zero and GrossPriceDisplay
                // keeps whatever value it had.
                if (vehicle.SaleVehicleSale != null)
                {
                    this.BREnvironment.CalculateCurrencyTax(
                        config.ConfigGeneral.BaseCurrency,
                        vehicle.SaleVehicleSale.SalePriceTaxStatusEnum,
                        vehicle.SaleVehicleSale.SalePriceAmount,
                        vehicle.SaleVehicleSale.SalePriceTaxAmount,
                        targetCurrency,
                        TaxStatusEnum.Gross_TaxFull,
                        out var grossTaxAmount,
                        out var grossTaxTaxAmount);

                    this.BREnvironment.CalculateCurrencyTax(
                        config.ConfigGeneral.BaseCurrency,
                        vehicle.SaleVehicleSale.SalePriceTaxStatusEnum,
                        vehicle.SaleVehicleSale.SalePriceAmount,
                        vehicle.SaleVehicleSale.SalePriceTaxAmount,
                        targetCurrency,
                        TaxStatusEnum.Net_TaxFull,
                        out var netTaxAmount,
                        out var netTaxTaxAmount);

                    this.BREnvironment.CalculateCurrencyTax(
                        config.ConfigGeneral.BaseCurrency,
                        vehicle.SaleVehicleSale.WritebackTaxStatusEnum,
                        vehicle.SaleVehicleSale.WritebackAmount,
                        vehicle.SaleVehicleSale.WritebackTaxAmount,
                        targetCurrency,
                        TaxStatusEnum.Gross_TaxFull,
                        out var grossNoTaxTaxAmount,
                        out var grossNoTaxTaxTaxAmount);

                    this.BREnvironment.CalculateCurrencyTax(
                        config.ConfigGeneral.BaseCurrency,
                        vehicle.SaleVehicleSale.WritebackTaxStatusEnum,
                        vehicle.SaleVehicleSale.WritebackAmount,
                        vehicle.SaleVehicleSale.WritebackTaxAmount,
                        targetCurrency,
                        TaxStatusEnum.Net_TaxFull,
                        out var netNoTaxTaxAmount,
                        out var netNoTaxTaxTaxAmount);

                    // The sold price is the sale price less the sale writeback, each converted to
                    // gross and to net. Example: a gross sale price of 20000 and a gross writeback
                    // of 500 give SummaryGrossPriceAmount 19500.
                    vehicle.SummaryGrossPriceAmount = grossTaxAmount - grossNoTaxTaxAmount;
                    vehicle.SummaryGrossPriceTaxAmount = grossTaxTaxAmount - grossNoTaxTaxTaxAmount;

                    vehicle.SummaryNetPriceAmount = netTaxAmount - netNoTaxTaxAmount;
                    vehicle.SummaryNetPriceTaxAmount = netTaxTaxAmount - netNoTaxTaxTaxAmount;

                    // Tax is always shown separately; the writeback part is flagged for separate
                    // display only when the gross writeback is positive.
                    var formatOptions = CurrencyTaxDisplayOptions.SeperateTax |
                                        (grossNoTaxTaxAmount > 0
                                             ? CurrencyTaxDisplayOptions.SeperateNoTax
                                             : CurrencyTaxDisplayOptions.None);
                    vehicle.GrossPriceDisplay = this.BREnvironment.GetCurrencyTaxDisplay(
                        config.ConfigGeneral.BaseCurrency,
                        TaxStatusEnum.Gross_TaxFull,
                        vehicle.SummaryGrossPriceAmount,
                        formatOptions);
                }
            }
            else
            {
                // Unsold vehicles are priced from the effective retail price, converted to gross
                // and to net.
                this.BREnvironment.CalculateCurrencyTax(
                    config.ConfigGeneral.BaseCurrency,
                    vehicle.EffectiveRetailPriceTaxStatusEnum,
                    vehicle.EffectiveRetailPriceAmount,
                    vehicle.EffectiveRetailPriceTaxAmount,
                    targetCurrency,
                    TaxStatusEnum.Gross_TaxFull,
                    out var grossRetailAmount,
                    out var grossRetailTaxAmount);
                this.BREnvironment.CalculateCurrencyTax(
                    config.ConfigGeneral.BaseCurrency,
                    vehicle.EffectiveRetailPriceTaxStatusEnum,
                    vehicle.EffectiveRetailPriceAmount,
                    vehicle.EffectiveRetailPriceTaxAmount,
                    targetCurrency,
                    TaxStatusEnum.Net_TaxFull,
                    out var netRetailAmount,
                    out var netRetailTaxAmount);

                // Get the tax status of the ORC (or Other2Price) and if this particular company wants to include in the vehicle price
                decimal grossTaxAmount = 0;
                decimal grossTaxTaxAmount = 0;
                // The Other2 price is added only when VehicleProfitIncludeORC is set; otherwise
                // its parts stay zero. Example: gross retail 15000 and gross Other2 1000 give
                // 16000 when it is included and 15000 when it is not.
                if (config.VehicleProfitIncludeORC)
                {
                    this.BREnvironment.CalculateCurrencyTax(
                        config.ConfigGeneral.BaseCurrency,
                        vehicle.Other2PriceTaxStatusEnum,
                        vehicle.Other2PriceAmount,
                        vehicle.Other2PriceTaxAmount,
                        targetCurrency,
                        TaxStatusEnum.Gross_TaxFull,
                        out grossTaxAmount,
                        out grossTaxTaxAmount);
                }

                decimal netTaxAmount = 0;
                decimal netTaxTaxAmount = 0;
                if (config.VehicleProfitIncludeORC)
                {
                    this.BREnvironment.CalculateCurrencyTax(
                        config.ConfigGeneral.BaseCurrency,
                        vehicle.Other2PriceTaxStatusEnum,
                        vehicle.Other2PriceAmount,
                        vehicle.Other2PriceTaxAmount,
                        targetCurrency,
                        TaxStatusEnum.Net_TaxFull,
                        out netTaxAmount,
                        out netTaxTaxAmount);
                }

                // SummaryGrossPriceAmount is always Gross_TaxFull
                vehicle.SummaryGrossPriceAmount = grossRetailAmount + grossTaxAmount;
                vehicle.SummaryGrossPriceTaxAmount = grossRetailTaxAmount + grossTaxTaxAmount;
                vehicle.SummaryNetPriceAmount = netRetailAmount + netTaxAmount;
                vehicle.SummaryNetPriceTaxAmount = netRetailTaxAmount + netTaxTaxAmount;

                vehicle.GrossPriceDisplay = this.BREnvironment.GetCurrencyTaxDisplay(
                    config.ConfigGeneral.BaseCurrency,
                    TaxStatusEnum.Gross_TaxFull,
                    vehicle.SummaryGrossPriceAmount,
                    CurrencyTaxDisplayOptions.SeperateTax);
            }

            // Recursion reaches only the vehicle cost expense, which PopulateVehicleExpense fills
            // if the vehicle has one.
            if (recursive)
            {
                var vehicleCost = vehicle.GetVehicleExpenseVehicleCost();

                if (vehicleCost != null)
                {
                    this.PopulateVehicleExpense(vehicleCost);
                }
            }
        }

        public string ValidatePassengerVehicleVIN(string vin)
        {
            // An empty result means the VIN passed both checks; otherwise the result holds one
            // message.
            var result = string.Empty;

            // Length is read directly, so vin must not be null. The length must be exactly 17
            // before the content check runs, so at most one message is returned.
            if (vin.Length != 17)
            {
                result += baa.bjd.Op();
            }
            else if (               
                vin.IndexOf(baa.bjd.OQ(), StringComparison.InvariantCultureIgnoreCase) >= 0 ||
                vin.IndexOf(baa.bjd.Oq(), StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                // Either of the two substrings, matched without regard to case and found anywhere
                // in the VIN, produces this message.
                result += baa.bjd.OR();
            }

            return result;
        }

        /// <summary>
        ///     Performs a duplicate search for a vehicle based on the vehicle.VIN parsed based on the configuration setting
        /// </summary>
        /// <param name="vehicleIn"> The vehicle the user has input </param>
        /// <param name="plateVin"> The plate/vin number to search </param>
        /// <param name="fieldName"> The DataObject fieldname (for use in the error message) </param>
        /// <exception cref="ValidationException">
        ///     Thrown if there rules were met to a perform a detection, but a DataObjectDuplicateException was found
        /// </exception>
        public void PerformDuplicateVehicleDetection(DOVehicle vehicleIn, string plateVin, string fieldName)
        {
            // Whether detection runs is decided by configuration, not by the caller.
            var configContainer = this.BREnvironment.SelectConfigContainer(false);

            var checkDuplicates = false;
            switch (configContainer.VehicleDuplicateDetectionMethod)
            {
                // OnInsert checks only vehicles whose original persistence status is New, so edits
                // to stored vehicles are not checked.
                case VehicleDuplicateDetectionMethod.OnInsert:
                    if (vehicleIn.OriginalPersistenceStatus == ObjectPersistenceStatus.New)
                    {
                        checkDuplicates = true;
                    }

                    break;
                // OnInsertAndUpdate checks every save.
                case VehicleDuplicateDetectionMethod.OnInsertAndUpdate:
                    checkDuplicates = true;
                    break;
                // None, and any value not listed, skips detection.
                case VehicleDuplicateDetectionMethod.None:
                default:
                    break;
            }

            // A null, empty or whitespace plate/VIN skips the search even when detection is on.
            if (checkDuplicates && !String.IsNullOrWhiteSpace(plateVin))
            {
                // One trimmed value is matched against both RegNo and VIN, so a plate typed into
                // the VIN field still finds a match, and the reverse.
                var dbColl = this.DAVehicle.SelectWhere(typeof(DOVehicle), "(RegNo = @0 OR VIN = @0)", plateVin.Trim());
                // The vehicle being edited is excluded by id, so re-saving a stored vehicle does
                // not match itself.
                var dbDuplicates = dbColl.GetItems<DOVehicle>(v => v.VehicleId != vehicleIn.VehicleId);

                var duplicateDescriptions = string.Empty;
                foreach (DOVehicle vehicle in dbDuplicates)
                {
                    // Each match is populated so that its Caption can be listed.
                    this.PopulateVehicle(vehicle);
                    duplicateDescriptions += "* " + vehicle.Caption;

                    // A newline follows each entry only when there is more than one match, so a
                    // single match gives one line with no trailing break.
                    if (dbDuplicates.Count > 1)
                    {
                        duplicateDescriptions += Environment.NewLine;
                    }
                }

                // Any match gives a non-blank list because each entry starts with "* ", so one or
                // more duplicates always ends in the exception.
                if (!String.IsNullOrWhiteSpace(duplicateDescriptions))
                {
                    // fieldName is made plural by appending "s". Example: fieldName "VIN" with two
                    // matches gives "The following VINs match the one you just entered:" followed
                    // by the two lines.
                    if (dbDuplicates.Count > 1)
                    {
                        duplicateDescriptions = "The following " + fieldName + "s match the one you just entered:" +
                                                Environment.NewLine + duplicateDescriptions;
                    }
                    else
                    {
                        duplicateDescriptions = "The following " + fieldName + " matches the one you just entered:" +
                                                Environment.NewLine + duplicateDescriptions;
                    }

                    // The method returns nothing, so this exception is the only signal that
                    // duplicates were found.
                    throw new ValidationException(duplicateDescriptions)
                    {
                        ExceptionTitle = "A Vehicle Deduplication Exception Occurred" + (dbDuplicates.Count > 1 ? "s" : String.Empty) + "."
                    };
                }
            }
        }
    }
}
