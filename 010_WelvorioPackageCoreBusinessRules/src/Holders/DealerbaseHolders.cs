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
            internal static string ComparingMessageStock => "Comparing message stock: {0}, {1}, {2}";
            internal static string CompletingDataExportSession => "Completing data export session";
            internal static string DataSourceSpecContext => "Data source spec context: {0}";
            internal static string DeactivationOfListing => "Deactivation of listing: ";
            internal static string DealerbaseErrorDetails => "Dealerbase error details: ";
            internal static string DeletionOfFailedo => "Deletion of failedo: {0}";
            internal static string Documents => "Documents";
            internal static string ExportingCINMessageStock => "Exporting CIN message stock: {0}, {1}";
            internal static string ExportingImageMessageStock => "Exporting image message stock: {0}, {1}, {2}";
            internal static string ExportingImagesMessage => "Exporting images message";
            internal static string ExportingReportMessageStock => "Exporting report message stock: {0}";
            internal static string ExportingSummarySheetMessageStock => "Exporting summary sheet message stock: {0}, {1}";
            internal static string FileCountsCreate => "File counts create: {0}";
            internal static string FileCountsDelete => "File counts delete: {0}";
            internal static string FlagIgnoreSpecialPricing => "Flag ignore special pricing: {0}";
            internal static string IndexingForExportMessageStock => "Indexing for export message stock";
            internal static string IndexingForImageExportMessageStock => "Indexing for image export message stock";
            internal static string IndexingMessageDocument => "Indexing message document: {0}, {1}";
            internal static string ListingRemovalCount => "Listing removal count: {0}";
            internal static string ListingValidationFailuresCsv => "Listing validation failures csv: {0}";
            internal static string LoadExportDataMessageMetas => "Load export data message metas";
            internal static string NoImagesForExportMessageStock => "No images for export message stock: {0}";
            internal static string PartnersVehiclesLogged => "Partners vehicles logged: {0}";
            internal static string PendingExportVehicleSelectionComplete => "Pending export vehicle selection complete";
            internal static string PersistType => "Persist type: {0}";
            internal static string PreparingExportData => "Preparing export data";
            internal static string RemovingInvalidListingMessageStock => "Removing invalid listing message stock: {0}, {1}";
            internal static string StartOfExport => "Start of export: {0}";
            internal static string VehiclesSelectedForExportCollection => "Vehicles selected for export collection: {0}";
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
        internal static string DealerbaseCompaniesConfigurationError => "Dealerbase companies configuration error";
        internal static string DealerbaseListingAgentNotSet => "Dealerbase listing agent not set: {0}";
        internal static string DealerbaseUploadImageFailed => "Dealerbase upload image failed: {0}, {1}";
        internal static string DealerbaseVehicleExportCriteriaNotSatisfied => "Dealerbase vehicle export criteria not satisfied";
        internal static string DealerbaseVehicleExportError => "Dealerbase vehicle export error";
        internal static string DealerbaseVehicleExportFailed => "Dealerbase vehicle export failed";
        internal static string DealerbaseVehicleListingChangeStatusFailed => "Dealerbase vehicle listing change status failed: {0}, {1}";
    }

    /// <summary>
    /// Holder of the named strings that the Dealerbase listing agent names as translate, each under its working value.
    /// </summary>
    internal static class translate
    {
        internal static string Could_not_obtain_list_of_live_vehicles_from_DealerBase => "Could not obtain list of live vehicles from dealer base: ";
        internal static string Draft_to_drive_without_listing_id => "Draft to drive without listing id";
        internal static string Request_failed__params => "Request failed params";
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
