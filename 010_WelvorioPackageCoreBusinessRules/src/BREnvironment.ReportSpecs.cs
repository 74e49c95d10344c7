using System;
using System.Collections.Generic;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.DataObjects;
using GarveRo.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.Common.Exceptions;
using Welvorio.Package.Core.DataAccess;
using GarveRo.Core.Common;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Resources;

namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// A business rule component for the Environment entity.
    /// </summary>
    public partial class BREnvironment : BRBase
    {
        /// <summary>
        /// Selects all the DOReportSpec's in the matching the includeId and includeInactive, or include inactive dealerships
        /// </summary>
        /// <param name="includeId">Id of the record to include regardless of the status</param>
        /// <param name="includeInactive">Include inactive records</param>
        /// <returns>All the DOReportSpec's in the matching the includeId and includeInactive, or include inactive dealerships</returns>
        public DOBaseCollection SelectReportSpecs(Guid includeId, Boolean includeInactive)
        {
            // Every read goes through the shared environment cache, so the result reflects the
            // cache refresh rules in GetLatestReportSpecCollection rather than a fresh database
            // query.
            DOBaseCollection reportSpecCollection = GetLatestReportSpecCollection();

            if (!includeInactive)
            {
                // GetActiveItems keeps the record matching includeId even when it is inactive, so
                // a form can still show the spec it already points to; Guid.Empty keeps only
                // active records.
                reportSpecCollection = reportSpecCollection.GetActiveItems(includeId);
            }

            return reportSpecCollection;
        }
      
        /// <summary>
        /// Selects all the DOReportSpec's in the matching the specified type, the includeId and includeInactive, or include inactive dealerships
        /// </summary>
        /// <param name="reportSpecType">Report Spec type</param>
        /// <param name="includeId">Id of the record to include regardless of the status</param>
        /// <param name="includeInactive">Include inactive records</param>
        /// <returns>All the DOReportSpec's in the matching the specified type, the includeId and includeInactive, or include inactive dealerships</returns>
        public DOBaseCollection SelectReportSpecs(ReportSpecType reportSpecType, Guid includeId, Boolean includeInactive)
        {
            DOBaseCollection returnCollection = new DOBaseCollection();

            foreach (DOReportSpec reportSpec in SelectReportSpecs(includeId, includeInactive))
            {
                // NotSet acts as "all ordinary types": it returns everything except TestHarness
                // and WebService specs, which only appear when their type is asked for explicitly.
                if ((reportSpecType == ReportSpecType.NotSet && reportSpec.SpecType != ReportSpecType.TestHarness && reportSpec.SpecType != ReportSpecType.WebService)
                     || reportSpec.SpecType == reportSpecType)
                {
                    returnCollection.Add(reportSpec);
                }
            }

            return returnCollection;
        }

        /// <summary>
        /// Selects all the DOReportSpec's in the matching the specified function, the includeId and includeInactive, or include inactive dealerships
        /// </summary>
        /// <param name="specFunc">Function</param>
        /// <param name="includeId">Id of the record to include regardless of the status</param>
        /// <param name="includeInactive">Include inactive records</param>
        /// <returns>All the DOReportSpec's in the matching the specified type, the includeId and includeInactive, or include inactive dealerships</returns>
        private DOBaseCollection SelectReportSpecs(ReportSpecFunction specFunc, Guid includeId, Boolean includeInactive)
        {
            DOBaseCollection returnCollection = new DOBaseCollection();

            foreach (DOReportSpec reportSpec in SelectReportSpecs(includeId, includeInactive))
            {
                // Matching is on the function alone, whatever the spec type, so SaveReportSpec
                // deactivates same-function specs of every type.
                if (reportSpec.SpecFunc == specFunc)
                {
                    returnCollection.Add(reportSpec);
                }
            }

            return returnCollection;
        }

        /// <summary>
        /// Selects all the DOReportSpec's in the matching the specified type (less the specified report spec Id)
        /// </summary>
        /// <param name="reportSpecCollection">Report Spec collection</param>
        /// <param name="reportSpecType">Report Spec type</param>
        /// <returns>All the DOReportSpec's in the matching the specified type (less the specified report spec Id)</returns>
        private DOBaseCollection SelectReportSpecs(DOBaseCollection reportSpecCollection, ReportSpecType reportSpecType)
        {
            DOBaseCollection returnCollection = new DOBaseCollection();

            foreach (DOReportSpec reportSpec in reportSpecCollection)
            {
                if (reportSpec.SpecType == reportSpecType)
                {
                    returnCollection.Add(reportSpec);
                }
            }

            return returnCollection;
        }

        /// <summary>
        /// Updates the lookup values of the DOReportSpec
        /// </summary>
        /// <param name="reportSpecCollection">Report Spec Collection</param>
        private void UpdateReportSpecLookups(DOBaseCollection reportSpecCollection)
        {
            foreach (DOReportSpec reportSpec in reportSpecCollection)
            {
                // Lookups are resolved once per cache load, so these properties reflect the lookup
                // values at the time the cache was filled.
                reportSpec.SpecTypeLookup = SelectLookupInternal(LookupInternalCollection.ReportSpecType, (Int32)reportSpec.SpecType);
                reportSpec.SpecFuncLookup = SelectLookupInternal(LookupInternalCollection.ReportSpecFunction, (Int32)reportSpec.SpecFunc);
            }

            //Get report param sets (and assign to report spec)
            DOBaseCollection reportParamSetCollection = Dbe.SelectWhere(typeof(DOReportParamSet), DOReportParamSet.FilterActive);

            // Only active parameter sets are attached; a set whose spec was filtered out by the
            // licence, or no longer exists, is skipped instead of raising an error.
            foreach (DOReportParamSet reportParamSet in reportParamSetCollection)
            {
                DOReportSpec reportSpec = (DOReportSpec)reportSpecCollection.Get(reportParamSet.ReportSpecId);

                if (reportSpec != null)
                {
                    reportParamSet.ReportSpec = reportSpec;
                    reportSpec.ReportParamSets.Add(reportParamSet);
                }
            }
        }

        /// <summary>
        /// Saves a report spec
        /// </summary>
        /// <param name="oldObject">Old DOReportSpec object</param>
        /// <param name="newObject">New DOReportSpec object</param>
        public void SaveReportSpec(DOReportSpec oldObject, DOReportSpec newObject)
        {
            // With no old object supplied for an existing record, the cached copy is fetched so
            // the edit rules below still apply; this includes inactive specs so a deactivated spec
            // can be found.
            if (oldObject == null && newObject.PersistenceStatus != ObjectPersistenceStatus.New)
            {
                oldObject = (DOReportSpec)SelectReportSpecs(Guid.Empty, true).Get(newObject.ReportSpecId);
            }

            if (oldObject != null)
            {
                // Non-custom specs, and any change of the custom flag itself, may only alter
                // fields outside this list, for example Active or the parameter sets; changing
                // Reference, Comment, type, function or IsCustom throws.
                if (!oldObject.IsCustom || !newObject.IsCustom)
                {
                    if (oldObject.Reference != newObject.Reference || oldObject.Comment != newObject.Comment ||
                        oldObject.SpecType != newObject.SpecType || oldObject.SpecFunc != newObject.SpecFunc || oldObject.IsCustom != newObject.IsCustom)
                    {
                        throw new ValidationException("Saving report spec failed because only custom report specs can be edited.");
                    }
                }
            }
            
            // When enforcing unique functions, get all active records with the same spec type and spec function and set them inactive
            DOBaseCollection reportSpecDataObjectsToDeactivate = new DOBaseCollection();

            // Only one active spec may hold a given function. Saving an active spec with a
            // function set marks every other active spec with that function inactive, and those
            // changes are saved in the same transaction.
            if (newObject.SpecFunc != ReportSpecFunction.NotSet && newObject.Active)
            {
                DOBaseCollection reportSpecCollection = SelectReportSpecs(newObject.SpecFunc, Guid.Empty, false);

                foreach (DOReportSpec reportSpec in reportSpecCollection)
                {
                    // Ignore the report spec being saved
                    if (reportSpec.ReportSpecId != newObject.ReportSpecId)
                    {
                        // These objects come from the cache collection, so the flag is changed on
                        // the cached instances too; if the transaction fails, the cache is not
                        // invalidated and still holds them as inactive.
                        reportSpec.Active = false;
                        reportSpecDataObjectsToDeactivate.Add(reportSpec);
                    }
                }
            }

            // The flag returned here shows whether this call opened the transaction, and is passed
            // to Commit and Rollback so that an outer transaction is left alone.
            Boolean beginTransaction = Dbe.BeginTransaction();

            try
            {
                if (reportSpecDataObjectsToDeactivate.Count > 0)
                {
                    Dbe.Save(null, reportSpecDataObjectsToDeactivate);
                }

                // oldObject can be null
                Dbe.Save(oldObject, newObject);
                // oldObject.ReportParamSets can be null
                // newObject.ReportParamSets won't be null
                Dbe.Save(oldObject?.ReportParamSets, newObject.ReportParamSets);
                Dbe.CommitTransaction(beginTransaction);

                // The cache is cleared only after a successful commit, so a rolled-back save never
                // forces a reload.
                InvalidateReportSpecCache();
            }
            catch
            {
                Dbe.RollbackTransaction(beginTransaction);
                throw;
            }
        }

        /// <summary>
        /// Delete a report spec
        /// </summary>
        /// <param name="reportSpec">DOReportSpec object</param>
        public void DeleteReportSpec(DOReportSpec reportSpec)
        {
            // Only custom specs can be deleted; built-in specs may only be deactivated or edited
            // through SaveReportSpec.
            if (!reportSpec.IsCustom)
            {
                throw new ValidationException("Deleting report spec failed because only custom report specs can be deleted.");
            }

            Boolean beginTransaction = Dbe.BeginTransaction();

            try
            {
                // Parameter sets are deleted before their spec so that no row is left pointing at
                // a deleted spec.
                Dbe.Delete(reportSpec.ReportParamSets);
                Dbe.Delete(reportSpec);

                Dbe.CommitTransaction(beginTransaction);

                InvalidateReportSpecCache();
            }
            catch
            {
                Dbe.RollbackTransaction(beginTransaction);
                throw;
            }
        }

        /// <summary>
        /// Get's the latest report spec collection, used by the the cached methods
        /// </summary>
        /// <returns></returns>
        private DOBaseCollection GetLatestReportSpecCollection()
        {
            String key = GetKey(nameof(GetLatestReportSpecCollection));

            Boolean forceReload = false;

            if (base.CacheMode != CacheMode.Disabled)
            {
                // Check modified date, is it the lastest?
                DateTime cacheHit = ((DABase)Dbe).CurrentDateTime;

                // The database is checked for changes at most once every CacheSecondsLicence
                // seconds per key. In between, the cached collection is returned even if it is out
                // of date.
                if (BRBase.EnvironmentCache.GetCacheHit(key).AddSeconds(CacheSecondsLicence) < cacheHit)
                {
                    DateTime lastCacheDate = BRBase.EnvironmentCache.GetCacheCreation(key);
                    // The collection is reloaded only when a spec was modified after the cache was
                    // created. A save through this class also clears the cache directly.
                    DateTime lastModifiedDate = this.GetReportSpecLatestDate();

                    // When no spec exists the date is DateTime.MinValue, so this never forces a
                    // reload.
                    forceReload = lastModifiedDate > lastCacheDate;
                    
                    // Update cache hit date
                    BRBase.EnvironmentCache.SetCacheHit(key, cacheHit);
                }
            }

            DOBaseCollection reportSpecCollection = BRBase.EnvironmentCache.GetCollection(key);
                
            if (reportSpecCollection == null || forceReload)
            {
                reportSpecCollection = Dbe.SelectOrderBy(typeof(DOReportSpec), "Reference");

                // This filtering runs before the collection is cached, so client-edition users
                // never receive these specs from any SelectReportSpecs overload, and includeId
                // cannot bring them back.
                DOLicense license = this.Licensing.SelectLicence();

                if (license.ElbelioEdition == ElbelioEdition.Client)
                {
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_AccountantsStockList); //Accountant's Stock List
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_AccPurchaseOrder); //Accounts Purchase Order
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_AccSaleInvoice); //Accounts Sale Invoice
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_AccSalePaymentReceipt); //Account Sale Payment Invoice
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_AccStatement); //Account Statement
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_BuyAtGateAgreement); //Buy at gate agreement
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_CommissionReport); //Sales commision report
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_DeliveryChecklist); //Delivery checklist
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_ExtraSalesTransactions); //Extra Sales Transaction
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_FinanceApplication); //Finance Application
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_FinanceSalesLog); //Finance Sales Log
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_FinanceQuote); //Finance Quote
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_InTransitStockList); //In Transit Stock List
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_ManagersSales); //Managers Sales
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_ManagersStockList); //Managers Stock List
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_MoneyOutstanding); //Money Outstanding
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_MR13BTextOnly); //MR13B Text Only
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_OnBehalfAgreement);
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_OpenOpportunities); // Show all opportunities that are not converted, lost or aborted
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_OpportunityEnquiry); // Opportunity - Enquiry
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_OpportunityFeedback); // Opportunity - Feedback
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_OpportunityFollowUp); // Opportunity - Follow Up
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_OpportunityManagement); // Opportunity Management
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_OpportunityNote);
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_OpportunityOutgoingEmail);
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_OpportunityIncomingEmail);
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_OpportunityOutgoingSMS);
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_OpportunityIncomingSMS);
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_OpportunityPriceMyTrade);
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_OpportunityQuote); // Opportunity - Quote
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_OpportunityTestDrive); // Opportunity - Test Drive
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_OpportunityVehicleWanted); // Opportunity - Vehicle Wanted
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_PartInventory); // Part Inventory
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_ProductSales);
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_SaleFollowUpReport);
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_ReferralMethodReport);
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_SalePaymentReceipt);
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_StockPurchase); // Stock Purchase
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_VehicleCostChart);
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_VehicleExpensesReport);
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_VehicleExpensePaymentsReport);
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_VehicleFinancialDetails);
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_VOSA); //VOSA
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_WholesaleInvoice); //Wholesale Invoice
                    reportSpecCollection.Remove(ExternalConstants.ReportSpecId_HistoricalSalesTrends); // Historical Sales Trends
                }
                
                // Lookups and parameter sets are attached before caching so every reader gets
                // fully populated specs.
                UpdateReportSpecLookups(reportSpecCollection);

                BRBase.EnvironmentCache.SetCollection(key, reportSpecCollection, ((DABase)Dbe).CurrentDateTime);
            }


            // A copy of the cached list is returned, so callers that filter or remove items do not
            // change the cache.
            return reportSpecCollection.GetAllItems();
        }

        /// <summary>
        /// Get's the latest modified date of the DOReportSpec, used by the the cached methods
        /// </summary>
        /// <returns></returns>
        private DateTime GetReportSpecLatestDate()
        {
            // The newest modified date of any spec; it is only compared with the cache creation
            // time.
            DOReportSpec dataObject = (DOReportSpec)Dbe.SelectWhereSingleObject(typeof(DOReportSpec), DOReportSpec.FilterLastModified);

            if (dataObject != null)
            {
                return dataObject.ModifiedDate;
            }

            return DateTime.MinValue;
        }

        /// <summary>
        /// Invalidates the data object collections cache
        /// </summary>
        public void InvalidateReportSpecCache()
        {
            String key = this.GetKey(nameof(GetLatestReportSpecCollection));

            BRBase.EnvironmentCache.Invalidate(key);
        }
    }
}
