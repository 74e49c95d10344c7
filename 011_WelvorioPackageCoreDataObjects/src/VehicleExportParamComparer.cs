using System.Collections;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// IComparer for use with DOVehicle objects. Used only for vehicle brochure build.
	/// </summary>
	public class VehicleExportParamComparer : IComparer
	{
		/// <summary>
		/// Compare two vehicles based on user-provided custom sort order.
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
				// The two temporary date fields act as primary and secondary sort keys, both
				// ascending, and must be filled in before sorting.
				if (vehicle1.TemporaryFieldDateTime1 != vehicle2.TemporaryFieldDateTime1)
				{
					return vehicle1.TemporaryFieldDateTime1.CompareTo(vehicle2.TemporaryFieldDateTime1);
				}

				if (vehicle1.TemporaryFieldDateTime2 != vehicle2.TemporaryFieldDateTime2)
				{
					return vehicle1.TemporaryFieldDateTime2.CompareTo(vehicle2.TemporaryFieldDateTime2);
				}

				// Stock number is the final tie-break, used only when both temporary dates match.
				return vehicle1.StockNo.CompareTo(vehicle2.StockNo);
			}

			return 0;
		}
	}
}
