/*
 * Handles opportunities for BRTrade: it creates new opportunity records, names them from the
 * activity, finance calculation or sale that prompted them, finds the newest open one for a
 * customer and dealership, runs searches through stored procedures, saves them, bulk-loads related
 * data, and creates activities. The SelectLatestOpportunityInternal overloads either reuse the
 * newest open opportunity or build a new unsaved one, then overwrite its name through the matching
 * CreateOpportunity overload. SaveOpportunity normalises the closed date and closed reason by
 * status, may mark a reopened opportunity as lost, and appends name extras. It then saves inside a
 * transaction, running configured event scripts before and after. Nothing here saves an
 * opportunity except SaveOpportunity.
 */
namespace Welvorio.Package.Core.BusinessRules;

#region Imports

using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Text;
using System.Collections.Generic;
using System;

#endregion

public partial class BRTrade : GarveRo.Core.BusinessRules.BRBase
{
	#region CreateOpportunity
	/// <summary>
	/// Builds an unsaved opportunity with the next counter number, Open status, the current user as
	/// both salesperson and original salesperson, and today's date as both the open date and the
	/// next action date. The created event script runs on the object before it is returned, so the
	/// caller sees any changes the script makes.
	/// </summary>
	private DOOpportunity CreateOpportunity(Guid customerId)
	{
		var config = this.GeneralRules().SelectConfigContainer();

		var opport = new DOOpportunity();
		opport.OpportNo = this.GeneralRules().GetCounterNextOpportunityNo();
		opport.CustomerId = customerId;
		// Date drops the time part, so OpenDate, and NextActDate copied from it below, hold
		// midnight of the current day.
		opport.OpenDate = DA.CurrentDateTime.Date;
		opport.Probability = OpportunityProbabilityEnum.Wow;
		opport.StatusEnum = OpportunityStatus.Open;
		// MinimumDate marks an opportunity with no closed date; SaveOpportunity uses the same
		// value to decide whether a closed date must be stamped or cleared.
		opport.ClosedDate = GeneralConstants.MinimumDate;
		opport.SalesPersonId = CurrentUserSession.OwnerId;
		opport.OrigSalesPersonId = opport.SalesPersonId;				
		opport.NextActDate = opport.OpenDate;
		// The origin is set only in anonymous mode; in other modes it keeps whatever value a new
		// DOOpportunity starts with.
		if (OperatingMode == OperatingMode.Anonymous) {opport.OriginEnum = OpportunityOrigin.ExtApiSystem;}
		// Trimming first means a script setting made only of spaces counts as no script.
		if (config.EventScriptOnOpportunityCreated.Trim().Length > 0)
		{
			Event.ExecuteEventScriptOnOpportunity(config.EventScriptOnOpportunityCreated, opport);
		}

		return opport;
	}
	#endregion
	//
	#region CreateOpportunity
	private void CreateOpportunity(DOOpportunityActivity opportActivity, DOOpportunity opport)
	{
		// The name is the customer caption, Text.Space, then the vehicle caption, replacing any
		// earlier name. A missing customer or vehicle contributes an empty string, so a name with
		// no vehicle ends in the separator.
		string customerCaption = opportActivity.Customer != null ? opportActivity.Customer.Caption : string.Empty;
		var vehicleCaption = string.Empty;
		var activityType = opportActivity.ActivityType;

		// PriceMyTrade activities take the caption stored on the activity itself rather than a
		// caption from a linked Vehicle.
		if (activityType == DataObjects.OpportunityActivityType.PriceMyTrade)
		{
			vehicleCaption = opportActivity.PriceMyTradeVehicleCaption;			
		}
		else
		{
			vehicleCaption = opportActivity.Vehicle != null ? opportActivity.Vehicle.Caption : string.Empty;
		}
		opport.Name = $"{customerCaption}{Text.Space}{vehicleCaption}";
	}
	#endregion	
	//
	#region CreateOpportunity (FinanceCalc)
	private void CreateOpportunity(DOOpportunityActivityFinanceCalc opportActivityCalc, DOOpportunity opport)
	{
		// The resource format gets two arguments. The customer caption comes from App1Customer,
		// else App2Customer, else empty. The vehicle caption comes from Vehicle1, else Vehicle2,
		// else empty. The result replaces the current name.
		opport.Name = string.Format(Resources.OpportunityActivity.VehiclesStillInterestedInFormat,
			opportActivityCalc.App1Customer != null ? opportActivityCalc.App1Customer.Caption : opportActivityCalc.App2Customer != null ? opportActivityCalc.App2Customer.Caption : string.Empty,
			opportActivityCalc.Vehicle1 != null ? opportActivityCalc.Vehicle1.Caption : opportActivityCalc.Vehicle2 != null ? opportActivityCalc.Vehicle2.Caption : string.Empty);
	}
	#endregion
	//
	#region CreateOpportunity (Sale)
	private void CreateOpportunity(DOSale sale, DOOpportunity opport)
	{
		// Each sale value is interpolated through its string form, joined by Text.Space and the
		// AgainstNo resource text; the existing name is overwritten.
		opport.Name = $"{sale.VehicleCustomer}{Text.Space}{sale.VehicleSale}{Resources.Opportunity.AgainstNo}{sale.VehiclePurchase}";
	}
	#endregion
	//
	#region SetOpportNameExtras
	public void SetOpportNameExtras(DOOpportunity opport)
	{		
		// The customer caption is appended only when the name is blank or does not already contain
		// it. For example, a name "Focus" becomes "Focus", Text.Space, then the caption, and a
		// blank name ends up starting with the separator.
		if (opport.Customer != null)
		{
			if (string.IsNullOrWhiteSpace(opport.Name) || !opport.Name.Contains(opport.Customer.Caption))
			{
				opport.Name = $"{opport.Name}{Text.Space}{opport.Customer.Caption}";
			}
		}

		// Activities are read back from storage by OpportId, so only activities already stored for
		// this opportunity contribute stock numbers.
		DOBaseCollection oppActivities = SearchOpportunityActivities(opport.OpportId, Guid.Empty);
		foreach (DOOpportunityActivityResult oppActivityResult in oppActivities)
		{
			if (oppActivityResult.VehicleId != Guid.Empty)
			{ 
				// Each activity with a vehicle id costs a separate non-recursive vehicle lookup;
				// activities with an empty vehicle id or whose vehicle is not found are skipped.
				oppActivityResult.Vehicle = this.VehicleRules().SelectVehicle(oppActivityResult.VehicleId, false);
				if (oppActivityResult.Vehicle != null)
				{
					// A stock number is appended only if the name does not already contain its
					// formatted text as a whole entry (Stock No 12 is not found in Stock No 123).
					// One vehicle linked to several activities is therefore listed once.
					var stockNoText = string.Format(Resources.Opportunity.VehicleStockNoNameFormat, oppActivityResult.Vehicle.StockNo);
					if (!(opport.Name + Text.Space).Contains(stockNoText + Text.Space))
					{
						// The text is appended with no separator of its own, so any spacing
						// between entries comes from VehicleStockNoNameFormat.
						opport.Name += stockNoText;
					}
				}
			}
		}
	}
	#endregion
	//
	#region SelectOpportunity
	public DOOpportunity SelectOpportunity(Guid id, bool recursive)
	{
		// The cast yields null when no row has this id; with recursive set, the customer is also
		// loaded as a contact base, without further recursion.
		var opport = (DOOpportunity)DA.SelectById(typeof(DOOpportunity), id);

		if (opport != null & recursive)
		{
			opport.Customer = this.ContactRules.SelectContactBase(opport.CustomerId, false);
		}

		return opport;
	}
	#endregion
	//
	#region SelectLatestOpportunityInternal
	private DOOpportunity SelectLatestOpportunityInternal(Guid customerId, DOSale sale)
	{
		// Reuses the newest open opportunity for this customer at the sale's company, creating an
		// unsaved one only if none exists. Either way the name is then rebuilt from the sale, so
		// an existing opportunity's name is overwritten.
		var opport = SelectLatestOpportunity(customerId, OpportunityStatus.Open, sale.CompanyId);
		if (opport == null)
		{
			opport = CreateOpportunity(customerId);			
		}
		this.CreateOpportunity(sale, opport);
		return opport;
	}
	#endregion
	//
	#region SelectLatestOpportunityInternal
	private DOOpportunity SelectLatestOpportunityInternal(Guid customerId, DOOpportunityActivity opportActivity)
	{
		// Same reuse-or-create rule as the sale overload, but the dealership comes from the
		// activity's CompanyId and the name from the activity's customer and vehicle.
		var opport = SelectLatestOpportunity(customerId, OpportunityStatus.Open, opportActivity.CompanyId);
		if (opport == null)
		{
			opport = CreateOpportunity(customerId);			
		}
		this.CreateOpportunity(opportActivity, opport);
		return opport;
	}
	#endregion
	//
	#region SelectLatestOpportunityInternal
	private DOOpportunity SelectLatestOpportunityInternal(Guid customerId, DOOpportunityActivityFinanceCalc opportActivityCalc)
	{
		// Same reuse-or-create rule, with the dealership from the finance calculation's CompanyId
		// and the name built from its applicants and vehicles.
		var opport = SelectLatestOpportunity(customerId, OpportunityStatus.Open, opportActivityCalc.CompanyId);
		if (opport == null)
		{
			opport = CreateOpportunity(customerId);			
		}
		this.CreateOpportunity(opportActivityCalc, opport);
		return opport;
	}
	#endregion
	//
	#region SelectLatestOpportunity		
	public DOOpportunity SelectLatestOpportunity(Guid customerId, OpportunityStatus statusEnum, Guid dealershipId)
	{
		// The placeholders bind in order to customer, status and dealership; TOP 1 with OPENED
		// DESC returns only the most recently opened match.
		var sql = @"
SELECT TOP 1 OPPORT.*
FROM OPPORT
WHERE (OPPORT.ID_CUSTOMER = ?)
AND   (OPPORT.STATUS_ENUM = ?)
AND   (OPPORT.ID_DEALSHIP = ?)
ORDER BY OPPORT.OPENED DESC";

		// Gives null when nothing matches; lookup objects are filled in only for a found
		// opportunity.
		var obj = (DOOpportunity)DA.SelectWhereSingleObject(typeof(DOOpportunity), sql, customerId, statusEnum, dealershipId);

		if (obj != null)
		{
			SetRelatedObjects(obj);
		}

		return obj;
	}
	#endregion
	//
	#region SearchOpportunities
	public DOBaseCollection SearchOpportunities(OpportunityView view, string query, OpportunityStatus statusEnum, Guid customerId, Guid assigneeId, Guid dealershipId)
	{
		// Passes the widest possible range, MinimumDate to MaximumDate, for the open, closed and
		// last activity dates.
		return SearchOpportunities(view, query, GeneralConstants.MinimumDate, GeneralConstants.MaximumDate, GeneralConstants.MinimumDate, GeneralConstants.MaximumDate, statusEnum, customerId, assigneeId, dealershipId, GeneralConstants.MinimumDate, GeneralConstants.MaximumDate);
	}
	#endregion
	//
	#region SearchOpportunities
	public DOBaseCollection SearchOpportunities(OpportunityView view, string query, DateTime openStartDate, DateTime openEndDate, DateTime closedStartDate, DateTime closedEndDate, OpportunityStatus statusEnum, Guid customerId, Guid assigneeId, Guid dealershipId, DateTime lastActivityStartDate, DateTime lastActivityEndDate)
	{
		// Uses the Normal search field.
		return SearchOpportunities(view, query, OpportunitySearchField.Normal, openStartDate, openEndDate, closedStartDate, closedEndDate, statusEnum, customerId, assigneeId, dealershipId, lastActivityStartDate, lastActivityEndDate);
	}
	#endregion
	//
	#region SearchOpportunities
	public DOBaseCollection SearchOpportunities(OpportunityView view, string query, OpportunitySearchField searchField, DateTime openStartDate, DateTime openEndDate, DateTime closedStartDate, DateTime closedEndDate, OpportunityStatus statusEnum, Guid customerId, Guid assigneeId, Guid dealershipId, DateTime lastActivityStartDate, DateTime lastActivityEndDate)
	{
		// Passes page index 1 and page size 1000.
		return SearchOpportunities(view, query, searchField, openStartDate, openEndDate, closedStartDate, closedEndDate, statusEnum, customerId, assigneeId, dealershipId, lastActivityStartDate, lastActivityEndDate, 1, 1000);
	}
	#endregion
	//
	#region SearchOpportunities
	public DOBaseCollection SearchOpportunities(OpportunityView view, string query, OpportunitySearchField searchField, DateTime openStartDate, DateTime openEndDate, DateTime closedStartDate, DateTime closedEndDate, OpportunityStatus statusEnum, Guid customerId, Guid assigneeId, Guid dealershipId, DateTime lastActivityStartDate, DateTime lastActivityEndDate, int pageIndex, int pageSize)
	{
		// Parse query
		var parseQuery = query;
		string[] queryWords = null;
		// Splits the query into the text passed to the procedure and the words used to filter the
		// returned rows afterwards.
		StringHelper.SplitQuery(query, out parseQuery, out queryWords);

		// Query
		var objs = DA.ExecuteProcedureCollection(typeof(DOOpportunityResult), "spOpportunitySearch?",
		   CurrentUserSession.OwnerId,
		   view,
		   parseQuery,
		   searchField,
		   openStartDate,
		   openEndDate,
		   closedStartDate,
		   closedEndDate,
		   statusEnum,
		   customerId,
		   assigneeId,
		   dealershipId,
		   lastActivityStartDate,
		   lastActivityEndDate,
		   pageIndex,
		   pageSize);

		// Process query results
		foreach (DOOpportunity o in objs)
		{
			// Lookups run for every returned row before word filtering, including rows the filter
			// then drops.
			SetRelatedObjects(o);
		}

		// Refine search results
		if (queryWords != null && queryWords.Length > 0)
		{
			// Filtering happens in memory after the procedure has paged, so a page can hold fewer
			// than pageSize rows even when more matches exist.
			objs = objs.GetItems<DOOpportunityResult>(o => o.ContainsString(queryWords));
		}

		return objs;
	}
	#endregion	
	//
	#region SearchOpportunitiesLight
	public DOBaseCollection SearchOpportunitiesLight(string query, DateTime openStartDate, DateTime openEndDate, DateTime closedStartDate, DateTime closedEndDate, OpportunityStatus statusEnum, Guid customerId, Guid assigneeId, Guid dealershipId, Guid vehicleId, DateTime lastActivityStartDate, DateTime lastActivityEndDate, OpportSortBy orderBy, bool orderByDesc, int pageIndex, int pageSize, OpportunityProgressFlags progressFlags)
	{
		// Query
		var objs = DA.ExecuteProcedureCollection(typeof(DOOpportunityResultLight), "spOpportunitySearchLight?",
		   CurrentUserSession.OwnerId,
		   query,
		   openStartDate,
		   openEndDate,
		   closedStartDate,
		   closedEndDate,
		   statusEnum,
		   customerId,
		   assigneeId,
		   dealershipId,
		   vehicleId,
		   lastActivityStartDate,
		   lastActivityEndDate,
		   orderBy,
		   orderByDesc,
		   pageIndex,
		   pageSize,
		   progressFlags);

		// Rows are returned exactly as the procedure gives them, with no lookup filling and no
		// word filtering, unlike SearchOpportunities.
		return objs;
	}
	#endregion
	//
	#region SetRelatedObjects
	private void SetRelatedObjects(DOOpportunity o)
	{
		// Each lookup is a separate call per opportunity; the origin lookup is keyed by the
		// integer value of OriginEnum.
		o.OpportOrigin = this.GeneralRules().SelectLookupInternal(LookupInternalCollection.OpportOrigin, (int)o.OriginEnum);
		o.ReferralMethod = this.GeneralRules().SelectLookupExternal(o.ReferralMethodId);
		o.ClosedReason = this.GeneralRules().SelectLookupExternal(o.ClosedReasonId);
		o.SalesPerson = this.ContactRules.SelectUser(o.SalesPersonId);
		o.NextAct = this.GeneralRules().SelectLookupExternal(o.NextActId);

		// The last-vehicle manufacturer, model and variant lookups apply only to rows that are
		// DOOpportunityResult.
		var r = o as DOOpportunityResult;
		if (r != null)
		{
			r.LastVehicleManufacturer = this.GeneralRules().SelectLookupExternal(r.LastVehicleManuId);
			r.LastVehicleModel = this.GeneralRules().SelectLookupExternal(r.LastVehicleModelId);
			r.LastVehicleVariant = this.GeneralRules().SelectLookupExternal(r.LastVehicleVariantId);
		}
	}
	#endregion
	//
	#region FetchOpportCustomerIndex
	public DOBaseCollection FetchOpportCustomerIndex(string query, DateTime openStartDate, DateTime openEndDate, DateTime closedStartDate, DateTime closedEndDate, OpportunityStatus statusEnum, Guid customerId, Guid assigneeId, Guid dealershipId, Guid vehicleId, DateTime lastActivityStartDate, DateTime lastActivityEndDate, OpportSortBy orderBy, bool orderByDesc, int pageIndex, int pageSize)
	{
		// Query
		var objs = DA.ExecuteProcedureCollection(typeof(DOIndexNameResult), "spFetchOpportCustomerIndex?",
		   CurrentUserSession.OwnerId,
		   query,
		   openStartDate,
		   openEndDate,
		   closedStartDate,
		   closedEndDate,
		   statusEnum,
		   customerId,
		   assigneeId,
		   dealershipId,
		   vehicleId,
		   lastActivityStartDate,
		   lastActivityEndDate,
		   orderBy,
		   orderByDesc,
		   pageIndex,
		   pageSize);

		// Index rows are returned as the procedure gives them; the parameters match
		// SearchOpportunitiesLight except that progressFlags is not passed.
		return objs;
	}
	#endregion
	//
	#region SaveOpportunity
	public void SaveOpportunity(DOOpportunity oldObject, DOOpportunity newObject)
	{
		var config = this.GeneralRules().SelectConfigContainer();

		this.IsSystemReadOnly();
		// The saving script runs before the status rules below, so any status, date or reason it
		// sets is still normalised afterwards.
		if (config.EventScriptOnOpportunitySaving.Trim().Length > 0)
		{
			Event.ExecuteEventScriptOnOpportunity(config.EventScriptOnOpportunitySaving, newObject);
		}

		// When no previous state is given for a stored object, the stored copy is loaded so
		// DA.Save and the reopen check below have something to compare against.
		if (oldObject == null && newObject.PersistenceStatus != ObjectPersistenceStatus.NewObject)
		{
			oldObject = SelectOpportunity(newObject.OpportId, false);
		}

		if (newObject.PersistenceStatus == ObjectPersistenceStatus.NewObject)
		{
			// For a new object, the original salesperson is fixed to whoever is salesperson at its
			// first save.
			newObject.OrigSalesPersonId = newObject.SalesPersonId;
		}

		// The closed reason is kept only if its lookup belongs to the collection for the current
		// status. For example, Lost with a reason from OpportClosedBought clears the reason. If
		// the lookup is not found, the id is left unchanged.
		var closedReasonLookup = this.GeneralRules().SelectLookupExternal(newObject.ClosedReasonId);
		if (newObject.StatusEnum == OpportunityStatus.Open)
		{
			// Reopening resets the closed date to MinimumDate, the value that marks an opportunity
			// as not closed.
			if (newObject.ClosedDate != GeneralConstants.MinimumDate)
			{
				newObject.ClosedDate = GeneralConstants.MinimumDate;
			}
			if (closedReasonLookup != null && closedReasonLookup.Collection != LookupExternalCollection.OpportClosedEnd)
			{
				newObject.ClosedReasonId = Guid.Empty;
			}
		}
		else if (newObject.StatusEnum == OpportunityStatus.Bought)
		{
			// An existing closed date is kept; only an unset one is stamped with the current date
			// and time.
			if (newObject.ClosedDate == GeneralConstants.MinimumDate)
			{
				newObject.ClosedDate = DA.CurrentDateTime;
			}
			if (closedReasonLookup != null && closedReasonLookup.Collection != LookupExternalCollection.OpportClosedBought)
			{
				newObject.ClosedReasonId = Guid.Empty;
			}
		}
		else if (newObject.StatusEnum == OpportunityStatus.Lost)
		{
			if (newObject.ClosedDate == GeneralConstants.MinimumDate)
			{
				newObject.ClosedDate = DA.CurrentDateTime;
			}
			if (closedReasonLookup != null && closedReasonLookup.Collection != LookupExternalCollection.OpportClosedLost)
			{
				newObject.ClosedReasonId = Guid.Empty;
			}
		}
		else
		{
			// Any status other than Open, Bought or Lost stops the save before anything is
			// written.
			throw new ValidationException(Resources.Opportunity.UnknownStatusMessage);
		}

		// Applies only when a stored, previously closed opportunity is being reopened and
		// auto-lost days are configured. With 30 days and a last activity started 45 days ago, 45
		// exceeds 30, so the status control is set to Lost. StatusEnum itself stays Open.
		if (oldObject != null
			&& oldObject.StatusEnum != OpportunityStatus.Open
			&& newObject.PersistenceStatus != ObjectPersistenceStatus.NewObject
			&& newObject.StatusEnum == OpportunityStatus.Open
			&& config.OpportAutoLostOnInactiveDays > 0)
		{
			var lastSetting = SelectOpportunityActivityLastSetting(newObject.Id);
			if (lastSetting == null || lastSetting.StartDate.AddDays(config.OpportAutoLostOnInactiveDays) < DA.CurrentDateTime)
			{
				newObject.StatusControlEnum = OpportunityStatusControl.Lost;
			}
		}

		// Name extras are added after the status rules and before saving, so the stored name
		// includes the customer caption and stock numbers.
		SetOpportNameExtras(newObject);

		// Only DA.Save is inside the transaction. On failure it is rolled back and the exception
		// rethrown, so the saved script below does not run.
		var transc = DA.BeginTransaction();
		try
		{
			DA.Save(oldObject, newObject);
			DA.CommitTransaction(transc);
		}
		catch
		{
			DA.RollbackTransaction(transc);
			throw;
		}

		// Event script
		if (config.EventScriptOnOpportunitySaved.Trim().Length > 0)
		{
			// Runs after the commit, so a failure here does not undo the save.
			Event.ExecuteEventScriptOnOpportunity(config.EventScriptOnOpportunitySaved, newObject);
		}
	}
	#endregion
	//
	#region PopulateOpportunities
	public void PopulateOpportunities(DOBaseCollection opportunities, OpportunityData opportunityData)
	{
		// Loads related data for many opportunities with a few set-based queries instead of
		// per-row selects. Every item must be a DOOpportunityResult, and an empty collection does
		// nothing.
		if (opportunities.Count > 0)
		{
			// Customer
			if ((opportunityData & OpportunityData.Customer) > 0)
			{
				// A customer id may refer to a contact or a company, so both tables are queried
				// with the same ids and merged for lookup by id.
				var opportIds = new Guid[opportunities.Count];
				for (var i = 0; i < opportunities.Count; i++)
				{
					opportIds[i] = ((DOOpportunityResult)opportunities[i]).CustomerId;
				}

				var coll = new DOBaseCollection();
				if (opportIds.Length > 0)
				{
					coll.Add(DA.SelectWhere(typeof(DOContact), "ID IN ?", opportIds));
					coll.Add(DA.SelectWhere(typeof(DOCompany), "ID IN ?", opportIds));
				}

				foreach (DOOpportunityResult o in opportunities)
				{
					o.Customer = (DOContactBase)coll.Get(o.CustomerId);
				}
			}

			// Activity
			if ((opportunityData & OpportunityData.Activity) > 0)
			{
				// A last activity id may refer to an activity, a finance calculation or a sale, so
				// all three are queried with the same ids and merged so Get finds whichever
				// matches.
				var oppActivityIds = new Guid[opportunities.Count];
				for (var i = 0; i < opportunities.Count; i++)
				{
					oppActivityIds[i] = ((DOOpportunityResult)opportunities[i]).LastActivityId;
				}
				//
				var oppActivityColl = DA.SelectWhere(typeof(DOOpportunityActivity), "ID IN ?", oppActivityIds);
				var oppActivityCalcColl = DA.SelectWhere(typeof(DOOpportunityActivityFinanceCalc), "ID IN ?", oppActivityIds);
				var saleColl = DA.SelectWhere(typeof(DOSale), "ID IN ?", oppActivityIds);
				//
				var allActivities = new DOBaseCollection();
				allActivities.Add(oppActivityColl);
				allActivities.Add(oppActivityCalcColl);
				allActivities.Add(saleColl);
				//
				foreach (DOOpportunityResult o in opportunities)
				{
					// Appends to Activities without clearing it first.
					o.Activities.Add(allActivities.Get(o.LastActivityId));
				}

				// OpportunityActivity
				if (oppActivityColl.Count > 0)
				{
					// Vehicles for plain activities are loaded in one query and populated
					// non-recursively, then matched back by VehicleId.
					var vehicleIds = new Guid[oppActivityColl.Count];
					for (var i = 0; i < oppActivityColl.Count; i++)
					{
						vehicleIds[i] = ((DOOpportunityActivity)oppActivityColl[i]).VehicleId;
					}
					var vehicleColl = DA.SelectWhere(typeof(DOVehicle), "ID IN ?", vehicleIds);
					this.VehicleRules().PopulateVehicles(vehicleColl, false);
					//
					foreach (DOOpportunityActivity o in oppActivityColl)
					{
						o.SalesPerson = this.ContactRules.SelectUser(o.SalesPersonId);
						o.Vehicle = (DOVehicle)vehicleColl.Get(o.VehicleId);
					}
				}

				// OpportunityActivityFinanceCalc
				if (oppActivityCalcColl.Count > 0)
				{
					// Each finance calculation contributes two ids, Vehicle1Id and Vehicle2Id, so
					// the list holds twice as many entries as there are calculations.
					var vehicleIds = new List<Guid>();
					for (var i = 0; i < oppActivityCalcColl.Count; i++)
					{
						vehicleIds.Add(((DOOpportunityActivityFinanceCalc)oppActivityCalcColl[i]).Vehicle1Id);
						vehicleIds.Add(((DOOpportunityActivityFinanceCalc)oppActivityCalcColl[i]).Vehicle2Id);
					}
					var vehicleColl = DA.SelectWhere(typeof(DOVehicle), "ID IN ?", vehicleIds.ToArray());
					this.VehicleRules().PopulateVehicles(vehicleColl, false);
					//
					foreach (DOOpportunityActivityFinanceCalc o in oppActivityCalcColl)
					{
						// Salespeople are still looked up one row at a time.
						o.SalesPerson = this.ContactRules.SelectUser(o.SalesPersonId);
						o.Vehicle1 = (DOVehicle)vehicleColl.Get(o.Vehicle1Id);
						o.Vehicle2 = (DOVehicle)vehicleColl.Get(o.Vehicle2Id);
					}
				}

				// Sale				
				if (saleColl.Count > 0)
				{
					// Sales are populated with customer data only.
					var saleData = SaleData.None;
					saleData = saleData | SaleData.Customer;
					this.PopulateSales(saleColl, saleData);
					//
					foreach (DOSale o in saleColl)
					{
						o.SalesPerson = this.ContactRules.SelectUser(o.SalesPersonId);
					}
				}
			}
		}
	}
	#endregion
	//
	#region CreateOpportunityActivity
	public DOOpportunityActivity CreateOpportunityActivity(OpportunityActivityType opportActivityType, DOContactBase customer, DOVehicle vehicle)
	{
		// Builds an unsaved activity with the next activity number, the owner company and user,
		// and the current time as start. End equals start except for test drives, where a
		// 30-minute setting turns a 10:00 start into a 10:30 end.
		var config = this.GeneralRules().SelectConfigContainer();

		var opportActivity = new DOOpportunityActivity();
		opportActivity.ActivityType = opportActivityType;
		opportActivity.ActivityNo = this.GeneralRules().GetCounterNextActivityNo();
		opportActivity.CompanyId = CurrentUserSession.OwnerCompanyId;
		opportActivity.SalesPersonId = CurrentUserSession.OwnerId;
		opportActivity.StartDate = DA.CurrentDateTime;
		opportActivity.EndDate = opportActivity.StartDate;
		if (opportActivityType == OpportunityActivityType.TestDrive)
		{
			opportActivity.EndDate = opportActivity.EndDate.AddMinutes(config.OpportTestDriveDurationMins);
		}

		if (customer != null)
		{
			opportActivity.Customer = customer;
			opportActivity.CustomerId = customer.Id;
		}
		if (vehicle != null)
		{
			// A DOVehicleResult is replaced by the full vehicle loaded recursively; any other
			// vehicle object is kept as given. VehicleId comes from vehicle.Id in both cases.
			if (vehicle is DOVehicleResult)
			{
				opportActivity.Vehicle = this.VehicleRules().SelectVehicle(vehicle.VehicleId, true);
			}
			else
			{
				opportActivity.Vehicle = vehicle;
			}
			opportActivity.VehicleId = vehicle.Id;
		}
		// Trade appraisals never keep a vehicle, even when one was passed in.
		if (opportActivityType == OpportunityActivityType.TradeAppraisal)
		{
			opportActivity.Vehicle = null;
			opportActivity.VehicleId = Guid.Empty;
		}
		// The created script runs last, after customer and vehicle are set.
		if (config.EventScriptOnActivityCreated.Trim().Length > 0)
		{
			Event.ExecuteEventScriptOnOpportunityActivity(config.EventScriptOnActivityCreated, opportActivity);
		}

		return opportActivity;
	}

	public DOOpportunityActivity CreateOpportunityActivity( OpportunityActivityType opportActivityType, DOOpportunity opportunity)
	{
		// Without an opportunity, the activity has no customer, no vehicle and no OpportId.
		if (opportunity == null)
		{
			return this.CreateOpportunityActivity(opportActivityType, null, null);
		}

		var customer = opportunity.Customer;
		if (customer == null && opportunity.CustomerId != Guid.Empty)
		{
			// The customer is loaded by id only when the opportunity does not already carry the
			// object.
			customer = this.ContactRules.SelectContactBase(opportunity.CustomerId, false);
		}

		// The vehicle carries over from the opportunity's last activity setting, taken from the
		// object or loaded by id.
		var lastOppActivity = SelectOpportunityActivityLastSetting(opportunity.OpportId);
		DOVehicle vehicle = null;
		if (lastOppActivity != null)
		{
			vehicle = lastOppActivity.Vehicle;
			if (vehicle == null && lastOppActivity.VehicleId != Guid.Empty)
			{
				vehicle = this.VehicleRules().SelectVehicle(lastOppActivity.VehicleId, false);
			}
		}

		var opportActivity = CreateOpportunityActivity(opportActivityType, customer, vehicle);
		// OpportId is set after the created event script has run, so that script sees the activity
		// without it.
		opportActivity.OpportId = opportunity.OpportId;

		return opportActivity;
	}
	#endregion
}
