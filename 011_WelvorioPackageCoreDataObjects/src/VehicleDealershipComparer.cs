using System.Collections;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// IComparer for use with DOVehicle objects. It compares the dealership.
	/// </summary>
	public class VehicleDealershipComparer : IComparer
	{
		/// <summary>
		/// Compare two vehicles based on dealership.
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
                // Company names are compared only when both companies are loaded; otherwise the
                // ids are compared.
                if (vehicle1.Company != null && vehicle2.Company != null)
                {
					return vehicle1.Company.Name.CompareTo(vehicle2.Company.Name);
                }
                else
                {
	                // When only one company is loaded this compares ids, so mixed lists can order
	                // differently from name order.
	                return vehicle1.CompanyId.CompareTo(vehicle2.CompanyId);
                }
			}

			return 0;
		}
	}
}
