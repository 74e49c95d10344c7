namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent
{
    /// <summary>
    /// Holder of the hidden strings that the listing agents name as Translation; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class Translation
    {
        internal static string ExtensionSpecNotFound => string.Empty;
        internal static string ManufacturerCsvFile => string.Empty;
        internal static string Space => string.Empty;
        internal static string TransmissionCsvFile => string.Empty;
        internal static string UsingBusinessRulesEmbeddedFiles => string.Empty;
        internal static string ValidationBodyStyleNotSpecified => string.Empty;
        internal static string ValidationDescriptionTooLong => string.Empty;
        internal static string ValidationManuYearInvalid => string.Empty;
        internal static string ValidationManufacturerNotSpecified => string.Empty;
        internal static string ValidationMissingBodyStyle => string.Empty;
        internal static string ValidationMissingCompliance => string.Empty;
        internal static string ValidationMissingManufacturer => string.Empty;
        internal static string ValidationMissingModel => string.Empty;
        internal static string ValidationMissingTransmission => string.Empty;
        internal static string ValidationModelNotSpecified => string.Empty;
        internal static string ValidationNoAttachments => string.Empty;
        internal static string ValidationPriceNotValid => string.Empty;
        internal static string ValidationTransmissionNotSpecified => string.Empty;
        internal static string VehicleTypeBodyStyleMappingCsvFile => string.Empty;
    }
}
