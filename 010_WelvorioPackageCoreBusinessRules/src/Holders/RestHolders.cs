namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the hidden strings that the business rules name as DataObjectCaptions; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class DataObjectCaptions
    {
        internal static string DOTrade_DorsaFen_QuoteProposal_Caption_CIN => string.Empty;
        internal static string DOTrade_DorsaFen_QuoteProposal_Caption_CINVOSA => string.Empty;
        internal static string DOTrade_DorsaFen_QuoteProposal_Caption_CreditApplication => string.Empty;
        internal static string DOTrade_DorsaFen_QuoteProposal_Caption_PWI => string.Empty;
        internal static string DOTrade_DorsaFen_QuoteProposal_Prefix => string.Empty;
        internal static string DorsaFenSale_IdentificationType_License => string.Empty;
        internal static string DorsaFenVehicle_FuelType_Petrol => string.Empty;
        internal static string DorsaFenVehicle_Transmission_Automatic => string.Empty;
        internal static string DorsaFenVehicle_Transmission_Manual => string.Empty;
        internal static string DorsaFenVehicle_Turbo_No => string.Empty;
        internal static string DorsaFenVehicle_VehicleOrigin_NewZealandBuilt => string.Empty;
        internal static string EmploymentPermanence_Contractor_Contractor => string.Empty;
    }

    /// <summary>
    /// Holder of the hidden strings that the business rules name as BRAPIKeys; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class BRAPIKeys
    {
        internal static string ApiHttpResponseExceptionCode => string.Empty;
        internal static string DealerzoneServicePricingComment => string.Empty;
        internal static string MethodAccessException => string.Empty;
        internal static string Version => string.Empty;
    }

    /// <summary>
    /// Holder of the hidden strings that the business rules name as BRAPIMessages; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class BRAPIMessages
    {
        internal static string InvalidUsernameorPassword => string.Empty;
        internal static string VerifyMfaCode_NotSupportUser => string.Empty;
    }

    /// <summary>
    /// Holder of the hidden strings that the business rules name as XmlConstants; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class XmlConstants
    {
        internal static string CssBreakInHtmlElements => string.Empty;
        internal static string CssBreakInHtmlElementsTransformed => string.Empty;
        internal static string CssBreakWordInHtmlElements => string.Empty;
        internal static string CssLeftInHtmlElements => string.Empty;
    }

    /// <summary>
    /// Holder of the hidden strings that the business rules name as RegeXStrings; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class RegeXStrings
    {
        internal static string AALink => string.Empty;
        internal static string AARemover => string.Empty;
    }

    /// <summary>
    /// Holder of the hidden strings that the business rules name as ReservedTokens; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class ReservedTokens
    {
        internal static string CommaWithSpaceDelimiter => string.Empty;
        internal static string NameAgreementAbbreviated => string.Empty;
    }

    /// <summary>
    /// Holder of the hidden strings that the business rules name as AzureStorageContainerKeys; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class AzureStorageContainerKeys
    {
        internal static string BlobPathSeparator => string.Empty;
        internal static string ImagePathPrefix => string.Empty;
        internal static string VehiclesPathPrefix => string.Empty;
    }

    /// <summary>
    /// Holder of the hidden strings that the business rules name as BRApp; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class BRApp
    {
        internal static string SelectGeneratedTasksTelvaRexSurveyDidNotPurchase => string.Empty;
        internal static string SelectGeneratedTasksTelvaRexSurveySales => string.Empty;
    }

    /// <summary>
    /// Holder of the hidden lookup members that the business rules name as InterfaceCompany; none
    /// is decoded here, each is the empty value.
    /// </summary>
    internal static class InterfaceCompany
    {
        internal static int InternetServicesAuto => 0;
    }

    /// <summary>
    /// Holder of the hidden strings that the business rules name as ListingSearch; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class ListingSearch
    {
        internal static string CookieNameLegacySearchResultsPath => string.Empty;
        internal static string CookieNameSearchResultsPath => string.Empty;
        internal static string CookieNameStockPath => string.Empty;
        internal static string QueryString_SearchType => string.Empty;
        internal static string QueryString_SearchType_Not => string.Empty;
    }

    /// <summary>
    /// Holder of the hidden strings that the business rules name as ListingSearchResultsBase; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class ListingSearchResultsBase
    {
        internal static string QueryStringIndicator => string.Empty;
        internal static string SearchResults_PathSeparator => string.Empty;
        internal static string SearchResults_ResultsText => string.Empty;
    }

    /// <summary>
    /// Holder of the hidden strings that the business rules name as SearchType; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class SearchType
    {
        internal static string Default => string.Empty;
    }

    /// <summary>
    /// Holder of the hidden strings that the business rules name as DOMessageFactory; none is
    /// decoded here, each is empty.
    /// </summary>
    internal static class DOMessageFactory
    {
        internal static string Time_ZoneCountryDefault => string.Empty;
        internal static string Time_ZoneCurrencyDefault => string.Empty;
    }
}
