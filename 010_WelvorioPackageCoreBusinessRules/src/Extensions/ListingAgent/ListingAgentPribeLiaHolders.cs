namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent
{
    /// <summary>
    /// Holder of the named strings that the PribeLia listing agent names as ResourceUtilities, each under its working value.
    /// </summary>
    internal static class ResourceUtilities
    {
        internal static string DataObjectNotFound => "Data object not found";
        internal static string ExtenSpecNotFound => "Exten spec not found: {0}";
        internal static string PribeLiaCertificate => "Pribe lia certificate: {0}";
        internal static string PribeLiaCertificateBack => "Pribe lia certificate back: {0}";
        internal static string PribeLiaExportItemNotAvailable => "Pribe lia export item not available";
        internal static string PribeLiaInvalidAdvertPrice => "Pribe lia invalid advert price";
        internal static string PribeLiaInvalidCreate => "Pribe lia invalid create";
        internal static string PribeLiaInvalidExportCategory => "Pribe lia invalid export category";
        internal static string PribeLiaInvalidFuelType => "Pribe lia invalid fuel type";
        internal static string PribeLiaInvalidListingId => "Pribe lia invalid listing id";
        internal static string PribeLiaInvalidManuYear => "Pribe lia invalid manu year";
        internal static string PribeLiaInvalidModel => "Pribe lia invalid model";
        internal static string PribeLiaInvalidOdometer => "Pribe lia invalid odometer";
        internal static string PribeLiaInvalidPribeLiaListingId => "Pribe lia invalid pribe lia listing id";
        internal static string PribeLiaInvalidTransmission => "Pribe lia invalid transmission";
        internal static string PribeLiaInvalidVehicleClass => "Pribe lia invalid vehicle class";
        internal static string PribeLiaSummarySheet => "Pribe lia summary sheet: {0}";
        internal static string ToolProgressTemplate => "Tool progress template: {0}, {1}";
        internal static string UpdateCompleted => "Update completed";
    }
}
