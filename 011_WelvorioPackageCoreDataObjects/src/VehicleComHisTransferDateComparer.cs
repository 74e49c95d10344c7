/*
 * Orders DOVehicleComHis items by ascending TransferDate for non-generic sorts.
 */
using System;
using System.Collections;

namespace Welvorio.Package.Core.DataObjects 
{
	public class VehicleComHisTransferDateComparer : IComparer 
	{
		public int Compare(object object1, object object2)
		{
			DOVehicleComHis item1 = (object1 as DOVehicleComHis);
			DOVehicleComHis item2 = (object2 as DOVehicleComHis);
			
			if (item1 != null && item2 != null)
				return item1.TransferDate.CompareTo(item2.TransferDate);
            // Null arguments, or arguments of another type, compare as equal.
            return 0;
        }
	}
}
