/*
 * Plain-text validation messages, CSV file names and a log prefix for the listing agent extension.
 * The members that contain {0} are composite format strings, so each must go through string.Format
 * with one argument, usually the rejected value or the year bound.
 */
namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent
{
    /// <summary>
    /// Holder of the named strings that the listing agents name as Translation, each under its working value.
    /// </summary>
    internal static class Translation
    {
        /// <summary>
        /// The single placeholder takes the name the extension was looked up for.
        /// </summary>
        internal static string ExtensionSpecNotFound => "The listing agent extension is not set up for {0}.";
        /// <summary>
        /// A bare file name without a directory part, like the other two CSV names below.
        /// </summary>
        internal static string ManufacturerCsvFile => "Manufacturer.csv";
        internal static string Space => " ";
        internal static string TransmissionCsvFile => "Transmission.csv";
        /// <summary>
        /// Ends in a colon and a space, so the appended text follows directly.
        /// </summary>
        internal static string UsingBusinessRulesEmbeddedFiles => "Using business rules embedded files: ";
        internal static string ValidationBodyStyleNotSpecified => "The body style {0} cannot be listed.";
        /// <summary>
        /// The 2,499 figure exists only in this wording, so it must be edited to match any change
        /// to the enforced limit.
        /// </summary>
        internal static string ValidationDescriptionTooLong => "The description is too long (at most 2,499 characters).";
        /// <summary>
        /// Only the upper bound is a placeholder; the lower bound 1886 is fixed text.
        /// </summary>
        internal static string ValidationManuYearInvalid => "The manufacture year must be between 1886 and {0}.";
        internal static string ValidationManufacturerNotSpecified => "The make {0} cannot be listed.";
        /// <summary>
        /// The messages for a missing field take no arguments, unlike the NotSpecified ones, which
        /// name the rejected value.
        /// </summary>
        internal static string ValidationMissingBodyStyle => "Select a body style.";
        internal static string ValidationMissingCompliance => "Enter a registration number, VIN or chassis number.";
        internal static string ValidationMissingManufacturer => "Select a make.";
        internal static string ValidationMissingModel => "Select a model.";
        internal static string ValidationMissingTransmission => "Select a transmission.";
        internal static string ValidationModelNotSpecified => "The model {0} cannot be listed.";
        internal static string ValidationNoAttachments => "Add at least one photo.";
        internal static string ValidationPriceNotValid => "Enter a retail price.";
        internal static string ValidationTransmissionNotSpecified => "The transmission {0} cannot be listed.";
        internal static string VehicleTypeBodyStyleMappingCsvFile => "VehicleTypeBodyStyleMapping.csv";
    }
}
