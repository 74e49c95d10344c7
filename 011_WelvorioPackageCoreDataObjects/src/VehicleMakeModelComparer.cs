using System.Collections;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// IComparer for use with DOVehicle objects. It compares the make-model-number-variant.
	/// </summary>
	public class VehicleMakeModelComparer : IComparer
	{
		/// <summary>
		/// Compare two vehicles by make-model-number-variant.
		/// </summary>
		/// <param name="object1">The first vehicle to compare.</param>
		/// <param name="object2">The second vehicle to compare.</param>
		/// <returns>A value indicating which object is greater.</returns>
		public int Compare(object object1, object object2)
		{
			// Anything that is not a DOVehicle becomes null here, so a non-vehicle is treated the
			// same as a null entry.
			DOVehicle vehicle1 = object1 as DOVehicle;
			DOVehicle vehicle2 = object2 as DOVehicle;

			// A null or non-vehicle entry sorts before any real vehicle.
			if (vehicle1 == null && vehicle2 != null)
			{
				return -1;
			}

			if (vehicle1 != null && vehicle2 == null)
			{
				return 1;
			}

			// Unlike the sibling comparers there is no stock number tie-break, so vehicles with
			// the same caption keep no guaranteed relative order.
			if (vehicle1 != null && vehicle2 != null)
			{
				return vehicle1.ManuModelNoVariantCaption.CompareTo(vehicle2.ManuModelNoVariantCaption);
			}

			return 0;
		}
	}
}
