/*
 * Holds the outcome of a login as JSON: an authentication flag, an access token with its expiry
 * time, and a refresh token. Each is mapped to a camelCase key by JsonProperty and is null when
 * absent.
 */
using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    public class DTOLoginResult
    {
        /// <summary>
        /// Empty Constructor
        /// </summary>
        public DTOLoginResult() { }

        /// <summary>
        /// Full Constructor
        /// </summary>
        public DTOLoginResult(bool? isAuthenticated = null , string accessToken = null , System.DateTime? tokenExpirationUtc = null , string refreshToken = null )
        {
            
            IsAuthenticated = isAuthenticated;
            
            AccessToken = accessToken;
            
            TokenExpirationUtc = tokenExpirationUtc;
            
            RefreshToken = refreshToken;
            
        }

        [JsonProperty(PropertyName = "isAuthenticated")]
        public bool? IsAuthenticated { get; set; }

        [JsonProperty(PropertyName = "accessToken")]
        public string AccessToken { get; set; }

        /// <summary>
        /// Nothing here enforces UTC. The DateTime Kind depends on how the serializer parsed the
        /// value.
        /// </summary>
        [JsonProperty(PropertyName = "tokenExpirationUtc")]
        public System.DateTime? TokenExpirationUtc { get; set; }

        [JsonProperty(PropertyName = "refreshToken")]
        public string RefreshToken { get; set; }

    }
}
