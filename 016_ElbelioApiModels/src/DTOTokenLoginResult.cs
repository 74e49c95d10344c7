/*
 * Holds the outcome of a token login as JSON: an authentication flag and an access token and a
 * refresh token, each token with its own expiry time.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    public class DTOTokenLoginResult
    {
        /// <summary>
        /// Initializes a new instance of the DTOTokenLoginResult class.
        /// </summary>
        public DTOTokenLoginResult()
        {

        }

        /// <summary>
        /// Initializes a new instance of the DTOTokenLoginResult class.
        /// </summary>
        public DTOTokenLoginResult(DateTime? refreshTokenExpirationUtc = default(DateTime?), bool? isAuthenticated = default(bool?), string accessToken = default(string), DateTime? tokenExpirationUtc = default(DateTime?), string refreshToken = default(string))
        {
            // The Utc suffix appears only in the names. The Kind of each parsed DateTime comes
            // from the JSON text and the serializer settings, so check or convert it before
            // comparing with DateTime.UtcNow.
            RefreshTokenExpirationUtc = refreshTokenExpirationUtc;
            IsAuthenticated = isAuthenticated;
            AccessToken = accessToken;
            TokenExpirationUtc = tokenExpirationUtc;
            RefreshToken = refreshToken;
        }

        [JsonProperty(PropertyName = "refreshTokenExpirationUtc")]
        public DateTime? RefreshTokenExpirationUtc { get; set; }

        /// <summary>
        /// Nullable, so a missing isAuthenticated field reads as null rather than false, and code
        /// testing it has to decide how to treat null.
        /// </summary>
        [JsonProperty(PropertyName = "isAuthenticated")]
        public bool? IsAuthenticated { get; set; }

        [JsonProperty(PropertyName = "accessToken")]
        public string AccessToken { get; set; }

        [JsonProperty(PropertyName = "tokenExpirationUtc")]
        public DateTime? TokenExpirationUtc { get; set; }

        [JsonProperty(PropertyName = "refreshToken")]
        public string RefreshToken { get; set; }

    }
}
