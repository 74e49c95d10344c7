/*
 * Wraps a DTOCounts value in entityData beside the code, codeNo, responseStatusCode and message
 * fields, under the same camelCase JSON names as the other result wrappers.
 */
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOCommandResultDTOCounts
    {
        public DTOCommandResultDTOCounts()
        {
        }
        public DTOCommandResultDTOCounts(DTOCounts entityData = null, string code = null, int? codeNo = null, int? responseStatusCode = null, string message = null)
        {
            EntityData = entityData;
            Code = code;
            CodeNo = codeNo;
            ResponseStatusCode = responseStatusCode;
            Message = message;
        }
        /// <summary>
        /// Null when the JSON has no entityData field, so a reader must check it before reading
        /// counts from it.
        /// </summary>
        [JsonProperty(PropertyName = "entityData")]
        public DTOCounts EntityData { get; set; }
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
