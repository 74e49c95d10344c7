/*
 * Carries the identifiers for a reset-link request, a nullable customer number and a username,
 * together with client credentials, serialized by Newtonsoft.Json under fixed camelCase keys. No
 * member checks the values, and CustomerNumber stays null rather than 0 when not given.
 */
using Microsoft.Rest;
using BrinoTra.Api;
using BrinoTra.Api.Models;
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOResetPasswordLinkRequest
    {
        public DTOResetPasswordLinkRequest() { }
        public DTOResetPasswordLinkRequest(int? customerNumber = default(int?), string username = default(string), string clientId = default(string), string clientSecret = default(string))
        {
            CustomerNumber = customerNumber;
            Username = username;
            ClientId = clientId;
            ClientSecret = clientSecret;
        }
        [JsonProperty(PropertyName = "customerNumber")]
        public int? CustomerNumber { get; set; }
        [JsonProperty(PropertyName = "username")]
        public string Username { get; set; }
        [JsonProperty(PropertyName = "clientId")]
        public string ClientId { get; set; }
        [JsonProperty(PropertyName = "clientSecret")]
        public string ClientSecret { get; set; }
    }
}
