using System;
using System.Globalization;

namespace Welvorio.Utilities.Common.Text
{
	public static class StringHelper
	{
		/// <summary>
		/// True when any of the values holds the query, ignoring case; null values are skipped.
		/// Also called as an extension on the query.
		/// </summary>
		public static bool ContainsString(this string queryOption, params string[] values)
		{
			foreach (var value in values)
			{
				if (value != null && value.IndexOf(queryOption, StringComparison.OrdinalIgnoreCase) >= 0)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// How long ago start was, in its largest whole unit, e.g. "3 days" or "1 minute".
		/// </summary>
		public static string GetTimeSpanDescription(DateTime current, DateTime start)
		{
			var span = current - start;
			if (span.TotalDays >= 1)
			{
				return Plural((int)span.TotalDays, "day");
			}
			if (span.TotalHours >= 1)
			{
				return Plural((int)span.TotalHours, "hour");
			}
			return Plural(Math.Max(0, (int)span.TotalMinutes), "minute");
		}

		private static string Plural(int count, string unit)
		{
			return count.ToString(CultureInfo.CurrentCulture) + " " + unit + (count == 1 ? string.Empty : "s");
		}

		/// <summary>
		/// The value in title case under the current culture; null stays null. Words that are all
		/// upper case are left as they are.
		/// </summary>
		public static string ToTitleCase(string value)
		{
			return value == null ? null : CultureInfo.CurrentCulture.TextInfo.ToTitleCase(value);
		}
	}
}
