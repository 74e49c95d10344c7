using System.Collections;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// IComparer for use with DOVehicle objects. It compares the vehicle status date.
	/// </summary>
	public class VehicleStatusDateComparer : IComparer
	{
		/// <summary>
		/// Compare two vehicles based on vehicle status date.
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
				// Equal status dates fall back to stock number, giving a repeatable order.
				if (vehicle1.VehicleStatusDate == vehicle2.VehicleStatusDate)
                {
					return vehicle1.StockNo.CompareTo(vehicle2.StockNo);
                }

                return vehicle1.VehicleStatusDate.CompareTo(vehicle2.VehicleStatusDate);
			}

			return 0;
		}
	}
}
