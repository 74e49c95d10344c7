using System.Configuration;

namespace Welvorio.Package.Core.BusinessRules.Server
{
    /// <summary>
    /// The server's own settings, read from the application settings of the running server on each
    /// call; a missing setting reads as null.
    /// </summary>
    public static class ServerSettings
    {
        public static string GetServerEncryptionKey() => ConfigurationManager.AppSettings["ServerEncryptionKey"];
        public static string GetSmsApiKey() => ConfigurationManager.AppSettings["SmsApiKey"];
        public static string GetSmsApiSecret() => ConfigurationManager.AppSettings["SmsApiSecret"];
        public static string GetEmailHost() => ConfigurationManager.AppSettings["EmailHost"];
        public static string GetEmailUsername() => ConfigurationManager.AppSettings["EmailUsername"];
        public static string GetEmailPassword() => ConfigurationManager.AppSettings["EmailPassword"];
        public static string GetDZRestApiConsumerKey() => ConfigurationManager.AppSettings["DZRestApiConsumerKey"];
        public static string GetDZRestApiConsumerSecret() => ConfigurationManager.AppSettings["DZRestApiConsumerSecret"];
        /// <summary>
        /// Storage account connection string of the general work queues.
        /// </summary>
        public static string GetQueueConnectionString() => ConfigurationManager.AppSettings["QueueConnectionString"];
        /// <summary>
        /// The address of an outside service: the setting of that name, else the service's own
        /// address that the caller names.
        /// </summary>
        public static string GetServiceAddress(string name, string defaultAddress) => ConfigurationManager.AppSettings[name] ?? defaultAddress;
        /// <summary>
        /// Facebook app settings "FacebookAppId", "FacebookAppSecret" and one "Facebook" + token type setting per stored token.
        /// </summary>
        public static FacebookAdServerSettings GetFacebookAdServerSettings(FacebookAccessTokenType tokenType) =>
            new FacebookAdServerSettings(ConfigurationManager.AppSettings["FacebookAppId"], ConfigurationManager.AppSettings["FacebookAppSecret"], tokenType,
                System.Linq.Enumerable.ToDictionary((FacebookAccessTokenType[])System.Enum.GetValues(typeof(FacebookAccessTokenType)), t => t, t => ConfigurationManager.AppSettings["Facebook" + t]));
    }
}
