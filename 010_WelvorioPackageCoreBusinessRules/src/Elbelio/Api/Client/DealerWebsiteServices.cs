using System.Configuration;
using System.Reflection;

namespace Grapevine5.Core.BusinessRules
{
    /// <summary>
    /// What the Elbelio API client sends to identify the application: its client secret, read from
    /// the application settings ("ClientSecret", null when missing), and its version.
    /// </summary>
    public static class DealerWebsiteServices
    {
        public static string CLIENT_SECRET => ConfigurationManager.AppSettings["ClientSecret"];

        /// <summary>
        /// The version of the running application, or of this assembly where there is no entry
        /// assembly.
        /// </summary>
        public static string GetCurrentAppVersion()
        {
            return (Assembly.GetEntryAssembly() ?? typeof(DealerWebsiteServices).Assembly).GetName().Version.ToString();
        }
    }
}
