namespace BrinoTra.Api.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Encapsulates the result of the corresponding command.
    /// </summary>
    public partial class DTOCommandResultDTOVehicleOffer
    {
        /// <summary>
        /// Initializes a new instance of the DTOCommandResultDTOVehicleOffer
        /// class.
        /// </summary>
        public DTOCommandResultDTOVehicleOffer()
        {
          // Newtonsoft.Json creates the object here, then assigns properties from the JSON.
          // Missing fields stay null.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DTOCommandResultDTOVehicleOffer
        /// class.
        /// </summary>
        /// <param name="entityData">The result of the command execution, in
        /// case it is successful</param>
        /// <param name="code">Status code, i.e Success or Failed</param>
        /// <param name="codeNo">Represents the numerical form of the
        /// status Code</param>
        /// <param name="message">The result message i.e. Error Stack in case
        /// execution has failed</param>
        public DTOCommandResultDTOVehicleOffer(DTOVehicleOffer entityData = default(DTOVehicleOffer), string code = default(string), int? codeNo = default(int?), int? responseStatusCode = default(int?), string message = default(string))
        {
            EntityData = entityData;
            Code = code;
            CodeNo = codeNo;
            ResponseStatusCode = responseStatusCode;
            Message = message;
            // CustomInit is placed after all assignments so any partial implementation sees final
            // values. With no body, the call compiles away.
            CustomInit();
        }

        /// <summary>
        /// Partial method that is called within the constructore so the
        /// class can be easily inherited and customized.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The attribute string is the serialized name. Renaming the property keeps the wire
        /// format, but editing the string changes it.
        /// </summary>
        [JsonProperty(PropertyName = "entityData")]
        public DTOVehicleOffer EntityData { get; set; }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        /// <summary>
        /// Absent codeNo gives null, not 0. Compare only after checking HasValue.
        /// </summary>
        [JsonProperty(PropertyName = "codeNo")]
        public int? CodeNo { get; set; }

        [JsonProperty(PropertyName = "responseStatusCode")]
        public int? ResponseStatusCode { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }
    }
}
