namespace BrinoTra.Api.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Encapsulates the result of the corresponding command.
    /// </summary>
    public partial class DTOCommandResultDTOVehicles
    {
        /// <summary>
        /// Initializes a new instance of the DTOCommandResultDTOVehicles
        /// class.
        /// </summary>
        public DTOCommandResultDTOVehicles()
        {
          // This is the constructor used when Newtonsoft.Json reads a response. Properties absent
          // from the JSON remain null.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DTOCommandResultDTOVehicles
        /// class.
        /// </summary>
        /// <param name="entityData">The result of the command execution, in
        /// case it is successful</param>
        /// <param name="code">Status code, i.e Success or Failed</param>
        /// <param name="codeNo">Represents the numerical form of the
        /// status Code</param>
        /// <param name="message">The result message i.e. Error Stack in case
        /// execution has failed</param>
        public DTOCommandResultDTOVehicles(DTOVehicles entityData = default(DTOVehicles), string code = default(string), int? codeNo = default(int?), int? responseStatusCode = default(int?), string message = default(string))
        {
            EntityData = entityData;
            Code = code;
            CodeNo = codeNo;
            ResponseStatusCode = responseStatusCode;
            Message = message;
            // CustomInit must stay last so partial customization sees the assigned values. It
            // compiles to nothing when unimplemented.
            CustomInit();
        }

        /// <summary>
        /// Partial method that is called within the constructore so the
        /// class can be easily inherited and customized.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// These JSON names are the contract. Changing a string breaks round-tripping of that field
        /// with the service.
        /// </summary>
        [JsonProperty(PropertyName = "entityData")]
        public DTOVehicles EntityData { get; set; }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        /// <summary>
        /// Both numeric fields are nullable, so a missing value reads as null instead of 0.
        /// </summary>
        [JsonProperty(PropertyName = "codeNo")]
        public int? CodeNo { get; set; }

        [JsonProperty(PropertyName = "responseStatusCode")]
        public int? ResponseStatusCode { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }
    }
}
