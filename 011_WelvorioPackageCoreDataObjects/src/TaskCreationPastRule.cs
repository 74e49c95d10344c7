namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Zero skips tasks whose dates have already passed.
    /// </summary>
    public enum TaskCreationPastRule
    {
        SkipPastTasks = 0,
        CreatePastTasks = 1000,
        // Members that the business rules (010) name.
        NoGenerate,
        // Members that the administration views (012) name.
        DoNotPublish,
        PublishIfLookBackMinuteLimit
    }
}
