/*
 * Reminder lead times, each valued in seconds: Hour2 is 2 × 3600 = 7200.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum TaskReminderPeriod
    {
        /// <summary>
        /// The value -1 keeps None apart from Minutes0, which is 0.
        /// </summary>
        None = -1,
        Minutes0 = 0 * 60,
        Minutes5 = 5 * 60,
        Minutes10 = 10 * 60,
        Minutes15 = 15 * 60,
        Minutes30 = 30 * 60,
        Hour1 = 1 * 3600,
        Hour2 = 2 * 3600,
        Hour4 = 4 * 3600,
        Hour8 = 8 * 3600,
        Day1 = 1 * 86400,
        Day2 = 2 * 86400,
        Day3 = 3 * 86400,
        Day4 = 4 * 86400,
        Week1 = 1 * 604800,
        /// <summary>
        /// Week2 is 1209600, and the implicit SearchAll after it is 1209601.
        /// </summary>
        Week2 = 2 * 604800,
        // Members that the business rules (010) name.
        SearchAll,
        /// <summary>
        /// An alias of Minutes30, which is 1800.
        /// </summary>
        ThirtyMinutes = Minutes30
    }
}
