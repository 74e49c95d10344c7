/*
 * Carries one DTODealership as entityData, together with code, codeNo, responseStatusCode and
 * message. Json.NET picks the parameterless constructor and sets each property by its JsonProperty
 * name, and by default it ignores JSON keys that match none of these five.
 */
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOCommandResultDTODealership
    {
        public DTOCommandResultDTODealership()
        {
        }
        public DTOCommandResultDTODealership(DTODealership entityData = null, string code = null, int? codeNo = null, int? responseStatusCode = null, string message = null)
        {
            EntityData = entityData;
            Code = code;
            CodeNo = codeNo;
            ResponseStatusCode = responseStatusCode;
            Message = message;
        }
        /// <summary>
        /// Holds a single DTODealership; the plural DTODealerships payload has its own wrapper
        /// type.
        /// </summary>
        [JsonProperty(PropertyName = "entityData")]
        public DTODealership EntityData { get; set; }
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
