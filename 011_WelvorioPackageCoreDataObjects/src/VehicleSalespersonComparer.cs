using System.Collections;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// IComparer for use with DOVehicleResult objects. It compares the salesperson.
	/// </summary>
	public class VehicleSalespersonComparer : IComparer
	{
		/// <summary>
		/// Compare two vehicle results based on salesperson.
		/// </summary>
		/// <param name="object1">The first vehicle result to compare.</param>
		/// <param name="object2">The second vehicle result to compare.</param>
		/// <returns>A value indicating which object is greater.</returns>
		public int Compare(object object1, object object2)
		{
			DOVehicleResult vehicle1 = object1 as DOVehicleResult;
			DOVehicleResult vehicle2 = object2 as DOVehicleResult;

			// Any null or non-DOVehicleResult side makes the pair compare equal.
			if (vehicle1 != null && vehicle2 != null)
			{
                // Salesperson captions are compared only when both salespeople are loaded;
                // otherwise the ids are compared.
                if (vehicle1.SalesPerson != null && vehicle2.SalesPerson != null)
                {
					return vehicle1.SalesPerson.Caption.CompareTo(vehicle2.SalesPerson.Caption);
                }
                else
                {
	                // When only one salesperson is loaded this compares ids, which can give a
	                // different order from caption order.
	                return vehicle1.SalesPersonId.CompareTo(vehicle2.SalesPersonId);
                }
			}

			return 0;
		}
	}
}
