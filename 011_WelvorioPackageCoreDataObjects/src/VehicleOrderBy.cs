/*
 * Sort keys for vehicle lists, spaced by hundreds; None is 0, the default when unset.
 */
namespace Welvorio.Package.Core.DataObjects
{
	public enum VehicleOrderBy
	{
		None			= 0,
		StockNo			= 100,
		RegNo			= 140,
		MakeModel		= 200,
		RetailPrice		= 300,
		AgeingDate		= 400,
		StatusDate		= 500,
		Year			= 600,
		SaleDate		= 700,
		CreatedDate		= 800,
		ModifiedDate	= 900,
		OpportCount		= 1000,
		EngineType		= 1100,
		FuelType		= 1200,
		// Members that the business rules (010) name.
		AmendedDate,
		/// <summary>
		/// Hotspot is 1202, counting on from FuelType's 1200 after AmendedDate.
		/// </summary>
		Hotspot,
		ListingVariant,
		Make,
		MakeModelVariant,
		ManuModelVariant,
		Model
	}
}
