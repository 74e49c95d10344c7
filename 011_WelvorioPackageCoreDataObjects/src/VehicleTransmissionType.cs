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
		NotSet,
		OTHER,
		Sports_Automatic,
		Tiptronic30,
		Unknown,
		SemiAutomatic,
	}
}
