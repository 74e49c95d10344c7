namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Fortnight 1014 fits between Week 1010 and Month 1020.
    /// </summary>
    public enum TimePeriod
    {
        Day = 1000,
        Week = 1010,
        Fortnight = 1014,
        Month = 1020,
        Year = 1030,
        // Members that the business rules (010) name (the values they have been stored with).
        Hour = 1032,
        None = 1034,
        // Members that the administration views (012) name.
        Quarter = 1036
    }
}
