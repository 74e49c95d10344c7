/*
 * Opening-hours record used as HoursToday on each directory result: a free-text string for each
 * weekday and for today, a status text, a day name and a HasHours flag, with no logic of its own.
 */
using System;

namespace TelvaRex.Api.Sdk.v1.DataObjects.Dealership
{
    public class DTODealershipHours
    {
        public bool HasHours { get; set; }
        public string TodayStatus { get; set; }

        public string Today { get; set; }
        public string Monday { get; set; }
        public string Tuesday { get; set; }
        public string Wednesday { get; set; }
        public string Thursday { get; set; }
        public string Friday { get; set; }
        public string Saturday { get; set; }
        public string Sunday { get; set; }

        public string DayOfWeek { get; set; }
    }
}
