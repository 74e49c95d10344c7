/*
 * Carries a DTOVehicleCheckSummary as entityData, together with the four status fields shared by
 * the result wrappers in these models, with no logic of its own.
 */
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOCommandResultDTOVehicleCheckSummary
    {
        public DTOCommandResultDTOVehicleCheckSummary()
        {
        }
        /// <summary>
        /// All arguments are optional. new DTOCommandResultDTOVehicleCheckSummary() binds to the
        /// empty constructor, while passing any argument picks this one and leaves the rest null.
        /// </summary>
        public DTOCommandResultDTOVehicleCheckSummary(DTOVehicleCheckSummary entityData = null, string code = null, int? codeNo = null, int? responseStatusCode = null, string message = null)
        {
            EntityData = entityData;
            Code = code;
            CodeNo = codeNo;
            ResponseStatusCode = responseStatusCode;
            Message = message;
        }
        [JsonProperty(PropertyName = "entityData")]
        public DTOVehicleCheckSummary EntityData { get; set; }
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
