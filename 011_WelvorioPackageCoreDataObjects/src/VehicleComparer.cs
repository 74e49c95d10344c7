/*
 * Holds non-generic IComparer classes for sorting DOVehicle objects by stock number, ownership,
 * ageing category order or manufacturer caption. Each one casts both arguments with "as", so a
 * null or non-vehicle argument never causes a cast error. In the first three, any pair where
 * either side is not a vehicle compares as equal. VehicleMakeComparer instead places such entries
 * before vehicles.
 */
using System;
using System.Collections;
namespace Welvorio.Package.Core.DataObjects
{
	public class VehicleStockNoComparer : IComparer  
	{     
		public int Compare( Object object1, Object object2 ) 
		{ 
			DOVehicle vehicle1 = object1 as DOVehicle;
			DOVehicle vehicle2 = object2 as DOVehicle;

			// Returns StockNo's own CompareTo result; a pair that includes a null or non-vehicle
			// returns 0.
			if (vehicle1 != null && vehicle2 != null)
				return vehicle1.StockNo.CompareTo(vehicle2.StockNo);

			return 0;
		}
	}

	public class VehicleOwnershipComparer : IComparer  
	{     
		public int Compare( Object object1, Object object2 ) 
		{ 
			DOVehicle vehicle1 = object1 as DOVehicle;
			DOVehicle vehicle2 = object2 as DOVehicle;

			if (vehicle1 != null && vehicle2 != null)
			{
				// A vehicle counts as owned only if it has a PurchaseType whose Member equals Own
				// or Purchase; a missing PurchaseType counts as not owned.
				bool owned1 = vehicle1.PurchaseType != null && (vehicle1.PurchaseType.Member == (int)BellatorVehiclePurchaseType.Own || vehicle1.PurchaseType.Member == (int)BellatorVehiclePurchaseType.Purchase);
				bool owned2 = vehicle2.PurchaseType != null && (vehicle2.PurchaseType.Member == (int)BellatorVehiclePurchaseType.Own || vehicle2.PurchaseType.Member == (int)BellatorVehiclePurchaseType.Purchase);
				// Boolean comparison orders false before true, so an ascending sort lists vehicles
				// that are not owned first.
				return owned1.CompareTo(owned2);
			}

			return 0;
		}
	}

	public class VehicleAgeingCategoryComparer : IComparer  
	{     
		public int Compare( Object object1, Object object2 ) 
		{ 
			DOVehicle vehicle1 = object1 as DOVehicle;
			DOVehicle vehicle2 = object2 as DOVehicle;

			if (vehicle1 != null && vehicle2 != null)
			{
				// A nonzero result decides the order; equal orders fall through to return 0, as
				// does any pair that includes a non-vehicle.
				int result = vehicle1.VehicleAgeingCategoryOrder.CompareTo(vehicle2.VehicleAgeingCategoryOrder);
				if (result != 0)
					return result;
			}

			return 0;
		}
	}

	public class VehicleMakeComparer : IComparer  
	{     
		public int Compare( Object object1, Object object2 ) 
		{ 
			DOVehicle vehicle1 = object1 as DOVehicle;
			DOVehicle vehicle2 = object2 as DOVehicle;

			// A null or non-vehicle sorts before a real vehicle, and two non-vehicles compare
			// equal.
			if (vehicle1 == null && vehicle2 != null)
				return -1;
			if (vehicle1 != null && vehicle2 == null)
				return 1;

			if (vehicle1 != null && vehicle2 != null)
				return vehicle1.ManuCaption.CompareTo(vehicle2.ManuCaption);

			return 0;
		}
	}

}
