/*
 * Token request body whose properties Newtonsoft.Json serializes under the snake_case keys in
 * their JsonProperty attributes, so GrantType is written as "grant_type" and ClientSecret as
 * "client_secret".
 */
using Newtonsoft.Json;

namespace PribeLia.Sdk.Auth
{
    public class DTOAuthTokenRequest
    {
        [JsonProperty(PropertyName = "grant_type")]
        public string GrantType { get; set; }

        [JsonProperty(PropertyName = "client_id")]
        public string ClientId { get; set; }

        [JsonProperty(PropertyName = "client_secret")]
        public string ClientSecret { get; set; }

        [JsonProperty(PropertyName = "refresh_token")]
        public string RefreshToken { get; set; }

        [JsonProperty(PropertyName = "username")]
        public string Username { get; set; }

        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }
    }
}
