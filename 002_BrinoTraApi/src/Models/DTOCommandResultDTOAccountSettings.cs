/*
 * Pairs a DTOAccountSettings, sent as the nested JSON object entityData, with the code, codeNo,
 * responseStatusCode and message fields. Json.NET builds the nested object through its empty
 * constructor when the field is present and leaves EntityData null when it is absent.
 */
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOCommandResultDTOAccountSettings
    {
        public DTOCommandResultDTOAccountSettings()
        {
        }
        public DTOCommandResultDTOAccountSettings(DTOAccountSettings entityData = null, string code = null, int? codeNo = null, int? responseStatusCode = null, string message = null)
        {
            // Keeps the settings object passed in by reference, so any edit made through either
            // reference is seen through both.
            EntityData = entityData;
            Code = code;
            CodeNo = codeNo;
            ResponseStatusCode = responseStatusCode;
            Message = message;
        }
        [JsonProperty(PropertyName = "entityData")]
        public DTOAccountSettings EntityData { get; set; }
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
