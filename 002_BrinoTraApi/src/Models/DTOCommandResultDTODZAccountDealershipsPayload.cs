/*
 * Wraps a DTODZAccountDealershipsPayload in entityData alongside the four status fields. The class
 * adds no logic, so its JSON shape is exactly these five camelCase fields.
 */
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOCommandResultDTODZAccountDealershipsPayload
    {
        public DTOCommandResultDTODZAccountDealershipsPayload()
        {
        }
        /// <summary>
        /// Assigns the values in parameter order with no checks, so a status code and a payload
        /// that contradict each other are stored as given.
        /// </summary>
        public DTOCommandResultDTODZAccountDealershipsPayload(DTODZAccountDealershipsPayload entityData = null, string code = null, int? codeNo = null, int? responseStatusCode = null, string message = null)
        {
            EntityData = entityData;
            Code = code;
            CodeNo = codeNo;
            ResponseStatusCode = responseStatusCode;
            Message = message;
        }
        [JsonProperty(PropertyName = "entityData")]
        public DTODZAccountDealershipsPayload EntityData { get; set; }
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
