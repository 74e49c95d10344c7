using System.Collections;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// IComparer for use with DOVehicle objects. It compares the ageing date.
	/// </summary>
	public class VehicleAgeingDateComparer : IComparer
	{
		/// <summary>
		/// Compare two vehicles based on vehicle ageing date.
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
				// Equal ageing dates fall back to ascending stock number.
				if (vehicle1.VehicleAgeingDate == vehicle2.VehicleAgeingDate)
                                {
					return vehicle1.StockNo.CompareTo(vehicle2.StockNo);
                                }

                		// The sign is flipped so later ageing dates come first; for example 1
                		// March sorts ahead of 1 February.
                		return -vehicle1.VehicleAgeingDate.CompareTo(vehicle2.VehicleAgeingDate);
			}

			return 0;
		}
	}
}
