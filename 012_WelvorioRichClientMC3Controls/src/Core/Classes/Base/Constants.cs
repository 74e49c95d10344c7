using Welvorio.Package.Core.BusinessRules.Server;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.Core.Classes.Base
{
    /// <summary>
    /// The finance web view's (DorsaFenWebView) pages, prefixes and cookie names. The finance portals' addresses are
    /// not in the source: they are read from settings and stay empty without them.
    /// </summary>
    public static class Constants
    {
        /// <summary>The page a fresh browser shows before the first navigation.</summary>
        public const string BlankPageHtmlStartup = "about:blank";
        /// <summary>The default financier of the finance extension that selects the Route provider.</summary>
        public const string FinancialProviderRouteFsl = nameof(FinCentralProviderType.Route);
        public const string UrlHttpsPrefix = "https://";
        public const string CookiePath = "/";
        public const string CookieAccessToken = "AccessToken";
        public const int WebviewCookieExpirationDays = 7;
        /// <summary>The page that wraps an address or a message the view shows as text.</summary>
        public const string FinancialInitialBlankPageHtmlStart = "<html><body>";
        public const string FinancialInitialBlankPageHtmlEnd = "</body></html>";
        public const string FinancePortalUrlPath = "/financeportal";
        public const string FinCentralLandingUrlPath = "/landing";
        public static string FSLFinancePortalUrl => ServerSettings.GetServiceAddress("DorsaFenFslPortalAddress", string.Empty);
        public static string FinCentralRouteLandingUrl => ServerSettings.GetServiceAddress("DorsaFenRouteLandingAddress", string.Empty);
    }
}
