namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent
{
    /// <summary>
    /// Holder of the hidden strings that the PribeLia listing agent names as ResourceUtilities; none
    /// is decoded here, each is empty.
    /// </summary>
    internal static class ResourceUtilities
    {
        internal static string DataObjectNotFound => string.Empty;
        internal static string ExtenSpecNotFound => string.Empty;
        internal static string PribeLiaCertificate => string.Empty;
        internal static string PribeLiaCertificateBack => string.Empty;
        internal static string PribeLiaExportItemNotAvailable => string.Empty;
        internal static string PribeLiaInvalidAdvertPrice => string.Empty;
        internal static string PribeLiaInvalidCreate => string.Empty;
        internal static string PribeLiaInvalidExportCategory => string.Empty;
        internal static string PribeLiaInvalidFuelType => string.Empty;
        internal static string PribeLiaInvalidListingId => string.Empty;
        internal static string PribeLiaInvalidManuYear => string.Empty;
        internal static string PribeLiaInvalidModel => string.Empty;
        internal static string PribeLiaInvalidOdometer => string.Empty;
        internal static string PribeLiaInvalidPribeLiaListingId => string.Empty;
        internal static string PribeLiaInvalidTransmission => string.Empty;
        internal static string PribeLiaInvalidVehicleClass => string.Empty;
        internal static string PribeLiaSummarySheet => string.Empty;
        internal static string ToolProgressTemplate => string.Empty;
        internal static string UpdateCompleted => string.Empty;
    }
}
