/*
 * Holds a list of DTOVehicleCheckTransaction records along with a text code, a numeric code, a
 * response status code and a message, each bound to the JSON key named in its Newtonsoft.Json
 * attribute. It has the same shape as the single-entity result above, plus ResponseStatusCode.
 */
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOCommandResultListDTOVehicleCheckTransaction
    {
        /// <summary>
        /// Initializes a new instance of the
        /// DTOCommandResultListDTOVehicleCheckTransaction class.
        /// </summary>
        public DTOCommandResultListDTOVehicleCheckTransaction() { }

        /// <summary>
        /// Initializes a new instance of the
        /// DTOCommandResultListDTOVehicleCheckTransaction class.
        /// </summary>
        public DTOCommandResultListDTOVehicleCheckTransaction(string code = null, int? codeNo = null, int? responseStatusCode = null, string message = null, IList<DTOVehicleCheckTransaction> entityData = null)
        {
            // Stores the caller's list reference without copying it, so later changes to that list
            // show through EntityData.
            Code = code;
            CodeNo = codeNo;
            ResponseStatusCode = responseStatusCode;
            Message = message;
            EntityData = entityData;
        }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "codeNo")]
        public int? CodeNo { get; set; }

        /// <summary>
        /// Nullable, like CodeNo, so a key missing from the JSON leaves null rather than 0.
        /// </summary>
        [JsonProperty(PropertyName = "responseStatusCode")]
        public int? ResponseStatusCode { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

        /// <summary>
        /// Newtonsoft.Json fills this IList&lt;T&gt; with a List&lt;T&gt; when the JSON holds an
        /// array; it stays null when the key is absent.
        /// </summary>
        [JsonProperty(PropertyName = "entityData")]
        public IList<DTOVehicleCheckTransaction> EntityData { get; set; }

    }
}
