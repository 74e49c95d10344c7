/*
 * Returns one DTOVehicle in entityData next to code, codeNo, responseStatusCode and message, all
 * nullable. The attributes fix the camelCase JSON names, not the C# property names.
 */
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOCommandResultDTOVehicle
    {
        public DTOCommandResultDTOVehicle()
        {
        }
        public DTOCommandResultDTOVehicle(DTOVehicle entityData = null, string code = null, int? codeNo = null, int? responseStatusCode = null, string message = null)
        {
            EntityData = entityData;
            Code = code;
            CodeNo = codeNo;
            ResponseStatusCode = responseStatusCode;
            Message = message;
        }
        [JsonProperty(PropertyName = "entityData")]
        public DTOVehicle EntityData { get; set; }
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }
        [JsonProperty(PropertyName = "codeNo")]
        public int? CodeNo { get; set; }
        /// <summary>
        /// No range check is made in this class, so any number or null passes through as sent.
        /// </summary>
        [JsonProperty(PropertyName = "responseStatusCode")]
        public int? ResponseStatusCode { get; set; }
        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }
    }
}
