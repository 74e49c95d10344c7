/*
 * Shared date bounds, text separators and .NET format strings used to format dates, captions and
 * numbers.
 */
using System;
using GarveRo.Core.Common.Extensions;
using Consts = GarveRo.Core.Common.Constants;

namespace GarveRo.Core.Common.Constants
{
    public class GeneralConstants
    {
        #region Dates
        public static DateTime MinimumDate = new DateTime(1900, 1, 1);
        public static DateTime MaximumDate = new DateTime(2999, 12, 31);
        /// <summary>
        /// ISO 8601 date and time with the UTC offset, e.g. 2024-03-01T17:30:00+13:00.
        /// </summary>
        public const string UNIVERSAL_DATE_FORMAT = "yyyy-MM-ddTHH:mm:sszzz";
        #endregion

        #region Text
        public const string SPACE = " ";
        /// <summary>
        /// U+00A0 keeps the words on either side on one line when text wraps.
        /// </summary>
        public const string NON_BREAKING_SPACE = "\u00A0";
        public const string COMMA_AND_SPACE = ", ";
        public const string STRING_COMMA_BLANK = ", ";
        public const string STRING_DASH_AND_SPACE = "- ";
        public const string UnknownCaption = "Unknown";
        #endregion

        #region Number formats
        /// <summary>
        /// Groups thousands and rounds to whole numbers, e.g. 1234.6 becomes 1,235 under en-US.
        /// </summary>
        public const string NumberFormatQuantitiesDecimals0 = "#,##0";
        /// <summary>
        /// Currency with two decimals in the current culture, e.g. 1234.5 becomes $1,234.50 under
        /// en-US.
        /// </summary>
        public const string FORMAT_CURRENCY_FULL = "C2";
        #endregion

    }
}
