namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// Combined vehicle grading and sold state
	/// to enable multiple vehicle status properties.
	/// e.g. AtOrigin, OnPurchaseOrder, OnHire, Sold, Write-Off etc.
	/// </summary>

	public enum VehicleSoldState
	{
		/// <summary>
		/// All, Unsold, Uncommitted, Uninvoiced, Sold and Inactive are filter states, numbered
		/// below the status range.
		/// </summary>
		All				= 10,
		Unsold			= 20,
		/// <summary>
		/// 22 and 24 sit between Unsold and Sold, keeping the states in sale order.
		/// </summary>
		Uncommitted     = 22,
		Uninvoiced      = 24,
		Sold			= 30,
		Inactive		= 40,
		/// <summary>
		/// Each status here is VehicleStatus plus 10000000, e.g. AtOrigin 4 becomes 10000004 and
		/// OnYard 20 becomes 10000020, so the two enums convert by adding or subtracting that
		/// offset.
		/// </summary>
		AtOrigin		= 10000004,
		InTransit		= 10000010,
		AtCompliance    = 10000016,
		OnYard			= 10000020,
		AtSupplier      = 10000030,
		OnTestDrive		= 10000040,
		AtAuction       = 10000042,
		/// <summary>
		/// Custom slots also follow the offset: VehicleStatus.Custom01 900001 + 10000000 =
		/// 10900001.
		/// </summary>
		Custom01        = 10900001,
		Custom02        = 10900002,
		Custom03        = 10900003,
		Custom04        = 10900004,
		Custom05        = 10900005,
		Custom06        = 10900006,
		Custom07        = 10900007,
		Custom08        = 10900008,
		Custom09        = 10900009,
		Custom10        = 10900010,
		/// <summary>
		/// Custom21 to Custom30 have no VehicleStatus counterpart, since that enum stops at
		/// Custom20.
		/// </summary>
		Custom11        = 10900011,
		Custom12        = 10900012,
		Custom13        = 10900013,
		Custom14        = 10900014,
		Custom15        = 10900015,
		Custom16        = 10900016,
		Custom17        = 10900017,
		Custom18        = 10900018,
		Custom19        = 10900019,
		Custom20        = 10900020,
		Custom21        = 10900021,
		Custom22        = 10900022,
		Custom23        = 10900023,
		Custom24        = 10900024,
		Custom25        = 10900025,
		Custom26        = 10900026,
		Custom27        = 10900027,
		Custom28        = 10900028,
		Custom29        = 10900029,
		Custom30        = 10900030,
		/// <summary>
		/// Other is VehicleStatus.Other 1000000 + 10000000 = 11000000. VehicleStatus.Sold (50) has
		/// no offset counterpart; Sold here is the filter value 30.
		/// </summary>
		Other           = 11000000,
		// Members that the business rules (010) name.
		InStock,
		InStockOnly,
		IncludeOnlyAvailableVehicles,
		// Members that the sale forms (015 Sale) name.
		New = 15500,
		PendingSale = 15501

	}
}
