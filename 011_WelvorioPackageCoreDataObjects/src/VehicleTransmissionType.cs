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
		Other			= 1000000,
		// Members that the business rules (010) name.
		Automatic20,
		Constantly_Variable,
		Direct_Shift,
		Dual_Clutch,
		Manual10,
		MultipleGear,
		// No type, as None (a code that names none parses to it); the next member keeps its value.
		NotSet = None,
		OTHER = 1000008,
		Sports_Automatic,
		Tiptronic30,
		Unknown = None,
		SemiAutomatic = 1000012,
	}
}
