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
		/// Joins the values that are not null or empty with the separator, so blank parts leave no
		/// doubled separator, e.g. Join(" ", "", "Ford", "Focus") gives "Ford Focus".
		/// </summary>
		public static string Join(string separator, params string[] values)
		{
			return string.Join(separator, Array.FindAll(values, value => !string.IsNullOrEmpty(value)));
		}

		/// <summary>
		/// The text from the first startText at or after startIndex up to, not including, the
		/// next endText, e.g. Capture("is 12.50 USD", 0, "1", "USD") gives "12.50 ". Empty when
		/// either marker is not found.
		/// </summary>
		public static string Capture(string value, int startIndex, string startText, string endText)
		{
			int start = value.IndexOf(startText, Math.Max(startIndex, 0), StringComparison.Ordinal);
			if (start < 0)
				return string.Empty;
			int end = value.IndexOf(endText, start + startText.Length, StringComparison.Ordinal);
			return end < 0 ? string.Empty : value.Substring(start, end - start);
		}

		/// <summary>
		/// The value in title case under the current culture; null stays null. Words that are all
		/// upper case are left as they are.
		/// </summary>
		public static string ToTitleCase(string value)
		{
			return value == null ? null : CultureInfo.CurrentCulture.TextInfo.ToTitleCase(value);
		}

		/// <summary>
		/// Splits a search query into its text words and its chassis/VIN terms: a word of at least
		/// 10 letters and digits that holds a digit is a term. The text keeps the other words, in
		/// order, joined by single spaces; a null query gives empty text and no terms.
		/// </summary>
		public static void SplitQuery(string query, out string text, out string[] terms)
		{
			var words = new System.Collections.Generic.List<string>();
			var found = new System.Collections.Generic.List<string>();
			foreach (var word in (query ?? string.Empty).Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				bool term = word.Length >= 10 && Array.TrueForAll(word.ToCharArray(), char.IsLetterOrDigit) && Array.Exists(word.ToCharArray(), char.IsDigit);
				(term ? found : words).Add(word);
			}
			text = string.Join(" ", words);
			terms = found.ToArray();
		}

		/// <summary>
		/// As SplitQuery above, with the terms joined by single spaces (empty when there are none).
		/// </summary>
		public static void SplitQuery(string query, out string text, out string terms)
		{
			string[] found;
			SplitQuery(query, out text, out found);
			terms = string.Join(" ", found);
		}

		public enum MatchType { AllWords, AnyWord }

		public enum MatchMode { StartsWith }

		/// <summary>
		/// True when the words of the query (split on white space) match the values, ignoring case:
		/// with AllWords every word must match some value, with AnyWord one word is enough. A word
		/// matches a value that starts with it.
		/// </summary>
		public static bool Match(string query, string[] values, MatchType matchType, MatchMode matchMode)
		{
			string[] words = (query ?? string.Empty).Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
			Predicate<string> wordMatches = word => Array.Exists(values, value => value != null && value.StartsWith(word, StringComparison.CurrentCultureIgnoreCase));
			return matchType == MatchType.AllWords ? Array.TrueForAll(words, wordMatches) : Array.Exists(words, wordMatches);
		}

		/// <summary>
		/// True when every character is in the 7-bit ASCII range.
		/// </summary>
		public static bool IsASCII(string value)
		{
			foreach (char c in value)
				if (c > 127) return false;
			return true;
		}

		/// <summary>
		/// The value without its non-ASCII characters.
		/// </summary>
		public static string StripUnicodeCharactersFromString(string value)
		{
			var result = new System.Text.StringBuilder(value.Length);
			foreach (char c in value)
				if (c <= 127) result.Append(c);
			return result.ToString();
		}

		/// <summary>
		/// The Levenshtein distance of the two strings: the fewest single-character insertions,
		/// deletions or substitutions that turn one into the other.
		/// </summary>
		public static int ComputeLevenshteinDistance(string source, string target)
		{
			source = source ?? string.Empty;
			target = target ?? string.Empty;
			int[] previous = new int[target.Length + 1];
			int[] current = new int[target.Length + 1];
			for (int j = 0; j <= target.Length; j++)
				previous[j] = j;
			for (int i = 1; i <= source.Length; i++)
			{
				current[0] = i;
				for (int j = 1; j <= target.Length; j++)
				{
					int cost = source[i - 1] == target[j - 1] ? 0 : 1;
					current[j] = Math.Min(Math.Min(current[j - 1] + 1, previous[j] + 1), previous[j - 1] + cost);
				}
				int[] swap = previous;
				previous = current;
				current = swap;
			}
			return previous[target.Length];
		}

		/// <summary>
		/// The copyright line shown on the splash and about dialogs, up to the year of date.
		/// </summary>
		public static string GetCopyrightLabel(DateTime date)
		{
			return string.Format(CultureInfo.CurrentCulture, "Copyright \u00A9 {0}", date.Year);
		}

		/// <summary>The name with each character that a file name can't hold replaced by an underscore.</summary>
		public static string MakeLegalFileName(string name)
		{
			foreach (char c in System.IO.Path.GetInvalidFileNameChars())
			{
				name = name.Replace(c, '_');
			}
			return name;
		}

		/// <summary>
		/// The whole numbers in a list typed by the user (e.g. "101, 102,"), in their order; parts that
		/// are not numbers are skipped.
		/// </summary>
		public static int[] ToIntArray(this string value)
		{
			var numbers = new System.Collections.Generic.List<int>();
			foreach (string part in (value ?? string.Empty).Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int number;
				if (int.TryParse(part.Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out number))
				{
					numbers.Add(number);
				}
			}
			return numbers.ToArray();
		}

		/// <summary>The values as a sentence: "1", "1 and 2", "1, 2 and 3".</summary>
		public static string ToCSVSentence(int[] values)
		{
			if (values == null || values.Length == 0)
			{
				return string.Empty;
			}
			if (values.Length == 1)
			{
				return values[0].ToString(CultureInfo.CurrentCulture);
			}
			string[] texts = Array.ConvertAll(values, v => v.ToString(CultureInfo.CurrentCulture));
			return string.Join(", ", texts, 0, texts.Length - 1) + " and " + texts[texts.Length - 1];
		}
	}
}
