/*
 * Wraps a nullable bool as entityData alongside the same four status fields that DTOCommandResult
 * carries. A null EntityData may mean the JSON omitted the field or sent null, and the object
 * alone cannot tell the two apart.
 */
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOCommandResultBoolean
    {
        public DTOCommandResultBoolean()
        {
        }
        /// <summary>
        /// entityData comes first, so a positional call puts the bool before code; new
        /// DTOCommandResultBoolean(true) sets only EntityData.
        /// </summary>
        public DTOCommandResultBoolean(bool? entityData = null, string code = null, int? codeNo = null, int? responseStatusCode = null, string message = null)
        {
            EntityData = entityData;
            Code = code;
            CodeNo = codeNo;
            ResponseStatusCode = responseStatusCode;
            Message = message;
        }
        [JsonProperty(PropertyName = "entityData")]
        public bool? EntityData { get; set; }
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
