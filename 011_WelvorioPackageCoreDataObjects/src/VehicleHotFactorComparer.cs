using System.Collections;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// IComparer for use with DOVehicle objects. It compares the hot factor flag.
	/// </summary>
	public class VehicleHotFactorComparer : IComparer
	{
		/// <summary>
		/// Compare two vehicles based on hot factor flag.
		/// </summary>
		/// <param name="object1">The first vehicle to compare.</param>
		/// <param name="object2">The second vehicle to compare.</param>
		/// <returns>A value indicating which object is greater.</returns>
		public int Compare(object object1, object object2)
		{
			DOVehicle vehicle1 = object1 as DOVehicle;
			DOVehicle vehicle2 = object2 as DOVehicle;

			// Any null or non-vehicle side makes the pair compare equal.
			if (vehicle1 != null && vehicle2 != null)
			{
				// The negation puts hot-factor vehicles (true) before the others, since bool
				// orders false before true.
				return - vehicle1.IsHotFactor.CompareTo(vehicle2.IsHotFactor);
			}

			return 0;
		}
	}
}
