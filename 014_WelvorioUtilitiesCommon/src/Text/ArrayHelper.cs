using System;
using System.Collections.Generic;

namespace Welvorio.Utilities.Common.Text
{
	/// <summary>
	/// Turns a list of ids into the comma-separated text that a data object stores, and back.
	/// </summary>
	public class ArrayHelper
	{
		/// <summary>
		/// Parts that are not ids are skipped; null or empty text gives an empty array.
		/// </summary>
		public Guid[] SplitGuidList(string list)
		{
			var ids = new List<Guid>();
			foreach (var part in (list ?? string.Empty).Split(','))
			{
				Guid id;
				if (Guid.TryParse(part.Trim(), out id))
				{
					ids.Add(id);
				}
			}
			return ids.ToArray();
		}

		public string MergeList(Guid[] list)
		{
			return list == null ? string.Empty : string.Join(",", list);
		}
	}
}
