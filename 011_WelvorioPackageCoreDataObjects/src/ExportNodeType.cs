namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Members of the ExportNodeType internal lookup: how an export is delivered.
    /// </summary>
    public enum ExportNodeType
    {
        None = 0,
        ExportFTP
    }
}
