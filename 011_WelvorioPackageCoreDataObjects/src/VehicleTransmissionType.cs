namespace Welvorio.Package.Core.DataObjects
{
	public enum VehicleTransmissionType
	{
		/// <summary>
		/// Zero is the default, meaning no transmission recorded.
		/// </summary>
		None			= 0,
		Automatic		= 10,
		Manual			= 20,
		Tiptronic       = 30,
		Other			= 1000000
	}
}
