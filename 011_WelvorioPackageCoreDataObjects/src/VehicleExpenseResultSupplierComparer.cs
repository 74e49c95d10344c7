using System;
using System.Collections;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// DO Supplier VehicleComparer
	/// </summary>
	public class VehicleExpenseResultSupplierComparer : IComparer
	{
		public int Compare(object object1, object object2)
		{
			// Items of another type, or nulls, compare as equal.
			var vehicleExpenseResult1 = object1 as DOVehicleExpResult;
			var vehicleExpenseResult2 = object2 as DOVehicleExpResult;

			if ((vehicleExpenseResult1 != null) && (vehicleExpenseResult2 != null))
			{
				// Primary:
				// If both have supplier, sort by SupplierCaption
				if ((vehicleExpenseResult1.SupplierId != Guid.Empty) && (vehicleExpenseResult2.SupplierId != Guid.Empty))
				{
					// Captions sort first, with the supplier id breaking ties between suppliers of
					// the same name.
					int compare = vehicleExpenseResult1.SupplierCaption.CompareTo(vehicleExpenseResult2.SupplierCaption);
					if (compare == 0)
					{
						compare = vehicleExpenseResult1.SupplierId.CompareTo(vehicleExpenseResult2.SupplierId);
					}
					return compare;
				}

				// Secondary:
				// Unknown goes to bottom:
				if ((vehicleExpenseResult1.SupplierId == Guid.Empty) && (vehicleExpenseResult2.SupplierId != Guid.Empty))
				{
					// Second has supplier, first does not
					return 1;
				}
				// Items without a supplier sort after those with one; two such items compare
				// equal, whether trade-in or unknown.
				if ((vehicleExpenseResult1.SupplierId != Guid.Empty) && (vehicleExpenseResult2.SupplierId == Guid.Empty))
				{
					// First has supplier, second does not
					return -1;
				}

				// Default, should always be the same
				return 0;
			}

			return 0;
		}
	}
}
