/*
 * Saves a sale in one pass: it validates the sale, refreshes its captions and profit figures, and
 * removes duplicate or orphaned products. It then writes the sale and its customers, vehicles,
 * products, payments, finance, opportunity and audit rows inside one transaction. Configured event
 * scripts run before and after the save. For new sales only, a dealer-aftercare task may be
 * created once the transaction has committed. The two private helpers build the
 * semicolon-separated vehicle and customer captions that are stored on the sale before it is
 * written.
 */
using System;
using System.Linq;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Constants;

namespace Welvorio.Package.Core.BusinessRules
{
    public partial class BRTrade : BRBase
    {
        // Saves a sale and its related data (the sale customers, products).
        // Note this follows a flat save pattern.
        public void SaveSale(DOSale oldObject, DOSale newObject)
        {
            // The config container is read once and drives the two event scripts, the opportunity
            // auto-win flag and nothing else in this method.
            var config = this.GeneralRules().SelectConfigContainer();
            this.IsSystemReadOnly();

            // A blank or whitespace-only script name skips the pre-save script. The script
            // receives the unsaved sale, so it runs before any validation below.
            if (config.EventScriptOnSaleSaving.Trim().Length > 0)
            {
                BRScripting.ExecuteEventScriptOnSale(config.EventScriptOnSaleSaving, newObject);
            }

            //Check verify the sales customers has been specified
            if (newObject.SaleCustomers.Count == 0)
            {
                throw new ValidationException("Unable to save sale without selecting any any customers");
            }

            //Reload old object since persistence status can be set to New on the object...
            if (oldObject == null && newObject.PersistenceStatus != ObjectPersistenceStatus.New)
            {
                // When the caller passes no old object for an existing sale, the stored sale is
                // reloaded so later saves and comparisons work against persisted state rather than
                // treating everything as new.
                oldObject = SelectSale(newObject.SaleId, true);
            }

            // The entry status is kept in a local so the post-commit hook at the end tests the
            // status the sale had before saving, not whatever it holds afterwards.
            var persistenceStatus = newObject.PersistenceStatus;
            // A read-only sale returns silently with nothing persisted, even though the pre-save
            // script and the customer check have already run.
            var readOnly = IsSaleReadOnly(oldObject);
            if (readOnly)
            {
                return;
            }

            (string vehicleSaleCaption, string vehiclePurchaseCaption) = GetSaleVehicleNames(newObject);

            // Captions are rebuilt on every save from the current customers and vehicles, so they
            // follow any edits made to those collections.
            newObject.VehicleCustomer = GetCustomersCaption(newObject);
            newObject.VehicleSale = vehicleSaleCaption;
            newObject.VehiclePurchase = vehiclePurchaseCaption;

            // Profit and fee fields are only recalculated when finance details are present; a sale
            // without finance keeps whatever profit values it already had.
            if (newObject.SaleFinance != null)
            {
                CalculateSaleProfitFinTerm(newObject);
                CalculateSaleProfitCostEstFee(newObject);
                CalculateSaleProfitCostSecRegFee(newObject);
                CalculateSaleProfitAdminFee(newObject);
                CalculateSaleProfitCostReferralFee(newObject);
                CalculateSaleProfitServiceFee(newObject);
            }

            var deliveryCreated = false;
            var serviceCreated = false;

            var newInspectionVehicles = new DOBaseCollection();
            var newCovidVehicles = new DOBaseCollection();
            var newReconVehicles = new DOBaseCollection();
            var newCleanVehicles = new DOBaseCollection();
            var newReInspectionVehicles = new DOBaseCollection();


            // The loop runs from the last index down so that removing the current product does not
            // shift any product still to be visited. It also means the last Delivery or Service
            // product in the list is the one kept. For example, with [Delivery A, Service B,
            // Delivery C], C is kept at index 2, B at index 1, and A is removed at index 0.
            for (var i2 = newObject.SaleProducts.Count - 1; i2 >= 0; i2--)
            {
                var prod = (DOSaleProduct) newObject.SaleProducts[i2];

                if (prod.ProductClass == ProductClass.Delivery)
                {
                    if (deliveryCreated)
                    {
                        newObject.SaleProducts.Remove(prod);
                    }
                    else
                    {
                        deliveryCreated = true;
                    }
                }
                else if (prod.ProductClass == ProductClass.Service)
                {
                    if (serviceCreated)
                    {
                        newObject.SaleProducts.Remove(prod);
                    }
                    else
                    {
                        serviceCreated = true;
                    }
                }

                // These vehicle-linked product classes are only valid for a vehicle that belongs
                // to this sale, and at most one of each class is kept per vehicle.
                if (prod.ProductClass == ProductClass.VehicleStatus ||
                    prod.ProductClass == ProductClass.VehicleSetAside ||
                    prod.ProductClass == ProductClass.VehicleToDoList ||
                    prod.ProductClass == ProductClass.VehicleCompliance ||
                    prod.ProductClass == ProductClass.VehicleCleanSteps ||
                    prod.ProductClass == ProductClass.VehicleNotes)
                {
                    var vehicleFound = false;

                    // Linear scan over the sale vehicles; the product is kept only if some sale
                    // vehicle has the same VehicleId.
                    foreach (var sv in newObject.SaleVehicles)
                    {
                        if (((DOSaleVehicle) sv).VehicleId == prod.VehicleId)
                        {
                            vehicleFound = true;
                        }
                    }

                    if (!vehicleFound)
                    {
                        newObject.SaleProducts.Remove(prod);
                        // Skipping the rest of the body is needed because the product has already
                        // been removed and must not reach the per-class duplicate checks.
                        continue; //move onto the next product
                    }

                    if (prod.ProductClass == ProductClass.VehicleStatus)
                    {
                        //Remove the 'vehicle status' product if one already exists for same vehicle
                        if (newInspectionVehicles.Contains(prod.VehicleId))
                        {
                            newObject.SaleProducts.Remove(prod);
                        }
                        else
                        {
                            // The first product of this class for a vehicle records that vehicle
                            // in the tracking collection; later products for the same vehicle hit
                            // the Contains check above and are removed.
                            newInspectionVehicles.Add(newObject.SaleVehicles.Get(prod.VehicleId));
                        }
                    }
                    else if (prod.ProductClass == ProductClass.VehicleSetAside)
                    {
                        prod.MviFields = prod.MviFields;

                        //Remove the 'vehicle mviFields' product if one already exists for same vehicle
                        if (newCovidVehicles.Contains(prod.VehicleId))
                        {
                            newObject.SaleProducts.Remove(prod);
                        }
                        else
                        {
                            newCovidVehicles.Add(newObject.SaleVehicles.Get(prod.VehicleId));
                        }
                    }
                    else if (prod.ProductClass == ProductClass.VehicleToDoList)
                    {
                        prod.CustomFieldsMbi = prod.CustomFieldsMbi;

                        //Remove the 'VehicleToDoList' product if one already exists for same vehicle
                        if (newReconVehicles.Contains(prod.VehicleId))
                        {
                            newObject.SaleProducts.Remove(prod);
                        }
                        else
                        {
                            newReconVehicles.Add(newObject.SaleVehicles.Get(prod.VehicleId));
                        }
                    }
                    else if (prod.ProductClass == ProductClass.VehicleCompliance)
                    {
                        //Remove the 'vehicle compliance' product if one already exists for same vehicle
                        if (newReInspectionVehicles.Contains(prod.VehicleId))
                        {
                            newObject.SaleProducts.Remove(prod);
                        }
                        else
                        {
                            newReInspectionVehicles.Add(newObject.SaleVehicles.Get(prod.VehicleId));
                        }
                    }
                    else if (prod.ProductClass == ProductClass.VehicleNotes)
                    {
                        //Remove the 'vehicle notes' product if one already exists for same vehicle
                        if (newCleanVehicles.Contains(prod.VehicleId))
                        {
                            newObject.SaleProducts.Remove(prod);
                        }
                        else
                        {
                            newCleanVehicles.Add(newObject.SaleVehicles.Get(prod.VehicleId));
                        }
                    }
                    else if (prod.ProductClass == ProductClass.VehicleCleanSteps)
                    {
                        prod.CustomFieldsCleanVehicle = prod.CustomFieldsCleanVehicle;

                        //Remove the 'Clean Vehicle Steps' product if one already exists for same vehicle
                        if (newCovidVehicles.Contains(prod.VehicleId))
                        {
                            newObject.SaleProducts.Remove(prod);
                        }
                        else
                        {
                            newCovidVehicles.Add(newObject.SaleVehicles.Get(prod.VehicleId));
                        }
                    }
                }


                // Only existing sales are checked. Each incomplete vehicle action triggers a fresh
                // reload of the stored sale, so the number of reloads grows with the number of
                // such products.
                if (oldObject != null &&
                    prod.ProductClass == ProductClass.VehicleAction &&
                    prod.WorkflowStatusEnum == WorkflowStatus.Incomplete)
                {
                    //Ensures if already completed on server then cannot uncomplete vehicle action
                    var saleFromServer = SelectSale(oldObject.Id, true);

                    foreach (DOSaleProduct sp in saleFromServer.SaleProducts)
                    {
                        if (sp.SaleProductId == prod.SaleProductId &&
                            sp.WorkflowStatusEnum == WorkflowStatus.Complete)
                            prod = sp;
                    }
                }
            }

            // Opportunity handling applies only to new sales; for existing sales opport stays null
            // and nothing is saved for it below.
            DOOpportunity opport = null;
            if (newObject.PersistenceStatus == ObjectPersistenceStatus.New)
            {
                // An explicit OpportId is loaded directly. Otherwise the latest opportunity for
                // the primary customer is chosen and its id is written back onto the sale.
                if (newObject.OpportId != Guid.Empty)
                {
                    opport = SelectOpportunity(newObject.OpportId, false);
                }
                else
                {
                    opport = SelectLatestOpportunityInternal(newObject.PrimarySaleCustomer.CustomerId, newObject);
                    newObject.OpportId = opport.OpportId;
                }

                // Auto-winning needs a found opportunity, the config flag and a Normal record
                // type. The change is only held in memory here and is saved inside the
                // transaction.
                if (opport != null && config.OpportAutoWonOnSaleCreated &&
                    newObject.RecordType == SaleRecordType.Normal)
                {
                    opport.StatusEnum = OpportunityStatus.WonAutoClosed;
                    opport.AutoClosedDate = DataAccess.CurrentDateTime;
                }
            }

            DOBaseCollection auditExport = null;
            // For existing on-loan sales, an audit of loan-agreement fields is built before saving
            // by comparing old and new vehicles, products and finance. oldObject is available here
            // because it was reloaded above whenever it was missing for a non-new sale.
            if (newObject.PersistenceStatus != ObjectPersistenceStatus.New
                && newObject.SaleStatusEnum == SaleStatus.OnLoan)
            {
                var loanAgreementFieldsExtenSpec = (DOExtenSpec)BusinessRuleFactory.ExtenSpecChecksBase.SelectExtensionSpecs(ExtenSpecType.LoanAgreementFields, false).FirstOrDefault();
                // With no loan-agreement extension spec configured, no audit is produced and
                // auditExport stays null.
                if (loanAgreementFieldsExtenSpec != null)
                {
                    var oldObject2 = new DOBaseCollection();
                    oldObject2.Add(oldObject.SaleVehicles);
                    oldObject2.Add(oldObject.SaleProducts);
                    oldObject2.Add(oldObject.SaleFinance);
                    var newObject2 = new DOBaseCollection();
                    newObject2.Add(newObject.SaleVehicles);
                    newObject2.Add(newObject.SaleProducts);
                    newObject2.Add(newObject.SaleFinance);
                    auditExport = ExporterDABroker.AuditExport(oldObject2, newObject2, loanAgreementFieldsExtenSpec, false);
                }
            }

            // Listeners are notified before the transaction starts, so they hear about the change
            // even if the save below rolls back.
            BroadcastChangesToListeners(newObject);

            // Every write from here to the commit shares one transaction. Any exception rolls it
            // back and is rethrown, so the caller sees the original error.
            var txnBegan = DataAccess.BeginTransaction();
            try
            {
                // The sale row is saved first, before its child collections.
                DataAccess.Save(oldObject, newObject);

                // Each customer's Sequence is set to its list position so the stored order matches
                // the collection order; for example, the third customer gets Sequence 2.
                for (var i = 0; i < newObject.SaleCustomers.Count; i++)
                {
                    var saleCustomer = (DOSaleCustomer) newObject.SaleCustomers[i];

                    //Save the index order as well
                    if (saleCustomer.Sequence != i)
                        saleCustomer.Sequence = i;

                    // Linking a new sale customer to an inactive contact reactivates that contact
                    // and saves it within the same transaction.
                    if (saleCustomer.PersistenceStatus == ObjectPersistenceStatus.New
                        && saleCustomer.Customer != null && !saleCustomer.Customer.Active)
                    {
                        saleCustomer.Customer.Active = true;

                        BusinessRuleFactory.ContactBase.SaveContactBase(null, saleCustomer.Customer);
                    }
                }

                // When there is no old sale, null is passed as the old collection.
                DataAccess.Save(oldObject?.SaleCustomers, newObject.SaleCustomers);

                // Each new sale vehicle is paired with the old vehicle that has the same Id, or
                // with null when the vehicle was added in this edit.
                foreach (DOSaleVehicle saleVehNew in newObject.SaleVehicles)
                {
                    DOSaleVehicle saleVehOld = null;

                    if (oldObject != null)
                        saleVehOld = oldObject.SaleVehicles.Get(saleVehNew.Id) as DOSaleVehicle;

                    SaveSaleVehicleInternalCheckSpecialPurchase(saleVehOld, oldObject, saleVehNew, newObject);
                }

                // This second pass finds vehicles present in the old sale but absent from the new
                // one, and passes null as the new vehicle so removals go through the same helper.
                if (oldObject != null)
                {
                    foreach (DOSaleVehicle saleVehOld in oldObject.SaleVehicles)
                    {
                        var saleVehNew = newObject.SaleVehicles.Get(saleVehOld.Id) as DOSaleVehicle;
                        if (saleVehNew == null)
                        {
                            SaveSaleVehicleInternalCheckSpecialPurchase(saleVehOld, oldObject, saleVehNew, newObject);
                        }
                    }
                }

                // Products are saved after the de-duplication loop, so removed duplicates and
                // orphans are not persisted as part of the new collection.
                DataAccess.Save(oldObject?.SaleProducts, newObject.SaleProducts);
                DataAccess.Save(oldObject?.SalePayments, newObject.SalePayments);
                DataAccess.Save(oldObject?.SaleFinance, newObject.SaleFinance);

                if (opport != null)
                {
                    SaveOpportunity(null, opport);
                }

                // Audit rows are written only when the comparison produced at least one entry.
                if (auditExport != null && auditExport.Count > 0)
                {
                    DataAccess.Save(null, auditExport);
                }

                // Tasks are generated from the old and new sale before commit, so a failure here
                // also rolls back the sale.
                BusinessRuleFactory.TaskBase.GenerateTasks(oldObject, newObject);

                DataAccess.CommitTransaction(txnBegan);
            }
            catch
            {
                DataAccess.RollbackTransaction(txnBegan);
                throw;
            }


            //Execute the script one more time this time after save.
            if (config.EventScriptOnSaleSaved.Trim().Length > 0)
            {
                // The post-save script runs after commit, so an exception thrown here leaves the
                // saved sale in place and skips the aftercare hook below.
                BRScripting.ExecuteEventScriptOnSale(config.EventScriptOnSaleSaved, newObject);
            }


            // Apply automated sale hooks
            if (persistenceStatus == ObjectPersistenceStatus.New) // Only applicable for new sales
            {
                // The dealer aftercare extension spec decides whether a new sale queues an
                // aftercare task; with no spec configured nothing happens.
                var repsoLoginExtendedSpec = BusinessRuleFactory.ExtenSpecChecksBase
                    .SelectExtensionSpecs(ExtenSpecType.DealerAftercareRepso, false);

                if (repsoLoginExtendedSpec.Count > 0)
                {
                    var repsoLoginConfig =
                        (DOExtenSpec)repsoLoginExtendedSpec.FirstOrDefault();

                    var createTask = false;

                    // A task is created in one of three cases: the sync setting is
                    // AfterClientCreatedRecord; the setting is AfterClientSolidCreatedRecord and
                    // the sale is Live or OnLoan; or the setting's integer value equals the sale
                    // status's integer value.
                    if (repsoLoginConfig.VehWorkshipSaleStatusSync ==
                        SaleSyncStatusType.AfterClientCreatedRecord)
                    {
                        createTask = true;
                    }
                    else if (repsoLoginConfig.VehWorkshipSaleStatusSync
                             == SaleSyncStatusType.AfterClientSolidCreatedRecord
                             && (newObject.SaleStatusEnum == SaleStatus.Live
                                 || newObject.SaleStatusEnum == SaleStatus.OnLoan))
                    {
                        createTask = true;
                    }
                    else if ((int)repsoLoginConfig.VehWorkshipSaleStatusSync == (int)newObject.SaleStatusEnum)
                    {
                        createTask = true;
                    }

                    if (createTask)
                    {
                        // The task is created Ready and High priority, named after the sale
                        // caption, linked to the sale by object and id, and assigned to the server
                        // user.
                        var task = BusinessRuleFactory.TaskBase.CreateTask(TaskType.CreateSaleDealerAftercare,
                            TaskStatus.Ready, TaskPriority.High);
                        task.Name = newObject.Caption;
                        task.Sale1 = newObject;
                        task.Sale1Id = task.Sale1.Id;
                        task.AssigneeId = GeneralConstants.ServerUserId;

                        BusinessRuleFactory.TaskBase.SaveTask(null, task);
                    }
                }
            }
        }


        // Creates and returns a csv string containing the details of a sale
        private (string SaleVehicles, string PurchaseVehicles) GetSaleVehicleNames(DOSale sale)
        {
            // Both strings start empty so the separator is only added between entries, never
            // before the first one.
            var purchaseVehicles = string.Empty;
            var saleVehicles = string.Empty;

            foreach (DOSaleVehicle sv in sale.SaleVehicles)
            {
                // A missing vehicle is loaded and cached on the sale vehicle, so later code in the
                // same save reuses it; a vehicle that still cannot be found is left out of the
                // captions.
                if (sv.Vehicle == null)
                    sv.Vehicle = BusinessRuleFactory.Vehicle.SelectVehicle(sv.VehicleId, false);

                if (sv.Vehicle != null)
                {
                    // Each entry is the stock number, then the registration only when it is
                    // non-empty, then the manufacture year and model caption, using the comma and
                    // space constants.
                    var txt = sv.Vehicle.StockNo.ToString();

                    if (sv.Vehicle.RegNo.Length > 0)
                        txt = txt + Constants.Comma + sv.Vehicle.RegNo;

                    txt = txt + Constants.Comma + sv.Vehicle.ManuYear +
                          Constants.Space + sv.Vehicle.ManuModelCaption;

                    // Purchase and Sale vehicles go into separate strings joined with the
                    // semicolon constant; vehicles of any other type appear in neither.
                    if (sv.SaleVehicleType == SaleVehicleType.Purchase)
                    {
                        if (purchaseVehicles.Length > 0)
                        {
                            purchaseVehicles += Constants.SemiColon;
                        }

                        purchaseVehicles = purchaseVehicles + txt;
                    }
                    else if (sv.SaleVehicleType == SaleVehicleType.Sale)
                    {
                        if (saleVehicles.Length > 0)
                        {
                            saleVehicles += Constants.SemiColon;
                        }

                        saleVehicles = saleVehicles + txt;
                    }
                }
            }

            return (SaleVehicles: saleVehicles, PurchaseVehicles: purchaseVehicles);
        }


        // Creates and returns a csv string containing the details of the sale's customers.
        private string GetCustomersCaption(DOSale sale)
        {
            var customersCaption = string.Empty;

            // Customers are listed in collection order; a missing customer is loaded and cached,
            // and one that cannot be found is skipped without leaving an empty slot.
            foreach (DOSaleCustomer sc in sale.SaleCustomers)
            {
                if (sc.Customer == null)
                    sc.Customer = BusinessRuleFactory.ContactBase.SelectContactBase(sc.CustomerId, false);

                if (sc.Customer != null)
                {
                    // The semicolon is added only once the caption already holds a name, so one
                    // customer gives just its caption and two give both joined by one semicolon.
                    if (customersCaption != Constants.EmptyString)
                    {
                        customersCaption += Constants.SemiColon;
                    }

                    customersCaption += sc.Customer.Caption;
                }
            }

            return customersCaption;
        }
    }
}
