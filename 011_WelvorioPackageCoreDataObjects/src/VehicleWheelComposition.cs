/*
 * Wheel types by code: Alloy is 10, Hubcap 50, none at 0.
 */
namespace Welvorio.Package.Core.DataObjects
{
	public enum VehicleWheelComposition
	{
		Alloy		= 10,
		Hubcap		= 50
	}
}
