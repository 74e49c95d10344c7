namespace BrinoTra.Api.Models
{
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Encapsulates the result of the corresponding command.
    /// </summary>
    public partial class DTOCommandResultListDTOVehicleCheckDealershipResult
    {
        /// <summary>
        /// Initializes a new instance of the
        /// DTOCommandResultListDTOVehicleCheckDealershipResult class.
        /// </summary>
        public DTOCommandResultListDTOVehicleCheckDealershipResult()
        {
          // Newtonsoft.Json creates instances here and fills properties afterwards. A missing
          // entityData leaves the list null, so guard before enumerating.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// DTOCommandResultListDTOVehicleCheckDealershipResult class.
        /// </summary>
        /// <param name="entityData">The result of the command execution, in
        /// case it is successful</param>
        /// <param name="code">Status code, i.e Success or Failed</param>
        /// <param name="codeNo">Represents the numerical form of the
        /// status Code</param>
        /// <param name="message">The result message i.e. Error Stack in case
        /// execution has failed</param>
        public DTOCommandResultListDTOVehicleCheckDealershipResult(IList<DTOVehicleCheckDealershipResult> entityData = default(IList<DTOVehicleCheckDealershipResult>), string code = default(string), int? codeNo = default(int?), int? responseStatusCode = default(int?), string message = default(string))
        {
            // The list is stored by reference as given. Null means no payload, while an empty list
            // means zero results, so code reading this must tell them apart.
            EntityData = entityData;
            Code = code;
            CodeNo = codeNo;
            ResponseStatusCode = responseStatusCode;
            Message = message;
            // CustomInit follows every assignment so a partial implementation can rely on the
            // stored values.
            CustomInit();
        }

        /// <summary>
        /// Partial method that is called within the constructore so the
        /// class can be easily inherited and customized.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The JSON property name, not the C# name, decides serialization. Changing the string
        /// breaks reading of the results list.
        /// </summary>
        [JsonProperty(PropertyName = "entityData")]
        public IList<DTOVehicleCheckDealershipResult> EntityData { get; set; }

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
