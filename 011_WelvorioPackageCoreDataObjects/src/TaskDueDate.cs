namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Filter windows widen as the value grows, ending with any date.
    /// </summary>
    public enum TaskDueDate
    {
        DueToday = 1000,
        DueNextDays7 = 2000,
        DueNextDays30 = 3000,
        DueAnyDate = 4000,
        // Members that the business rules (010) name.
        AllDates,
        Month,
        Today,
        Week
    }
}
