namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Members of the export format lookup (LookupInternalCollection.ExportFormatType) that the
    /// export tab (012 TabExport) names: the PribeLia CSV format gets its own monitor.
    /// </summary>
    public enum EnumExportFormat
    {
        None = 0,
        PribeLiaCsv = 1640001
    }
}
