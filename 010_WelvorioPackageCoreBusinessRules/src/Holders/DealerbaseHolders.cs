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
            internal static string ComparingMessageStock => string.Empty;
            internal static string CompletingDataExportSession => string.Empty;
            internal static string DataSourceSpecContext => string.Empty;
            internal static string DeactivationOfListing => string.Empty;
            internal static string DealerbaseErrorDetails => string.Empty;
            internal static string DeletionOfFailedo => string.Empty;
            internal static string Documents => string.Empty;
            internal static string ExportingCINMessageStock => string.Empty;
            internal static string ExportingImageMessageStock => string.Empty;
            internal static string ExportingImagesMessage => string.Empty;
            internal static string ExportingReportMessageStock => string.Empty;
            internal static string ExportingSummarySheetMessageStock => string.Empty;
            internal static string FileCountsCreate => string.Empty;
            internal static string FileCountsDelete => string.Empty;
            internal static string FlagIgnoreSpecialPricing => string.Empty;
            internal static string IndexingForExportMessageStock => string.Empty;
            internal static string IndexingForImageExportMessageStock => string.Empty;
            internal static string IndexingMessageDocument => string.Empty;
            internal static string ListingRemovalCount => string.Empty;
            internal static string ListingValidationFailuresCsv => string.Empty;
            internal static string LoadExportDataMessageMetas => string.Empty;
            internal static string NoImagesForExportMessageStock => string.Empty;
            internal static string PartnersVehiclesLogged => string.Empty;
            internal static string PendingExportVehicleSelectionComplete => string.Empty;
            internal static string PersistType => string.Empty;
            internal static string PreparingExportData => string.Empty;
            internal static string RemovingInvalidListingMessageStock => string.Empty;
            internal static string StartOfExport => string.Empty;
            internal static string VehiclesSelectedForExportCollection => string.Empty;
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
    /// program's hidden localisation, so each is empty.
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
