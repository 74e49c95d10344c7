/*
 * Two code sets for an odometer reading: how reliable it is and its unit, including hours.
 */
namespace Welvorio.Package.Core.DataObjects
{
	#region VehicleOdometerStatus

	public enum VehicleOdometerStatus
	{
		Accurrate					= 10,
		Inaccurate					= 20,
		NotAccuratelyDetermined		= 30
	}

	#endregion

	#region VehicleOdometerUnit

	public enum VehicleOdometerUnit
	{
		Kilometer		= 10,
		Mile			= 20,
		Hour			= 30
	}

	#endregion
}
