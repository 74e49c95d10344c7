namespace Welvorio.Package.Core.DataObjects
{
	public enum VehicleSeatMaterial
	{
		Leather		= 10,
		Fabric		= 20,
		Suede		= 30,
		/// <summary>
		/// Catch-all value shared with the other vehicle enums.
		/// </summary>
		Other		= 1000000,
		// Members that the business rules (010) name.
		OTHER,
		SEATMATERIAL_10,
		SEATMATERIAL_20,
		SEATMATERIAL_30
	}
}
