namespace Welvorio.Package.Core.DataObjects
{
	public enum VehicleSearchField
	{
		/// <summary>
		/// Zero is the default, so an unset search field searches all fields.
		/// </summary>
		AllFields		= 0,
		/// <summary>
		/// Values are spaced so new fields can be inserted between existing ones without
		/// renumbering.
		/// </summary>
		VehicleId		= 100,
		StockNo			= 1000,
		RegNo			= 2000,
		VINChassis		= 3000,
		// Members that the business rules (010) name.
		All,
		Caption,
		None
	}
}
