namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the named strings that the business rules name as DataObjectCaptions, each under its working value.
    /// </summary>
    internal static class DataObjectCaptions
    {
        internal static string DOTrade_DorsaFen_QuoteProposal_Caption_CIN => "DO trade dorsa fen quote proposal caption CIN: ";
        internal static string DOTrade_DorsaFen_QuoteProposal_Caption_CINVOSA => "vehicle reports (CIN and VOSA)";
        internal static string DOTrade_DorsaFen_QuoteProposal_Caption_CreditApplication => "credit application";
        internal static string DOTrade_DorsaFen_QuoteProposal_Caption_PWI => "product warranty information";
        internal static string DOTrade_DorsaFen_QuoteProposal_Prefix => "DO trade dorsa fen quote proposal prefix";
        internal static string DorsaFenSale_IdentificationType_License => "Dorsa fen sale identification type license";
        internal static string DorsaFenVehicle_FuelType_Petrol => "Dorsa fen vehicle fuel type petrol";
        internal static string DorsaFenVehicle_Transmission_Automatic => "Dorsa fen vehicle transmission automatic";
        internal static string DorsaFenVehicle_Transmission_Manual => "Dorsa fen vehicle transmission manual";
        internal static string DorsaFenVehicle_Turbo_No => "Dorsa fen vehicle turbo no";
        internal static string DorsaFenVehicle_VehicleOrigin_NewZealandBuilt => "Dorsa fen vehicle vehicle origin new zealand built";
        internal static string EmploymentPermanence_Contractor_Contractor => "Employment permanence contractor contractor";
    }

    /// <summary>
    /// Holder of the named strings that the business rules name as BRAPIKeys, each under its working value.
    /// </summary>
    internal static class BRAPIKeys
    {
        internal static string ApiHttpResponseExceptionCode => "Api http response exception code";
        internal static string DealerzoneServicePricingComment => "Price: {0}";
        internal static string MethodAccessException => "The Elbelio API is not available to this interface: ";
        internal static string Version => "Version";
    }

    /// <summary>
    /// Holder of the named strings that the business rules name as BRAPIMessages, each under its working value.
    /// </summary>
    internal static class BRAPIMessages
    {
        internal static string InvalidUsernameorPassword => "Invalid username or password.";
        internal static string VerifyMfaCode_NotSupportUser => "Only a support user can verify an MFA code here.";
    }

    /// <summary>
    /// Holder of the named strings that the business rules name as XmlConstants, each under its working value.
    /// </summary>
    internal static class XmlConstants
    {
        internal static string CssBreakInHtmlElements => "Css break in html elements";
        internal static string CssBreakInHtmlElementsTransformed => "Css break in html elements transformed";
        internal static string CssBreakWordInHtmlElements => "Css break word in html elements";
        internal static string CssLeftInHtmlElements => "Css left in html elements";
    }

    /// <summary>
    /// Holder of the named strings that the business rules name as RegeXStrings, each under its working value.
    /// </summary>
    internal static class RegeXStrings
    {
        internal static string AALink => string.Empty;
        internal static string AARemover => string.Empty;
    }

    /// <summary>
    /// Holder of the named strings that the business rules name as ReservedTokens, each under its working value.
    /// </summary>
    internal static class ReservedTokens
    {
        internal static string CommaWithSpaceDelimiter => ", ";
        internal static string NameAgreementAbbreviated => " - ";
    }

    /// <summary>
    /// Holder of the named strings that the business rules name as AzureStorageContainerKeys, each under its working value.
    /// </summary>
    internal static class AzureStorageContainerKeys
    {
        internal static string BlobPathSeparator => "/";
        internal static string ImagePathPrefix => "images/";
        internal static string VehiclesPathPrefix => "vehicles/";
    }

    /// <summary>
    /// Holder of the named strings that the business rules name as BRApp, each under its working value.
    /// </summary>
    internal static class BRApp
    {
        internal static string SelectGeneratedTasksTelvaRexSurveyDidNotPurchase => "SelectGeneratedTasksTelvaRexSurveyDidNotPurchase";
        internal static string SelectGeneratedTasksTelvaRexSurveySales => "SelectGeneratedTasksTelvaRexSurveySales";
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
    /// Holder of the named strings that the business rules name as ListingSearch, each under its working value.
    /// </summary>
    internal static class ListingSearch
    {
        internal static string CookieNameLegacySearchResultsPath => "Cookie name legacy search results path";
        internal static string CookieNameSearchResultsPath => "Cookie name search results path";
        internal static string CookieNameStockPath => "Cookie name stock path";
        internal static string QueryString_SearchType => "Query string search type";
        internal static string QueryString_SearchType_Not => "Query string search type not";
    }

    /// <summary>
    /// Holder of the named strings that the business rules name as ListingSearchResultsBase, each under its working value.
    /// </summary>
    internal static class ListingSearchResultsBase
    {
        internal static string QueryStringIndicator => "?";
        internal static string SearchResults_PathSeparator => "/";
        internal static string SearchResults_ResultsText => "/stock/";
    }

    /// <summary>
    /// Holder of the named strings that the business rules name as SearchType, each under its working value.
    /// </summary>
    internal static class SearchType
    {
        internal static string Default => "Default";
    }

    /// <summary>
    /// Holder of the named strings that the business rules name as DOMessageFactory, each under its working value.
    /// </summary>
    internal static class DOMessageFactory
    {
        internal static string Time_ZoneCountryDefault => "Time zone country default";
        internal static string Time_ZoneCurrencyDefault => "Time zone currency default";
    }
}
