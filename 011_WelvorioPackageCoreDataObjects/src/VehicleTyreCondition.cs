/*
 * Grades tyre wear from New (10) to Poor (50), plus Other.
 */
namespace Welvorio.Package.Core.DataObjects
{
	#region VehicleTyreCondition

	public enum VehicleTyreCondition
	{
		New			= 10,
		Excellent	= 20,
		Good		= 30,
		Fair		= 40,
		Poor		= 50,
		Other		= 1000000
	}

	#endregion
}
