/*
 * Carries the body of an OTP check: the code entered, a support-user flag, a client id, an
 * authentication code and a code verifier, all passed through unchanged as JSON. The class only
 * stores values; it neither checks nor transforms them.
 */
using System;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    public class DTOVerifyOtpRequest
    {
        /// <summary>
        /// Initializes a new instance of the DTOVerifyOtpRequest class.
        /// </summary>
        public DTOVerifyOtpRequest() { }

        /// <summary>
        /// Initializes a new instance of the DTOVerifyOtpRequest class.
        /// </summary>
        public DTOVerifyOtpRequest(string otp = default(string), bool? isSupportUser = default(bool?), Guid? clientId = default(Guid?), string authenticationCode = default(string), string codeVerifier = default(string))
        {
            // IsSupportUser is a bool?, so null, false and true are three separate states; a check
            // should use == true rather than assume null means false.
            Otp = otp;
            IsSupportUser = isSupportUser;
            ClientId = clientId;
            AuthenticationCode = authenticationCode;
            CodeVerifier = codeVerifier;
        }

        [JsonProperty(PropertyName = "otp")]
        public string Otp { get; set; }

        [JsonProperty(PropertyName = "isSupportUser")]
        public bool? IsSupportUser { get; set; }

        [JsonProperty(PropertyName = "clientId")]
        public Guid? ClientId { get; set; }

        [JsonProperty(PropertyName = "authenticationCode")]
        public string AuthenticationCode { get; set; }

        [JsonProperty(PropertyName = "codeVerifier")]
        public string CodeVerifier { get; set; }
    }
}
