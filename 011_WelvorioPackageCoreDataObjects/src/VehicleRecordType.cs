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
		// Members that the business rules (010) name.
		Stock,
		VehicleNormal,
		VehicleTemplate,
		// Member that the client's expense payment view (012) names.
		AssetAcceptanceRecord,
		// Other names of Template that the vehicle forms (015 Vehicle/*) name: the record they open
		// past the summary with Save hidden and no rights checks (templates are never saved).
		Prepared = Template,
		Car = Template,
		Prospector = Template,
		Prospect = Template,
		Inventory = Template,
		SpecialOrder = Template,
		Wholesale = Template
	}
}
