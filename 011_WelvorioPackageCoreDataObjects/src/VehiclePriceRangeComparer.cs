using System.Collections;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// IComparer for use with DOVehicle objects. It compares the price Range.
	/// </summary>
	public class VehiclePriceRangeComparer : IComparer
	{
		/// <summary>
		/// Compare two vehicles based on price range start.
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
                // Only the start of the range is compared, with no tie-break, so ranges that share
                // a start have no fixed order.
                return vehicle1.PriceRangeStart.CompareTo(vehicle2.PriceRangeStart);
			}

			return 0;
		}
	}
}
