namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent
{
    /// <summary>
    /// The Dealerbase listing agent's texts, which it names as Welvorio.Package.Core.Resources
    /// (a namespace here would hide the Resources holder that the rest of 010 names).
    /// </summary>
    internal static class ListingAgentResources
    {
        /// <summary>
        /// Holder of the named strings that the Dealerbase listing agent names as
        /// Welvorio.Package.Core.Resources.strings, each under its working value.
        /// </summary>
        internal static class strings
        {
            internal static string ComparingMessageStock => "Comparing image {0} of {1} (position {2})...";
            internal static string CompletingDataExportSession => "Completing the export...";
            internal static string DataSourceSpecContext => "Provider: {0}\r\n";
            internal static string DeactivationOfListing => "The listing of stock number ";
            internal static string DealerbaseErrorDetails => " could not be deactivated. Dealerbase said: ";
            internal static string DeletionOfFailedo => "The listing of stock number {0} could not be deleted.";
            internal static string Documents => "Documents";
            internal static string ExportingCINMessageStock => "Exporting the certificate of inspection of vehicle {0} of {1}...";
            internal static string ExportingImageMessageStock => "Exporting image {0} of {1} (position {2})...";
            internal static string ExportingImagesMessage => "Exporting the images...";
            internal static string ExportingReportMessageStock => "Exporting {0}...";
            internal static string ExportingSummarySheetMessageStock => "Exporting the summary sheet of vehicle {0} of {1}...";
            internal static string FileCountsCreate => "Vehicles exported: {0}\r\n";
            internal static string FileCountsDelete => "Listings deleted: {0}\r\n";
            internal static string FlagIgnoreSpecialPricing => "Ignore special prices: {0}\r\n";
            internal static string IndexingForExportMessageStock => "Indexing the vehicles for export...";
            internal static string IndexingForImageExportMessageStock => "Indexing the images for export...";
            internal static string IndexingMessageDocument => "Indexing vehicle {0} of {1}...";
            internal static string ListingRemovalCount => "Listings removed: {0}\r\n";
            internal static string ListingValidationFailuresCsv => "Listing validation failures: {0}\r\n";
            internal static string LoadExportDataMessageMetas => "Loading the image details...";
            internal static string NoImagesForExportMessageStock => "Stock number {0} has no images to export.";
            internal static string PartnersVehiclesLogged => "{0}: vehicles exported to Dealerbase";
            internal static string PendingExportVehicleSelectionComplete => "The vehicles for export are selected.";
            internal static string PersistType => "Output: {0}\r\n";
            internal static string PreparingExportData => "Preparing the export data...";
            internal static string RemovingInvalidListingMessageStock => "Removing listing {0} of {1}...";
            internal static string StartOfExport => "Export started: {0}\r\n";
            internal static string VehiclesSelectedForExportCollection => "Vehicles selected for export: {0}\r\n";
        }

        /// <summary>
        /// The report parameter names that the Dealerbase listing agent gives its report runs: each is
        /// its own name.
        /// </summary>
        internal static class constants
        {
            internal const string ReportSpec = "ReportSpec";
            internal const string VehicleId = "VehicleId";
        }
    }
}

namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent
{
    /// <summary>
    /// Holder of the named strings that the Dealerbase listing agent names as AppResources, each under its working value.
    /// </summary>
    internal static class AppResources
    {
        internal static string DealerbaseCompaniesConfigurationError => "No Dealerbase company is set up for this export.";
        internal static string DealerbaseListingAgentNotSet => "The Dealerbase listing agent is not set up ({0}).";
        internal static string DealerbaseUploadImageFailed => "Image {0} could not be uploaded: {1}";
        internal static string DealerbaseVehicleExportCriteriaNotSatisfied => "The vehicle does not meet the export criteria.";
        internal static string DealerbaseVehicleExportError => "Dealerbase export";
        internal static string DealerbaseVehicleExportFailed => "The vehicle could not be exported to Dealerbase.";
        internal static string DealerbaseVehicleListingChangeStatusFailed => "The listing of stock number {1} could not be set to {0}.";
    }

    /// <summary>
    /// Holder of the named strings that the Dealerbase listing agent names as translate, each under its working value.
    /// </summary>
    internal static class translate
    {
        internal static string Could_not_obtain_list_of_live_vehicles_from_DealerBase => "Could not get the list of live vehicles from Dealerbase: ";
        internal static string Draft_to_drive_without_listing_id => "Dealerbase returned no listing for the vehicle.";
        internal static string Request_failed__params => "The request to Dealerbase failed.";
    }

    /// <summary>
    /// The tokens of the Dealerbase listing agent's messages; their texts (GetDescription) are the
    /// program's localisation: each token's name in plain words.
    /// </summary>
    internal enum DetailedReportLanguageTokens
    {
        Boat_ConstructionType_Argument_Exception,
        Boat_ConstructionType_Mapping_Exception1,
        Boat_ConstructionType_Mapping_Exception2,
        Boat_PropulsionType_Argument_Exception,
        Boat_PropulsionType_Mapping_Exception1
    }

    internal enum LANGUAGE_TOKENS_Strings
    {
        VIN_OTHER_IDENTIFIER_REQUIRED_FOR_POST2000
    }

    internal static class LanguageTokenDescriptions
    {
        internal static string GetDescription(this DetailedReportLanguageTokens token) => LanguageUtilities.GetMessage(token);

        internal static string GetDescription(this LANGUAGE_TOKENS_Strings token) => LanguageUtilities.GetMessage(token);
    }
}
