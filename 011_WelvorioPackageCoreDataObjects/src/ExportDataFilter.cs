namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Which vehicles an export spec sends (the members of the ExportDataFilter lookup).
    /// </summary>
    public enum ExportDataFilter
    {
        None = 0,
        Full = 10,
        Partial = 20
    }
}
