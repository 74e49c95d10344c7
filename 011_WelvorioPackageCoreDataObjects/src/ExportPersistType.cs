namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Where an export spec sends its output (the members of the ExportPersistType lookup); FTP is
    /// member 20.
    /// </summary>
    public enum ExportPersistType
    {
        None = 0,
        FTP = 20,
        OutputWindows,
        ExportStorage,
        DealerbaseFTP,
        DealerbaseWebService,
        PribeLiaListing,
        PribeLiaRecruitment,
        PribeLiaSandbox
    }
}
