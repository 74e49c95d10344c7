using System.Collections;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// IComparer for use with DOVehicle objects. It sorts vehicles with attachments and 
	/// a retail price to the beginning, each group ordered from oldest to newest.
	/// </summary>
	public class VehicleExportLimitComparer : IComparer
	{
		/// <summary>
		/// Compare two vehicles based on retail price and attachment status.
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
                // A vehicle counts as complete only when it has at least one attachment and a raw
                // retail price above zero; the effective price is not used here.
                bool isFirstPriceAndMedia = vehicle1.VehicleAttachmentSummaries.Count > 0 && vehicle1.RetailPriceAmount > 0.0m;
                bool isSecondPriceAndMedia = vehicle2.VehicleAttachmentSummaries.Count > 0 && vehicle2.RetailPriceAmount > 0.0m;

				// Complete vehicles sort ahead of incomplete ones.
				if (isFirstPriceAndMedia && !isSecondPriceAndMedia)
				{
					return -1;
				}

				if (!isFirstPriceAndMedia && isSecondPriceAndMedia)
				{
					return 1;
				}
				else
				{
					// Within each group, vehicles sort by created date from oldest to newest, with
					// no stock number tie-break.
					return vehicle1.CreatedDate.CompareTo(vehicle2.CreatedDate);
				}
			}

			return 0;
		}
	}
}
