/*
 * Orders DOVehicleExpResult objects by VehicleCaption, which starts with the stock number followed
 * by year and manufacturer text, and falls back to VehicleId when captions match.
 */
using System;
using System.Collections;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// DO VehicleExpenseResult VehicleComparer
	/// </summary>
	public class VehicleExpenseResultVehicleComparer : IComparer
	{
		public int Compare(object object1, object object2)
		{
			var vehicleExpenseResult1 = object1 as DOVehicleExpResult;
			var vehicleExpenseResult2 = object2 as DOVehicleExpResult;

			if ((vehicleExpenseResult1 != null) && (vehicleExpenseResult2 != null))
			{
				// Captions compare as text, so stock number 10 sorts before stock number 9.
				int compare = vehicleExpenseResult1.VehicleCaption.CompareTo(vehicleExpenseResult2.VehicleCaption);
				if (compare == 0)
				{
					compare = vehicleExpenseResult1.VehicleId.CompareTo(vehicleExpenseResult2.VehicleId);
				}
				return compare;
			}

			return 0;
		}
	}
}
