/*
 * Orders DOVehicleAttachmentMeta objects by VehicleId and then by Sequence within one vehicle; a
 * pair where either side is null or another type compares as equal.
 */
using System;
using System.Collections;

namespace Welvorio.Package.Core.DataObjects
{
	public class
		VehicleAttachmentMetaVehicleSequenceComparer : IComparer
	{
		public int Compare(object object1, object object2)
		{
			if(object1 is DOVehicleAttachmentMeta dobject1 && object2 is DOVehicleAttachmentMeta dobject2)
			{
				if(dobject1.VehicleId != dobject2.VehicleId)
				{
					return dobject1.VehicleId.CompareTo(dobject2.VehicleId);
				}

				return dobject1.Sequence.CompareTo(dobject2.Sequence);
			}

			return 0;
		}
	}
}
