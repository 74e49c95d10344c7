/*
 * Carries sign-in input as JSON: a username and password, a dealership short code, and a client id
 * and secret. Every property is a plain string with no validation, so empty or missing values
 * reach the receiver unchanged.
 */
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOAuthRequest
    {
        public DTOAuthRequest()
        {
        }
        /// <summary>
        /// Every parameter is optional, so a caller can pass only some of the five, for example
        /// just clientId and clientSecret, and the rest stay null.
        /// </summary>
        public DTOAuthRequest(string username = null, string password = null, string dealershipShortCode = null, string clientId = null, string clientSecret = null)
        {
            Username = username;
            Password = password;
            DealershipShortCode = dealershipShortCode;
            ClientId = clientId;
            ClientSecret = clientSecret;
        }
        [JsonProperty(PropertyName = "username")]
        public string Username { get; set; }
        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }
        [JsonProperty(PropertyName = "dealershipShortCode")]
        public string DealershipShortCode { get; set; }
        [JsonProperty(PropertyName = "clientId")]
        public string ClientId { get; set; }
        [JsonProperty(PropertyName = "clientSecret")]
        public string ClientSecret { get; set; }
    }
}
