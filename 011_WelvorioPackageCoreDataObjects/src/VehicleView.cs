/*
 * Codes for vehicle list views; aliases such as Inventory share another view's value.
 */
namespace Welvorio.Package.Core.DataObjects
{
	#region VehicleView

	public enum VehicleView
	{
		None				= 0,
		MyCurrentStock		= 200,
		AllCurrentStock		= 210,
		StockPurchase		= 800,
		StockSales			= 840,
		PartyVehicleSales	= 1410,
		PartyVehiclePurchases = 1420,
		ContactSold = PartyVehicleSales,
		ContactConsignment = PartyVehiclePurchases,
		Inventory = AllCurrentStock,
		NoVehicles			= 1000000,
		// Members that the business rules (010) name.
		BuyingGroup = 2000001,
		/// <summary>
		/// Counts on from BuyingGroup: Detailed is 2000002, through VehiclesAdded at 2000007.
		/// </summary>
		Detailed,
		LargeSpecialDescription,
		Main,
		Stock,
		Suspended,
		VehiclesAdded,
		LookupItem = 1000001
	}

	#endregion
}
