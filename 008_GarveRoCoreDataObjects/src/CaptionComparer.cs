using System;
using System.Collections;

namespace GarveRo.Core.DataObjects
{
	/// <summary>
	/// Sorts data objects by caption using the current culture's string comparison.
	/// </summary>
	public class CaptionComparer : IComparer
	{
		public int Compare(Object object1, Object object2)
		{
			// A pair where either item is not a data object compares as equal.
			if (object1 is DOBase dataObject1 && object2 is DOBase dataObject2)
				return string.Compare(dataObject1.Caption, dataObject2.Caption, StringComparison.CurrentCulture);

			return 0;
		}
	}
}
