using System.Collections;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common.Constants;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// IComparer for use with DOVehicle objects. It compares the purchase supplier name or trade.
	/// </summary>
	public class VehicleSupplierNameOrTradeComparer : IComparer
	{
		/// <summary>
		/// Compare two vehicles based on purchase supplier name or trade.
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
				string nameOrTrade1 = vehicle1.PurchaseSupplierNameOrTrade;
				string nameOrTrade2 = vehicle2.PurchaseSupplierNameOrTrade;

				// Within the same supplier name or trade, vehicles are ordered by port arrival
				// date, then by stock number.
				if (nameOrTrade1 == nameOrTrade2)
				{
					if (vehicle1.PortArrivalDate == vehicle2.PortArrivalDate)
					{
						return vehicle1.StockNo.CompareTo(vehicle2.StockNo);
					}
					
					// When both arrival dates are set after MinimumDate, they sort ascending with
					// the earliest arrival first.
					if (vehicle1.PortArrivalDate > GeneralConstants.MinimumDate && vehicle2.PortArrivalDate > GeneralConstants.MinimumDate)
					{
						return vehicle1.PortArrivalDate.CompareTo(vehicle2.PortArrivalDate);
					}
					
					// When one date is at or before MinimumDate, the order is reversed so the set
					// date comes before the unset one.
					return -vehicle1.PortArrivalDate.CompareTo(vehicle2.PortArrivalDate);
				}

				// Two non-empty names sort alphabetically.
				if (nameOrTrade1.Length > 0 && nameOrTrade2.Length > 0)
				{
					return nameOrTrade1.CompareTo(nameOrTrade2);
				}
                else
                {
	                // When one name is empty the order is reversed so the empty name sorts after
	                // the non-empty one.
	                return -nameOrTrade1.CompareTo(nameOrTrade2);
                }
			}

			return 0;
		}
	}
}
