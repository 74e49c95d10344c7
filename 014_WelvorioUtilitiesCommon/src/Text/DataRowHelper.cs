/*
 * Pulls typed values out of a DataRow column by turning the cell into text and parsing it. A
 * caller-supplied default is returned when the column is absent or the text does not parse. The
 * shorter overloads only supply a zero, false or empty default and, except for GetDateTime, say
 * whether exceptions are rethrown. GetDateTime also raises every result to at least
 * GeneralConstants.MinimumDate.
 */
namespace Welvorio.Utilities.Common.Text
{
	public static class DataRowHelper
	{
		public static System.DateTime GetDateTime(System.Data.DataRow dataRow, string columnName)
		{
			return DataRowHelper.GetDateTime(dataRow, columnName, GarveRo.Core.Common.Constants.GeneralConstants.MinimumDate);
		}

		/// <summary>
		/// A database null arrives as DBNull, whose text is empty and fails both parses, so the
		/// default is kept. The culture-sensitive TryParse runs first, and only if it fails is the
		/// text read as invariant "MM/dd/yyyy". Any result below MinimumDate, including a low
		/// defaultValue, is raised to MinimumDate.
		/// </summary>
		public static System.DateTime GetDateTime(System.Data.DataRow dataRow, string columnName, System.DateTime defaultValue)
		{
			System.DateTime tempDefaultValue = defaultValue;

			object propertyValue = (dataRow.Table.Columns.Contains(columnName)) ? dataRow[columnName] : null;

			if (propertyValue != null)
			{
				System.DateTime fuelLabelLastReviewDateTime = System.DateTime.MinValue;

				if (System.DateTime.TryParse(propertyValue.ToString(), out fuelLabelLastReviewDateTime))
				{
					tempDefaultValue = fuelLabelLastReviewDateTime;
				}
				else if (System.DateTime.TryParseExact(propertyValue.ToString(), "MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out fuelLabelLastReviewDateTime))
				{
					tempDefaultValue = fuelLabelLastReviewDateTime;
				}
			}

			if (tempDefaultValue < GarveRo.Core.Common.Constants.GeneralConstants.MinimumDate)
			{
				tempDefaultValue = GarveRo.Core.Common.Constants.GeneralConstants.MinimumDate;
			}

			return tempDefaultValue;
		}

		public static int GetInt(System.Data.DataRow dataRow, string columnName)
		{
			return DataRowHelper.GetInt(dataRow, columnName, 0, false);
		}

		public static int GetInt(System.Data.DataRow dataRow, string columnName, bool suppressException)
		{
			return DataRowHelper.GetInt(dataRow, columnName, 0, suppressException);
		}

		/// <summary>
		/// A failed parse never throws: "12.5" or the empty text of a DBNull just leaves
		/// defaultValue. The catch sees only errors from reaching the row or column, such as a null
		/// dataRow, and suppressException decides whether those return defaultValue or propagate.
		/// </summary>
		public static int GetInt(System.Data.DataRow dataRow, string columnName, int defaultValue, bool suppressException)
		{
			try
			{
				int tempDefaultValue = defaultValue;

				object propertyValue = (dataRow.Table.Columns.Contains(columnName)) ? dataRow[columnName] : null;

				if (propertyValue != null)
				{
					int value = 0;

					if (int.TryParse(propertyValue.ToString(), out value))
					{
						tempDefaultValue = value;
					}
				}

				return tempDefaultValue;
			}
			catch
			{
				if (suppressException)
				{
					return defaultValue;
				}

				throw;
			}
		}

		public static long GetLong(System.Data.DataRow dataRow, string columnName)
		{
			return DataRowHelper.GetLong(dataRow, columnName, 0L, false);
		}

		public static long GetLong(System.Data.DataRow dataRow, string columnName, bool suppressException)
		{
			return DataRowHelper.GetLong(dataRow, columnName, 0L, suppressException);
		}

		/// <summary>
		/// Same flow as GetInt with a 64-bit parse, so a value beyond int range such as
		/// "5000000000" still converts.
		/// </summary>
		public static long GetLong(System.Data.DataRow dataRow, string columnName, long defaultValue, bool suppressException)
		{
			try
			{
				long tempDefaultValue = defaultValue;

				object propertyValue = (dataRow.Table.Columns.Contains(columnName)) ? dataRow[columnName] : null;

				if (propertyValue != null)
				{
					long value = 0L;

					if (long.TryParse(propertyValue.ToString(), out value))
					{
						tempDefaultValue = value;
					}
				}

				return tempDefaultValue;
			}
			catch
			{
				if (suppressException)
				{
					return defaultValue;
				}

				throw;
			}
		}

		public static bool GetBool(System.Data.DataRow dataRow, string columnName)
		{
			return DataRowHelper.GetBool(dataRow, columnName, false, false);
		}

		public static bool GetBool(System.Data.DataRow dataRow, string columnName, bool suppressException)
		{
			return DataRowHelper.GetBool(dataRow, columnName, false, suppressException);
		}

		/// <summary>
		/// bool.TryParse accepts only "True" or "False" in any letter case. A bit column's text
		/// converts, but "1" or "Y" leaves defaultValue.
		/// </summary>
		public static bool GetBool(System.Data.DataRow dataRow, string columnName, bool defaultValue, bool suppressException)
		{
			try
			{
				bool tempDefaultValue = defaultValue;

				object propertyValue = (dataRow.Table.Columns.Contains(columnName)) ? dataRow[columnName] : null;

				if (propertyValue != null)
				{
					bool value = false;

					if (bool.TryParse(propertyValue.ToString(), out value))
					{
						tempDefaultValue = value;
					}
				}

				return tempDefaultValue;
			}
			catch
			{
				if (suppressException)
				{
					return defaultValue;
				}

				throw;
			}
		}

		public static string GetString(System.Data.DataRow dataRow, string columnName)
		{
			return DataRowHelper.GetString(dataRow, columnName, string.Empty, false);
		}

		public static string GetString(System.Data.DataRow dataRow, string columnName, bool suppressException)
		{
			return DataRowHelper.GetString(dataRow, columnName, string.Empty, suppressException);
		}

		/// <summary>
		/// There is no parse step, so any cell that is present becomes its trimmed text. A database
		/// null (DBNull) therefore yields an empty string rather than defaultValue, which is
		/// returned only for a missing column or a suppressed exception.
		/// </summary>
		public static string GetString(System.Data.DataRow dataRow, string columnName, string defaultValue, bool suppressException)
		{
			try
			{
				string tempDefaultValue = defaultValue;

				object propertyValue = (dataRow.Table.Columns.Contains(columnName)) ? dataRow[columnName] : null;

				if (propertyValue != null)
				{
					tempDefaultValue = propertyValue.ToString().Trim();
				}

				return tempDefaultValue;
			}
			catch
			{
				if (suppressException)
				{
					return defaultValue;
				}

				throw;
			}
		}

		public static decimal GetDecimal(System.Data.DataRow dataRow, string columnName)
		{
			return DataRowHelper.GetDecimal(dataRow, columnName, decimal.Zero, false);
		}

		public static decimal GetDecimal(System.Data.DataRow dataRow, string columnName, bool suppressException)
		{
			return DataRowHelper.GetDecimal(dataRow, columnName, decimal.Zero, suppressException);
		}

		/// <summary>
		/// Dollar signs are stripped before a culture-sensitive parse that allows thousands
		/// separators, so under en-US "$1,234.50" becomes 1234.50. Text with another currency
		/// symbol fails and keeps defaultValue.
		/// </summary>
		public static decimal GetDecimal(System.Data.DataRow dataRow, string columnName, decimal defaultValue, bool suppressException)
		{
			try
			{
				decimal tempDefaultValue = defaultValue;

				object propertyValue = (dataRow.Table.Columns.Contains(columnName)) ? dataRow[columnName] : null;

				if (propertyValue != null)
				{
					string s = propertyValue.ToString().Replace("$", string.Empty).Trim();

					decimal tempDecimalValue = decimal.Zero;

					if (decimal.TryParse(s, out tempDecimalValue))
					{
						tempDefaultValue = tempDecimalValue;
					}
				}

				return tempDefaultValue;
			}
			catch
			{
				if (suppressException)
				{
					return defaultValue;
				}

				throw;
			}
		}
	}
}
