/*
 * Wraps a DTODealershipWholesale value as entityData with the shared four status fields. None of
 * these wrappers share a base class or a generic type, so code that reads only the status must
 * handle each wrapper type separately.
 */
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOCommandResultDTODealershipWholesale
    {
        public DTOCommandResultDTODealershipWholesale()
        {
        }
        public DTOCommandResultDTODealershipWholesale(DTODealershipWholesale entityData = null, string code = null, int? codeNo = null, int? responseStatusCode = null, string message = null)
        {
            EntityData = entityData;
            Code = code;
            CodeNo = codeNo;
            ResponseStatusCode = responseStatusCode;
            Message = message;
        }
        /// <summary>
        /// Left null by Json.NET when entityData is absent from the JSON.
        /// </summary>
        [JsonProperty(PropertyName = "entityData")]
        public DTODealershipWholesale EntityData { get; set; }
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
