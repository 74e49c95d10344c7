using System;
using System.Collections;
using System.Data;
using System.IO;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules.FuelSaverSoap;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Events;
using Welvorio.Utilities.Common.Text;
using ImageResize = Welvorio.Utilities.Common.Text.ImageResize;
using Welvorio.Utilities.Common.Thread;
using System.Drawing;

namespace Welvorio.Package.Core.BusinessRules
{
	/// <summary>
	/// Business Rules for Vehicle objects.
	/// </summary>
	public partial class BRVehicle : BRBase
	{
		// ******************************************************************

		#region Public Methods: Vehicle Advert

		/// <summary>
		/// Pivots a vehicle advert transaction collection turning it into a container based
		/// into a vehicle advert collection containing a vehicle advert transaction collection.
		/// </summary>
		/// <param name="vehicleAdvertTrans">Vehicle advert transaction collection.</param>
		/// <returns>Vehicle advert collection.</returns>
		public DOBaseCollection PivotVehicleAdverts(DOBaseCollection vehicleAdvertTrans)
		{
			// Builds a vehicle -> advert container -> adverts -> transactions tree from a flat
			// list. The first transaction seen for a vehicle or advert supplies the object that is
			// kept, and later transactions are attached to it.
			DOBaseCollection vehicleColl = new DOBaseCollection();

			foreach (DOVehicleAdvertTran vehicleAdvertTran in vehicleAdvertTrans)
			{
				// Transactions with no advert or no vehicle cannot be placed in the tree and are
				// dropped silently, so they add nothing to any totals.
				if (vehicleAdvertTran.VehicleAdvert == null || vehicleAdvertTran.VehicleAdvert.Vehicle == null)
				{
					continue;
				}

				// Add vehicle if not already there.
				if (!vehicleColl.Contains(vehicleAdvertTran.VehicleAdvert.VehicleId))
				{
					// The vehicle object from the transaction is added by reference, so the
					// container and totals set below are written onto that shared vehicle
					// instance.
					vehicleColl.Add(vehicleAdvertTran.VehicleAdvert.Vehicle);
				}

				// Get reference to vehicle.
				DOVehicle vehicle = (DOVehicle)vehicleColl.Get(vehicleAdvertTran.VehicleAdvert.VehicleId);

				// Add vehicle advert container if not already there.
				if (vehicle.VehicleAdvertContainer == null)
				{
					// An existing container is reused, so adverts already on a vehicle passed in
					// from elsewhere are kept and added to.
					vehicle.VehicleAdvertContainer = new DOVehicleAdvertContainer();
				}

				// Add vehicle advert if not already there.
				if (!vehicle.VehicleAdvertContainer.VehicleAdverts.Contains(vehicleAdvertTran.VehicleAdvertId))
				{
					vehicle.VehicleAdvertContainer.VehicleAdverts.Add(vehicleAdvertTran.VehicleAdvert);
				}

				// Get reference to vehicle advert.
				DOVehicleAdvert vehicleAdvert = (DOVehicleAdvert)vehicle.VehicleAdvertContainer.VehicleAdverts.Get(vehicleAdvertTran.VehicleAdvertId);

				// Add transaction.
				vehicleAdvert.VehicleAdvertTrans.Add(vehicleAdvertTran);

				// Update vehicle advert summation counters.
				vehicleAdvert.TotalSpend += vehicleAdvertTran.AmountSpent;
				// Totals accumulate onto the advert object and are never reset here. An advert
				// that already carries totals will have them increased, and passing the same
				// transactions twice doubles the counts. For example, two rows with 5 and 3 clicks
				// give TotalClicks = 8 on a fresh advert.
				vehicleAdvert.TotalClicks += vehicleAdvertTran.ClickCount;
				vehicleAdvert.TotalImpressions += vehicleAdvertTran.ImpressionCount;
			}

			// Returns an empty collection when the input is empty or every row was skipped.
			return vehicleColl;
		}
		
		/// <summary>
		/// Groups a vehicle advert transaction collection by either vehicle
		/// or ad service type.
		/// This method is used when grouping of the transactions 
		/// would otherwise be difficult to do because it relies on range processing.
		/// </summary>
		/// <param name="advertTrans">Advert transaction collection.</param>
		/// <param name="groupBy">Group by.</param>
		public void GroupVehicleAdvertTrans(DOBaseCollection advertTrans, VehicleAdvertTranGroupBy groupBy)
		{
			// Defaults to ordering by posted-on date within each group, with no outside comparer.
			GroupVehicleAdvertTrans(advertTrans, null, groupBy, VehicleAdvertTranOrderBy.PostedOn);
		}
		
		/// <summary>
		/// Groups and sorts a vehicle advert transaction collection by either vehicle
		/// or ad service type and then by the sorting option.
		/// This method is used when grouping of the transactions 
		/// would otherwise be difficult to do because it relies on range processing.
		/// </summary>
		/// <param name="vehicleAdvertTrans">Advert transaction collection.</param>
		/// <param name="outsideComparer">Outside comparer to be used before group and order makes their redundant.</param>
		/// <param name="groupBy">Group by.</param>
		/// <param name="orderBy">Order by.</param>
		public void GroupVehicleAdvertTrans(DOBaseCollection vehicleAdvertTrans
			, IComparer outsideComparer, VehicleAdvertTranGroupBy groupBy, VehicleAdvertTranOrderBy orderBy)
		{
			// A null collection is left alone and nothing is grouped or sorted.
			if (vehicleAdvertTrans != null)
			{
				IComparer groupByComparer = null;
				IComparer orderByComparer = null;

				if (groupBy == VehicleAdvertTranGroupBy.Vehicle)
				{
					groupByComparer = new VehicleAdvertTranVehicleComparer();
				}
				else if (groupBy == VehicleAdvertTranGroupBy.Service)
				{
					groupByComparer = new VehicleAdvertTranChannelComparer();
				}

				if (orderBy == VehicleAdvertTranOrderBy.Vehicle)
				{
					orderByComparer = new VehicleAdvertTranVehicleComparer();
				}
				else if (orderBy == VehicleAdvertTranOrderBy.PostedOn)
				{
					orderByComparer = new VehicleAdvertTranStartDateComparer();
				}
				else if (orderBy == VehicleAdvertTranOrderBy.Impressions)
				{
					orderByComparer = new VehicleAdvertTranImpressionCountComparer();
				}
				else if (orderBy == VehicleAdvertTranOrderBy.Clicks)
				{
					orderByComparer = new VehicleAdvertTranClickCountComparer();
				}
				else if (orderBy == VehicleAdvertTranOrderBy.Spend)
				{
					orderByComparer = new VehicleAdvertTranAmountSpentComparer();
				}

				// The compound comparer is given all three comparers in order, so the outside
				// comparer takes precedence, then the grouping, then the ordering. Null entries
				// are passed as they stand. No sort happens when all three are null, and the
				// collection keeps its incoming order.
				if (outsideComparer != null || groupByComparer != null || orderByComparer != null)
				{
					vehicleAdvertTrans.Sort(new CompoundComparer(new IComparer[] { outsideComparer, groupByComparer, orderByComparer }));
				}

				foreach (DOVehicleAdvertTran vehicleAdvertTran in vehicleAdvertTrans)
				{
					// Grouping by vehicle or service reads VehicleAdvert without a null check, so
					// every transaction must have an advert (and, for vehicle grouping, a
					// vehicle). PivotVehicleAdverts skips such rows, but this method does not.
					if (groupBy == VehicleAdvertTranGroupBy.Vehicle)
					{
						vehicleAdvertTran.GroupById = vehicleAdvertTran.VehicleAdvert.VehicleId.ToString();
						vehicleAdvertTran.GroupByCaption = vehicleAdvertTran.VehicleAdvert.Vehicle.Caption;
					}
					else if (groupBy == VehicleAdvertTranGroupBy.Service)
					{
						// For service grouping the id and caption are both the channel type name,
						// so rows with the same channel end up in one group.
						vehicleAdvertTran.GroupById = vehicleAdvertTran.VehicleAdvert.AdvertChannelType.ToString();
						vehicleAdvertTran.GroupByCaption = vehicleAdvertTran.VehicleAdvert.AdvertChannelType.ToString();
					}
					else
					{
						vehicleAdvertTran.GroupById = String.Empty;
						vehicleAdvertTran.GroupByCaption = String.Empty;
					}

					// Ensure the group by caption is populated.
					if (vehicleAdvertTran.GroupByCaption == null || vehicleAdvertTran.GroupByCaption.Length == 0)
					{
						// When the caption is empty the id is replaced as well, so all
						// caption-less rows fall into one shared "unknown" group, not separate
						// groups keyed by the original id.
						vehicleAdvertTran.GroupById = GeneralConstants.UnknownCaption;
						vehicleAdvertTran.GroupByCaption = GeneralConstants.UnknownCaption;
					}
				}
			}
		}
		#endregion

		// ******************************************************************

		#region Public Methods: Vehicle Container

		/// <summary>
		/// Selects a vehicle stats container.
		/// </summary>
		/// <param name="vehicle">The vehicle.</param>
		/// <returns>Vehicle stats container.</returns>
		public DOVehicleStatsContainer SelectVehicleStatsContainer(DOVehicle vehicle)
		{
			DOVehicleStatsContainer vehicleStatsContainer = new DOVehicleStatsContainer();

			vehicleStatsContainer.Vehicle = vehicle;
			// Referral and detail-view stats are fetched by vehicle id under the VehicleActivity
			// category, one per-day sub-category each.
			vehicleStatsContainer.VehicleReferralStats.Set(this.BRStats.SelectSystemStats(vehicle.VehicleId, SystemStatCategory.VehicleActivity, SystemStatSubCategory.ReferralsDay));
			vehicleStatsContainer.VehicleViewStats.Set(this.BRStats.SelectSystemStats(vehicle.VehicleId, SystemStatCategory.VehicleActivity, SystemStatSubCategory.DetailViewsDay));
			vehicleStatsContainer.VehicleWebsiteEnquiries.Set(SelectVehicleWebsiteEnquiries(vehicle.VehicleId));

			// Build the adverts container.
			DOVehicleAdvertContainer vehicleAdvertContainer = new DOVehicleAdvertContainer();
			// The adverts are selected by vehicle.Id, while the stats above use vehicle.VehicleId.
			// Each channel property below is null when that vehicle has no advert on that channel,
			// and its transaction list is then left as constructed.
			vehicleAdvertContainer.VehicleAdverts = DAVehicle.SelectWhere(typeof(DOVehicleAdvert), DOVehicleAdvert.FilterVehicle, vehicle.Id);

			// Set the google advert transactions.
			if (vehicleAdvertContainer.VehicleAdvertGoogle != null)
			{
				vehicleStatsContainer.VehicleGoogleTrans.Set(SelectVehicleAdvertTrans(vehicleAdvertContainer.VehicleAdvertGoogle));
			}

			// Set the facebook advert transactions.
			if (vehicleAdvertContainer.VehicleAdvertFacebook != null)
			{
				vehicleStatsContainer.VehicleFacebookTrans.Set(SelectVehicleAdvertTrans(vehicleAdvertContainer.VehicleAdvertFacebook));
			}

			// Set the PribeLia templated advert transactions.
			if (vehicleAdvertContainer.VehicleAdvertPribeLia != null)
			{
				vehicleStatsContainer.VehiclePribeLiaTrans.Set(SelectVehicleAdvertTrans(vehicleAdvertContainer.VehicleAdvertPribeLia));
			}

			// Set the NeedACar adverts transactions.
			if (vehicleAdvertContainer.VehicleAdvertNeedacar != null)
			{
				vehicleStatsContainer.VehicleNeedACarTrans.Set(SelectVehicleAdvertTrans(vehicleAdvertContainer.VehicleAdvertNeedacar));
			}

			return vehicleStatsContainer;
		}
		#endregion

		// ******************************************************************

		#region Public Methods: Vehicle Selection

		/// <summary>
		/// Selects the vehicle website enquiries that have come through.
		/// </summary>
		/// <param name="vehicleId">The vehicle id you want to find website enquiries against.</param>
		/// <returns>DOBaseCollection</returns>
		public DOBaseCollection SelectVehicleWebsiteEnquiries(Guid vehicleId)
		{
			// Only the first lookup flagged as a website source is used. Enquiries from any other
			// source are not counted.
			DOBaseCollection allLookups = this.BREnvironment.SelectLookupExternalCollection(VehicleClass.AllClasses, LookupExternalCollection.WebsiteEnquirySource, Guid.Empty, false);
			DOLookupExternal websiteLookup = allLookups.GetFirstItem(x => ((DOLookupExternal)x).IsWebsite) as DOLookupExternal;
			DOBaseCollection trans;
			if (websiteLookup != null)
			{
				trans = DAVehicle.SelectWhere(typeof(DOOpportunityActivity)
					, DOOpportunityActivity.FilterVehicleEnquiries
					, vehicleId, OpportunityActivityType.RegistrationWebsiteEnquiry, websiteLookup.Id);
			}
			else
			{
				// With no website lookup configured, the result is an empty collection, not null,
				// so callers can always enumerate it.
				trans = new DOBaseCollection();
			}

			return trans;
		}
		
		#endregion

		// ******************************************************************

		#region Public Methods: Vehicle Car Check

		/// <summary>
		/// Gets a car check data expiry date.
		/// </summary>
		/// <param name="vehicle">Vehicle instance.</param>
		/// <returns>Date expired on.</returns>
		public DateTime GetCarCheckDataExpiryDate(DOVehicle vehicle)
		{
			// Date expired on is car check date + 1 year.
			return vehicle.CarCheckDate.AddDays(365);
		}
		
		
		/// <summary>
		/// Gets a car check data expiry date description.
		/// </summary>
		/// <param name="vehicle">Vehicle instance.</param>
		/// <returns>Description.</returns>
		public string GetCarCheckDataExpiryDateDescription(DOVehicle vehicle)
		{
			// Get the expiry date.
			DateTime expiryDate = GetCarCheckDataExpiryDate(vehicle);
			
			// Get current date time.
			DateTime currentDateTime = DAVehicle.CurrentDateTime;
			
			// An expiry exactly equal to the current time counts as expired and falls through to
			// "Expired today.".
			if (expiryDate > currentDateTime)
			{
				// Get the difference in days between them.
				TimeSpan timeSpan = expiryDate.Subtract(currentDateTime);
				// TimeSpan.Days truncates toward zero, so a gap of 1 day and 23 hours reports as 1
				// day. Anything under 24 hours reports as "today".
				int daysDif = timeSpan.Days;

				if (daysDif < 1)
				{
					return "Expires today.";
				}

				// Singular or plural suffix: 1 gives "Expires in 1 day.", and 3 gives "Expires in
				// 3 days.".
				return String.Format("Expires in {0} day{1}.", daysDif, daysDif == 1 ? String.Empty : "s");
			}
			else
			{
				// Get the difference in days between them.
				TimeSpan timeSpan = currentDateTime.Subtract(expiryDate);
				int daysDif = timeSpan.Days;

				if (daysDif < 1)
				{
					return "Expired today.";
				}

				return String.Format("Expired {0} day{1} ago.", daysDif, daysDif == 1 ? String.Empty : "s");
			}
		}

		/// <summary>
		/// Gets a car check data status.
		/// </summary>
		/// <param name="vehicle">Vehicle.</param>
		/// <returns>Car check data status.</returns>
		public CarCheckDataStatus GetCarCheckDataStatus(DOVehicle vehicle)
		{
			// Data counts as present only when both a reference and a date after the minimum date
			// exist. Otherwise the status is unknown, whatever the flags say.
			if (vehicle.CarCheckRef.Length > 0 && vehicle.CarCheckDate > GeneralConstants.MinimumDate)
			{
				// Expiry is checked before the warning flags, so expired data reports DataExpired
				// even if it carries stolen or other warnings.
				if (DAVehicle.CurrentDateTime > GetCarCheckDataExpiryDate(vehicle))
				{
					return CarCheckDataStatus.DataExpired;
				}

				if (vehicle.PurchaseFlagsCarCheckStolen 
					|| vehicle.PurchaseFlagsCarCheckMoneyOwing
					|| vehicle.PurchaseFlagsCarCheckDamagedImport
					|| vehicle.PurchaseFlagsCarCheckReRegistered)
				{
					return CarCheckDataStatus.DataWarningRed;
				}

				return CarCheckDataStatus.DataGoodGreen;
			}

			return CarCheckDataStatus.CleanDataUnknown;
		}

		/// <summary>
		/// Gets a car check data status description.
		/// </summary>
		/// <param name="vehicle">Vehicle.</param>
		/// <returns>Descriptiom.</returns>
		public string GetCarCheckDataStatusDescription(DOVehicle vehicle)
		{
			CarCheckDataStatus carCheckDataStatus = GetCarCheckDataStatus(vehicle);

			if (carCheckDataStatus == CarCheckDataStatus.CleanDataUnknown)
			{
				return "No CarCheck Data";
			}

			if (carCheckDataStatus == CarCheckDataStatus.DataGoodGreen)
			{
				return "Clean";
			}

			if (carCheckDataStatus == CarCheckDataStatus.DataWarningRed)
			{
				// The count drives the output. One warning returns its name, and two or more
				// return "Warning: N Issues!". With stolen and money owing set, for example, this
				// gives "Warning: 2 Issues!".
				int warningCount = 0;
				string warningDescription = String.Empty;
				if (vehicle.PurchaseFlagsCarCheckStolen)
				{
					warningDescription = "Stolen";
					warningCount++;
				}

				if (vehicle.PurchaseFlagsCarCheckMoneyOwing)
				{
					if (warningDescription.Length > 0)
					{
						warningDescription = warningDescription + GeneralConstants.STRING_COMMA_BLANK;
					}
					// This assignment replaces the description instead of appending, so the comma
					// added just before is lost. The name text is only shown when the count is 1,
					// where this makes no difference.
					warningDescription = "Money Owing";
					warningCount++;
				}

				if (vehicle.PurchaseFlagsCarCheckDamagedImport)
				{
					if (warningDescription.Length > 0)
					{
						warningDescription = warningDescription + GeneralConstants.STRING_COMMA_BLANK;
					}
					warningDescription = "Damaged Import";
					warningCount++;
				}

				if (vehicle.PurchaseFlagsCarCheckReRegistered)
				{
					if (warningDescription.Length > 0)
					{
						warningDescription = warningDescription + GeneralConstants.STRING_COMMA_BLANK;
					}

					warningDescription = "Re-Registered";
					warningCount++;
				}

				if (warningCount == 1)
				{
					return warningDescription;
				}

				return String.Format("Warning: {0} Issues!", warningCount);
			}

			if (carCheckDataStatus == CarCheckDataStatus.DataExpired)
			{
				return "Expired";
			}

			return GeneralConstants.UnknownCaption;
		}
		
		
		/// <summary>
		/// Gets a car check publish status.
		/// </summary>
		/// <param name="vehicle">Vehicle instance.</param>
		/// <returns>Car check publish status.</returns>
		public CarCheckPublishStatus GetCarCheckPublishStatus(DOVehicle vehicle)
		{
			CarCheckDataStatus carCheckDataStatus = GetCarCheckDataStatus(vehicle);
			// Expired or unknown data is never auto-published, even with the background-publish
			// flag set.
			if (carCheckDataStatus == CarCheckDataStatus.DataWarningRed || carCheckDataStatus == CarCheckDataStatus.DataGoodGreen)
			{
				if (vehicle.PurchaseFlagsCarCheckBackgroundPublish)
				{
					return CarCheckPublishStatus.AutoPublish;
				}
			}

			return CarCheckPublishStatus.NotReady;
		}
		
		/// <summary>
		/// Gets a car check publish status description.
		/// </summary>
		/// <param name="vehicle">Vehicle instance.</param>
		/// <returns>Description.</returns>
		public string GetCarCheckPublishStatusDescription(DOVehicle vehicle)
		{
			CarCheckPublishStatus carCheckPublishStatus = GetCarCheckPublishStatus(vehicle);
			if (carCheckPublishStatus == CarCheckPublishStatus.AutoPublish)
			{
				return "Will CarCheck Autopublish.";
			}

			if (carCheckPublishStatus == CarCheckPublishStatus.NotReady)
			{
				return "Not CarCheck Autopublished.";
			}

			return GeneralConstants.UnknownCaption;
		}

		#endregion

		// ******************************************************************

		#region Public Methods: Vehicle Ai

		/// <summary>
		/// Applies the Vehicle Ai configuration settings to the specified contact
		/// and its vehicles assigned to it that need processing.
		/// </summary>
		/// <param name="contactExtDealership">Contact external dealership instance.</param>
		/// <param name="providerOverride">Provider override.</param>
		/// <param name="progressEventHandler">Your progress event handler.</param>
		/// <returns>Processing results in text.</returns>
		public string ApplyVehicleAiConfigSettings(DOContactExtDealership contactExtDealership, VehicleAiProvider providerOverride, ProgressEventHandler progressEventHandler)
		{
			// Tell the user we are starting.
			if (progressEventHandler != null)
			{
				// The progress percent starts at 0 and finishes at 99 for saving and 100 when
				// done.
				progressEventHandler(this, new ProgressEventArgs(0, "Retrieving vehicles that could potentially need processing."));
			}

			// Get the vehicle results.
			DOBaseCollection vehicleResults = SearchVehicles(VehicleView.Stock, String.Empty, VehicleSearchField.Caption
				, Guid.Empty, contactExtDealership.ContactId, VehicleSoldState.InStock).GetItems(delegate (DOBase inItem) { return ((DOVehicleResult)inItem).Advertisable; });

			// The string builder that collects 'not' processed items and their reason.
			StringBuilder notProcessed = new StringBuilder();
			StringBuilder processed = new StringBuilder();

			// The lookup that describes bad vehicle descriptions.
			DOBaseCollection badVehicleDescriptionReasonColl = this.BREnvironment.SelectLookupInternalCollection(LookupInternalCollection.VehicleDescriptionParserFailure, Guid.Empty, false);
			DOLookupInternal badVehicleDescriptionReason = badVehicleDescriptionReasonColl.GetFirstItem<DOLookupInternal>(delegate (DOLookupInternal inItem) { return inItem.IsBad; });

			// The vehicles to save.
			DOBaseCollection vehicles = new DOBaseCollection();

			// Go through the vehicle results qualifying them and process each transaction.
			foreach (DOVehicleResult vehicleResult in vehicleResults)
			{
				// Does it qualify.
				bool vehicleQualifies = this.BRIntelligence.VehicleQualifiesForAi(vehicleResult);
				// Each qualifying vehicle runs in its own try block, so one failure is logged to
				// the not-processed list and the loop goes on with the rest.
				if (vehicleQualifies == true)
				{
					try
					{
						// Are we being told to leave the SEO Text as is, if present?
						if (contactExtDealership.VehicleAiDescriptionTextMode == VehicleAiDescriptionTextMode.LeaveAsIsTextPresent && !String.IsNullOrWhiteSpace(vehicleResult.Description))
						{
							// We are being told to leave it.
							notProcessed.AppendLine(String.Format("{0} - {1} -> already has SEO Text, process toggle setting not to connect.", vehicleResult.StockNo, vehicleResult.Caption));
							// Skipped vehicles do not report progress, so the bar can jump ahead.
							continue;
						}

						// Calculate the index.
						int index = vehicleResults.IndexOf(vehicleResult) + 1; // +1 because they try to zero index.

						// Get the percent of the items.
						decimal indexCentralTotal = (decimal)index / (decimal)vehicleResults.Count * 100M;

						// Set the message in the progress bar.
						string message = String.Format("{0} of {1}...", index, vehicleResults.Count);

						// Tell the user the progress.
						if (progressEventHandler != null)
						{
							progressEventHandler(this, new ProgressEventArgs((int)indexCentralTotal, message));
						}

						// Get the vehicle and connect it.
						DOVehicle vehicle = SelectVehicle(vehicleResult.Id, false);
						// Text is generated from the search result row, while the edit is applied
						// to the freshly selected vehicle.
						string generatedText = this.BRIntelligence.GenerateVehicleDescription(vehicleResult, providerOverride);
						if (!String.IsNullOrWhiteSpace(generatedText))
						{
							switch (contactExtDealership.VehicleAiDescriptionTextMode)
							{
								case VehicleAiDescriptionTextMode.LeaveAsIsTextPresent:
								// LeaveAsIsTextPresent only reaches here when the existing
								// description is blank, because non-blank ones were skipped above.
								// Both modes therefore overwrite the description.
								case VehicleAiDescriptionTextMode.ConnectTextOnlyAndIgnoreExisting:
									vehicle.Description = generatedText;
									break;

								case VehicleAiDescriptionTextMode.LeaveAsIsTextPresentAddCompanyEssentialTextToEnd:
									// Generated text goes first and the existing description
									// follows after a blank line.
									vehicle.Description = generatedText + Environment.NewLine + Environment.NewLine + vehicleResult.Description;
									break;

								case VehicleAiDescriptionTextMode.LeaveAsIsTextPresentAddCompanyEssentialTextToStart:
									// Existing description first, generated text after a blank
									// line.
									vehicle.Description = vehicleResult.Description + Environment.NewLine + Environment.NewLine + generatedText;
									break;

								default:
									// A new mode added without a case here throws. The catch below
									// records it per vehicle rather than aborting the run.
									throw new NotImplementedException(String.Format("The {0} description text mode has not been implemented.", contactExtDealership.VehicleAiDescriptionTextMode));
							}

							// Save the processed item.
							vehicles.Add(vehicle);
							processed.AppendLine(GeneralConstants.STRING_DASH_AND_SPACE + vehicleResult.Caption);
						}
						else
						{
							// Blank generated text records the "bad description" lookup as the
							// reason. When no such lookup exists, an empty reason is shown.
							notProcessed.AppendLine(string.Format("{0} -> {1}", vehicleResult.Caption, badVehicleDescriptionReason));
						}
					}
					catch (Exception exc)
					{
						notProcessed.AppendLine(GeneralConstants.STRING_DASH_AND_SPACE + vehicleResult.Caption + $" -> {exc.Message}{Environment.NewLine}");
					}
				}
				else // Vehicle does not qualify.
				{
					notProcessed.AppendLine(String.Format("{0} - {1} -> {2}", vehicleResult.StockNo, vehicleResult.Caption, badVehicleDescriptionReason));
				}
			}

			// All edited vehicles are saved together after the loop. Nothing is saved for a run
			// where every vehicle failed or was skipped.
			if (vehicles.Count > 0)
			{
				// Update the progress bar.
				if (progressEventHandler != null)
				{
					progressEventHandler(this, new ProgressEventArgs(99, "Saving vehicles..."));
				}
				// Save the processed vehicles.
				SaveVehicles(null, vehicles);
			}

			// Update the progress bar.
			if (progressEventHandler != null)
			{
				progressEventHandler(this, new ProgressEventArgs(100, "Done."));
			}

			string description = string.Empty;
			string processedLabel = $"The following vehicles were processed.";
			if(processed.Length > 0)
			{
				description += $"{processedLabel}{Environment.NewLine}{Environment.NewLine}{processed.ToString()}{Environment.NewLine}{Environment.NewLine}";
			}
			else
			{
				// When nothing was processed, the label is changed so the not-processed section is
				// introduced as an explanation.
				processedLabel = $"Oops, no vehicles processed!{Environment.NewLine}{Environment.NewLine}Below is why they were not processed.";
			}

			if (notProcessed.Length > 0)
			{
				description += $"{processedLabel}{Environment.NewLine}{Environment.NewLine}{notProcessed.ToString()}{Environment.NewLine}{Environment.NewLine}";
			}

			if(description.Length == 0)
			{
				// Only reached when there were no results at all, since any qualifying or
				// non-qualifying vehicle adds a line.
				description = $"No vehicles processed, there was nothing to do! Conclusion: Good job its all processed.";
			}

			// Track a system event with the processing results.
			DOSystemEvent systemEvent = this.BREnvironment.CreateSystemEvent(SystemEventType.Info, SystemEventCategory.VehicleProcessing
				, String.Empty, $"Vehicle SEO Connector Results", description);
			// The summary is saved as an info system event as well as returned.
			this.BREnvironment.SaveSystemEvent(null, systemEvent);

			// Return the processing description.
			return description;
		}
		#endregion

		// ******************************************************************

		#region Public Methods: Fuel Label

		/// <summary>
		/// Gets a fuel label using the svc.motfuel.co.nz <see cref="motfuelSoapClient" />.
		/// </summary>
		/// <param name="year">The year of the vehicle (4 digit) e.g. 2017.</param>
		/// <param name="regNo">The NZ GEN registration of the vehicle e.g. CAR999, do not send CamelCase.</param>
		/// <param name="vin">The Vin of the vehicle.</param>
		/// <param name="chassisNo">The chassis no of the vehicle.</param>
		/// <param name="stockNo">The value of the vehicle used to centrally calculate what is needed by the fuel label service.</param>
		/// <param name="vehiclePrice">The price of the vehicle.</param>
		/// <returns>DOFuelSaverResult</returns>
		/// <throws cref="ValidationException">When reg no. or vin or chassis no not supplied.</throws>
		/// <throws cref="ValidationException">When reg no. is over 6 characters.</throws>
		/// <throws cref="ValidationException">When the call to the web service fails.</throws>
		public DOFuelSaverResult GetFuelLabel(int year, string regNo, string vin, string chassisNo, int stockNo, decimal vehiclePrice)
		{
			// Exceptions are not suppressed, so validation and service errors reach the caller.
			return GetFuelLabel(year, regNo, vin, chassisNo, false, stockNo, vehiclePrice);
		}

		/// <summary>
		/// Gets a fuel label using the svc.motfuel.co.nz <see cref="motfuelSoapClient" />.
		/// </summary>
		/// <param name="year">The year of the vehicle (4 digit) e.g. 2017.</param>
		/// <param name="regNo">The NZ GEN registration of the vehicle e.g. CAR999.</param>
		/// <param name="vin">The Vin of the vehicle.</param>
		/// <param name="chassisNo">The chassis no of the vehicle.</param>
		/// <param name="suppressException">Whether or not to return an object representing the lookup or to throw the exception.</param>
		/// <param name="stockNo">The value of the vehicle used to centrally calculate what is needed by the fuel label service.</param>
		/// <param name="vehiclePrice">The price of the vehicle.</param>
		/// <returns>DOFuelSaverResult</returns>
		public DOFuelSaverResult GetFuelLabel(int year, string regNo, string vin, string chassisNo, bool suppressException, int stockNo, decimal vehiclePrice)
		{
			try
			{
				// Ensure not null.
				regNo = regNo != null ? regNo.Trim() : String.Empty;
				vin = vin != null ? vin.Trim() : String.Empty;
				chassisNo = chassisNo != null ? chassisNo.Trim() : String.Empty;
				// At least one identifier must be present after trimming. Null and whitespace-only
				// values count as missing.
				if (regNo.Length == 0 && vin.Length == 0 && chassisNo.Length == 0)
				{
					throw new ValidationException("Please enter reg no or vin no or chassis no for FuelSaver rating lookup.");
				}

				// Check to make sure the reg no is no longer than 6.
				if (regNo.Length > 6)
				{
					// Checked after trimming, so surrounding spaces do not count toward the 6
					// characters.
					throw new ValidationException("Our records say a registration can not be more than 6 characters.");
				}

				// Always calculate the value of the fuel saver service from the vehicle price.
				string valueOfVehicle = CalculateValueOfVehicleForFuelSaver(vehiclePrice);

				// Create the client from the proxy service using the interface.
				motfuelSoapClient motFuelSoapClient = this.CreateMotFuelSoapClient();

				// Call the asmx web service.
				string token = Constants.FuelSaverTokenCarCheckCarFax;
				// Several service arguments are passed as empty strings. The stock number is sent
				// as text along with the value class.
				DataSet results = motFuelSoapClient.V3CCD(token, regNo, string.Empty, vin, string.Empty, string.Empty, chassisNo, stockNo.ToString(), valueOfVehicle);

				// Every call has to return at least one row of data and it must call the web service
				// successfully.
				if (results.Tables.Count > 0 && results.Tables[0].Rows.Count > 0)
				{
					// Build the fuel saver result.
					DOFuelSaverResult fuelSaverResult = new DOFuelSaverResult();
					// Only the first table and its rows are required to exist. Parsing is left to
					// FromDataSet, stamped with the current time.
					fuelSaverResult.FromDataSet(results, this.BREnvironment.GetCurrentDateTime());

					// Hunt down errors.
					if (fuelSaverResult.ErrorCode > 30)
					{
						// Error codes up to 30 are treated as acceptable and returned to the
						// caller. Anything above throws, and under suppression it becomes the
						// message of the returned result.
						throw new ValidationException($"A problem occured trying to get the fuel saver label (ErrorCode:{fuelSaverResult.ErrorCode}, Explanation: {fuelSaverResult.Explanation}).");
					}

					// Return the result.
					return fuelSaverResult;
				}

				throw new ValidationException("There were no records returned from the fuel saver web service.");
			}
			catch (Exception exc)
			{
				// Every failure, validation ones included, is caught here. Without suppression it
				// is rethrown with its stack intact.
				if (suppressException == false)
				{
					throw;
				}

				DOFuelSaverResult dummyResult = new DOFuelSaverResult();
				// int.MaxValue marks a failed lookup. It is above the 30 threshold, so code that
				// checks ErrorCode the same way will treat the result as an error.
				dummyResult.ErrorCode = int.MaxValue;
				dummyResult.Explanation = exc.Message;
				return dummyResult;
			}
		}

		/// <summary>
		/// Calculates the value of vehicle for the fuel saver service.
		/// The value is put in a bucket for the fuel saver service.
		/// </summary>
		/// <param name="vehiclePrice">The price of the vehicle.</param>
		/// <returns>ValueOfVehicle</returns>
		private static string CalculateValueOfVehicleForFuelSaver(decimal vehiclePrice)
		{
			string valueOfVehicle = Constants.FuelSaverVehicleValueClass1;
			// Prices of 80000 and above use class 2. All other prices, zero and negative included,
			// use class 1, the same as the default. The else-if branch does not change the result.
			if (vehiclePrice >= 80000)
			{
				valueOfVehicle = Constants.FuelSaverVehicleValueClass2;
			}
			else if (vehiclePrice > 0 && vehiclePrice < 80000)
			{
				valueOfVehicle = Constants.FuelSaverVehicleValueClass1;
			}

			return valueOfVehicle;
		}

		/// <summary>
		/// Creates the MOT fuel saver web service.
		/// </summary>
		/// <returns>MotFuelSoapClient</returns>
		private motfuelSoapClient CreateMotFuelSoapClient()
		{
			System.ServiceModel.Channels.CustomBinding motfuelSoapBinding = new System.ServiceModel.Channels.CustomBinding();
			System.ServiceModel.Channels.TextMessageEncodingBindingElement messageElement = new System.ServiceModel.Channels.TextMessageEncodingBindingElement();
			// SOAP 1.2 with no WS-Addressing headers, to suit a plain asmx endpoint.
			messageElement.MessageVersion = System.ServiceModel.Channels.MessageVersion.CreateVersion(System.ServiceModel.EnvelopeVersion.Soap12, System.ServiceModel.Channels.AddressingVersion.None);
			motfuelSoapBinding.Elements.Add(messageElement);
			System.ServiceModel.Channels.HttpsTransportBindingElement transportElement = new System.ServiceModel.Channels.HttpsTransportBindingElement();
			transportElement.AllowCookies = true;
			// Buffer and message limits are raised to the maximum so large DataSet responses are
			// not rejected by the default size quotas.
			transportElement.MaxBufferSize = int.MaxValue;
			transportElement.MaxReceivedMessageSize = int.MaxValue;
			motfuelSoapBinding.Elements.Add(transportElement);
			// The transport element is HTTPS while this address uses the http scheme. WCF requires
			// the scheme to match the transport, so changing either one alone affects whether the
			// client can open.
			System.ServiceModel.EndpointAddress motfuelSoapEndpoint = new System.ServiceModel.EndpointAddress(new System.Uri(Server.ServerSettings.GetServiceAddress("MotFuelAddress", "http://svc.motfuel.co.nz/motfuel.asmx")));
			return new Welvorio.Package.Core.BusinessRules.FuelSaverSoap.motfuelSoapClient(motfuelSoapBinding, motfuelSoapEndpoint);
		}
		#endregion

		// ******************************************************************

		#region Public Methods: Vehicle Poster Overlay

		/// <summary>
		/// Applies a vehicle image overlay if one has been assigned.
		/// If no overlay is present, based on vehicle value then non
		/// will be applied and nothing is returned.
		/// </summary>
		/// <param name="vehicle">Vehicle.</param>
		/// <param name="attachmentType">Attachment type [10 = Main, 20 = Thumbnail].</param>
		/// <param name="attachment">Attachment byte array.</param>
		/// <param name="posterId">The poster id.</param>
		/// <returns>Byte Array</returns>
		public byte[] ApplyImageOverlay(DOVehicle vehicle, AttachmentType attachmentType, byte[] attachment, Guid posterId)
		{
			// Do not apply image overlay if poster is being applied, it has
			// its own image overlay if need be.
			if (posterId != Guid.Empty)
			{
				// A poster request returns the original bytes unchanged, not null, so the caller
				// keeps the photo.
				return attachment;
			}

			if (attachment == null || attachment.Length == 0)
			{
				// Empty input returns null. A null return means no overlay was applied.
				return null;
			}

			// Determine the overlay ID.
			Guid imageOverlayId = attachmentType == AttachmentType.Main ? vehicle.Overlay1Id : vehicle.Overlay2Id;
			if (imageOverlayId != Guid.Empty)
			{
				DOLookupExtImage imageOverlay = this.BREnvironment.SelectLookupExtImage(imageOverlayId);
				// Overlays that are not applicable or have no image bytes are skipped, and the
				// method falls through to return null.
				if (imageOverlay != null && imageOverlay.IsApplicable && imageOverlay.Image != null && imageOverlay.Image.Length > 0)
				{
					// Get the watermark image sizing setting.
					DOLookupInternal horSizingType = this.BREnvironment.SelectLookupInternal(imageOverlay.HorResizeId);
					// These lookups are cast to ImageResize below without a null check, so both
					// resize ids must resolve.
					DOLookupInternal verSizingType = this.BREnvironment.SelectLookupInternal(imageOverlay.VerResizeId);

					ImageHelper imageHelper = null;
					Bitmap image = null;
					Bitmap watermark = null;
					MemoryStream memoryStream = null;
					try
					{
						// Create the image helper.
						imageHelper = new ImageHelper();

						// Build the images.
						image = imageHelper.BuildImage(attachment);
						watermark = imageHelper.BuildImage(imageOverlay.Image);

						// Draw the watermark on the image.
						image = imageHelper.DrawWatermark(image, watermark,
							imageOverlay.Anchor, imageOverlay.HorOffset, imageOverlay.VerOffset, imageOverlay.NormalizedOpacity,
							(ImageResize)horSizingType.Member, imageOverlay.HorResizeDim, (ImageResize)verSizingType.Member, imageOverlay.VerResizeDim,
							imageOverlay.KeepAspectRatio);

						// Compress the image and output the bytes.
						return imageHelper.CompressImage(image, 90);
					}
					finally
					{
						if (imageHelper != null)
						{
							imageHelper = null;
						}

						if (image != null)
						{
							// The image variable holds the bitmap returned by DrawWatermark, so
							// that one is disposed here.
							image.Dispose();
							image = null;
						}

						if (watermark != null)
						{
							watermark.Dispose();
							watermark = null;
						}

						if (memoryStream != null)
						{
							memoryStream.Dispose();
							memoryStream = null;
						}
					}
				}
			}

			return null;
		}
		#endregion

		#region Public Methods: Vehicle Poster
		/// <summary>
		/// Applies a vehicle poster.
		/// </summary>
		/// <param name="vehicle">Vehicle.</param>
		/// <param name="vehiclePosterId">Vehicle poster id.</param>
		/// <returns>Byte array (assumes JPEG).</returns>
		public byte[] ApplyVehiclePoster(DOVehicle vehicle, Guid vehiclePosterId)
		{
			// Natural aspect sizing with size 0 is the default.
			return this.ApplyVehiclePoster(vehicle, vehiclePosterId, ImageSizeType.NaturalAspectBased, 0);
		}

		/// <summary>
		/// Applies a vehicle poster.
		/// </summary>
		/// <param name="vehicle">Vehicle.</param>
		/// <param name="vehiclePosterId">Vehicle poster id.</param>
		/// <returns>Byte array (assumes JPEG).</returns>
		public async Task<byte[]> ApplyVehiclePosterAsync(DOVehicle vehicle, Guid vehiclePosterId)
		{
			return await this.ApplyVehiclePosterAsync(vehicle, vehiclePosterId, ImageSizeType.NaturalAspectBased, 0);
		}

		/// <summary>
		/// Applies a vehicle poster.
		/// </summary>
		/// <param name="vehicle">Vehicle.</param>
		/// <param name="vehiclePosterId">Vehicle poster id.</param>
		/// <param name="sizeType">Which size type.</param>
		/// <param name="size">The number of pixels for width or height depending on the size type choice.</param>
		/// <returns>Byte array (assumes JPEG).</returns>
		public byte[] ApplyVehiclePoster(DOVehicle vehicle, Guid vehiclePosterId, ImageSizeType sizeType, int size)
		{
			DOLookupExternal vehiclePoster = this.BREnvironment.SelectLookupExternal(vehiclePosterId);
			if (vehiclePoster == null)
			{
				// An unknown poster id is a validation error, not a null result.
				throw new ValidationException("Vehicle poster not found, refresh the application and try again.");
			}

			return this.ApplyVehiclePoster(vehicle, vehiclePoster, sizeType, size);
		}

		/// <summary>
		/// Applies a vehicle poster.
		/// </summary>
		/// <param name="vehicle">Vehicle.</param>
		/// <param name="vehiclePosterId">Vehicle poster id.</param>
		/// <param name="sizeType">Which size type.</param>
		/// <param name="size">The number of pixels for width or height depending on the size type choice.</param>
		/// <returns>Byte array (assumes JPEG).</returns>
		public async Task<byte[]> ApplyVehiclePosterAsync(DOVehicle vehicle, Guid vehiclePosterId, ImageSizeType sizeType, int size)
		{
			DOLookupExternal vehiclePoster = this.BREnvironment.SelectLookupExternal(vehiclePosterId);
			if (vehiclePoster == null)
			{
				throw new ValidationException("Vehicle poster not found, refresh the application and try again.");
			}

			return await this.ApplyVehiclePosterAsync(vehicle, vehiclePoster, sizeType, size);
		}

		/// <summary>
		/// Applies a vehicle poster using general settings.
		/// </summary>
		/// <param name="vehicle">Vehicle.</param>
		/// <param name="vehiclePoster">Vehicle poster.</param>
		/// <returns>Byte array (assumes JPEG).</returns>
		private byte[] ApplyVehiclePoster(DOVehicle vehicle, DOLookupExternal vehiclePoster)
		{
			return this.ApplyVehiclePoster(vehicle, vehiclePoster, ImageSizeType.NaturalAspectBased, 0);
		}

		/// <summary>
		/// Applies a vehicle poster using general settings.
		/// </summary>
		/// <param name="vehicle">Vehicle.</param>
		/// <param name="vehiclePoster">Vehicle poster.</param>
		/// <returns>Byte array (assumes JPEG).</returns>
		private byte[] ApplyVehiclePoster(DOVehicle vehicle, DOLookupExternal vehiclePoster, ImageSizeType sizeType, int size)
		{
			// Get the configuration for the images.
			DOConfigImage configImage = this.BREnvironment.SelectConfigImage();

			byte[] bitmapBytes = null;
			// Rendering must run on a single-threaded apartment. Off an STA thread the work is
			// handed to a dedicated STA task, and on one it runs inline.
			if (System.Threading.Thread.CurrentThread.GetApartmentState() != System.Threading.ApartmentState.STA)
			{
				// Render on a single threaded apartment thread.
				bitmapBytes = TaskHelper.StartSTATask<byte[]>(() => this.ApplyVehiclePoster(vehicle, vehiclePoster, sizeType, size, false));
			}
			else
			{
				bitmapBytes = this.ApplyVehiclePoster(vehicle, vehiclePoster, sizeType, size, false);
			}

			return bitmapBytes;
		}

		/// <summary>
		/// Applies a vehicle poster using general settings.
		/// </summary>
		/// <param name="vehicle">Vehicle.</param>
		/// <param name="vehiclePoster">Vehicle poster.</param>
		/// <returns>Byte array (assumes JPEG).</returns>
		private async Task<byte[]> ApplyVehiclePosterAsync(DOVehicle vehicle, DOLookupExternal vehiclePoster, ImageSizeType sizeType, int size)
		{
			// Rendered off the caller's thread by the synchronous path, which moves it to an STA task.
			return await Task.Run(() => this.ApplyVehiclePoster(vehicle, vehiclePoster, sizeType, size));
		}
		#endregion
	}
}
