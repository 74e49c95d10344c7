namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Zero selects manual completion.
    /// </summary>
    public enum TaskCompletionAutoMethod
    {
        Manual = 0,
        ManualAuto = 1000,
        // Members that the administration views (012) name.
        ChecklistItemCompletion = 1001,
        None = 1002
    }
}
