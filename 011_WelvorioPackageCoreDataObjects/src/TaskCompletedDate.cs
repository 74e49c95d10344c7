/*
 * Completed-date filters. The implicit members after ActionedAnyDate take 4001 to 4004 and are
 * separate from the Actioned values.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum TaskCompletedDate
    {
        ActionedToday = 1000,
        ActionedLastDays7 = 2000,
        ActionedLastDays30 = 3000,
        ActionedAnyDate = 4000,
        // Members that the business rules (010) name.
        AllDates,
        Last30Days,
        Last7Days,
        Today
    }
}
