/*
 * Orders DOVehicleExpResult objects for a non-generic sort by CategoryCaption, then by CategoryId
 * when captions match, so different categories sharing a caption stay grouped apart.
 */
using System;
using System.Collections;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// DO VehicleExpenseResult CategoryComparer
	/// </summary>
	public class VehicleExpenseResultCategoryComparer : IComparer
	{
		public int Compare(object object1, object object2)
		{
			var vehicleExpenseResult1 = object1 as DOVehicleExpResult;
			var vehicleExpenseResult2 = object2 as DOVehicleExpResult;

			// If either argument is null or not a DOVehicleExpResult, the pair counts as equal.
			if ((vehicleExpenseResult1 != null) && (vehicleExpenseResult2 != null))
			{
				int compare = vehicleExpenseResult1.CategoryCaption.CompareTo(vehicleExpenseResult2.CategoryCaption);
				if (compare == 0)
				{
					compare = vehicleExpenseResult1.CategoryId.CompareTo(vehicleExpenseResult2.CategoryId);
				}
				return compare;
			}

			return 0;
		}
	}
}
