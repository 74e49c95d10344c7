namespace BrinoTra.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Result wrapper that echoes the request back as an untyped object.
    /// </summary>
    public class DTOIntelligenceResult
    {
        /// <summary>
        /// Initializes a new instance of the DTOIntelligenceResult class.
        /// </summary>
        public DTOIntelligenceResult() { }

        /// <summary>
        /// Initializes a new instance of the DTOIntelligenceResult class.
        /// </summary>
        public DTOIntelligenceResult(object request = default(object))
        {
            Request = request;
        }

        /// <summary>
        /// Request is object, so after deserialization it is a JSON token rather than a typed
        /// request.
        /// </summary>
        [JsonProperty(PropertyName = "request")]
        public object Request { get; set; }

    }
}
