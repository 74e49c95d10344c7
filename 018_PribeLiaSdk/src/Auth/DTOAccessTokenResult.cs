using System;
using Newtonsoft.Json;

namespace PribeLia.Sdk.Auth
{
    /// <summary>
    /// Token endpoint reply: the two tokens under their OAuth 2.0 snake-case names, as in the
    /// request. IsAuthenticated is set by the client after a login.
    /// </summary>
    public class DTOAccessTokenResult
    {
        [JsonProperty(PropertyName = "access_token")]
        public string AccessToken { get; set; }

        [JsonProperty(PropertyName = "refresh_token")]
        public string RefreshToken { get; set; }

        public DateTime ExpiryDate { get; set; }

        public bool IsAuthenticated { get; set; }
    }
}
