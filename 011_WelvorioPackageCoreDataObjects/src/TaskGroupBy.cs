namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Zero means no grouping.
    /// </summary>
    public enum TaskGroupBy
    {
        None = 0,
        TaskType = 100,
        TaskName = 200,
        // Members that the business rules (010) name.
        Name
    }
}
