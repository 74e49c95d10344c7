using System;

namespace Welvorio.Utilities.Common.Extensions
{
    /// <summary>
    /// The bounds of the calendar month that a date falls in, keeping the date's Kind.
    /// </summary>
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Midnight at the start of the first day of the month.
        /// </summary>
        public static DateTime MonthStart(this DateTime value)
        {
            return new DateTime(value.Year, value.Month, 1, 0, 0, 0, value.Kind);
        }

        /// <summary>
        /// 23:59:59 on the last day of the month.
        /// </summary>
        public static DateTime MonthEnd(this DateTime value)
        {
            return new DateTime(value.Year, value.Month, DateTime.DaysInMonth(value.Year, value.Month), 23, 59, 59, value.Kind);
        }

        /// <summary>
        /// Whole seconds since 1970-01-01 UTC; a date that is not UTC is read as local time.
        /// </summary>
        public static long ToUnixTimestamp(this DateTime value)
        {
            return new DateTimeOffset(value).ToUnixTimeSeconds();
        }

        /// <summary>
        /// The same time with the milliseconds (and smaller parts) dropped, keeping the Kind.
        /// </summary>
        public static DateTime TrimMilliseconds(this DateTime value)
        {
            return new DateTime(value.Ticks - (value.Ticks % TimeSpan.TicksPerSecond), value.Kind);
        }
    }
}
