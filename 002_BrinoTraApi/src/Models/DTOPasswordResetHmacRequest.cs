/*
 * Carries a reset code and client credentials as a JSON body through Newtonsoft.Json. The values
 * are plain strings with no checks. The receiving side binds them by their JsonProperty names, so
 * those names must not change.
 */
using Microsoft.Rest;
using BrinoTra.Api;
using BrinoTra.Api.Models;
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOPasswordResetHmacRequest
    {
        public DTOPasswordResetHmacRequest() { }
        public DTOPasswordResetHmacRequest(string resetCode = default(string), string clientId = default(string), string clientSecret = default(string))
        {
            ResetCode = resetCode;
            ClientId = clientId;
            ClientSecret = clientSecret;
        }
        [JsonProperty(PropertyName = "resetCode")]
        public string ResetCode { get; set; }
        [JsonProperty(PropertyName = "clientId")]
        public string ClientId { get; set; }
        [JsonProperty(PropertyName = "clientSecret")]
        public string ClientSecret { get; set; }
    }
}
