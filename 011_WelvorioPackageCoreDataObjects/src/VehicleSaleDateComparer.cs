using System.Collections;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// IComparer for use with DOVehicleResult objects. It compares the sale date.
	/// </summary>
	public class VehicleSaleDateComparer : IComparer
	{
		/// <summary>
		/// Compare two vehicles based on sale date.
		/// </summary>
		/// <param name="object1">The first vehicle to compare.</param>
		/// <param name="object2">The second vehicle to compare.</param>
		/// <returns>A value indicating which object is greater.</returns>
		public int Compare(object object1, object object2)
		{
			// This comparer takes DOVehicleResult, not DOVehicle; passing DOVehicle items makes
			// every pair compare equal unless DOVehicle derives from it.
			DOVehicleResult vehicle1 = object1 as DOVehicleResult;
			DOVehicleResult vehicle2 = object2 as DOVehicleResult;

			if (vehicle1 != null && vehicle2 != null)
			{
                // There is no tie-break, so results with the same sale date keep no guaranteed
                // relative order.
                return vehicle1.SaleDate.CompareTo(vehicle2.SaleDate);
			}

			return 0;
		}
	}
}
