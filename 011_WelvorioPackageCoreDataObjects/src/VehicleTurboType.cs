/*
 * Turbo marks a turbocharged engine; None is 0, the default.
 */
namespace Welvorio.Package.Core.DataObjects
{
	public enum VehicleTurboType
	{
		None		= 0,
		Turbo		= 10,
		Other		= 1000000
	}
}
