/*
 * Const fields are compiled into each reader, so changing one needs those readers rebuilt. Most
 * are captions, and those ending in a colon suit labels placed beside a field.
 */
namespace Welvorio.RichClient.MC3Desktop.Tools
{
    /// <summary>
    /// The export mapping overrides dialog's captions and messages, in their own words; ExportMappingOverrides is the
    /// command it raises on closing, under its own name.
    /// </summary>
    internal static class Strings
    {
        internal const string Body_Style = "Body Style:";
        internal const string Body_Style_Mapping = "Body Style Mapping:";
        internal const string Close = "Close";
        internal const string Customizations = "Customizations";
        internal const string Dealer_Trading_Name = "Dealer Trading Name:";
        internal const string Dealerbase_Extensions_not_configured = "The listing manager extension is not set up.";
        internal const string Default = "Default";
        internal const string Empty = "";
        /// <summary>
        /// This holds the same words as Export_Mapping_Overrides below, but in identifier form with
        /// no spaces. The two are separate values and are not interchangeable.
        /// </summary>
        internal const string ExportMappingOverrides = "ExportMappingOverrides";
        internal const string Export_Mapping_Overrides = "Export Mapping Overrides";
        internal const string Manufacturer = "Manufacturer:";
        internal const string Manufacturer_Mapping = "Manufacturer Mapping:";
        internal const string Mapping_Overrides_Options = "Mapping Overrides Options";
        internal const string Model = "Model:";
        internal const string ModelMapping = "Model Mapping:";
        internal const string Save = "Save";
        internal const string Stock_Vehicle = "Stock Vehicle";
        internal const string UnableToRetrieveManufacturerMetadata = "Unable to retrieve the manufacturer metadata.";
        /// <summary>
        /// The single placeholder takes the vehicle class passed to string.Format.
        /// </summary>
        internal const string VehicleClassDoesNotHaveMapping = "The vehicle class {0} has no listing category.";
    }
}
