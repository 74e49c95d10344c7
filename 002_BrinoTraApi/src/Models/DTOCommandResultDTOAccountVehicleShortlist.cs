/*
 * Returns one DTOAccountVehicleShortlist as the JSON field entityData, next to the four status
 * fields. The wrapper has no link to the entry's IsDeleted flag, so a deleted entry still arrives
 * with whatever code and message the sender set.
 */
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOCommandResultDTOAccountVehicleShortlist
    {
        public DTOCommandResultDTOAccountVehicleShortlist()
        {
        }
        /// <summary>
        /// All five parameters default to null. Passing only code and message by name gives a
        /// status-only answer with EntityData left null.
        /// </summary>
        public DTOCommandResultDTOAccountVehicleShortlist(DTOAccountVehicleShortlist entityData = null, string code = null, int? codeNo = null, int? responseStatusCode = null, string message = null)
        {
            EntityData = entityData;
            Code = code;
            CodeNo = codeNo;
            ResponseStatusCode = responseStatusCode;
            Message = message;
        }
        [JsonProperty(PropertyName = "entityData")]
        public DTOAccountVehicleShortlist EntityData { get; set; }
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
