namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// Indicates record type of vehicle
	/// </summary>

	public enum VehicleRecordType
	{
		/// <summary>
		/// Zero is the default, so a vehicle is not a template unless set.
		/// </summary>
		None				= 0,
		Template			= 10,
		// Members that the business rules (010) name: a stock (normal) vehicle is the default, a
		// vehicle template the template above.
		Stock = None,
		VehicleNormal = None,
		VehicleTemplate = Template,
		// Member that the client's expense payment view (012) names.
		AssetAcceptanceRecord = 14
	}
}
