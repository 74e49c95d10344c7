using System.Collections;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// IComparer for use with DOVehicleResult objects. It compares the vehicle status.
	/// </summary>
	public class VehicleStatusComparer : IComparer
	{
		/// <summary>
		/// Compare two vehicle results based on the vehicle status.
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
                // Status captions are compared only when both statuses are loaded; otherwise the
                // status ids are compared.
                if (vehicle1.VehicleStatus != null && vehicle2.VehicleStatus != null)
                {
	                return vehicle1.VehicleStatus.Caption.CompareTo(vehicle2.VehicleStatus.Caption);
                }
                else
                {
	                return vehicle1.VehicleStatusId.CompareTo(vehicle2.VehicleStatusId);
                }
			}

			return 0;
		}
	}
}
