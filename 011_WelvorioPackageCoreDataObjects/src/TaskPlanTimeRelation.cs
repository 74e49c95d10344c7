namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Zero means no relation is set.
    /// </summary>
    public enum TaskPlanTimeRelation
    {
        None = 0,
        On = 10,
        Before = 20,
        After = 30,
        // Members that the business rules (010) name.
        Due,
        // Members that the administration views (012) name.
        SpecificDate
    }
}
