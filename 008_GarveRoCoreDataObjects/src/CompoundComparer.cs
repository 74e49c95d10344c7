using System;
using System.Collections;

namespace GarveRo.Core.DataObjects
{
	/// <summary>
	/// Sorts by the first comparer, then by each next one where the earlier ones find the pair
	/// equal. Null comparers are skipped.
	/// </summary>
	public class CompoundComparer : IComparer
	{
		private readonly IComparer[] comparers;

		public CompoundComparer(params IComparer[] comparers)
		{
			this.comparers = comparers;
		}

		public int Compare(Object object1, Object object2)
		{
			foreach (IComparer comparer in comparers)
			{
				if (comparer == null)
					continue;

				int result = comparer.Compare(object1, object2);
				if (result != 0)
					return result;
			}

			return 0;
		}
	}
}
