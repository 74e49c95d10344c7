using System.Collections;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// IComparer for use with DOVehicle objects. It compares the purchase type.
	/// </summary>
	public class VehiclePurchaseTypeComparer : IComparer
	{
		/// <summary>
		/// Compare two vehicles based on purchase type.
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
                // Captions are compared only when both purchase types are loaded; otherwise the
                // ids are compared.
                if (vehicle1.PurchaseType != null && vehicle2.PurchaseType != null)
                {
					return vehicle1.PurchaseType.Caption.CompareTo(vehicle2.PurchaseType.Caption);
                }
                else
                {
	                // The id fallback also applies when just one side is loaded, mixing id order
	                // with caption order in one list.
	                return vehicle1.PurchaseTypeId.CompareTo(vehicle2.PurchaseTypeId);
                }
			}

			return 0;
		}
	}
}
