using System;

using System.Net.Http;
using Newtonsoft.Json;


namespace Elbelio.Api.Models
{
    /// <summary>
    /// Login and token-exchange payload. Different fields are filled for different steps, such as
    /// password and OTP, or authentication code and verifier.
    /// </summary>
    public class DTOAuthRequest
    {
        public DTOAuthRequest() { }

        /// <summary>
        /// Holds secrets such as Password, ClientSecret, Otp and CodeVerifier, so instances should
        /// not be logged or serialised to diagnostics.
        /// </summary>
        public DTOAuthRequest(int? customerNumber = null, string username = null, string password = null, string clientSecret = null, string appVersion = null, string deviceId = null, Guid? customerAccountKey = null, string otp = null, bool? rememberDevice = null, string mfaType = null, Guid? clientId = null, string authenticationCode = null, string codeVerifier = null)
        {
            CustomerNumber = customerNumber;
            Username = username;
            Password = password;
            ClientSecret = clientSecret;
            AppVersion = appVersion;
            DeviceId = deviceId;
            CustomerAccountKey = customerAccountKey;
            Otp = otp;
            RememberDevice = rememberDevice;
            MfaType = mfaType;
            ClientId = clientId;
            AuthenticationCode = authenticationCode;
            CodeVerifier = codeVerifier;
        }

        /// <summary>
        /// Nullable, so the field can be omitted for flows that identify the user by username.
        /// </summary>
        [JsonProperty(PropertyName = "customerNumber")]
        public int? CustomerNumber { get; set; }

        [JsonProperty(PropertyName = "username")]
        public string Username { get; set; }

        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }

        [JsonProperty(PropertyName = "clientSecret")]
        public string ClientSecret { get; set; }

        [JsonProperty(PropertyName = "appVersion")]
        public string AppVersion { get; set; }

        [JsonProperty(PropertyName = "deviceId")]
        public string DeviceId { get; set; }

        [JsonProperty(PropertyName = "customerAccountKey")]
        public Guid? CustomerAccountKey { get; set; }

        /// <summary>
        /// Kept as a string so that leading zeros in a one-time code are preserved.
        /// </summary>
        [JsonProperty(PropertyName = "otp")]
        public string Otp { get; set; }

        [JsonProperty(PropertyName = "rememberDevice")]
        public bool? RememberDevice { get; set; }

        [JsonProperty(PropertyName = "mfaType")]
        public string MfaType { get; set; }

        /// <summary>
        /// Id of the client (third party application, service or internal system) that can receive the authentication
        /// code. Must match the Id provisioned for the client in the database.
        /// </summary>
        [JsonProperty(PropertyName = "clientId")]
        public Guid? ClientId { get; set; }

        /// <summary>
        /// Code returned in DTOAuthResult, which is sent back here together with CodeVerifier.
        /// </summary>
        [JsonProperty(PropertyName = "authenticationCode")]
        public string AuthenticationCode { get; set; }

        /// <summary>
        /// Unhashed version of the code verifier. This will be encrypted in Step 2 of the OpenId Connect / OAuth 2.0
        /// authentication flow along with the Id, client secret and authentication code. The encrypted OpenId request
        /// payload will need to be sent to the token endpoint in Step 3 to exchange it for an authentication token.
        /// </summary>
        [JsonProperty(PropertyName = "codeVerifier")]
        public string CodeVerifier { get; set; }
    }
}
