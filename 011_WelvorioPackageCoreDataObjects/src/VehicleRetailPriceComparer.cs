using System.Collections;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// IComparer for use with DOVehicle objects. It compares the effective retail price.
	/// </summary>
	public class VehicleRetailPriceComparer : IComparer
	{
		/// <summary>
		/// Compare two vehicles based on retail price.
		/// </summary>
		/// <param name="object1">The first vehicle to compare.</param>
		/// <param name="object2">The second vehicle to compare.</param>
		/// <returns>A value indicating which object is greater.</returns>
		public int Compare(object object1, object object2)
		{
			DOVehicle vehicle1 = object1 as DOVehicle;
			DOVehicle vehicle2 = object2 as DOVehicle;

			// A null or non-vehicle entry compares equal to everything, which leaves its position
			// up to the sort algorithm.
			if (vehicle1 != null && vehicle2 != null)
			{
                // Ties on effective price are broken by stock number so equal-priced vehicles list
                // in a repeatable order.
                if (vehicle1.EffectiveRetailPriceAmount == vehicle2.EffectiveRetailPriceAmount)
                {
	                return vehicle1.StockNo.CompareTo(vehicle2.StockNo);
                }

                return vehicle1.EffectiveRetailPriceAmount.CompareTo(vehicle2.EffectiveRetailPriceAmount);
			}

			return 0;
		}
	}
}
