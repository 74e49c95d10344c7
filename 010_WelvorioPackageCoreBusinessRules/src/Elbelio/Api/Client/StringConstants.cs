namespace Elbelio.Api.Client
{
    /// <summary>
    /// Holder of the strings that the Elbelio API client names as STR_X: each holds what its name
    /// says. The MFA and forbidden messages are the texts that 012's SecurityDialog compares them
    /// with (its SR.MessageBox_Text_Login_Failure_MFA_* of the same case: CAPTCHA (424, set-up) is
    /// MFA_Complete, VERIFY (406) InvalidCode, DEVICE_CHALLENGE (428) TrustedDevice_Required,
    /// CHALLENGE (207, code sent) Expired, OPERATION_FORBIDDEN (403/412) Failed).
    /// </summary>
    internal static class StringConstants
    {
        internal static string STR_ACCESS_TOKEN_INVALID => "The access token is invalid or has expired; log in again.";
        internal static string STR_ACCESS_TOKEN_REFRESH_EXCEPTION => "The access token could not be refreshed.";
        internal static string STR_ACCESS_TOKEN_REFRESH_TOKEN_EXCPETION => "The refresh token was refused; log in again.";
        internal static string STR_AUTHENTICATION_FAILED => "Authentication failed.";
        internal static string STR_AUTHENTICATION_INVALID_GRANT_EXCEPTION => "The login has expired; log in again.";
        internal static string STR_AUTHENTICATION_MFA_CAPTCHA => "Login failed: multi-factor authentication must be set up to complete the login.";
        internal static string STR_AUTHENTICATION_MFA_CHALLENGE => "Login failed: the multi-factor authentication has expired; enter the code sent to you.";
        internal static string STR_AUTHENTICATION_MFA_DEVICE_CHALLENGE => "Login failed: multi-factor authentication is required on this device.";
        internal static string STR_AUTHENTICATION_MFA_VERIFY => "Login failed: the multi-factor authentication code is invalid.";
        internal static string STR_AUTHENTICATION_OPERATION_FORBIDDEN => "Login failed: the username or password is incorrect, or the account is locked.";
        internal static string STR_AUTHENTICATION_OPERATION_NOT_FOUND => "The authentication service gave an unreadable answer.";
        internal static string STR_AUTHORIZATION => "Authorization";
        internal static string STR_FAILED => "The request failed.";
        internal static string STR_INVALID_GRANT_EXCEPTION => "invalid_grant";
        internal static string STR_SERVICE_UNAVAILABLE => "The service is unavailable.";
        internal static string STR_THE_BEARER_TOKEN => "Bearer ";
        internal static string STR_THE_OPERATION_WAS_CANCELED => "The operation was canceled.";
        internal static string STR_TIMEOUT_EXCEPTION => "The request timed out.";
    }
}
