/*
 * Wraps a DTODealerships value as the JSON field entityData beside the code, codeNo,
 * responseStatusCode and message fields. Every member is nullable and null by default.
 */
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOCommandResultDTODealerships
    {
        public DTOCommandResultDTODealerships()
        {
        }
        /// <summary>
        /// Named arguments make calls clear here; new DTOCommandResultDTODealerships(message: text)
        /// sets Message and leaves the four other properties null.
        /// </summary>
        public DTOCommandResultDTODealerships(DTODealerships entityData = null, string code = null, int? codeNo = null, int? responseStatusCode = null, string message = null)
        {
            EntityData = entityData;
            Code = code;
            CodeNo = codeNo;
            ResponseStatusCode = responseStatusCode;
            Message = message;
        }
        [JsonProperty(PropertyName = "entityData")]
        public DTODealerships EntityData { get; set; }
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
