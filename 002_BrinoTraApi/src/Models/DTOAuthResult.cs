/*
 * Returns the outcome of sign-in as JSON: a nullable authenticated flag and a refresh token
 * string, both null when the JSON leaves them out.
 */
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOAuthResult
    {
        public DTOAuthResult()
        {
        }
        public DTOAuthResult(bool? isAuthenticated = null, string refreshToken = null)
        {
            IsAuthenticated = isAuthenticated;
            RefreshToken = refreshToken;
        }
        [JsonProperty(PropertyName = "isAuthenticated")]
        public bool? IsAuthenticated { get; set; }
        [JsonProperty(PropertyName = "refreshToken")]
        public string RefreshToken { get; set; }
    }
}
