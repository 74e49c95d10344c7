/*
 * Wraps the authentication code returned to a client as one JSON property, null when the key is
 * absent.
 */
using System.Net.Http;
using Newtonsoft.Json;


namespace Elbelio.Api.Models
{
    public class DTOAuthResult
    {
        public DTOAuthResult() { }

        public DTOAuthResult(string authenticationCode = null)
        {
            AuthenticationCode = authenticationCode;
        }

        [JsonProperty(PropertyName = "authenticationCode")]
        public string AuthenticationCode { get; set; }
    }
}
