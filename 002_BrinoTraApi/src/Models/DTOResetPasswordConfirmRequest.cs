/*
 * Carries a reset code, a new password entered twice and client credentials as a JSON body through
 * Newtonsoft.Json. Nothing in this type compares Password with PasswordConfirm or checks their
 * length; both are sent as given.
 */
using Microsoft.Rest;
using BrinoTra.Api;
using BrinoTra.Api.Models;
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOResetPasswordConfirmRequest
    {
        public DTOResetPasswordConfirmRequest() { }
        /// <summary>
        /// All arguments default to null; pass them by name, since all five are strings and
        /// swapping Password with ClientSecret would still compile.
        /// </summary>
        public DTOResetPasswordConfirmRequest(string resetCode = default(string), string password = default(string), string passwordConfirm = default(string), string clientId = default(string), string clientSecret = default(string))
        {
            ResetCode = resetCode;
            Password = password;
            PasswordConfirm = passwordConfirm;
            ClientId = clientId;
            ClientSecret = clientSecret;
        }
        [JsonProperty(PropertyName = "resetCode")]
        public string ResetCode { get; set; }
        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }
        [JsonProperty(PropertyName = "passwordConfirm")]
        public string PasswordConfirm { get; set; }
        [JsonProperty(PropertyName = "clientId")]
        public string ClientId { get; set; }
        [JsonProperty(PropertyName = "clientSecret")]
        public string ClientSecret { get; set; }
    }
}
