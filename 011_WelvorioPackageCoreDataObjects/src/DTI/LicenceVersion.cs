namespace Welvorio.Package.Core.DataObjects.DTI
{
	public enum LicenceVersion
	{
		/// <summary>
		/// Unknown is -1 so it stays apart from the zero default, which means Pre2014.
		/// </summary>
		Unknown = -1,
		Pre2014 = 0,
		/// <summary>
		/// Takes the implicit value 1, following Pre2014; inserting a member before it would shift
		/// this number.
		/// </summary>
		Post2014,
		// Members that the business rules (010) name.
		DriverLicence,
		MotorVehicleDriverLicence
	}
}
