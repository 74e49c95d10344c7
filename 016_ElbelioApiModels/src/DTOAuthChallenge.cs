using System;
using System.Linq;

using System.Net.Http;
using Newtonsoft.Json;


namespace Elbelio.Api.Models
{
    /// <summary>
    /// Payload that starts a PKCE-style exchange. The client sends the challenge now and the
    /// matching verifier later, in DTOAuthRequest.CodeVerifier.
    /// </summary>
    public class DTOAuthChallenge
    {
        public DTOAuthChallenge() { }

        /// <summary>
        /// All arguments are optional. CodeChallengeMethod should be set explicitly, because null
        /// is sent as is.
        /// </summary>
        public DTOAuthChallenge(Guid? clientId = null, string codeChallenge = null, string codeChallengeMethod = null)
        {
            ClientId = clientId;
            CodeChallenge = codeChallenge;
            CodeChallengeMethod = codeChallengeMethod;
        }

        /// <summary>
        /// Id of the client (third party application, service or internal system) that can receive the authentication
        /// code. Must match the Id provisioned for the client in the database.
        /// </summary>
        [JsonProperty(PropertyName = "clientId")]
        public Guid? ClientId { get; set; }

        /// <summary>
        /// Base64 encoded code challenge derived from the verifier.
        /// </summary>
        [JsonProperty(PropertyName = "codeChallenge")]
        public string CodeChallenge { get; set; }

        /// <summary>
        /// Method that was used to derive the code challenge. Currently only "S256" is supported.
        /// Note that "plain" is not supported in this version of the API.
        /// </summary>
        [JsonProperty(PropertyName = "codeChallengeMethod")]
        public string CodeChallengeMethod { get; set; }
    }
}
