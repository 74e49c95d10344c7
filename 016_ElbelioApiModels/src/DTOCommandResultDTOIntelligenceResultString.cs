/*
 * Wraps a DTOIntelligenceResultString payload under "entityData" together with status fields: a
 * string code, a numeric code, a response status code and a message.
 */
using System.Net.Http;
using Newtonsoft.Json;


namespace Elbelio.Api.Models
{
    public class DTOCommandResultDTOIntelligenceResultString
    {
        public DTOCommandResultDTOIntelligenceResultString() { }

        public DTOCommandResultDTOIntelligenceResultString(DTOIntelligenceResultString entityData = null, string code = null, int? codeNo = null, int? responseStatusCode = null, string message = null)
        {
            EntityData = entityData;
            Code = code;
            CodeNo = codeNo;
            ResponseStatusCode = responseStatusCode;
            Message = message;
        }

        [JsonProperty(PropertyName = "entityData")]
        public DTOIntelligenceResultString EntityData { get; set; }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "codeNo")]
        public int? CodeNo { get; set; }

        /// <summary>
        /// ResponseStatusCode and CodeNo are int?, so a missing key gives null rather than 0.
        /// Nothing here checks them against the payload or against each other.
        /// </summary>
        [JsonProperty(PropertyName = "responseStatusCode")]
        public int? ResponseStatusCode { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }
    }
}
