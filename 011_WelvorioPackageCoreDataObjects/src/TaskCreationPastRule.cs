namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Zero skips tasks whose dates have already passed.
    /// </summary>
    public enum TaskCreationPastRule
    {
        SkipPastTasks = 0,
        CreatePastTasks = 1000,
    }
}
