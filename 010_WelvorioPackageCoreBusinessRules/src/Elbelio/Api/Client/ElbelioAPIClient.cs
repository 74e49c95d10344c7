/*
 * Wraps the generated Elbelio API client with login and token handling: a constructor either
 * stores tokens from an earlier login or runs a login at once. A login removes any Authorization
 * header, sends a SHA-256 code challenge to Authorize, then trades the returned authentication
 * code, the matching verifier and the credentials or one-time code for refresh and access tokens.
 * Those tokens are kept on the instance and written into the shared HttpClient's Authorization
 * header. CheckAuthentication should run before requests so a near-expired access token gets
 * renewed, and MFA-related server errors are turned into MfaException values with extra fields for
 * the caller.
 */
using GarveRo.Core.Common.DTO;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.DTI;
using Welvorio.Utilities.Common.Exceptions;
using Microsoft.Rest;
using Elbelio.Api.Models;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Text;

namespace Elbelio.Api.Client
{
    public class ElbelioAPIClient : ElbelioAPI
    {
        //Client Parameters
        private const int _accessTokenRefreshRetryTimeoutMins = 20;
        /// <summary>
        /// Sent as ClientId in the challenge, the login request and the token refresh; set once by
        /// the base constructor and never changed.
        /// </summary>
        private Guid _guidClientId;

        private const string _guidNullString = "";

        public const string Version = "1";
        /// <summary>
        /// Holds the whole login result; RefreshAccessToken later updates only AccessToken and
        /// AccessTokenExpiry, so this object keeps the access token from the original login.
        /// </summary>
        public DTOTokenLoginResult TokenLoginResult { set; get; }
        public string RefreshToken { set; get; }
        public DateTime? RefreshTokenExpiry { set; get; }
        public string AccessToken { set; get; }
        public DateTime? AccessTokenExpiry { set; get; }

        /// <summary>
        /// Cached by GetCodeVerifier, so every challenge and login on one instance uses the same
        /// verifier.
        /// </summary>
        private string _codeVerifier;

        #region Client Constructors
        /// <summary>
        /// Every other constructor chains here, so the client id, base address and timeout are set
        /// before any authentication call.
        /// </summary>
        public ElbelioAPIClient(Guid clientId, Uri baseUri)
                : base(new DelegatingHandler[] { })
        {
            _guidClientId = clientId;
            this.BaseUri = baseUri;
            // FromSeconds with the constant 20 gives each request on the shared HttpClient a
            // 20-second timeout.
            HttpClient.Timeout = TimeSpan.FromSeconds(_accessTokenRefreshRetryTimeoutMins);
        }

        /// <summary>
        /// Restores a session from an earlier login result without contacting the server; a null
        /// argument fails inside SetAuthTokens.
        /// </summary>
        public ElbelioAPIClient(Guid clientId, Uri baseUri, DTOTokenLoginResult refreshToken)
                : this(clientId, baseUri)
        {
            SetAuthTokens(refreshToken);
        }

        /// <summary>
        /// Logs in from the constructor; any failure surfaces as an exception from new, so no
        /// half-built client is returned.
        /// </summary>
        public ElbelioAPIClient(Guid clientId, Uri baseUri, Int32 customerNumber, String username, String password)
                : this(clientId, baseUri)
        {
            AuthenticateAsync(customerNumber, username, password);
        }

        /// <param name="customerNumber">Set to 0 if logging in with 2FA as this is included in the 2FA token</param>
        /// <param name="username">Set to empty if logging in with 2FA as the email is included in the 2FA token</param>
        /// <param name="password">Set to empty if logging in with 2FA</param>
        /// <param name="otp">Optional on first login. Optional once code has been sent.</param>
        /// <param name="mfaType">Required if otp has been specified</param>
        public ElbelioAPIClient(Guid clientId, Uri baseUri, Int32 customerNumber, String username, String password, String deviceId, String otp, MfaType mfaType, Boolean rememberDevice)
             : this(clientId, baseUri)
        {
            AuthenticateAsync(customerNumber, username, password, deviceId, otp, mfaType, rememberDevice);
        }

        public ElbelioAPIClient(Guid clientId, Uri baseUri, Guid customerAccountKey, String username, String password)
                : this(clientId, baseUri)
        {
            AuthenticateAsync(customerAccountKey, username, password);
        }

        /// <param name="customerAccountKey">Set to empty guid if logging in with 2FA</param>
        /// <param name="username">Set to empty if logging in with 2FA as the email is included in the 2FA token</param>
        /// <param name="password">Set to empty if logging in with 2FA</param>
        public ElbelioAPIClient(Guid clientId, Uri baseUri, Guid customerAccountKey, String username, String password, String deviceId, String otp, MfaType mfaType, Boolean rememberDevice)
                : this(clientId, baseUri)
        {
            AuthenticateAsync(customerAccountKey, username, password, deviceId, otp, mfaType, rememberDevice);
        }
        #endregion
        #region Client Authentication
        /// <summary>
        /// Creates the verifier lazily: 32 random bytes become a 44-character Base64 string,
        /// including one padding character.
        /// </summary>
        private String GetCodeVerifier()
        {
            if (String.IsNullOrWhiteSpace(_codeVerifier))
            {
                using (var random = new RNGCryptoServiceProvider())
                {
                    var verifierBytes = new byte[32];
                    random.GetBytes(verifierBytes);
                    _codeVerifier = Convert.ToBase64String(verifierBytes);
                }
            }

            return _codeVerifier;
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of the cached verifier with SHA-256; the 32-byte digest also
        /// encodes to 44 Base64 characters, and the server can match it to the verifier sent later.
        /// </summary>
        private String GetCodeChallenge()
        {
            using (var sha256 = SHA256.Create())
            {
                var challengeBytes = sha256.ComputeHash(Encoding.UTF8.GetBytes(GetCodeVerifier()));
                return Convert.ToBase64String(challengeBytes);
            }
        }

        /// <summary>
        /// The four short overloads only fill the unused identifier: account-key logins pass
        /// customer number 0, customer-number logins pass Guid.Empty, and the three-argument forms
        /// also pass no device, no OTP, the default MfaType and false.
        /// </summary>
        private void AuthenticateAsync(Guid customerAccountKey, String username, String password)
        {
            AuthenticateAsync(0, customerAccountKey, username, password, null, null, default(MfaType), false);
        }

        private void AuthenticateAsync(Guid customerAccountKey, String username, String password, String deviceId, String otp, MfaType mfaType, Boolean rememberDevice)
        {
            AuthenticateAsync(0, customerAccountKey, username, password, deviceId, otp, mfaType, rememberDevice);
        }

        private void AuthenticateAsync(Int32 customerNumber, String username, String password)
        {
            AuthenticateAsync(customerNumber, Guid.Empty, username, password, null, null, default(MfaType), false);
        }

        private void AuthenticateAsync(Int32 customerNumber, String username, String password, String deviceId, String otp, MfaType mfaType, Boolean rememberDevice)
        {
            AuthenticateAsync(customerNumber, Guid.Empty, username, password, deviceId, otp, mfaType, rememberDevice);
        }

        private void AuthenticateAsync(Int32 customerNumber, Guid customerAccountKey, String username, String password, String deviceId, String otp, MfaType mfaType, Boolean rememberDevice)
        {
            try
            {
                // Removes the old header first so SetAuthHeaders later leaves a single
                // Authorization entry.
                ResetClient();

                var authChallenge = CreateAuthChallenge();
                var authResult = authChallenge.Auth;
                // The second tuple item is the plain verifier, not the hashed challenge, and it
                // goes out as CodeVerifier so the server can check it against the earlier
                // challenge.
                var codeChallenge = authChallenge.Verifier;

                var dtoAuthRequest = new DTOAuthRequest()
                {
                    ClientId = _guidClientId,
                    AuthenticationCode = authResult.AuthenticationCode,
                    CodeVerifier = codeChallenge,
                    ClientSecret = Grapevine5.Core.BusinessRules.DealerWebsiteServices.CLIENT_SECRET,
                    AppVersion = Grapevine5.Core.BusinessRules.DealerWebsiteServices.GetCurrentAppVersion(),
                    CustomerNumber = customerNumber,
                    Username = username,
                    Password = password,
                    CustomerAccountKey = customerAccountKey,

                    DeviceId = deviceId,
                    Otp = otp,
                    MfaType = mfaType.ToString(),
                    RememberDevice = rememberDevice
                };

                DTOTokenLoginResult dtoTokenLoginResult = this.RefreshTokenAuth(dtoAuthRequest);

                // Tokens are stored and the header set before the IsAuthenticated check, so even a
                // rejected result replaces the current tokens.
                SetAuthTokens(dtoTokenLoginResult);

                // The plain Exception thrown here is caught by the general catch below and reaches
                // the caller wrapped in a RestException.
                if (!dtoTokenLoginResult.IsAuthenticated.Value)
                {
                    throw new Exception(StringConstants.STR_AUTHENTICATION_FAILED);
                }
            }
            catch (HttpOperationException ex)
            {
                // Whatever HandleHttpOperationException returns or throws leaves this method
                // directly, because sibling catch clauses do not catch it.
                throw HandleHttpOperationException(ex);
            }
            catch (HttpRequestException ex)
            {
                throw new HttpRequestException(StringConstants.STR_SERVICE_UNAVAILABLE, ex);
            }
            catch (Exception ex)
            {
                String exMessage = ex.Message;

                // Only a message equal to the cancellation text becomes a TimeoutException; every
                // other failure, including a null IsAuthenticated, becomes a RestException with
                // the original as inner exception.
                if (exMessage == StringConstants.STR_THE_OPERATION_WAS_CANCELED)
                {
                    throw new TimeoutException(StringConstants.STR_TIMEOUT_EXCEPTION, ex);
                }

                throw new RestException(StringConstants.STR_FAILED, ex);
            }
        }

        /// <summary>
        /// Reads the response body as a DTOResult whose EntityDataJson holds a DTOError, then maps
        /// its StatusCode to a message and two custom fields. It throws when either layer
        /// deserializes to null and returns the original exception for unlisted codes.
        /// </summary>
        public Exception HandleHttpOperationException(HttpOperationException ex)
        {
            var dtoResult = JsonConvert.DeserializeObject<DTOResult>(ex.Response.Content);

            if (dtoResult == null)
            {
                throw new HttpOperationException(StringConstants.STR_AUTHENTICATION_OPERATION_NOT_FOUND, ex);
            }

            var dtoError = JsonConvert.DeserializeObject<DTOError>(dtoResult.EntityDataJson);

            var customField1 = String.Empty;
            var customField2 = String.Empty;

            var exMessage = ex.Message;

            if (dtoError == null)
            {
                throw new HttpOperationException(StringConstants.STR_AUTHENTICATION_OPERATION_NOT_FOUND, ex);
            }

            switch (dtoError.StatusCode) //statuses will already be correct from the API with the StatusCode as HTTP protocol doesn't allow for custom status codes
            {
                // CustomField1 gets the manual entry key and CustomField2 the QR image URL, both
                // left empty if the payload is null.
                case 424: //Mfa setup required - have user scan QR code in Google Authenticator
                    var dtiMfaSetupResult = JsonConvert.DeserializeObject<DTIMfaSetup>(dtoError.Payload);

                    if (dtiMfaSetupResult != null)
                    {
                        customField1 = dtiMfaSetupResult.ManualEntryKey;
                        customField2 = dtiMfaSetupResult.QrCodeSetupImageUrl;
                    }

                    exMessage = StringConstants.STR_AUTHENTICATION_MFA_CAPTCHA;
                    break;
                case 406: //MFA OTP verification error
                    exMessage = StringConstants.STR_AUTHENTICATION_MFA_VERIFY;
                    break;
                case 428: //Mfa required
                    var dtiMfaInformation = JsonConvert.DeserializeObject<DTIMfaInformation>(dtoError.Payload);

                    if (dtiMfaInformation != null)
                    {
                        // A bool payload value of true arrives as "True", the form bool.ToString
                        // gives.
                        customField1 = dtiMfaInformation.RememberDevice.ToString();
                        customField2 = dtiMfaInformation.Email;
                    }

                    exMessage = StringConstants.STR_AUTHENTICATION_MFA_DEVICE_CHALLENGE;
                    break;
                // Only CustomField2 is filled here, with the email the code was sent to;
                // CustomField1 stays empty.
                case 207: //Mfa code sent - have user enter OTP
                    dtiMfaInformation = JsonConvert.DeserializeObject<DTIMfaInformation>(dtoError.Payload);

                    if (dtiMfaInformation != null)
                    {
                        customField2 = dtiMfaInformation.Email;
                    }

                    exMessage = StringConstants.STR_AUTHENTICATION_MFA_CHALLENGE;
                    break;
                // Both codes share one message and leave both custom fields empty.
                case 403: //CredentialsFailed
                case 412: //AccountLocked
                    exMessage = StringConstants.STR_AUTHENTICATION_OPERATION_FORBIDDEN;
                    break;
                default:
                    return ex; //catch all error                    
            }

            // Reached only for the listed codes, so any MfaException always carries one of the MFA
            // or forbidden messages.
            return new MfaException(exMessage)
            {
                CustomField1 = customField1,
                CustomField2 = customField2
            };
        }

        //See: Pkce section under https://tools.ietf.org/html/rfc8252 for details on PKCE and OAuth
        public (Elbelio.Api.Models.DTOAuthResult Auth, string Verifier) CreateAuthChallenge()
        {
            // S256 tells the server the challenge is a SHA-256 hash of the verifier.
            var challenge = new DTOAuthChallenge()
            {
                ClientId = _guidClientId,
                CodeChallenge = GetCodeChallenge(),
                CodeChallengeMethod = "S256"
            };

            var authResult = this.Authorize(challenge);

            return (authResult, GetCodeVerifier());
        }

        /// <summary>
        /// Copies both tokens and their UTC expiries from the result, then adds the bearer header
        /// from the new AccessToken.
        /// </summary>
        private void SetAuthTokens(DTOTokenLoginResult dtoTokenLoginResult)
        {
            TokenLoginResult = dtoTokenLoginResult;

            RefreshToken = dtoTokenLoginResult.RefreshToken;
            RefreshTokenExpiry = dtoTokenLoginResult.RefreshTokenExpirationUtc;

            AccessToken = dtoTokenLoginResult.AccessToken;
            AccessTokenExpiry = dtoTokenLoginResult.TokenExpirationUtc;

            SetAuthHeaders();
        }

        /// <summary>
        /// Throws when no refresh token is held or it expires within five minutes, since a refresh
        /// then could not succeed. Otherwise it refreshes when the access token is missing or
        /// expires within five minutes: expiry 12:04 against now 12:00 gives 12:04 &lt;= 12:05, so
        /// it refreshes. A null expiry makes the lifted comparison false, so a null expiry alone
        /// triggers nothing.
        /// </summary>
        public void CheckAuthentication()
        {
            if (String.IsNullOrWhiteSpace(this.RefreshToken) || this.RefreshTokenExpiry <= DateTime.UtcNow.AddMinutes(5))
            {
                throw new AuthenticationException(StringConstants.STR_ACCESS_TOKEN_INVALID);
            }

            if (this.AccessToken == null || this.AccessTokenExpiry <= DateTime.UtcNow.AddMinutes(5))
            {
                RefreshAccessToken();
            }
        }

        private void RefreshAccessToken()
        {
            try
            {
                this.ResetClient();

                // Sends the refresh token together with the current access token; the refresh
                // token itself is kept as is.
                DTOLoginResult accessTokenResult = this.AccessTokenAuth(this._guidClientId, Grapevine5.Core.BusinessRules.DealerWebsiteServices.CLIENT_SECRET, this.RefreshToken, this.AccessToken,
                                                                          Grapevine5.Core.BusinessRules.DealerWebsiteServices.GetCurrentAppVersion());

                if (accessTokenResult.IsAuthenticated.Value)
                {
                    this.AccessToken = accessTokenResult.AccessToken;
                    this.AccessTokenExpiry = accessTokenResult.TokenExpirationUtc;
                    this.SetAuthHeaders();
                }
                else
                {
                    // This AuthenticationException is not an HttpOperationException, so it reaches
                    // the caller unchanged.
                    throw new AuthenticationException(StringConstants.STR_ACCESS_TOKEN_REFRESH_TOKEN_EXCPETION);
                }
            }
            catch (HttpOperationException ex)
            {
                // An invalid-grant marker in the body means a new full login is needed, so it
                // becomes an AuthenticationException; other HTTP errors are wrapped, and other
                // exception types pass through untouched.
                if (ex.Response != null && ex.Response.Content.Contains(StringConstants.STR_INVALID_GRANT_EXCEPTION))
                {
                    //The refresh token has been invalidated. The caller must prompt the user to login.
                    throw new AuthenticationException(StringConstants.STR_AUTHENTICATION_INVALID_GRANT_EXCEPTION);
                }

                throw new HttpOperationException(StringConstants.STR_ACCESS_TOKEN_REFRESH_EXCEPTION, ex);
            }
        }
        #endregion
        #region Set Auth Context
        private void ResetClient()
        {
            //It appears PostAsync, etc. does not replace existing headers, hence we want to ensure the old, expired access token is removed.
            HttpClient.DefaultRequestHeaders.Remove(StringConstants.STR_AUTHORIZATION);
        }

        /// <summary>
        /// Adds rather than replaces, so it relies on ResetClient or a fresh client having cleared
        /// the header beforehand.
        /// </summary>
        private void SetAuthHeaders()
        {
            HttpClient.DefaultRequestHeaders.Add(StringConstants.STR_AUTHORIZATION, StringConstants.STR_THE_BEARER_TOKEN + AccessToken);
        }
        #endregion
        #region Dto Objects
        /// <summary>
        /// Built by Newtonsoft through its only constructor, which matches JSON property names to
        /// the message, statusCode and payload parameters.
        /// </summary>
        public class DTOError
        {
            public DTOError(string message, int statusCode, string payload)
            {
                this.Message = message;
                this.StatusCode = statusCode;
                this.Payload = payload;
            }

            public string Message { get; set; }
            public int StatusCode { get; set; }
            public string Payload { get; set; }
        }
        #endregion
    }
}
