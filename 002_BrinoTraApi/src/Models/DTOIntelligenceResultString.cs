namespace BrinoTra.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Result wrapper that holds the generated text together with the echoed request.
    /// </summary>
    public class DTOIntelligenceResultString
    {
        /// <summary>
        /// Initializes a new instance of the DTOIntelligenceResultString
        /// class.
        /// </summary>
        public DTOIntelligenceResultString() { }

        /// <summary>
        /// Initializes a new instance of the DTOIntelligenceResultString
        /// class.
        /// </summary>
        public DTOIntelligenceResultString(string result = default(string), object request = default(object))
        {
            Result = result;
            Request = request;
        }

        [JsonProperty(PropertyName = "result")]
        public string Result { get; set; }

        /// <summary>
        /// Request is untyped and may be null, for example when the request is not echoed back.
        /// </summary>
        [JsonProperty(PropertyName = "request")]
        public object Request { get; set; }

    }
}
