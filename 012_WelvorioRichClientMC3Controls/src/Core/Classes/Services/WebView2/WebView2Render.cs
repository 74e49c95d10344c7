using Welvorio.Package.Core.BusinessRules.Server;

namespace Welvorio.RichClient.MC3Controls.Core.Classes.Services.WebView2
{
    /// <summary>
    /// The rating site's web view (TelvaRexWebView): the pages it shows as text (plain pages holding what their names say), the
    /// page a fresh view shows, and the site's documents that it watches for a refused session.
    /// </summary>
    public static class WebView2Render
    {
        public const string WIDGETURL = "about:blank";
        public const string LOADINGPAGE = "<html><body>Loading</body></html>";
        public const string ERRORPAGE = "<html><body>Error</body></html>";
        public const string LOGGEDOUTPAGE = "<html><body>Logged out</body></html>";
        /// <summary>Every document under the site's address (the TelvaRexWebAddress setting).</summary>
        public static string BASEURL => ServerSettings.GetServiceAddress("TelvaRexWebAddress", @"https://www.vehiclerating.example/") + "*";
    }
}
