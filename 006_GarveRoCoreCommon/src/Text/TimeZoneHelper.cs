using System;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Extensions;

namespace GarveRo.Core.Common.Text;

/// <summary>Convert a Date to the supplied timezone</summary>
public sealed class TimeZoneHelper
{
    public TimeZoneHelper(string name, int bias, int standardBias, int standardYear, int standardMonth, int standardDay,
        int standardDayOfWeek, int standardHour, int standardMinute, int standardSecond, int standardMillisecond,
        int daylightBias, int daylightYear, int daylightMonth, int daylightDay, int daylightDayOfWeek, int daylightHour,
        int daylightMinute, int daylightSecond, int daylightMillisecond)
    {
        Name = name;
        Bias = bias;
        StandardBias = standardBias;
        StandardYear = standardYear;
        StandardMonth = standardMonth;
        StandardDay = standardDay;
        StandardDayOfWeek = standardDayOfWeek;
        StandardHour = standardHour;
        StandardMinute = standardMinute;
        StandardSecond = standardSecond;
        StandardMillisecond = standardMillisecond;

        DaylightBias = daylightBias;
        DaylightYear = daylightYear;
        DaylightMonth = daylightMonth;
        DaylightDay = daylightDay;
        DaylightDayOfWeek = daylightDayOfWeek;
        DaylightHour = daylightHour;
        DaylightMinute = daylightMinute;
        DaylightSecond = daylightSecond;
        DaylightMillisecond = daylightMillisecond;
    }

    private string Name { get; set; }

    private int Bias { get; set; }

    private int StandardBias { get; set; }

    private int StandardYear { get; set; }

    private int StandardMonth { get; set; }

    private int StandardDay { get; set; }

    private int StandardDayOfWeek { get; set; }

    private int StandardHour { get; set; }

    private int StandardMinute { get; set; }

    private int StandardSecond { get; set; }

    private int StandardMillisecond { get; set; }

    private int DaylightBias { get; set; }

    private int DaylightYear { get; set; }

    private int DaylightMonth { get; set; }

    private int DaylightDay { get; set; }

    private int DaylightDayOfWeek { get; set; }

    private int DaylightHour { get; set; }

    private int DaylightMinute { get; set; }

    private int DaylightSecond { get; set; }

    private int DaylightMillisecond { get; set; }

    /// <summary>Converts a DateTime to UTC and then to the supplied time zone accounting for daylight savings time</summary>
    public DateTime ConvertFromLocalDateTime(DateTime localDateTime)
    {
        DateTime utcDateTime = localDateTime.ToUniversalTime();
        // Bias is subtracted, so a positive bias moves the result earlier: with Bias 300, 12:00
        // UTC becomes 07:00.
        DateTime gmtDateTime = utcDateTime.AddMinutes(-Bias);

        // Adjust for daylight savings time
        if (IsDaylightSavings(gmtDateTime))
        {
            return gmtDateTime.AddMinutes(-DaylightBias);
        }

        return gmtDateTime.AddMinutes(-StandardBias);
    }

    private bool IsDaylightSavings(DateTime universalTime)
    {
        // If start year is 0 then we need to use the start month, day, etc. to determine if we are in the daylight savings time.
        if (StandardYear == 0 && StandardMonth > 0 && DaylightYear == 0 && DaylightMonth > 0)
        {
            // Both transition dates are built in the year of the shifted time, so a value near New
            // Year is compared against rules of its own year only.
            var daylightStart = GetClosestDateFromStartingDateAndDay(universalTime.Year, DaylightMonth, DaylightDay,
                DaylightDayOfWeek, DaylightHour, DaylightMinute, DaylightSecond, DaylightMillisecond);
            var daylightEnd = GetClosestDateFromStartingDateAndDay(universalTime.Year, StandardMonth, StandardDay,
                StandardDayOfWeek, StandardHour, StandardMinute, StandardSecond, StandardMillisecond);
            if (daylightStart < daylightEnd)
            {
                return universalTime >= daylightStart && universalTime < daylightEnd;
            }

            // if standard/non-daylight savings time is greater then switch the logic (for southern hemisphere)
            return universalTime < daylightEnd || universalTime >= daylightStart;
        }

        return false;
    }

    private DateTime GetClosestDateFromStartingDateAndDay(int year, int month, int startingDay, int dayOfWeek, int hour, int minute,
        int second, int millisecond)
    {
        // Values outside 0 to 6 would not map to a System.DayOfWeek, so they are rejected before
        // the cast.
        if (dayOfWeek is < 0 or > 6)
        {
            throw new ValidationException(string.Format(ApplicationStringTable.InvalidEnumTemplate.LocalizeString(), dayOfWeek));
        }

        var dw = (System.DayOfWeek)dayOfWeek;

        // Hour, minute, second and millisecond come from the rule, so the returned date carries
        // the transition time of day, not midnight.
        var currentDate = new DateTime(year, month, 1, hour, minute, second, millisecond);
        // Moves from the 1st to the first matching weekday; the offset is 0 to 6, so the result
        // stays within the first week.
        currentDate = currentDate.AddDays(GetDayOfWeekDifference(dw, currentDate.DayOfWeek));

        if (startingDay is >= 1 and <= 4)
        {
            // Day 1 to 4 means the nth occurrence: day 3 adds 14 days to the first occurrence.
            currentDate = currentDate.AddDays((startingDay - 1) * 7);
        }
        else if (startingDay == 5)
        {
            // Special case:  Last occurance of DayOfWeek in the month.
            currentDate = currentDate.AddDays(21);
            // After adding 21 days the date is the fourth occurrence; if at least 7 days remain in
            // the month a fifth exists. Example: first Sunday on the 2nd gives the 23rd, 31 - 23 =
            // 8, so the 30th is returned.
            if (DateTime.DaysInMonth(currentDate.Year, currentDate.Month) - currentDate.Day >= 7)
            {
                currentDate = currentDate.AddDays(7);
            }
        }
        else
        {
            throw new ValidationException(string.Format(ApplicationStringTable.InvalidDayOfWeekTemplate.LocalizeString(), startingDay));
        }

        return currentDate;
    }

    // if we are looking for day of week 'Wed' and day of week for current date 1/1 is says 'Mon' then we need to
    // figure out how many days to get to 'Wed'.  This function performs that calculation and returns the difference.
    private int GetDayOfWeekDifference(System.DayOfWeek dayOfWeek, System.DayOfWeek currentDayOfWeek)
    {
        // Check to see if the day of week is less than the date
        if ((int)dayOfWeek < (int)currentDayOfWeek)
        {
            // Wraps forward into the next week: looking for Monday (1) from Wednesday (3) gives 1
            // - 3 + 7 = 5 days.
            return (int)dayOfWeek - (int)currentDayOfWeek + 7;
        }

        return (int)dayOfWeek - (int)currentDayOfWeek;
    }
}
