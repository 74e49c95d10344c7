namespace BrinoTra.Api.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Encapsulates the result of the corresponding command.
    /// </summary>
    public partial class DTOCommandResultDTOVehicleCheckTransactions
    {
        /// <summary>
        /// Initializes a new instance of the
        /// DTOCommandResultDTOVehicleCheckTransactions class.
        /// </summary>
        public DTOCommandResultDTOVehicleCheckTransactions()
        {
          // Newtonsoft.Json builds instances through this constructor, then sets properties one by
          // one. Anything absent from the JSON is left null.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// DTOCommandResultDTOVehicleCheckTransactions class.
        /// </summary>
        /// <param name="entityData">The result of the command execution, in
        /// case it is successful</param>
        /// <param name="code">Status code, i.e Success or Failed</param>
        /// <param name="codeNo">Represents the numerical form of the
        /// status Code</param>
        /// <param name="message">The result message i.e. Error Stack in case
        /// execution has failed</param>
        public DTOCommandResultDTOVehicleCheckTransactions(DTOVehicleCheckTransactions entityData = default(DTOVehicleCheckTransactions), string code = default(string), int? codeNo = default(int?), int? responseStatusCode = default(int?), string message = default(string))
        {
            EntityData = entityData;
            Code = code;
            CodeNo = codeNo;
            ResponseStatusCode = responseStatusCode;
            Message = message;
            // CustomInit is called last so a partial implementation sees every assigned value.
            // Without an implementation, the call is removed at compile time.
            CustomInit();
        }

        /// <summary>
        /// Partial method that is called within the constructore so the
        /// class can be easily inherited and customized.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The JSON name "entityData" is the contract with the service. Changing the string breaks
        /// reading of the payload, while the property name can change freely.
        /// </summary>
        [JsonProperty(PropertyName = "entityData")]
        public DTOVehicleCheckTransactions EntityData { get; set; }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        /// <summary>
        /// CodeNo and ResponseStatusCode are nullable, so a missing field gives null, not 0. Test
        /// HasValue before using either as a number.
        /// </summary>
        [JsonProperty(PropertyName = "codeNo")]
        public int? CodeNo { get; set; }

        [JsonProperty(PropertyName = "responseStatusCode")]
        public int? ResponseStatusCode { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }
    }
}
