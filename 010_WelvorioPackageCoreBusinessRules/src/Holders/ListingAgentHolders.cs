namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent
{
    /// <summary>
    /// Holder of the named strings that the listing agents name as Translation, each under its working value.
    /// </summary>
    internal static class Translation
    {
        internal static string ExtensionSpecNotFound => "Extension spec not found: {0}";
        internal static string ManufacturerCsvFile => "Manufacturer.csv";
        internal static string Space => " ";
        internal static string TransmissionCsvFile => "Transmission.csv";
        internal static string UsingBusinessRulesEmbeddedFiles => "Using business rules embedded files: ";
        internal static string ValidationBodyStyleNotSpecified => "Validation body style not specified: {0}";
        internal static string ValidationDescriptionTooLong => "Validation description too long: ";
        internal static string ValidationManuYearInvalid => "Validation manu year invalid: {0}";
        internal static string ValidationManufacturerNotSpecified => "Validation manufacturer not specified: {0}";
        internal static string ValidationMissingBodyStyle => "Validation missing body style: ";
        internal static string ValidationMissingCompliance => "Validation missing compliance: ";
        internal static string ValidationMissingManufacturer => "Validation missing manufacturer: ";
        internal static string ValidationMissingModel => "Validation missing model: ";
        internal static string ValidationMissingTransmission => "Validation missing transmission: ";
        internal static string ValidationModelNotSpecified => "Validation model not specified: {0}";
        internal static string ValidationNoAttachments => "Validation no attachments: ";
        internal static string ValidationPriceNotValid => "Validation price not valid: ";
        internal static string ValidationTransmissionNotSpecified => "Validation transmission not specified: {0}";
        internal static string VehicleTypeBodyStyleMappingCsvFile => "VehicleTypeBodyStyleMapping.csv";
    }
}
