using System;

namespace Photo360.Api.Sdk.v1.DataObjects
{
    /// <summary>
    /// Serialized into the query string of the Token GET request.
    /// </summary>
    public class DTOAuthTokenRequest
    {
        public String ClientId { get; set; }
        public String ClientSecret { get; set; }
        public String RefreshToken { get; set; }
    }
}
