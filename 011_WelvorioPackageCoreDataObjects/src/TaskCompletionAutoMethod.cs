namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Zero selects manual completion.
    /// </summary>
    public enum TaskCompletionAutoMethod
    {
        Manual = 0,
        ManualAuto = 1000,
    }
}
