/*
 * Wraps a DTOIntelligenceResultString as entityData with the usual four status fields. Apart from
 * the payload type, it matches DTOCommandResultDTOIntelligenceResult field for field.
 */
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOCommandResultDTOIntelligenceResultString
    {
        public DTOCommandResultDTOIntelligenceResultString()
        {
        }
        public DTOCommandResultDTOIntelligenceResultString(DTOIntelligenceResultString entityData = null, string code = null, int? codeNo = null, int? responseStatusCode = null, string message = null)
        {
            EntityData = entityData;
            Code = code;
            CodeNo = codeNo;
            ResponseStatusCode = responseStatusCode;
            Message = message;
        }
        /// <summary>
        /// The only member that differs from the other wrappers; the code, codeNo,
        /// responseStatusCode and message properties below repeat theirs exactly.
        /// </summary>
        [JsonProperty(PropertyName = "entityData")]
        public DTOIntelligenceResultString EntityData { get; set; }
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
