namespace Elbelio.Api.Client
{
    /// <summary>
    /// Holder of the strings that the Elbelio API client names as STR_X. The message texts are not
    /// in the sources and are empty; the four that the HTTP and OAuth protocols fix (the
    /// Authorization header, its Bearer scheme, the invalid_grant error code and the .NET message
    /// of a cancelled request) carry those values.
    /// </summary>
    internal static class StringConstants
    {
        internal static string STR_ACCESS_TOKEN_INVALID => string.Empty;
        internal static string STR_ACCESS_TOKEN_REFRESH_EXCEPTION => string.Empty;
        internal static string STR_ACCESS_TOKEN_REFRESH_TOKEN_EXCPETION => string.Empty;
        internal static string STR_AUTHENTICATION_FAILED => string.Empty;
        internal static string STR_AUTHENTICATION_INVALID_GRANT_EXCEPTION => string.Empty;
        internal static string STR_AUTHENTICATION_MFA_CAPTCHA => string.Empty;
        internal static string STR_AUTHENTICATION_MFA_CHALLENGE => string.Empty;
        internal static string STR_AUTHENTICATION_MFA_DEVICE_CHALLENGE => string.Empty;
        internal static string STR_AUTHENTICATION_MFA_VERIFY => string.Empty;
        internal static string STR_AUTHENTICATION_OPERATION_FORBIDDEN => string.Empty;
        internal static string STR_AUTHENTICATION_OPERATION_NOT_FOUND => string.Empty;
        internal static string STR_AUTHORIZATION => "Authorization";
        internal static string STR_FAILED => string.Empty;
        internal static string STR_INVALID_GRANT_EXCEPTION => "invalid_grant";
        internal static string STR_SERVICE_UNAVAILABLE => string.Empty;
        internal static string STR_THE_BEARER_TOKEN => "Bearer ";
        internal static string STR_THE_OPERATION_WAS_CANCELED => "The operation was canceled.";
        internal static string STR_TIMEOUT_EXCEPTION => string.Empty;
    }
}
