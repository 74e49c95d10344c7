/*
 * Pairs a DTOIntelligenceResult with code, codeNo, responseStatusCode and message under fixed JSON
 * names. It is a separate type from DTOCommandResultDTOIntelligenceResultString, so incoming JSON
 * is bound to whichever of the two the caller asks Json.NET for.
 */
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOCommandResultDTOIntelligenceResult
    {
        public DTOCommandResultDTOIntelligenceResult()
        {
        }
        public DTOCommandResultDTOIntelligenceResult(DTOIntelligenceResult entityData = null, string code = null, int? codeNo = null, int? responseStatusCode = null, string message = null)
        {
            EntityData = entityData;
            Code = code;
            CodeNo = codeNo;
            ResponseStatusCode = responseStatusCode;
            Message = message;
        }
        /// <summary>
        /// Null when the JSON has no entityData field.
        /// </summary>
        [JsonProperty(PropertyName = "entityData")]
        public DTOIntelligenceResult EntityData { get; set; }
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }
        [JsonProperty(PropertyName = "codeNo")]
        public int? CodeNo { get; set; }
        [JsonProperty(PropertyName = "responseStatusCode")]
        public int? ResponseStatusCode { get; set; }
        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }
    }
}
