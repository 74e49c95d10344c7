/*
 * Orders DOVehicleExpResult objects by the sale date reached through Vehicle, SaleVehicleSale and
 * Sale; any result missing a link in that chain uses GeneralConstants.MinimumDate instead.
 */
using System;
using System.Collections;
using GarveRo.Core.Common.Constants;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// DO Sales VehicleComparer
	/// </summary>
	public class VehicleExpenseResultSaleMonthComparer : IComparer
	{
		public int Compare(object object1, object object2)
		{
			var vehicleExpenseResult1 = object1 as DOVehicleExpResult;
			var vehicleExpenseResult2 = object2 as DOVehicleExpResult;

			if ((vehicleExpenseResult1 != null) && (vehicleExpenseResult2 != null))
			{
				// Both dates start at the same default, so two results without a sale compare
				// equal.
				DateTime saleDate1 = GeneralConstants.MinimumDate;
				DateTime saleDate2 = GeneralConstants.MinimumDate;

				if ((vehicleExpenseResult1.Vehicle != null) &&
					(vehicleExpenseResult1.Vehicle.SaleVehicleSale != null) &&
					(vehicleExpenseResult1.Vehicle.SaleVehicleSale.Sale != null))
				{
					saleDate1 = vehicleExpenseResult1.Vehicle.SaleVehicleSale.Sale.SaleDate;
				}

				if ((vehicleExpenseResult2.Vehicle != null) &&
					(vehicleExpenseResult2.Vehicle.SaleVehicleSale != null) &&
					(vehicleExpenseResult2.Vehicle.SaleVehicleSale.Sale != null))
				{
					saleDate2 = vehicleExpenseResult2.Vehicle.SaleVehicleSale.Sale.SaleDate;
				}

				// Full DateTime values are compared with no tie-breaker, so sales at the same
				// moment compare equal.
				return saleDate1.CompareTo(saleDate2);
			}
		

			return 0;
		}
	}
}
