using System.Collections;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// IComparer for use with DOVehicle objects. It compares the body style.
	/// </summary>
	public class VehicleBodyStyleComparer : IComparer
	{
		/// <summary>
		/// Compare two vehicles based on body style.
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
                // Captions are compared only when both body styles are loaded; otherwise the ids
                // are compared.
                if (vehicle1.BodyStyle != null && vehicle2.BodyStyle != null)
                {
					return vehicle1.BodyStyle.Caption.CompareTo(vehicle2.BodyStyle.Caption);
                }
                else
                {
	                // The id fallback also applies when just one side is loaded, so loaded and
	                // unloaded entries are ordered by id.
	                return vehicle1.BodyStyleId.CompareTo(vehicle2.BodyStyleId);
                }
			}

			return 0;
		}
	}
}
