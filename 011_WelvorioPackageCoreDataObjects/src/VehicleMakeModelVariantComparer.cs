using System.Collections;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// IComparer for use with DOVehicle objects. It compares the make-model-caption-variant.
	/// </summary>
	public class VehicleMakeModelVariantComparer : IComparer
	{
		/// <summary>
		/// Compare two vehicles by make-model-variant.
		/// </summary>
		/// <param name="object1">The first vehicle to compare.</param>
		/// <param name="object2">The second vehicle to compare.</param>
		/// <returns>A value indicating which object is greater.</returns>
		public int Compare(object object1, object object2)
		{
			DOVehicle vehicle1 = object1 as DOVehicle;
			DOVehicle vehicle2 = object2 as DOVehicle;

			// If either side is null or not a DOVehicle the pair reports equal, so such entries
			// have no fixed place in the sort.
			if (vehicle1 != null && vehicle2 != null)
			{
				// Equal captions fall back to stock number, so the ordering is total for vehicles
				// with distinct stock numbers.
				if (vehicle1.ManuModelCaption == vehicle2.ManuModelCaption)
				{
					return vehicle1.StockNo.CompareTo(vehicle2.StockNo);
				}

				return vehicle1.ManuModelCaption.CompareTo(vehicle2.ManuModelCaption);
			}

			return 0;
		}
	}
}
