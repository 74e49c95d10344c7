namespace BrinoTra.Api.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Encapsulates the result of the corresponding command.
    /// </summary>
    public partial class DTOCommandResultDTOVehicleCheckTransaction
    {
        /// <summary>
        /// Initializes a new instance of the
        /// DTOCommandResultDTOVehicleCheckTransaction class.
        /// </summary>
        public DTOCommandResultDTOVehicleCheckTransaction()
        {
          // Newtonsoft.Json uses this parameterless constructor when it reads a response and then
          // fills each property through its setter. Any field missing from the JSON stays null.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// DTOCommandResultDTOVehicleCheckTransaction class.
        /// </summary>
        /// <param name="entityData">The result of the command execution, in
        /// case it is successful</param>
        /// <param name="code">Status code, i.e Success or Failed</param>
        /// <param name="codeNo">Represents the numerical form of the
        /// status Code</param>
        /// <param name="message">The result message i.e. Error Stack in case
        /// execution has failed</param>
        public DTOCommandResultDTOVehicleCheckTransaction(DTOVehicleCheckTransaction entityData = default(DTOVehicleCheckTransaction), string code = default(string), int? codeNo = default(int?), int? responseStatusCode = default(int?), string message = default(string))
        {
            EntityData = entityData;
            Code = code;
            CodeNo = codeNo;
            ResponseStatusCode = responseStatusCode;
            Message = message;
            // CustomInit runs after every assignment, so a partial implementation sees the passed
            // values. If there is no implementation, the compiler drops the call.
            CustomInit();
        }

        /// <summary>
        /// Partial method that is called within the constructore so the
        /// class can be easily inherited and customized.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The string is the wire name. Renaming the C# property is harmless, but changing the
        /// string stops this field from being read or written.
        /// </summary>
        [JsonProperty(PropertyName = "entityData")]
        public DTOVehicleCheckTransaction EntityData { get; set; }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        /// <summary>
        /// Nullable, so an absent codeNo reads as null rather than 0. Check HasValue before
        /// comparing it.
        /// </summary>
        [JsonProperty(PropertyName = "codeNo")]
        public int? CodeNo { get; set; }

        [JsonProperty(PropertyName = "responseStatusCode")]
        public int? ResponseStatusCode { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }
    }
}
