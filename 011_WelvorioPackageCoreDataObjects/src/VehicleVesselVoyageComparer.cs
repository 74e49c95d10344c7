using System.Collections;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// IComparer for use with DOVehicle objects. It compares the vessel then voyage.
	/// </summary>
	public class VehicleVesselVoyageComparer : IComparer
	{
		/// <summary>
		/// Compare two vehicles based on vessel and voyage.
		/// </summary>
		/// <param name="object1">The first vehicle to compare.</param>
		/// <param name="object2">The second vehicle to compare.</param>
		/// <returns>A value indicating which object is greater.</returns>
		public int Compare(object object1, object object2)
		{
			DOVehicle vehicle1 = object1 as DOVehicle;
			DOVehicle vehicle2 = object2 as DOVehicle;

			if (vehicle1 != null && vehicle2 != null)
			{
				// A vehicle with a vessel and voyage caption sorts before one without it.
				if (vehicle1.VesselVoyageCaption.Length > 0 && vehicle2.VesselVoyageCaption.Length == 0)
				{
					return -1;
				}

				if (vehicle1.VesselVoyageCaption.Length == 0 && vehicle2.VesselVoyageCaption.Length > 0)
				{
					return 1;
				}

				// When both captions are set, vessel name is the primary key and voyage name is
				// the secondary key.
				if (vehicle1.VesselVoyageCaption.Length > 0 && vehicle2.VesselVoyageCaption.Length > 0)
				{
					int result = vehicle1.VesselName.CompareTo(vehicle2.VesselName);
					
					if (result == 0)
					{
						result = vehicle1.VoyageName.CompareTo(vehicle2.VoyageName);
					}

					return result;
				}
			}

			// Two vehicles without captions, or any null side, compare equal, and there is no
			// stock number tie-break.
			return 0;
		}
	}
}
