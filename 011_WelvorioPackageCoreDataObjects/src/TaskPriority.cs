namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Higher value means higher priority, so values can be compared.
    /// </summary>
    public enum TaskPriority
    {
        Low = 1000,
        Medium = 2000,
        High = 3000,
        Urgent = 4000,
        // Members that the business rules (010) name: the priority above under another name.
        Normal = Medium
    }
}
