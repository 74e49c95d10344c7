/*
 * Plan periods: None is 0, and Day to Year run from 1000 to 1030.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum TaskPlanTimePeriod
    {
        None = 0,
        Day = 1000,
        Week = 1010,
        Month = 1020,
        Year = 1030,
    }
}
