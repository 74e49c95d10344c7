using System.Collections;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// IComparer for use with DOVehicleResult objects. It compares the appraiser.
	/// </summary>
	public class VehicleAppraiserComparer : IComparer
	{
		/// <summary>
		/// Compare two vehicle appraisals based on appraiser.
		/// </summary>
		/// <param name="object1">The first vehicle appraisal to compare.</param>
		/// <param name="object2">The second vehicle appraisal to compare.</param>
		/// <returns>A value indicating which object is greater.</returns>
		public int Compare(object object1, object object2)
		{
			DOVehicleResult vehicle1 = object1 as DOVehicleResult;
			DOVehicleResult vehicle2 = object2 as DOVehicleResult;

			// Any null or non-DOVehicleResult side makes the pair compare equal.
			if (vehicle1 != null && vehicle2 != null)
			{
                // Appraiser captions are compared only when both appraisers are loaded; otherwise
                // the AppraisedBy values are compared.
                if (vehicle1.Appraiser != null && vehicle2.Appraiser != null)
                {
					return vehicle1.Appraiser.Caption.CompareTo(vehicle2.Appraiser.Caption);
                }
                else
                {
	                // When only one appraiser is loaded this compares AppraisedBy values, which
	                // can give a different order from caption order.
	                return vehicle1.AppraisedBy.CompareTo(vehicle2.AppraisedBy);
                }
			}

			return 0;
		}
	}
}
