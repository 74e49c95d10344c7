namespace Welvorio.Package.Core.DataObjects
{
	public enum VehicleStatus
	{
		/// <summary>
		/// Values are spaced so statuses can be inserted in yard order; VehicleSoldState repeats
		/// them offset by 10000000.
		/// </summary>
		AtOrigin		= 4,
		InTransit		= 10,
		AtCompliance	= 16,
		OnYard			= 20,
		AtSupplier		= 30,
		OnTestDrive		= 40,
		AtAuction		= 42,
		Sold			= 50,
		StockTaken		= 60,
		/// <summary>
		/// Custom statuses start at 900001 and count up to 900020, staying below Other.
		/// </summary>
		Custom01        = 900001,
		Custom02        = 900002,
		Custom03        = 900003,
		Custom04        = 900004,
		Custom05        = 900005,
		Custom06        = 900006,
		Custom07        = 900007,
		Custom08        = 900008,
		Custom09        = 900009,
		Custom10        = 900010,
		Custom11        = 900011,
		Custom12        = 900012,
		Custom13        = 900013,
		Custom14        = 900014,
		Custom15        = 900015,
		Custom16        = 900016,
		Custom17        = 900017,
		Custom18        = 900018,
		Custom19        = 900019,
		Custom20        = 900020,
		Other			= 1000000,
		// Members that the business rules (010) name.
		Development,
		HiddenStatus,
		InStock,
		PreSale,
		SoldRetailed,
		WorkListVehicle,
		// Members that the client's vehicle summary (012) names.
		Available,
		Reconditioned,
		Preview,
		FOB,
		// Members that the vehicle tab (012 TabVehicles) names.
		Deactivated,
		// Members that the sale forms (015 Sale) name.
		Closed = 15500,
		OnSalesSource = 15501
	}
}
