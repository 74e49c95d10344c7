using System;
using System.Collections;
using System.Collections.Generic;

namespace GarveRo.Core.DataObjects
{
	/// <summary>
	/// Sorts objects of type T by the key the selector reads from each, lowest first, or highest
	/// first when built with descending.
	/// </summary>
	public class GenericPropertyComparer<T, TKey> : IComparer
	{
		private readonly Func<T, TKey> keySelector;
		private readonly bool descending;

		public GenericPropertyComparer(Func<T, TKey> keySelector, bool descending)
		{
			this.keySelector = keySelector;
			this.descending = descending;
		}

		public int Compare(Object object1, Object object2)
		{
			// A pair where either item is not a T compares as equal.
			if (object1 is T item1 && object2 is T item2)
			{
				int result = Comparer<TKey>.Default.Compare(keySelector(item1), keySelector(item2));
				return descending ? -result : result;
			}

			return 0;
		}
	}
}
