/*
 * Loads, fills in, saves and deletes opportunity activities for the BRTrade business rules, and
 * turns trade-in or vehicle-wanted activities into vehicle records. Reads go through
 * DataAccessProvider queries or the SearchOpportunityActivities procedure, and optionally through
 * PopulateOpportunityActivity, which resolves related contacts, the vehicle and lookups.
 * CopyAppraisalToVehicle depends on that step for its condition captions and issue list. Saving
 * runs any configured event script before validation and again after commit, and writes the
 * activity and its parent opportunity in one transaction. Other helpers pick a web-lead
 * salesperson per dealership by round robin, resize activity images and derive a vehicle from a
 * vehicle-wanted request.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;

using GarveRo.Core.Common.Constants;
using GarveRo.Core.Common.Exceptions;

using GarveRo.Core.BusinessRules;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Text;
using System.Linq;

namespace Welvorio.Package.Core.BusinessRules
{
    public partial class BRTrade : BRBase
    {

        #region Select Activities
        /// <summary>
        /// Returns null when no row has this id; in that case neither the referral method nor the
        /// related objects are loaded.
        /// </summary>
        public DOOpportunityActivity SelectOpportunityActivity(Guid id, bool recursive) {			
			DOOpportunityActivity activity = (DOOpportunityActivity) DataAccessProvider.SelectById(typeof(DOOpportunityActivity), id);
			if (activity != null)
			{
                // The referral method lookup is resolved even when recursive is false, so callers
                // always get it without a full populate.
                activity.ReferralMethod = BRSite.SelectLookupExternal(activity.ReferralMethodId);
				if (recursive) {
					PopulateOpportunityActivity(activity);
				}
			}
			return activity;
		}

        /// <summary>
        /// Runs the activity search for one opportunity with no vehicle filter. The result is
        /// sorted with the result-date comparer and the first row is taken, or null when the search
        /// returns nothing.
        /// </summary>
        private DOOpportunityActivityResult GetLatestOpportunityActivity(Guid opportunityId)
        {
            DOBaseCollection collection = SearchOpportunityActivities(opportunityId, Guid.Empty);

            if (collection != null && collection.Count > 0)
            {
                // The comparer sorts the collection in place, so the order of the searched
                // collection changes before the first element is read.
                collection.Sort(new OpportunityActivityResultDateComparer(true));
                return (DOOpportunityActivityResult)collection[0];
            }
            return null;
        }


        /// <summary>
        /// Unlike the id overload, a missing activity number raises DataAccessException instead of
        /// returning null.
        /// </summary>
        public DOOpportunityActivity SelectOpportunityActivity(int activityNo, bool recursive) {			
			DOOpportunityActivity activity = (DOOpportunityActivity) DataAccessProvider.SelectWhereSingleObject(typeof(DOOpportunityActivity), "ActivityNo = @ActivityNo", new object[1]{activityNo});
			if (activity == null) {
				throw new DataAccessException("Cannot find Opportunity Activity with Activity No " + activityNo + ".");
			}
			if (recursive) {			
				PopulateOpportunityActivity(activity);
			}
			return activity;
		}

        /// <summary>
        /// Returns at most one activity, or null when none matches the vehicle.
        /// </summary>
        public DOOpportunityActivity SelectLatestOpportunityActivityForVehicle(Guid vehicleId)
        {
            // The subquery picks a single ActivityId ordered by StartDate descending, so the
            // newest start wins. The CustomerVehicle join is inner and already requires the
            // vehicle id, so only activities on opportunities whose contact is linked to this
            // vehicle qualify. NOLOCK lets SQL Server read rows that are not yet committed.
            DOBaseCollection actCol = DataAccessProvider.SelectWhere(typeof(DOOpportunityActivity), @"ActivityId IN (
SELECT TOP 1 oa2.ActivityId
FROM OpportunityActivity oa2 WITH (NOLOCK)
JOIN Opportunity op2 WITH (NOLOCK) ON oa2.OpportId=op2.OpportId
JOIN CustomerVehicle cv2 WITH (NOLOCK) ON cv2.VehicleId=@VehicleId AND cv2.CustomerId=op2.ContactId 
JOIN Contact tc2 WITH (NOLOCK) ON cv2.CustomerId=tc2.ContactId 
LEFT OUTER JOIN Vehicle tv2 WITH (NOLOCK) ON oa2.VehicleId=tv2.VehicleId 
WHERE oa2.VehicleId = @VehicleId OR cv2.VehicleId = @VehicleId 
ORDER BY oa2.StartDate DESC)", new object[1] { vehicleId });

            if (actCol != null && actCol.Count > 0)
            {
                return (DOOpportunityActivity)actCol[0];
            }
            return null;
        }


		/// <summary>
		/// Fills in navigation properties on an activity that has already been loaded. Each related
		/// object is fetched only when its id is not Guid.Empty, so unset references stay as they
		/// were.
		/// </summary>
		public void PopulateOpportunityActivity(DOOpportunityActivity opportActivity) {

            // Customer			
            if (opportActivity.CustomerId != System.Guid.Empty)
            {
                opportActivity.Customer = BRContact.SelectContactBase(opportActivity.CustomerId, false);
            }

            // Vehicle			
            if (opportActivity.VehicleId != System.Guid.Empty) {
                opportActivity.Vehicle = BRVehicle.SelectVehicle(opportActivity.VehicleId, false);
            }

            // Sales person							
            if (opportActivity.SalesPersonId != System.Guid.Empty)
            {
                // The salesperson comes from the admin users collection rather than a direct
                // contact select. It is taken from that collection by id through Get.
                opportActivity.SalesPerson = (DOContactBase)BRContact.SelectUsersAdmin().Get(opportActivity.SalesPersonId);
            }

            // Company			
            if (opportActivity.CompanyId != System.Guid.Empty) {
                opportActivity.Company = BRContact.SelectContactBase(opportActivity.CompanyId, false);
            }

            // Price-my-trade activities also carry three condition enums and two id lists that
            // need turning into lookup objects for display and for CopyAppraisalToVehicle.
            if (opportActivity.ActivityType == OpportunityActivityType.PriceMyTrade)
            {
                opportActivity.PriceMyTradeExteriorCondition = BRSite.SelectLookupInternal(LookupInternalCollection.TradeCondition, opportActivity.PriceMyTradeExteriorConditionEnum);
                opportActivity.PriceMyTradeInteriorCondition = BRSite.SelectLookupInternal(LookupInternalCollection.TradeCondition, opportActivity.PriceMyTradeInteriorConditionEnum);
                opportActivity.PriceMyTradeTyresCondition = BRSite.SelectLookupInternal(LookupInternalCollection.TradeCondition, opportActivity.PriceMyTradeTyresConditionEnum);

                // Ids that resolve to no lookup are skipped. The lookup lists are added to and not
                // cleared first, so populating the same object twice adds each lookup again.
                foreach (Guid featureId in opportActivity.PriceMyTradeFeatureIds)
                {
                    DOLookupExternal look = BRSite.SelectLookupExternal(featureId);
                    if (look != null)
                    {
                        opportActivity.PriceMyTradeFeatureLookups.Add(look);
                    }
                }

                foreach (Guid issueId in opportActivity.PriceMyTradeIssueIds)
                {
                    DOLookupExternal look = BRSite.SelectLookupExternal(issueId);
                    if (look != null)
                    {
                        opportActivity.PriceMyTradeIssueLookups.Add(look);
                    }
                }

                if (opportActivity.PriceMyTradeAppraisedById != Guid.Empty)
                {
                    opportActivity.PriceMyTradeAppraisedBy = BRContact.SelectContactBase(opportActivity.PriceMyTradeAppraisedById, false);
                }

            }
		}

		
		/// <summary>
		/// This is a convenience method that calls the Save(oldObject, newObject) method.
		/// This saves the changes to the data in the newObject paramater to the database.
		/// Note: This method will check if the object have changed before saves. Use the property "IsModified" to determine if the object needs saving.
		/// </summary>
		/// <param name="newObject">The new object to save the changes of to the database.</param>
		public void SaveOpportunityActivity(DOOpportunityActivity oldObject, DOOpportunityActivity newObject) {
			SaveOpportunityActivity(oldObject, newObject, null);
		}
		
		/// <summary>
		/// Save order: load config, run the saving script, validate, resolve the parent
		/// opportunity, then save both in one transaction and run the saved script. The saving
		/// script runs before validation, so a script that sets CustomerId or dates affects whether
		/// the checks pass.
		/// </summary>
		public void SaveOpportunityActivity(DOOpportunityActivity oldObject, DOOpportunityActivity newObject, DOOpportunity opportunityDefaults) {
            DOConfigContainer config = BRSite.SelectConfigContainer();
            this.IsSystemReadOnly();

            if (config.EventScriptOnActivitySaving.Trim().Length > 0)
            {
                BREventScript.ExecuteEventScriptOnOpportunityActivity(config.EventScriptOnActivitySaving, newObject);
            }

			// A customer is required for every activity type; the start/end check below applies
			// only to appointments.
			if (newObject.CustomerId == System.Guid.Empty) {
				throw new ValidationException("Unable to save opportunity activity. No customer assigned.");
			}
			if (newObject.ActivityType == OpportunityActivityType.Appointment && newObject.StartDate > newObject.EndDate) {
				throw new ValidationException("Unable to save opportunity activity. Start date cannot be greater than End date.");
			}
			DOOpportunity opportunity = null;
			// A new activity with no opportunity is attached to the customer's latest opportunity
			// from SelectLatestOpportunityInternal. That opportunity may itself be new, and the
			// activity takes its OpportId before either is saved.
			if (newObject.PersistenceStatus == ObjectPersistenceStatus.New && newObject.OpportId == Guid.Empty) {
				//New disembodied opportunity if passed creating a new activity only
				opportunity = SelectLatestOpportunityInternal(newObject.CustomerId, newObject);
				newObject.OpportId = opportunity.OpportId;

                // opportunityDefaults only seed origin and next-action fields, and only on a
                // freshly created opportunity, so an existing opportunity keeps its own values.
                if (opportunityDefaults != null && opportunity.PersistenceStatus == ObjectPersistenceStatus.New)
                {
                    opportunity.OriginEnum = opportunityDefaults.OriginEnum;
                    opportunity.NextAct = opportunityDefaults.NextAct;
                    opportunity.NextActId = opportunityDefaults.NextActId;
                    opportunity.NextActDate = opportunityDefaults.NextActDate;
                }

                AssignOpportunityActivityRefs(newObject, opportunity);
			} else if (newObject.OpportId != Guid.Empty) {
				opportunity = SelectOpportunity(newObject.OpportId, true);
				AssignOpportunityActivityRefs(newObject, opportunity);
			}

			// The flag from BeginTransaction is handed back to Commit or Rollback. If either save
			// throws, both are rolled back together and the exception is rethrown.
			bool isFirstTransaction = DataAccessProvider.BeginTransaction();
			try {
				DataAccessProvider.Save(oldObject, newObject);
				if (opportunity != null) {
					SaveOpportunity(null, opportunity);
				}
				DataAccessProvider.CommitTransaction(isFirstTransaction);
			} catch {
				DataAccessProvider.RollbackTransaction(isFirstTransaction);
				throw;
			}

            // The saved script runs only after a successful commit; a rethrown exception from the
            // transaction skips it.
            if (config.EventScriptOnActivitySaved.Trim().Length > 0)
			{
                BREventScript.ExecuteEventScriptOnOpportunityActivity(config.EventScriptOnActivitySaved, newObject);
			}			
		}		

		
		/// <summary>
		/// This method requests that the Opportunity Activity passed be delete from the database.
		/// </summary>
		/// <param name="opportActivity">
		/// An Opportunity Activity (with only its Id populated) to delete from the database.
		/// </param>
		public void DeleteOpportunityActivity(DOOpportunityActivity opportActivity) {
			// Only the activity row is deleted here; the parent opportunity is left untouched.
			bool isFirstTransaction = DataAccessProvider.BeginTransaction();
			try {
				DataAccessProvider.Delete(opportActivity);
				DataAccessProvider.CommitTransaction(isFirstTransaction);
			} catch {
				DataAccessProvider.RollbackTransaction(isFirstTransaction);
				throw;
			}			
		}

		/// <summary>
		/// The procedure is scoped by the session's owner and owner company; Guid.Empty for
		/// vehicleId is what GetLatestOpportunityActivity passes for no vehicle filter. Every
		/// returned row is populated, so one search triggers lookup and contact selects for each
		/// row.
		/// </summary>
		public DOBaseCollection SearchOpportunityActivities(Guid opportunityId, Guid vehicleId)
		{
			// Execute procedure
            DOBaseCollection collection = DataAccessProvider.ExecuteProcedureCollection(typeof(DOOpportunityActivityResult), "SearchOpportunityActivities", new object[4]{base.CurrentUserSession.OwnerId, base.CurrentUserSession.OwnerCompanyId, opportunityId, vehicleId});

            foreach (DOOpportunityActivityResult obj in collection)
			{
				this.PopulateOpportunityActivity(obj);
			}

			return collection;
		}

        /// <summary>
        /// Passing the minimum and maximum date constants makes the range cover every activity of
        /// the type.
        /// </summary>
        public DOBaseCollection SelectOpportunityActivites(OpportunityActivityType opportActType)
        {
            //Call the overloaded method and pass the max and min dates
            return this.SelectOpportunityActivites(opportActType, GeneralConstants.MinimumDate, GeneralConstants.MaximumDate);
        }

        /// <summary>
        /// An activity qualifies only when its whole span lies inside the range. For example, one
        /// running past endDate is excluded even if it starts inside it. Rows are reporting
        /// objects, not populated activities.
        /// </summary>
        public DOBaseCollection SelectOpportunityActivites(OpportunityActivityType opportActType, DateTime startDate, DateTime endDate)
        {
            //Naming confusing, but return opportunity activities that start on or after the start date, and end on or before the end date
            return DataAccessProvider.SelectWhere(typeof(DOOpportunityActivityReporting), "StartDate >= @StartDate AND EndDate <= @EndDate AND ActivityType = @ActivityType", new object[3] { startDate, endDate, opportActType });
        }

        public DOBaseCollection SelectOpportunityActivitiesByType(Guid opportunityId, OpportunityActivityType opportActType)
        {
            return SelectOpportunityActivitiesByType(opportunityId, opportActType, true);
        }

        /// <summary>
        /// Uses the same search procedure as SearchOpportunityActivities but filters by type in
        /// memory. Population runs only for matching rows, and only when recursive is true, so
        /// non-matching rows cost no extra selects.
        /// </summary>
        public DOBaseCollection SelectOpportunityActivitiesByType(Guid opportunityId, OpportunityActivityType opportActType, bool recursive)
        {
            // Execute procedure
            DOBaseCollection actCollAll = DataAccessProvider.ExecuteProcedureCollection(typeof(DOOpportunityActivityResult), "SearchOpportunityActivities", new object[4] { base.CurrentUserSession.OwnerId, base.CurrentUserSession.OwnerCompanyId, opportunityId, Guid.Empty });
            DOBaseCollection actCollType = new DOBaseCollection();
            // Process results to get row for activity type
            foreach (DOOpportunityActivityResult actRow in actCollAll)
            {
                if (actRow.ActivityType == opportActType)
                {
                    if (recursive)
                    {
                        PopulateOpportunityActivity(actRow);
                    }
                    actCollType.Add(actRow);
                }
            }

            return actCollType;
        }
		#endregion

		#region Methods

        /// <summary>
        /// Chooses the salesperson for a web opportunity according to the configured assignment
        /// scheme.
        /// </summary>
        public Guid GetWebOpportunitySalespersonId(Guid dealershipId)
        {
            //Implementation differs by config
            DOConfigContainer config = BRSite.SelectConfigContainer();

            //Just return the default if no assignment
            if (config.OpportWebAssignmentScheme == OpportunityAssignmentScheme.DefaultOnly || dealershipId == Guid.Empty)
            {
                return config.OpportWebDefaultSalespersonId;
            }

            if (config.OpportWebAssignmentScheme == OpportunityAssignmentScheme.RoundRobin)
            {
                //Find all enabled sales people, don't include the dealer principal
                DOBaseCollection users = BRContact.SelectUsers(Guid.Empty, false);

                // Keeps users whose AgencyRole falls between SalesNew and SalesRetail and who
                // belong to the dealership. This relies on the enum ordering of those roles.
                users = users.GetItems<DOContactBase>(ft =>
                    ft.AgencyRole >= AgencyRole.SalesNew &&
                    ft.AgencyRole <= AgencyRole.SalesRetail &&
                    ft.DealershipId == dealershipId
                );
                
                //Sort by caption to get consistent order
                users.Sort(new ContactBaseCaptionComparer());

                // If the dealership has no eligible salespeople, the default is returned and the
                // stored last salesperson is not changed.
                Guid opportunitySalespersonId = config.OpportWebDefaultSalespersonId;

                if (users.Count > 0)
                {
                    //get the last salesperson who recieved a web opportunity
                    //note: this is an imperfect implementation (only handles web split across multiple agents, which is apparently what the client wants)
                    Guid lastSalespersonId = BRSite.SelectSystemVariableOpportWebLastSalespersonId(dealershipId);

                    // Example with sorted users A, B, C: last was B (index 1) gives C; last was C
                    // (index 2, the final index) wraps to A. When the index is negative, for
                    // instance when the stored id is not among the users, A is used.
                    int currentIndex = users.IndexOf(users.Get(lastSalespersonId));
                    if (currentIndex < 0)
                    {
                        //use the first available
                        opportunitySalespersonId = users[0].Id;
                    }
                    else if (currentIndex >= users.Count - 1)
                    {
                        //wrap around to the first
                        opportunitySalespersonId = users[0].Id;
                    }
                    else
                    {
                        //get the next user
                        opportunitySalespersonId = users[currentIndex + 1].Id;
                    }

                    //Save the last person used
                    BRSite.SaveSystemVariableOpportWebLastSalespersonId(dealershipId, opportunitySalespersonId);
                }

                return opportunitySalespersonId;
            }

            // Any scheme other than DefaultOnly and RoundRobin gets Guid.Empty, so callers must
            // handle an unassigned result.
            return Guid.Empty;

        }

        /// <summary>
        /// Creates the helper lazily on first use and reuses it for later calls on this instance.
        /// </summary>
        protected ImageHelper ImageHelper
        {
            get
            {
                if (byr == null)
                {
                    byr = new ImageHelper();
                }
                return byr;
            }
        }

        /// <summary>
        /// Fits the image into an 800x600 box with CreateThumbnail and re-encodes it as JPEG. The
        /// bitmap is disposed once the bytes have been produced, so the returned array does not
        /// depend on it.
        /// </summary>
        public byte[] ResizeActivityImage(byte[] bytes)
        {
            //Resize if >800x600
            using (Bitmap bmp = ImageHelper.CreateThumbnail(bytes, new Size(800, 600)))
            {
                return ImageHelper.ConvertImageToBytes(bmp, ImageFormat.Jpeg);
            }
        }

        /// <summary>
        /// Copies descriptive fields from a price-my-trade or vehicle-wanted activity onto a
        /// vehicle as external lookups. For any other activity type every source stays empty or
        /// zero, and the vehicle is left unchanged. A field is written only when its source is
        /// non-blank or positive, so existing vehicle values are never cleared.
        /// </summary>
        public void CopyOpportunityActivityToVehicle(DOOpportunityActivity activity, DOVehicle vehicle, bool createLookups, bool saveLookups)
        {
            var make = string.Empty;
            var model = string.Empty;
            var variant = string.Empty;

            if (activity.ActivityType == OpportunityActivityType.PriceMyTrade)
            {
                make = activity.PriceMyTradeMake;
                model = activity.PriceMyTradeModel;
                variant = activity.PriceMyTradeVariant;
            } else if (activity.ActivityType == OpportunityActivityType.VehicleWanted)
            {
                make = activity.VehicleWantedMake;
                model = activity.VehicleWantedModel;
                variant = activity.VehicleWantedVariant;
            }

            if (!string.IsNullOrWhiteSpace(make))
            {
                // createLookups and saveLookups are passed straight to the lookup resolver, which
                // controls whether an unknown caption becomes a new lookup and whether it is
                // stored.
                vehicle.VehicleManufacturer = BRSite.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.ManufacturerList, make, createLookups, saveLookups, null);
                vehicle.ManuId = vehicle.VehicleManufacturer.LookupExternalId;
            }
                
            // The model is resolved under the manufacturer lookup, and the variant under the
            // model. A blank make leaves any manufacturer already on the vehicle in place, so the
            // model is then matched against that existing manufacturer.
            if (!string.IsNullOrWhiteSpace(model) && vehicle.VehicleManufacturer != null)
            {
                vehicle.VehicleModel = BRSite.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.ModelList, model, createLookups, saveLookups, vehicle.VehicleManufacturer);
                vehicle.ModelId = vehicle.VehicleModel.LookupExternalId;
            }

            
            if (!string.IsNullOrWhiteSpace(variant) && vehicle.VehicleModel != null)
            {
                vehicle.VehicleVariant = BRSite.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VariantList, variant, createLookups, saveLookups, vehicle.VehicleModel);
                vehicle.VariantId = vehicle.VehicleVariant.LookupExternalId;
            }

            var transmission = string.Empty;

            if (activity.ActivityType == OpportunityActivityType.PriceMyTrade)
            {
                transmission = activity.PriceMyTradeTransmission;
            }
            else if (activity.ActivityType == OpportunityActivityType.VehicleWanted)
            {
                transmission = activity.VehicleWantedTransmission;
            }

            if (!string.IsNullOrWhiteSpace(transmission))
            {
                vehicle.Transmission = BRSite.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.TransmissionDescription, transmission, createLookups, saveLookups, null);
                vehicle.TransmissionId = vehicle.Transmission.LookupExternalId;
            }

            var bodyStyle = string.Empty;

            // Body style, and seat count further down, exist only on vehicle-wanted activities;
            // odometer and engine size come only from price-my-trade.
            if (activity.ActivityType == OpportunityActivityType.VehicleWanted)
            {
                bodyStyle = activity.VehicleWantedBodyStyle;
            }

            if (!string.IsNullOrWhiteSpace(bodyStyle))
            {
                vehicle.BodyStyle = BRSite.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.BodyStyle, bodyStyle, createLookups, saveLookups, null);
                vehicle.BodyStyleId = vehicle.BodyStyle.LookupExternalId;
            }

            var fuelType = string.Empty;

            if (activity.ActivityType == OpportunityActivityType.PriceMyTrade)
            {
                fuelType = activity.PriceMyTradeFuelType;
            }
            else if (activity.ActivityType == OpportunityActivityType.VehicleWanted)
            {
                fuelType = activity.VehicleWantedFuelType;
            }

            if (!string.IsNullOrWhiteSpace(fuelType))
            {
                vehicle.FuelType1 = BRSite.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.FuelType1, fuelType, createLookups, saveLookups, null);
                vehicle.FuelType1Id = vehicle.FuelType1.LookupExternalId;
            }

            var extColor = string.Empty;

            if (activity.ActivityType == OpportunityActivityType.PriceMyTrade)
            {
                extColor = activity.PriceMyTradeExtColor;
            }
            else if (activity.ActivityType == OpportunityActivityType.VehicleWanted)
            {
                extColor = activity.VehicleWantedColour;
            }

            if (!string.IsNullOrWhiteSpace(extColor))
            {
                vehicle.ExtColor1 = BRSite.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.DetailedColorId, extColor, createLookups, saveLookups, null);
                vehicle.ExtColor1Id = vehicle.ExtColor1.LookupExternalId;
            }

            var odo = 0;

            if (activity.ActivityType == OpportunityActivityType.PriceMyTrade)
            {
                odo = activity.PriceMyTradeOdometer;
            }

            if (odo > 0)
            {
                // The odometer is always recorded in kilometres and dated by the activity's
                // creation date, not by the time of the copy.
                vehicle.OdometerUnit = BRSite.SelectLookupInternal(LookupInternalCollection.VehicleOdometerUnit, (int)VehicleOdometerUnit.Kilometer);
                vehicle.OdoUnitId = vehicle.OdometerUnit.Id;
                vehicle.OdoReading = odo;
                vehicle.OdoDate = activity.CreatedDate;
            }

            //Engine size
            var engineSize = 0;

            if (activity.ActivityType == OpportunityActivityType.PriceMyTrade)
            {
                engineSize = activity.PriceMyTradeEngineSize;
            }

            if (engineSize > 0)
            {
                vehicle.EngineSize = engineSize;
            }

            var seatCount = 0;

            if (activity.ActivityType == OpportunityActivityType.VehicleWanted)
            {
                seatCount = activity.VehicleWantedSeatCount;
            }

            if (seatCount > 0)
            {
                vehicle.SeatNo = seatCount;
            }
        }

        /// <summary>
        /// Turns a price-my-trade appraisal into vehicle data. The activity should already be
        /// populated, otherwise the condition captions and the issue list below come out empty.
        /// </summary>
        public void CopyAppraisalToVehicle(DOOpportunityActivity activity, DOVehicle vehicle)
        {
            // Falls back to the activity's salesperson when no appraiser is recorded.
            vehicle.AppraisedBy = activity.PriceMyTradeAppraisedById != Guid.Empty ? activity.PriceMyTradeAppraisedById : activity.SalesPersonId;
            vehicle.AdminFlagsRegisteredLocal = true; // because the appraisal needed a rego to be entered
            vehicle.AppraisalAmount = activity.PriceMyTradeFinalEstimate;

            vehicle.RegNo = activity.PriceMyTradeRegNo;
            vehicle.VIN = activity.PriceMyTradeVin;
            vehicle.ManuYear = activity.PriceMyTradeYear;

            // Called with create and save both true, so unknown make, model and other captions are
            // stored as new lookups.
            CopyOpportunityActivityToVehicle(activity, vehicle, true, true);

            vehicle.ExteriorFeatureIds = activity.PriceMyTradeFeatureIds;

            vehicle.Other2PriceAmount = activity.PriceMyTradeRUCDue;
            vehicle.RoadUserEnd = activity.PriceMyTradeRUCEndKm;
            // The outstanding flag is derived from the amount due: any positive RUC due sets it,
            // and zero or less clears it.
            vehicle.AdminFlagsRoadUserChargesOutstanding = activity.PriceMyTradeRUCDue > 0;
            vehicle.AdminFlagsRoadUserChargesApply = activity.PriceMyTradeRUCApply;


            //Update vehicle notes
            var notes = new List<string>();

            notes.Add("--------Web Trade----------");

            notes.Add("External condition: " + (activity.PriceMyTradeExteriorCondition != null ? activity.PriceMyTradeExteriorCondition.Caption : string.Empty));
            notes.Add("Internal condition: " + (activity.PriceMyTradeInteriorCondition != null ? activity.PriceMyTradeInteriorCondition.Caption : string.Empty));
            notes.Add("Tyre condition: " + (activity.PriceMyTradeTyresCondition != null ? activity.PriceMyTradeTyresCondition.Caption : string.Empty));
            // The minimum-date constant stands for no service date and prints as unknown; other
            // dates use the day, abbreviated month and year pattern.
            notes.Add("Last serviced: " + (activity.PriceMyTradeLastService != GeneralConstants.MinimumDate ? activity.PriceMyTradeLastService.ToString("d MMM yyyy") : "unknown"));
            notes.Add("Known issues: " + ((activity.PriceMyTradeIssueLookups.Count == 0) ? "none" : "as outlined below"));
            
            foreach(DOBase lookup in activity.PriceMyTradeIssueLookups)
            {
                notes.Add("- " + lookup.Caption);
            }

            notes.Add("as outlined below");
            notes.Add("--------Reconditioning Costs----------");
            // The {0:c} format uses the current culture's currency symbol and decimals.
            notes.Add("Paint and Panel: " + string.Format("{0:c}", activity.PriceMyTradeReconditioningCostPaintAndPanel));
            notes.Add("Mechanical: " + string.Format("{0:c}", activity.PriceMyTradeReconditioningCostMechanical));
            notes.Add("Electrical and Interior: " + string.Format("{0:c}", activity.PriceMyTradeReconditioningCostElectrical));
            notes.Add("Grooming: " + string.Format("{0:c}", activity.PriceMyTradeReconditioningCostGrooming));
            notes.Add("Other: " + string.Format("{0:c}", activity.PriceMyTradeReconditioningCostOther));

            // The joined notes replace any existing appraisal notes rather than adding to them.
            vehicle.AppraisalNotes = string.Join(Environment.NewLine, notes);

            // Create a vehicle image
            List<byte[]> images = activity.Images;

            if (images.Count > 0)
            {
                foreach (var image in images)
                {
                    // GetRandomFileName yields a random short name with an extension; that
                    // extension is dropped and .JPG added, so each image gets a distinct
                    // JPEG-style name.
                    string fileName = Path.GetFileNameWithoutExtension(Path.GetRandomFileName());

                    fileName = fileName + ".JPG";

                    DOVehicleAttachment vehicleImage = BRVehicle.CreateVehicleImage(vehicle, image, fileName);
                    vehicle.VehicleImages.Add(vehicleImage);
                }

                // The loaded flag is set only when at least one image was added, so an activity
                // without images leaves the vehicle's image state as it was.
                vehicle.VehicleImagesLoaded = true;
            }
        }


        /// <summary>
        /// Builds an unsaved vehicle from a vehicle-wanted request. Lookups are created as needed
        /// but not saved, because saveLookups is false.
        /// </summary>
        public DOVehicle CreateVehicleFromVehicleWanted(DOOpportunityActivity vehicleWanted, bool mapFromTos)
        {
            DOVehicle vehicle = new DOVehicle();

            // default to none
            vehicle.VehicleClass = (VehicleClass)(-1);

            this.CopyOpportunityActivityToVehicle(vehicleWanted, vehicle, true, false);

            if (mapFromTos)
            {
                DateTime currentDate = this.BRSite.GetCurrentDateTime();

                // Make up some data so it feels more real, since the VW doesn't store all of the data we need

                // YearFrom YearTo
                if (vehicleWanted.VehicleWantedYearFrom == 0) vehicleWanted.VehicleWantedYearFrom = GeneralConstants.MinimumDate.Year;
                // Zero bounds are replaced on the activity itself, so the caller's vehicle-wanted
                // object is changed too. A missing YearFrom falls back to the minimum date's year,
                // and a missing YearTo becomes next year.
                if (vehicleWanted.VehicleWantedYearTo == 0) vehicleWanted.VehicleWantedYearTo = currentDate.Year + 1;
                // The midpoint uses Math.Round, which by default rounds halves to even: 2010 and
                // 2015 give 2012.5, which becomes 2012.
                int year = (int)Math.Round((vehicleWanted.VehicleWantedYearFrom + vehicleWanted.VehicleWantedYearTo) / 2.0);
                vehicle.ManuYear = year;

                // OdoFrom OdoTo
                if (vehicleWanted.VehicleWantedOdoTo == 0) vehicleWanted.VehicleWantedOdoTo = int.MaxValue;
                // The long cast stops the sum from overflowing when OdoTo has been set to
                // int.MaxValue. With both bounds unset, 0 + 2147483647 gives 1073741823.5, which
                // rounds to 1073741824.
                int odoReading = (int)Math.Round(((long)vehicleWanted.VehicleWantedOdoFrom + vehicleWanted.VehicleWantedOdoTo) / 2.0);
                vehicle.OdoReading = odoReading;

                // EngineSizeFrom EngineSizeTo
                if (vehicleWanted.VehicleWantedEngineSizeTo == 0) vehicleWanted.VehicleWantedEngineSizeTo = int.MaxValue;
                // Same midpoint rule as the odometer, so an open upper bound produces a very large
                // engine size.
                int engineSize = (int)Math.Round(((long)vehicleWanted.VehicleWantedEngineSizeFrom + vehicleWanted.VehicleWantedEngineSizeTo) / 2.0);
                vehicle.EngineSize = engineSize;

                // PriceFrom PriceTo
                if (vehicleWanted.VehicleWantedPriceTo == 0) vehicleWanted.VehicleWantedPriceTo = 1000000;
                // Decimal division keeps the half, and Math.Round then rounds it to a whole amount
                // with halves to even: a range from 10000 to 15001 gives 12500.5 and then 12500.
                decimal price = Math.Round((vehicleWanted.VehicleWantedPriceFrom + vehicleWanted.VehicleWantedPriceTo) / 2);
                vehicle.RetailPriceAmount = price;

            }

            return vehicle;
        }

        #endregion

        #region Finance methods

        /// <summary>
        /// Uses the Not_Applicable tax status when the caller does not supply one.
        /// </summary>
        public DOFinanceCalculation CalculateFinanceTerms(DOVehicle vehicle)
        {
            return this.CalculateFinanceTerms(vehicle, TaxStatusEnum.Not_Applicable);
        }

        #endregion

    }

}
