using Microsoft.Rest;
using Newtonsoft.Json;
using System.Linq;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// Text result from Intelligence API
    /// </summary>
    public partial class DTOIntelligenceResultString
    {
        /// <summary>
        /// Initializes a new instance of the DTOIntelligenceResultString class.
        /// </summary>
        public DTOIntelligenceResultString()
        {
            // This is the constructor Json.NET uses when reading, so missing fields stay null.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DTOIntelligenceResultString class.
        /// </summary>
        public DTOIntelligenceResultString(string result = default(string), object request = default(object))
        {
            // Request is typed as object, so Json.NET reads it back as a JObject or another JToken
            // rather than a typed request; callers must convert it themselves.
            Result = result;
            Request = request;
            // CustomInit runs last, so its assignments override the passed values.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets result
        /// </summary>
        [JsonProperty(PropertyName = "result")]
        public string Result { get; set; }

        /// <summary>
        /// Gets or sets request
        /// </summary>
        [JsonProperty(PropertyName = "request")]
        public object Request { get; set; }

    }
}
