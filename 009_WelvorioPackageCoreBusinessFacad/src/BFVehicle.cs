namespace Welvorio.Package.Core.BusinessFacade
{
	using GarveRo.Core.BusinessFacade;
	using GarveRo.Core.Common.Session;
	using GarveRo.Core.DataObjects;
	using Welvorio.Package.Core.BusinessRules;
	using Welvorio.Package.Core.DataObjects;
	using Welvorio.Package.Core.DataObjects.FuelSaver;
	using Welvorio.Utilities.Common;
	using Welvorio.Utilities.Common.Events;
	using System;
	using System.Drawing;
	using System.Threading.Tasks;

	/// <summary>
	/// Business Facade class for Vehicle
	/// </summary>
  public class BFVehicle
    : BFBase
	{
		/// <summary>
		/// Stays null until the first forwarded call, so building this facade does no
		/// business-rules setup of its own.
		/// </summary>
		private BRVehicle mBrVehicle;

		/// <summary>
		/// The session goes only to the base class; the business-rules object reads it back through
		/// CurrentUserSession when it is first built.
		/// </summary>
		public BFVehicle(UserSessionContextBase userSession)
			: base(userSession)
		{ }

		/// <summary>
		/// Every public member reaches the business rules through this property, so all calls on
		/// one facade share a single BRVehicle. It is built from the session seen on first access
		/// and is not rebuilt if CurrentUserSession later returns a different object.
		/// </summary>
		private BRVehicle BRVehicleVehicle
		{
			get
			{
				if (this.mBrVehicle == null)
				{
					this.mBrVehicle = new BRVehicle(this.CurrentUserSession);
				}
				return this.mBrVehicle;
			}
		}

		#region Manage Vehicles

		/// <summary>
		/// Create a Vehicle by VehicleClass with defaults
		/// </summary>
		/// <param name="vehicleClass"></param>
		/// <param name="purchaseType"></param>
		/// <param name="dealershipId"></param>
		/// <returns></returns>
		public DOVehicle CreateVehicle(VehicleClass vehicleClass, VehiclePurchaseType purchaseType, Guid dealershipId)
		{
			// Like every member of this class, this passes its arguments on unchanged. No null,
			// empty-Guid or range checks happen at this layer, so any such rule lives in
			// BRVehicle.
			return this.BRVehicleVehicle.CreateVehicle(vehicleClass, purchaseType, dealershipId);
		}

		/// <summary>
		/// Create a Vehicle by RecordType, VehicleClass and purchase type with defaults
		/// </summary>
		/// <param name="recordType"></param>
		/// <param name="vehicleClass"></param>
		/// <param name="purchaseType"></param>
		/// <param name="dealershipId"></param>
		/// <returns></returns>
		public DOVehicle CreateVehicle(VehicleRecordType recordType, VehicleClass vehicleClass, VehiclePurchaseType purchaseType, Guid dealershipId)
		{
			return this.BRVehicleVehicle.CreateVehicle(recordType, vehicleClass, purchaseType, dealershipId);
		}

		/// <summary>
		/// Create a Vehicle by Template
		/// </summary>
		/// <param name="vehicleTemplate"></param>
		/// <param name="dealershipId"></param>
		/// <returns></returns>
		public DOVehicle CreateVehicle(DOVehicleTemplate vehicleTemplate, Guid dealershipId)
		{
			return this.BRVehicleVehicle.CreateVehicle(vehicleTemplate, dealershipId);
		}

		public void InitializeVehicle(DOVehicle vehicle)
		{
			this.BRVehicleVehicle.InitializeVehicle(vehicle);
		}

		/// <summary>
		/// The two InitializeVehicle overloads differ only by the second vehicle. Whatever is taken
		/// from master is decided in BRVehicle.
		/// </summary>
		public void InitializeVehicle(DOVehicle vehicle, DOVehicle master)
		{
			this.BRVehicleVehicle.InitializeVehicle(vehicle, master);
		}

		/// <summary>
		/// Select a Vehicle by id
		/// </summary>
		/// <param name="id"></param>
		/// <param name="recursive"></param>
		/// <returns></returns>
		public DOVehicle SelectVehicle(Guid id, bool recursive)
		{
			return this.BRVehicleVehicle.SelectVehicle(id, recursive);
		}

		/// <summary>
		/// Select a Vehicle by human readable id
		/// </summary>
		/// <param name="humanReadableId"></param>
		/// <param name="recursive"></param>
		/// <returns></returns>
		public DOVehicle SelectVehicle(string humanReadableId, bool recursive)
		{
			// The three SelectVehicle overloads differ only by the key's type: Guid, string or
			// int. The compiler picks one by the argument's static type, so a stock number held in
			// a string goes to the human-readable overload, not the int one.
			return this.BRVehicleVehicle.SelectVehicle(humanReadableId, recursive);
		}

		/// <summary>
		/// Select a Vehicle by an integer value, which is mapped to the HumanReadableID
		/// </summary>
		/// <param name="stockNo"></param>
		/// <param name="recursive"></param>
		/// <returns></returns>
		public DOVehicle SelectVehicle(int stockNo, bool recursive)
		{
			return this.BRVehicleVehicle.SelectVehicle(stockNo, recursive);
		}

		/// <summary>
		/// Select vehicles by array of ids
		/// </summary>
		/// <param name="ids"></param>
		/// <param name="recursive"></param>
		/// <returns></returns>
		public DOBaseCollection SelectVehicles(Guid[] ids, bool recursive)
		{
			// The ids array is forwarded as given, including when it is empty or null.
			return this.BRVehicleVehicle.SelectVehicles(ids, recursive);
		}

		/// <summary>
		/// Search vehicles by Party and View
		/// </summary>
		/// <param name="view"></param>
		/// <param name="partyId"></param>
		/// <returns></returns>
		public DOBaseCollection SearchVehicles(VehicleView view, Guid partyId)
		{
			return this.BRVehicleVehicle.SearchVehicles(view, partyId);
		}

		/// <summary>
		/// Search vehicles by passing a view and other search parameters
		/// </summary>
		/// <param name="view"></param>
		/// <param name="dealershipId"></param>
		/// <param name="soldState"></param>
		/// <returns></returns>
		public DOBaseCollection SearchVehicles(VehicleView view, string query, VehicleSearchField searchField, Guid partyId, Guid dealershipId, VehicleSoldState soldState)
		{
			// This overload and the paginated one below share the same six leading parameters. Two
			// Guids sit side by side, partyId then dealershipId, so swapping them still compiles.
			// Named arguments avoid that.
			return this.BRVehicleVehicle.SearchVehicles(view, query, searchField, partyId, dealershipId, soldState);
		}

		/// <summary>
		/// Search vehicles by passing a view and other search parameters and pagination
		/// </summary>
		/// <param name="view"></param>
		/// <param name="dealershipId"></param>
		/// <param name="soldState"></param>
		/// <returns></returns>
		public DOBaseCollection SearchVehicles(VehicleView view, string query, VehicleSearchField searchField, Guid partyId, Guid dealershipId, VehicleSoldState soldState, DateTime asFrom, DateTime asAt, VehicleOrderBy orderBy, int pageIndex, int pageSize)
		{
			// The extra parameters follow the six of the shorter overload. asFrom and asAt are
			// both DateTime, and pageIndex and pageSize are both int, so either pair can be
			// swapped without a compile error.
			return this.BRVehicleVehicle.SearchVehicles(view, query, searchField, partyId, dealershipId, soldState, asFrom, asAt, orderBy, pageIndex, pageSize);
		}

		/// <summary>
		/// Search vehicles by passing a query, a view and other search parameters and pagination
		/// </summary>
		/// <param name="query"></param>
		/// <param name="searchField"></param>
		/// <param name="dealershipId"></param>
		/// <param name="soldState"></param>
		/// <param name="dateFrom"></param>
		/// <param name="dateTo"></param>
		/// <param name="orderBy"></param>
		/// <param name="orderByDesc"></param>
		/// <param name="pageIndex"></param>
		/// <param name="pageSize"></param>
		/// <param name="vehicleClass"></param>
		/// <returns></returns>
		public DOBaseCollection SearchVehiclesLight(string query, VehicleSearchField searchField, Guid dealershipId, VehicleSoldState soldState, DateTime dateFrom, DateTime dateTo, VehicleOrderBy orderBy, bool orderByDesc, int pageIndex, int pageSize, VehicleClass vehicleClass)
		{
			// Unlike SearchVehicles, this takes no view or partyId. It adds orderByDesc and
			// vehicleClass, and it names its range dateFrom and dateTo, so calls cannot be moved
			// between the two methods by position.
			return this.BRVehicleVehicle.SearchVehiclesLight(query, searchField, dealershipId, soldState, dateFrom, dateTo, orderBy, orderByDesc, pageIndex, pageSize, vehicleClass);
		}

		/// <summary>
		/// Get all Makes and their Series models from the index table 
		/// </summary>
		/// <param name="vehicleClass"></param>
		/// <param name="soldState"></param>
		/// <param name="dealershipId"></param>
		/// <returns></returns>
		public DOBaseCollection GetVehiclesMakeManuIndex(Guid dealershipId, VehicleSoldState soldState, VehicleClass vehicleClass)
		{
			// The parameter order is dealershipId, soldState, vehicleClass, which differs from the
			// order of the param tags above.
			return this.BRVehicleVehicle.GetVehiclesMakeManuIndex(dealershipId, soldState, vehicleClass);
		}

		public void PopulateVehicles(DOBaseCollection vehicles, VehicleData vehicleData)
		{
			this.BRVehicleVehicle.PopulateVehicles(vehicles, vehicleData);
		}

		/// <summary>
		/// Fully populate a Vehicle
		/// </summary>
		/// <param name="vehicle"></param>
		public void PopulateVehicle(DOVehicle vehicle)
		{
			this.BRVehicleVehicle.PopulateVehicle(vehicle);
		}

		/// <summary>
		/// Populate a Vehicle with Images
		/// </summary>
		/// <param name="vehicle"></param>
		public void PopulateVehicleImages(DOVehicle vehicle)
		{
			this.BRVehicleVehicle.PopulateVehicleImages(vehicle);
		}

		/// <summary>
		/// Populate a Vehicle with Images
		/// </summary>
		/// <param name="vehicle"></param>
		public void PopulateVehicleImages(DOVehicle vehicle, bool generateDynamicImages)
		{
			// generateDynamicImages is passed straight through. The one-argument overload leaves
			// that choice to BRVehicle.
			this.BRVehicleVehicle.PopulateVehicleImages(vehicle, generateDynamicImages);
		}

		/// <summary>
		/// Populate a Vehicle with Images
		/// </summary>
		/// <param name="vehicle"></param>
		public async Task PopulateVehicleImagesAsync(DOVehicle vehicle, bool generateDynamicImages, bool includeFullImages)
		{
			// The business-rule task is awaited rather than returned, so this Task completes only
			// after it does. Any exception from it surfaces when the caller awaits this method.
			// includeFullImages exists only on this async form.
			await this.BRVehicleVehicle.PopulateVehicleImagesAsync(vehicle, includeFullImages: includeFullImages, generateDynamicImages: generateDynamicImages);
		}

		/// <summary>
		/// Populate a Vehicles primary image (or return the existing primary image). 
		/// If not primary. In Vehicle is found, then a the fisrt image is returned.
		/// </summary>
		/// <param name="vehicle"></param>
		public void PopulateVehiclePrimaryImage(DOVehicle vehicle)
		{
			this.BRVehicleVehicle.PopulateVehiclePrimaryImage(vehicle);
		}

		/// <summary>
		/// Populate a Vehicles primary image (or return the existing primary image). 
		/// If not primary. In Vehicle is found, then a the fisrt image is returned.
		/// </summary>
		/// <param name="vehicle"></param>
		public void PopulateVehiclePrimaryImage(DOVehicle vehicle, bool generateDynamicImage)
		{
			this.BRVehicleVehicle.PopulateVehiclePrimaryImage(vehicle, generateDynamicImage);
		}

		/// <summary>
		/// Populate a Vehicles primary image (or return the existing primary image). 
		/// If not primary. In Vehicle is found, then a the fisrt image is returned.
		/// </summary>
		/// <param name="vehicle"></param>
		public void PopulateVehiclePrimaryImage(DOVehicle vehicle, bool generateDynamicImage, bool downloadBlobImage)
		{
			// downloadBlobImage exists only on this overload. The shorter ones leave that choice
			// to BRVehicle.
			this.BRVehicleVehicle.PopulateVehiclePrimaryImage(vehicle, generateDynamicImage, downloadBlobImage);
		}

		/// <summary>
		/// Populate a Vehicle Image From Azure
		/// </summary>
		/// <param name="vehicleImage"></param>
		public void PopulateVehicleImageAzureBlob(DOVehicleAttachment vehicleImage)
		{
			this.BRVehicleVehicle.PopulateVehicleImageAzureBlob(vehicleImage);
		}

		/// <summary>
		/// Select a Vehicle image 
		/// </summary>
		/// <param name="vehicle"></param>
		/// <param name="thumbImage"></param>
		public DOVehicleAttachment SelectVehicleImage(DOVehicle vehicle, DOVehicleAttachment thumbImage)
		{
			return this.BRVehicleVehicle.SelectVehicleImage(vehicle, thumbImage);
		}

		/// <summary>
		/// Populate a Vehicle with expenses
		/// </summary>
		/// <param name="vehicle"></param>
		public void PopulateVehicleExpenses(DOVehicle vehicle, bool recreate)
		{
			this.BRVehicleVehicle.PopulateVehicleExpenses(vehicle, recreate);
		}

		/// <summary>
		/// Calculate Import Tax for a Vehicle
		/// </summary>
		/// <param name="vehicle"></param>
		public void CalculateImportTax(DOVehicle vehicle)
		{
			this.BRVehicleVehicle.CalculateImportTax(vehicle);
		}

		/// <summary>
		/// Return whether a vehicle is imported
		/// </summary>
		/// <param name="purchaseType"></param>
		/// <returns></returns>
		public bool IsImportedVehicle(VehiclePurchaseType purchaseType)
		{
			// IsImportedVehicle has two forms, by purchase type or by whole vehicle.
			// IsLocallyAcquiredVehicle below has only the purchase-type form.
			return this.BRVehicleVehicle.IsImportedVehicle(purchaseType);
		}

		/// <summary>
		/// Return whether a vehicle was locally acquired
		/// </summary>
		/// <param name="purchaseType"></param>
		/// <returns></returns>
		public bool IsLocallyAcquiredVehicle(VehiclePurchaseType purchaseType)
		{
			return this.BRVehicleVehicle.IsLocallyAcquiredVehicle(purchaseType);
		}

		/// <summary>
		/// Return whether a vehicle is imported
		/// </summary>
		/// <param name="vehicle"></param>
		/// <returns></returns>
		public bool IsImportedVehicle(DOVehicle vehicle)
		{
			return this.BRVehicleVehicle.IsImportedVehicle(vehicle);
		}


		/// <summary>
		/// Set a vehicle to Active
		/// </summary>
		/// <param name="vehicle"></param>
		public void SetActiveVehicle(DOVehicle vehicle, bool active)
		{
			this.BRVehicleVehicle.SetActiveVehicle(vehicle, active);
		}

		/// <summary>
		/// Save and Creates and/or updates Vehicles
		/// </summary>
		/// <param name="oldObject"></param>
		/// <param name="newObject"></param>
		public void SaveVehicle(DOVehicle oldObject, DOVehicle newObject)
		{
			this.BRVehicleVehicle.SaveVehicle(oldObject, newObject);
		}

		/// <summary>
		/// Save and Creates and/or updates Vehicles
		/// </summary>
		/// <param name="oldVehicles"></param>
		/// <param name="newVehicles"></param>
		public void SaveVehicles(DOBaseCollection oldVehicles, DOBaseCollection newVehicles)
		{
			this.BRVehicleVehicle.SaveVehicles(oldVehicles, newVehicles);
		}

		/// <summary>
		/// Delete a Vehicle
		/// </summary>
		/// <param name="vehicle"></param>
		public void DeleteVehicle(DOVehicle vehicle, string reason)
		{
			// reason is forwarded as-is; a null or empty reason is not rejected here.
			this.BRVehicleVehicle.DeleteVehicle(vehicle, reason);
		}

		/// <summary>
		/// Setup the exclude export 
		/// </summary>
		/// <param name="vehicle"></param>
		/// <param name="exportSpec"></param>
		public void VehicleExcludeExport(DOVehicle vehicle, DOExportSpec exportSpec)
		{
			this.BRVehicleVehicle.VehicleExcludeExport(vehicle, exportSpec);
		}

		/// <summary>
		/// A Deal has been created for and on behalf of the supplier with vehicle and image
		/// </summary>
		/// <param name="oldObject"></param>
		/// <param name="newObject"></param>
		public void OnBehalfVehiclePurchase(DOVehicle oldObject, DOVehicle newObject)
		{
			this.BRVehicleVehicle.OnBehalfVehiclePurchase(oldObject, newObject);
		}

		/// <summary>
		/// A return has been processed where the onbehalfof details must be de-referenced
		/// </summary>
		/// <param name="oldObject"></param>
		/// <param name="newObject"></param>
		public void OnBehalfVehicleReturn(DOVehicle oldObject, DOVehicle newObject)
		{
			this.BRVehicleVehicle.OnBehalfVehicleReturn(oldObject, newObject);
		}

		/// <summary>
		/// Select Vehicle status'
		/// </summary>
		/// <param name="currentStatusId"></param>
		/// <returns></returns>
		public DOBaseCollection SelectVehicleStatus(Guid currentStatusId)
		{
			return this.BRVehicleVehicle.SelectVehicleStatus(currentStatusId);
		}

		/// <summary>
		/// Select Vehicle Purchase types
		/// </summary>
		/// <param name="currentPurchaseTypeId"></param>
		/// <returns></returns>
		public DOBaseCollection SelectVehiclePurchaseTypes(Guid currentPurchaseTypeId)
		{
			return this.BRVehicleVehicle.SelectVehiclePurchaseTypes(currentPurchaseTypeId);
		}
		#endregion Manage Vehicles

		#region Manage VehicleExpenses
		/// <summary>
		/// Create a new VehicleExpense for a Vehicle
		/// </summary>
		/// <param name="vehicle"></param>
		/// <param name="expenseType"></param>
		/// <returns></returns>
		public DOVehicleExp CreateVehicleExpense(DOVehicle vehicle, VehicleExpenseType expenseType)
		{
			return this.BRVehicleVehicle.CreateVehicleExpense(vehicle, expenseType);
		}

		/// <summary>
		/// Add a VehicleExpensePayment and reference for a VehicleExpense
		/// </summary>
		/// <param name="vehicleExpense"></param>
		/// <returns></returns>
		public DOVehicleExpPayment CreateVehicleExpensePayment(DOVehicleExp vehicleExpense)
		{
			return this.BRVehicleVehicle.CreateVehicleExpensePayment(vehicleExpense);
		}

		/// <summary>
		/// Select a VehicleExpense based on its origin type and origin id
		/// </summary>
		/// <param name="originType"></param>
		/// <param name="originId"></param>
		/// <returns></returns>
		public DOVehicleExp SelectVehicleExpense(DataObjectType originType, Guid originId)
		{
			return this.BRVehicleVehicle.SelectVehicleExpense(originType, originId);
		}

		/// <summary>
		/// Select VehicleExpense
		/// </summary>
		/// <param name="expenseID"></param>
		/// <param name="recursive"></param>
		/// <returns></returns>
		public DOVehicleExp SelectVehicleExpense(Guid expenseID, bool recursive)
		{
			return this.BRVehicleVehicle.SelectVehicleExpense(expenseID, recursive);
		}

		/// <summary>
		/// Select VehicleExpenses
		/// </summary>
		/// <param name="vehicle"></param>
		/// <param name="recursive"></param>
		/// <returns></returns>
		public DOBaseCollection SelectVehicleExpenses(DOVehicle vehicle, bool recursive)
		{
			return this.BRVehicleVehicle.SelectVehicleExpenses(vehicle, recursive);
		}

		/// <summary>
		/// Populate a VehicleExpense
		/// </summary>
		/// <param name="vehicleExpense"></param>
		public void PopulateVehicleExpense(DOVehicleExp vehicleExpense)
		{
			this.BRVehicleVehicle.PopulateVehicleExpense(vehicleExpense);
		}

		/// <summary>
		/// Calculate totals for a VehicleExpense
		/// </summary>
		/// <param name="vehicleExpense"></param>
		public void CalculateVehicleExpense(DOVehicleExp vehicleExpense)
		{
			this.BRVehicleVehicle.CalculateVehicleExpense(vehicleExpense);
		}

		/// <summary>
		/// Create a VehicleExpenseInvoice
		/// </summary>
		/// <returns></returns>
		public DOVehicleExpInvoice CreateVehicleExpenseInvoice()
		{
			return this.BRVehicleVehicle.CreateVehicleExpenseInvoice();
		}

		/// <summary>
		/// Save arn expense paid from within the App. i.e "Expense Paid"
		/// </summary>
		/// <param name="oldObject"></param>
		/// <param name="newObject"></param>
		public void SaveVehicleExpenseInvoice(DOVehicleExpInvoice oldObject, DOVehicleExpInvoice newObject)
		{
			this.BRVehicleVehicle.SaveVehicleExpenseInvoice(oldObject, newObject);
		}

		/// <summary>
		/// creates a vehicle odometer history row
		/// </summary>
		/// <param name="vehicle"></param>
		/// <returns></returns>
		public DOVehicleOdoHis CreateVehicleOdoHis(DOVehicle vehicle)
		{
			return this.BRVehicleVehicle.CreateVehicleOdoHis(vehicle);
		}

		/// <summary>
		/// Select VehiclePrices for a Vehicle
		/// </summary>
		/// <param name="vehicle"></param>
		/// <returns></returns>
		public DOBaseCollection SelectVehiclePrices(DOVehicle vehicle)
		{
			return this.BRVehicleVehicle.SelectVehiclePrices(vehicle);
		}

		/// <summary>
		/// Select VehicleStatuses for a Vehicle
		/// </summary>
		/// <param name="vehicle"></param>
		/// <returns></returns>
		public DOBaseCollection SelectVehicleStatuses(DOVehicle vehicle)
		{
			return this.BRVehicleVehicle.SelectVehicleStatuses(vehicle);
		}

		/// <summary>
		/// creates a vehicle company history row
		/// </summary>
		/// <param name="vehicle"></param>
		/// <returns></returns>
		public DOVehicleComHis CreateVehicleCompany(DOVehicle vehicle)
		{
			return this.BRVehicleVehicle.CreateVehicleCompany(vehicle);
		}

		/// <summary>
		/// Select vehicle companies between two specific dates
		/// </summary>
		/// <param name="startDateTime"></param>
		/// <param name="endDateTime"></param>
		/// <returns></returns>
		public DOBaseCollection SelectVehicleCompanies(DateTime startDateTime, DateTime endDateTime)
		{
			return this.BRVehicleVehicle.SelectVehicleCompanies(startDateTime, endDateTime);
		}

		/// <summary>
		/// Populate a vehicle company history row
		/// </summary>
		/// <param name="vehicleCompany"></param>
		public void PopulateVehicleCompany(DOVehicleComHis vehicleCompany)
		{
			this.BRVehicleVehicle.PopulateVehicleCompany(vehicleCompany);
		}
		/// <summary>
		/// save a vehicle company history row
		/// </summary>
		/// <param name="oldObject"></param>
		/// <param name="newObject"></param>
		public void SaveVehicleCompany(DOVehicleComHis oldObject, DOVehicleComHis newObject)
		{
			this.BRVehicleVehicle.SaveVehicleCompany(oldObject, newObject);
		}

		/// <summary>
		/// Populate an array of vehicle companies with summary data
		/// </summary>
		/// <param name="vehicleCompanies"></param>
		/// <param name="vehicleCompanyData"></param>
		public void PopulateVehicleCompanies(DOBaseCollection vehicleCompanies, VehicleCompanyData vehicleCompanyData)
		{
			this.BRVehicleVehicle.PopulateVehicleCompanies(vehicleCompanies, vehicleCompanyData);
		}



		#endregion Manage VehicleExpenses

		#region VehicleAttributes

		/// <summary>
		/// Populate a Vehicle with a specific attribute
		/// </summary>
		/// <param name="vehicle"></param>
		/// <param name="attribType"></param>
		/// <param name="sourceId"></param>
		public void PopulateVehicleAtributes(DOVehicle vehicle, VehicleAttributeType attribType, Guid sourceId)
		{
			// All four PopulateVehicleAtributes overloads apply one sourceId to every attribute
			// type and every vehicle passed. Attributes from different sources need separate
			// calls.
			this.BRVehicleVehicle.PopulateVehicleAtributes(vehicle, attribType, sourceId);
		}

		/// <summary>
		/// Takes several attribute types for one vehicle.
		/// </summary>
		public void PopulateVehicleAtributes(DOVehicle vehicle, VehicleAttributeType[] attribTypes, Guid sourceId)
		{
			this.BRVehicleVehicle.PopulateVehicleAtributes(vehicle, attribTypes, sourceId);
		}

		/// <summary>
		/// Takes one attribute type for every vehicle in the collection.
		/// </summary>
		public void PopulateVehicleAtributes(DOBaseCollection vehicles, VehicleAttributeType attribType, Guid sourceId)
		{
			this.BRVehicleVehicle.PopulateVehicleAtributes(vehicles, attribType, sourceId);
		}

		/// <summary>
		/// Takes several attribute types for every vehicle in the collection.
		/// </summary>
		public void PopulateVehicleAtributes(DOBaseCollection vehicles, VehicleAttributeType[] attribTypes, Guid sourceId)
		{
			this.BRVehicleVehicle.PopulateVehicleAtributes(vehicles, attribTypes, sourceId);
		}

		/// <summary>
		/// Save a VehicleAttribute
		/// </summary>
		/// <param name="oldObject"></param>
		/// <param name="newObject"></param>
		public void SaveVehicleAttribute(DOVehicleAttrib oldObject, DOVehicleAttrib newObject)
		{
			this.BRVehicleVehicle.SaveVehicleAttribute(oldObject, newObject);
		}

		/// <summary>
		/// Create a Vehicle atribute
		/// </summary>
		/// <param name="vehicle"></param>
		/// <param name="attribType"></param>
		/// <param name="sourceId"></param>
		public DOVehicleAttrib CreateVehicleAtribute(DOVehicleBase vehicle, VehicleAttributeType attribType, Guid sourceId)
		{
			return this.BRVehicleVehicle.CreateVehicleAtribute(vehicle, attribType, sourceId);
		}

		#endregion VehicleAttributes

		#region VehicleImages

		/// <summary>
		/// Create a Vehicle Image
		/// </summary>
		/// <param name="vehicle"></param>
		/// <returns></returns>
		public DOVehicleAttachment CreateVehicleImage(DOVehicle vehicle)
		{
			return this.BRVehicleVehicle.CreateVehicleImage(vehicle);
		}

		/// <summary>
		/// Create a Vehicle Image based on an id of a VehiclePoster
		/// </summary>
		/// <param name="vehicle"></param>
		/// <param name="vehiclePosterId"></param>
		/// <returns></returns>
		public DOVehicleAttachment CreateVehicleImage(DOVehicle vehicle, Guid vehiclePosterId)
		{
			return this.BRVehicleVehicle.CreateVehicleImage(vehicle, vehiclePosterId);
		}

		/// <summary>
		/// Create a Vehicle Image based on an id of a VehiclePoster
		/// </summary>
		/// <param name="vehicle"></param>
		/// <param name="vehiclePosterId"></param>
		/// <param name="generateDynamicImages"></param>
		/// <returns></returns>
		public DOVehicleAttachment CreateVehicleImage(DOVehicle vehicle, Guid vehiclePosterId, bool generateDynamicImages)
		{
			return this.BRVehicleVehicle.CreateVehicleImage(vehicle, vehiclePosterId, generateDynamicImages);
		}

		/// <summary>
		/// Create a Vehicle Image based on an array of bytes and an image name
		/// </summary>
		/// <param name="vehicle"></param>
		/// <param name="imageBytes"></param>
		/// <param name="imageName"></param>
		/// <returns></returns>
		public DOVehicleAttachment CreateVehicleImage(DOVehicle vehicle, byte[] imageBytes, string imageName)
		{
			// The bytes and the name are handed on without any size, format or name check at this
			// layer.
			return this.BRVehicleVehicle.CreateVehicleImage(vehicle, imageBytes, imageName);
		}

		/// <summary>
		/// Refresh a vehicle image based on a thumb ID. If the thumb ID is empty, the images are deleted.
		/// </summary>
		/// <param name="vehicle"></param>
		/// <param name="thumbImage"></param>
		public void RefreshVehicleImage(DOVehicle vehicle, DOAttachmentBase thumbImage)
		{
			this.BRVehicleVehicle.RefreshVehicleImage(vehicle, thumbImage);
		}

		/// <summary>
		/// Refresh a vehicle image based on a thumb ID where the thumb must contain a vehicle.
		/// </summary>
		/// <param name="vehicle"></param>
		/// <param name="thumbImage"></param>
		/// <returns></returns>
		public async Task RefreshVehicleImageAsync(DOVehicle vehicle, DOAttachmentBase thumbImage)
		{
			await this.BRVehicleVehicle.RefreshVehicleImageAsync(vehicle, thumbImage);
		}

		/// <summary>
		/// Select the vehicle image for a given attachmentId
		/// </summary>
		/// <param name="vehicleAttachmentId"></param>
		/// <returns></returns>
		public byte[] GetVehicleImageById(Guid vehicleAttachmentId)
		{
			// This forwards to the Guid overload of SelectVehicleImage, which returns raw bytes.
			// The two-argument SelectVehicleImage above returns a DOVehicleAttachment instead.
			return this.BRVehicleVehicle.SelectVehicleImage(vehicleAttachmentId);
		}

		/// <summary>
		/// Select the vehicle image for a given attachmentId. May be a thumb or full version.
		/// </summary>
		/// <param name="vehicleAttachmentId"></param>
		/// <returns></returns>
		public byte[] GetVehicleImageById(Guid vehicleAttachmentId, bool thumbnail)
		{
			// thumbnail picks between the thumb and the full image bytes for the same attachment
			// id.
			return this.BRVehicleVehicle.SelectVehicleImage(vehicleAttachmentId, thumbnail);
		}

		/// <summary>
		/// Select a vehicle image based on the child attachID
		/// </summary>
		/// <param name="vehicleAttachmentId"></param>
		/// <returns></returns>
		public byte[] GetVehicleImageChildById(Guid vehicleAttachmentId)
		{
			// The id given here is the child attachment's own id, and the call goes to
			// SelectVehicleImageChild rather than SelectVehicleImage.
			return this.BRVehicleVehicle.SelectVehicleImageChild(vehicleAttachmentId);
		}

		/// <summary>
		/// Search Vehicle Attchments by given a CSV list of VehicleIds
		/// </summary>
		/// <param name="vehicleCSVIds"></param>
		/// <returns></returns>
		public DOBaseCollection SearchVehicleAttachmentSummaries(string vehicleCSVIds)
		{
			// The vehicle ids arrive as one comma-separated string. No splitting, trimming or
			// validation happens here.
			return this.BRVehicleVehicle.SearchVehicleAttachmentSummaries(vehicleCSVIds);
		}

		/// <summary>
		/// Select a Vehicle Attachment based on the attachment ID
		/// </summary>
		/// <param name="vehicleAttachmentId"></param>
		/// <returns></returns>
		public DOVehicleAttachment SelectVehicleAttachment(Guid vehicleAttachmentId)
		{
			return this.BRVehicleVehicle.SelectVehicleAttachment(vehicleAttachmentId);
		}

		/// <summary>
		/// Save Vehicle Images
		/// </summary>
		/// <param name="oldObject"></param>
		/// <param name="newObject"></param>
		public void SaveVehicleImages(DOVehicle oldObject, DOVehicle newObject)
		{
			this.BRVehicleVehicle.SaveVehicleImages(oldObject, newObject);
		}
		#endregion VehicleImages

		#region Import Manager
		public DOBaseCollection SelectVehicleImpHolds(bool includeProcessed)
		{
			return this.BRVehicleVehicle.SelectVehicleImpHolds(includeProcessed);
		}

		/// <summary>
		/// Save VehicleImpHold
		/// </summary>
		/// <param name="oldObject"></param>
		/// <param name="newObject"></param>
		public void SaveVehicleImpHold(DOVehicleImpHold oldObject, DOVehicleImpHold newObject)
		{
			this.BRVehicleVehicle.SaveVehicleImpHold(oldObject, newObject);
		}

		/// <summary>
		/// Populate Vehicle from an existing VehicleImpHold
		/// </summary>
		/// <param name="vehicle"></param>
		/// <param name="vehicleImpHold"></param>
		public void PopulateVehicle(DOVehicle vehicle, DOVehicleImpHold vehicleImpHold)
		{
			// This overload fills a vehicle from an import hold. It shares its name with the
			// full-population PopulateVehicle above, so only the second argument decides which
			// behaviour runs.
			this.BRVehicleVehicle.PopulateVehicle(vehicle, vehicleImpHold);
		}

		public DOBaseCollection SearchVehicleImpHolds(string query, bool includeProcessed)
		{
			return this.BRVehicleVehicle.SearchVehicleImpHolds(query, includeProcessed);
		}
		#endregion Import Manager

		#region Vehicle Templates

		/// <summary>
		/// Create a VehicleTemplate
		/// </summary>
		/// <returns></returns>
		public DOVehicleTemplate CreateVehicleTemplate()
		{
			return this.BRVehicleVehicle.CreateVehicleTemplate();
		}

		/// <summary>
		/// Select VehicleTemplates for administration
		/// </summary>
		/// <returns></returns>
		public DOBaseCollection SelectVehicleTemplatesAdmin()
		{
			return this.BRVehicleVehicle.SelectVehicleTemplatesAdmin();
		}

		/// <summary>
		/// Select VehicleTemplates depending on Active Trade / NonTrade
		/// </summary>
		/// <param name="includeTrade"></param>
		/// <param name="includeNonTrade"></param>
		/// <returns></returns>
		public DOBaseCollection SelectVehicleTemplates(bool includeTrade, bool includeNonTrade)
		{
			// Both flags are forwarded as-is, including the case where both are false.
			return this.BRVehicleVehicle.SelectVehicleTemplates(includeTrade, includeNonTrade);
		}

		/// <summary>
		/// Select VehicleTemplates depending on Id, active flag logic and inclusion of none
		/// </summary>
		/// <param name="includeId"></param>
		/// <param name="includeInactive"></param>
		/// <param name="includeNone"></param>
		/// <returns></returns>
		public DOBaseCollection SelectVehicleTemplates(Guid includeId, bool includeInactive, bool includeNone)
		{
			return this.BRVehicleVehicle.SelectVehicleTemplates(includeId, includeInactive, includeNone);
		}

		/// <summary>
		/// Select a VehicleTemplate
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public DOVehicleTemplate SelectVehicleTemplate(Guid id)
		{
			return this.BRVehicleVehicle.SelectVehicleTemplate(id);
		}

		/// <summary>
		/// Select a VehicleTemplate
		/// </summary>
		/// <param name="id"></param>
		/// <param name="recursive"></param>
		/// <returns></returns>
		public DOVehicleTemplate SelectVehicleTemplate(Guid id, bool recursive)
		{
			return this.BRVehicleVehicle.SelectVehicleTemplate(id, recursive);
		}

		/// <summary>
		/// Save a VehicleTemplate
		/// </summary>
		/// <param name="oldObject"></param>
		/// <param name="newObject"></param>
		public void SaveVehicleTemplate(DOVehicleTemplate oldObject, DOVehicleTemplate newObject)
		{
			this.BRVehicleVehicle.SaveVehicleTemplate(oldObject, newObject);
		}

		/// <summary>
		/// Delete a VehicleTemplate
		/// </summary>
		/// <param name="vehicleTemplate"></param>
		public void DeleteVehicleTemplate(DOVehicleTemplate vehicleTemplate)
		{
			this.BRVehicleVehicle.DeleteVehicleTemplate(vehicleTemplate);
		}
		#endregion Vehicle Templates

		#region Misc

		/// <summary>
		/// Determines if a vehicle is read only
		/// </summary>
		/// <param name="vehicle"></param>
		public bool IsVehicleReadOnly(DOVehicle vehicle)
		{
			return this.BRVehicleVehicle.IsVehicleReadOnly(vehicle);
		}

		#endregion Misc

		#region FuelSaver
		/// <summary>
		/// System.Drawing.Image is IDisposable. The caller owns the returned image and is
		/// responsible for disposing it.
		/// </summary>
		public Image CreateFuelSaverLabel(DOVehicle vehicle)
		{
			return this.BRVehicleVehicle.CreateFuelSaverLabel(vehicle);
		}

		public DOFuelSaverResponseRoot RetrieveFuelSaverLabels(DOVehicle vehicle)
		{
			return this.BRVehicleVehicle.RetrieveFuelSaverLabels(vehicle);
		}

		#endregion FuelSaver

		#region Summary

		/// <summary>
		/// Calculate Vehicle Summary and populate object <see cref="DOVehicleSummary"/>.
		/// </summary>
		/// <param name="vehicle"></param>
		public void CalculateSummary(DOVehicle vehicle, DOCurrency targetCurrency, TaxStatusEnum targetTaxStatusEnum)
		{
			// This overload has no recursive flag. The value used for that case is chosen in
			// BRVehicle, not here.
			this.BRVehicleVehicle.CalculateSummary(vehicle, targetCurrency, targetTaxStatusEnum);
		}

		public void CalculateSummary(DOVehicle vehicle, DOCurrency targetCurrency, TaxStatusEnum targetTaxStatusEnum, bool recursive)
		{
			this.BRVehicleVehicle.CalculateSummary(vehicle, targetCurrency, targetTaxStatusEnum, recursive);
		}
		#endregion

		#region VINValidation

		public string ValidatePassengerVehicleVIN(string vin)
		{
			// The result is a string rather than a bool; its content is whatever BRVehicle
			// produces for the given VIN.
			return this.BRVehicleVehicle.ValidatePassengerVehicleVIN(vin);
		}

		public void PerformDuplicateVehicleDetection(DOVehicle vehicleIn, string plateVin, string fieldName)
		{
			this.BRVehicleVehicle.PerformDuplicateVehicleDetection(vehicleIn, plateVin, fieldName);
		}

		#endregion VINValidation

		#region VehicleAdvert

		public DOVehicleAdvertContainer SelectVehicleAdvertContainer(DOVehicle vehicle, bool create)
		{
			// The create flag is passed straight through. Whether a missing container is built is
			// decided in BRVehicle.
			return this.BRVehicleVehicle.SelectVehicleAdvertContainer(vehicle, create);
		}

		public DOBaseCollection SelectVehicleAdvertLocations()
		{
			return this.BRVehicleVehicle.SelectVehicleAdvertLocations();
		}

		public DOBaseCollection SelectVehicleAdvertAgeGroups()
		{
			return this.BRVehicleVehicle.SelectVehicleAdvertAgeGroups();
		}

		public DOBaseCollection SelectVehicleAdvertGenders()
		{
			return this.BRVehicleVehicle.SelectVehicleAdvertGenders();
		}

		public DOBaseCollection SelectVehicleAdvertInterests()
		{
			return this.BRVehicleVehicle.SelectVehicleAdvertInterests();
		}

		public void SaveVehicleAdvertContainer(DOVehicleAdvertContainer oldObject, DOVehicleAdvertContainer newObject)
		{
			this.BRVehicleVehicle.SaveVehicleAdvertContainer(oldObject, newObject);
		}

		/// <summary>
		/// ApplyAdvertConfigSettings and SetupAdvertConfigSettings take the same dealership object
		/// and call different business-rule methods. They are not interchangeable.
		/// </summary>
		public void ApplyAdvertConfigSettings(DOContactExtDealership contactExtDealership)
		{
			this.BRVehicleVehicle.ApplyAdvertConfigSettings(contactExtDealership);
		}
		public void SetupAdvertConfigSettings(DOContactExtDealership contactExtDealership)
		{
			this.BRVehicleVehicle.SetupAdvertConfigSettings(contactExtDealership);
		}

		public DOBaseCollection SelectVehicleAdvertTrans(DOVehicleAdvert vehicleAdvert)
		{
			return this.BRVehicleVehicle.SelectVehicleAdvertTrans(vehicleAdvert);
		}

		#endregion VehicleAdvert

		#region VehicleStats

		public DOVehicleStatsContainer SelectVehicleStatsContainer(DOVehicle vehicle)
		{
			return this.BRVehicleVehicle.SelectVehicleStatsContainer(vehicle);
		}

		public DateTime GetCarCheckDataExpiryDate(DOVehicle vehicle)
		{
			// Each value and Description pair in this region makes two separate calls into
			// BRVehicle. A caller wanting both makes two requests.
			return this.BRVehicleVehicle.GetCarCheckDataExpiryDate(vehicle);
		}

		public string GetCarCheckDataExpiryDateDescription(DOVehicle vehicle)
		{
			return this.BRVehicleVehicle.GetCarCheckDataExpiryDateDescription(vehicle);
		}

		public CarCheckDataStatus GetCarCheckDataStatus(DOVehicle vehicle)
		{
			return this.BRVehicleVehicle.GetCarCheckDataStatus(vehicle);
		}

		public string GetCarCheckDataStatusDescription(DOVehicle vehicle)
		{
			return this.BRVehicleVehicle.GetCarCheckDataStatusDescription(vehicle);
		}

		public CarCheckPublishStatus GetCarCheckPublishStatus(DOVehicle vehicle)
		{
			return this.BRVehicleVehicle.GetCarCheckPublishStatus(vehicle);
		}

		public string GetCarCheckPublishStatusDescription(DOVehicle vehicle)
		{
			return this.BRVehicleVehicle.GetCarCheckPublishStatusDescription(vehicle);
		}

		#endregion VehicleStats

		#region VehicleAi

		public string ApplyVehicleAiConfigSettings(DOContactExtDealership contactExtDealership, VehicleAiProvider providerOverride, ProgressEventHandler progressEventHandler)
		{
			// The progress handler is handed straight to BRVehicle, so any progress events come
			// from there. The returned string is likewise produced there.
			return this.BRVehicleVehicle.ApplyVehicleAiConfigSettings(contactExtDealership, providerOverride, progressEventHandler);
		}

		#endregion VehicleAi

		#region FuelLabelling


		/// <summary>
		/// year and stockNo are both int, and regNo, vin and chassisNo are all strings, so any of
		/// those can be swapped by position and still compile.
		/// </summary>
		public DOFuelSaverResult GetFuelLabel(int year, string regNo, string vin, string chassisNo, int stockNo, decimal vehiclePrice)
		{
			return this.BRVehicleVehicle.GetFuelLabel(year, regNo, vin, chassisNo, stockNo, vehiclePrice);
		}

		/// <summary>
		/// suppressException sits between chassisNo and stockNo, not at the end. Moving a call
		/// between the two overloads therefore means inserting it mid-list.
		/// </summary>
		public DOFuelSaverResult GetFuelLabel(int year, string regNo, string vin, string chassisNo, bool suppressException, int stockNo, decimal vehiclePrice)
		{
			return this.BRVehicleVehicle.GetFuelLabel(year, regNo, vin, chassisNo, suppressException, stockNo, vehiclePrice);
		}
		#endregion
		#region ExportSpec
		/// <summary>
		/// Select VehicleAtributes for a Vehicle with Exports Spec Id
		/// </summary>
		/// <param name="vehicle"></param>
		/// <param name="exportSpecId"></param>
		/// <param name="exportSetting"></param>
		/// <returns></returns>
		public DOBaseCollection SelectVehicleAtributes(DOVehicleBase vehicle, VehicleAttributeType exportSetting, Guid exportSpecId)
		{
			// The parameter order is vehicle, exportSetting, exportSpecId, which differs from the
			// order of the param tags above.
			return this.BRVehicleVehicle.SelectVehicleAtributes(vehicle, exportSetting, exportSpecId);
		}
		#endregion ExportSpec
	}
}
