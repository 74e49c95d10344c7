namespace Welvorio.Package.Core.DataObjects
{
	public enum VehiclePrevOwnerType
	{
		/// <summary>
		/// Same name as VehicleStandardFeature.NZNew but a different value; the two enums are not
		/// interchangeable.
		/// </summary>
		NZNew		= 10,
		ExOverseas	= 20,
		// Members that the business rules (010) name.
		BrandNew,
		NotAvailable
	}
}
