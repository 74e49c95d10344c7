namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// Wholesale vehicle light sort types
	/// </summary>

	public enum WholesaleVehicleLightSortType
	{
		/// <summary>
		/// Zero is the default; values step by 1000 so new sort keys can be inserted.
		/// </summary>
		None            = 0,
		CreatedDate     = 1000,
		ModifiedDate    = 2000,
		Price           = 3000,
		Make            = 4000,
		Year            = 5000,
		OdometerReading = 6000
	}
}
