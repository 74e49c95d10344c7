namespace BrinoTra.Api.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Encapsulates the result of the corresponding command.
    /// </summary>
    public partial class DTOCommandResultDTOVehicleCheckVehicle
    {
        /// <summary>
        /// Initializes a new instance of the
        /// DTOCommandResultDTOVehicleCheckVehicle class.
        /// </summary>
        public DTOCommandResultDTOVehicleCheckVehicle()
        {
          // This is the constructor Newtonsoft.Json uses during deserialization. Each property
          // keeps null until its JSON field is read.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// DTOCommandResultDTOVehicleCheckVehicle class.
        /// </summary>
        /// <param name="entityData">The result of the command execution, in
        /// case it is successful</param>
        /// <param name="code">Status code, i.e Success or Failed</param>
        /// <param name="codeNo">Represents the numerical form of the
        /// status Code</param>
        /// <param name="message">The result message i.e. Error Stack in case
        /// execution has failed</param>
        public DTOCommandResultDTOVehicleCheckVehicle(DTOVehicleCheckVehicle entityData = default(DTOVehicleCheckVehicle), string code = default(string), int? codeNo = default(int?), int? responseStatusCode = default(int?), string message = default(string))
        {
            EntityData = entityData;
            Code = code;
            CodeNo = codeNo;
            ResponseStatusCode = responseStatusCode;
            Message = message;
            // CustomInit comes after all assignments so custom setup can rely on them. It is a
            // no-op that the compiler removes if no partial body exists.
            CustomInit();
        }

        /// <summary>
        /// Partial method that is called within the constructore so the
        /// class can be easily inherited and customized.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The attribute strings, not the property names, define the JSON shape. Editing a string
        /// here changes what the client sends and accepts.
        /// </summary>
        [JsonProperty(PropertyName = "entityData")]
        public DTOVehicleCheckVehicle EntityData { get; set; }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        /// <summary>
        /// A null CodeNo means the field was absent, which is distinct from a code of 0.
        /// </summary>
        [JsonProperty(PropertyName = "codeNo")]
        public int? CodeNo { get; set; }

        [JsonProperty(PropertyName = "responseStatusCode")]
        public int? ResponseStatusCode { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }
    }
}
