using System;

namespace Photo360.Api.Sdk.v1.DataObjects
{
    /// <summary>
    /// Result of Login; RefreshToken is what the client needs for later token renewal.
    /// </summary>
    public class DTOLoginResult
    {
        /// <summary>
        /// Boolean value indicating if login attempt was successful
        /// </summary>
        public Boolean IsAuthenticated { get; set; }

        /// <summary>
        /// The permanent refresh token.
        /// </summary>
        public String RefreshToken { get; set; }
    }
}
