/*
 * Carries an access-token answer as JSON: an authenticated flag, the token text and its expiry,
 * all nullable, so any field the JSON leaves out stays null after Json.NET builds the object
 * through its parameterless constructor.
 */
using Newtonsoft.Json;
using System;

namespace BrinoTra.Api.Models
{
    public class DTOAccessTokenResult
    {
        public DTOAccessTokenResult()
        {
        }
        public DTOAccessTokenResult(bool? isAuthenticated = null, string tokenData = null, DateTime? expiryDateUtc = null)
        {
            IsAuthenticated = isAuthenticated;
            TokenData = tokenData;
            ExpiryDateUtc = expiryDateUtc;
        }
        [JsonProperty(PropertyName = "isAuthenticated")]
        public bool? IsAuthenticated { get; set; }
        [JsonProperty(PropertyName = "tokenData")]
        public string TokenData { get; set; }
        [JsonProperty(PropertyName = "expiryDateUtc")]
        public System.DateTime? ExpiryDateUtc { get; set; }
    }
}
