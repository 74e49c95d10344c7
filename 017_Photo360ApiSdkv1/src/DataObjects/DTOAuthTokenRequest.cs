using System;

namespace Photo360.Api.Sdk.v1.DataObjects
{
    /// <summary>
    /// Serialized into the JSON body of the Token POST request that renews the access token.
    /// </summary>
    public class DTOAuthTokenRequest
    {
        public String ClientId { get; set; }
        public String ClientSecret { get; set; }
        public String RefreshToken { get; set; }
    }
}
