/*
 * Carries four status fields as JSON, code, codeNo, responseStatusCode and message, with no entity
 * payload. The typed result classes repeat these four properties under the same names rather than
 * inheriting them, so a change here must be copied to each of them.
 */
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOCommandResult
    {
        public DTOCommandResult()
        {
        }
        public DTOCommandResult(string code = null, int? codeNo = null, int? responseStatusCode = null, string message = null)
        {
            Code = code;
            CodeNo = codeNo;
            ResponseStatusCode = responseStatusCode;
            Message = message;
        }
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
