/*
 * Carries a DTOFileResult inside entityData with the four shared status fields. The wrapper only
 * holds references; it does not read, copy or validate the file result it contains.
 */
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOCommandResultDTOFileResult
    {
        public DTOCommandResultDTOFileResult()
        {
        }
        public DTOCommandResultDTOFileResult(DTOFileResult entityData = null, string code = null, int? codeNo = null, int? responseStatusCode = null, string message = null)
        {
            // Stores the reference as passed, so a null entityData gives a result that carries
            // status only.
            EntityData = entityData;
            Code = code;
            CodeNo = codeNo;
            ResponseStatusCode = responseStatusCode;
            Message = message;
        }
        [JsonProperty(PropertyName = "entityData")]
        public DTOFileResult EntityData { get; set; }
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
