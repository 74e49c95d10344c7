namespace Welvorio.Utilities.Common.Utility
{
    /// <summary>
    /// The rating site's web view (TelvaRexWebView): its start path, the domain and path of the user's cookie it
    /// clears (not in the source, empty here), and the header of the token it posts as JSON.
    /// </summary>
    public static class AppConstants
    {
        public const string YardUrl = "";
        public const string MCDomain = "";
        public const string MCPath = "/";
        public const string ContentTypeHeader = "Content-Type: application/json";
    }
}
