namespace BrinoTra.Api.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Encapsulates the result of the corresponding command.
    /// </summary>
    public partial class DTOCommandResultDTOVehicleComment
    {
        /// <summary>
        /// Initializes a new instance of the
        /// DTOCommandResultDTOVehicleComment class.
        /// </summary>
        public DTOCommandResultDTOVehicleComment()
        {
          // Deserialization goes through this constructor and then the setters. A response without
          // a given field leaves that property null.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// DTOCommandResultDTOVehicleComment class.
        /// </summary>
        /// <param name="entityData">The result of the command execution, in
        /// case it is successful</param>
        /// <param name="code">Status code, i.e Success or Failed</param>
        /// <param name="codeNo">Represents the numerical form of the
        /// status Code</param>
        /// <param name="message">The result message i.e. Error Stack in case
        /// execution has failed</param>
        public DTOCommandResultDTOVehicleComment(DTOVehicleComment entityData = default(DTOVehicleComment), string code = default(string), int? codeNo = default(int?), int? responseStatusCode = default(int?), string message = default(string))
        {
            EntityData = entityData;
            Code = code;
            CodeNo = codeNo;
            ResponseStatusCode = responseStatusCode;
            Message = message;
            // Running CustomInit after the assignments lets a partial implementation adjust or
            // validate the stored values.
            CustomInit();
        }

        /// <summary>
        /// Partial method that is called within the constructore so the
        /// class can be easily inherited and customized.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The JSON names must match the service exactly. Altering "entityData" or the others
        /// silently leaves these properties null on read.
        /// </summary>
        [JsonProperty(PropertyName = "entityData")]
        public DTOVehicleComment EntityData { get; set; }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        /// <summary>
        /// Nullable on purpose, because an absent codeNo must read as null rather than being
        /// confused with a real 0.
        /// </summary>
        [JsonProperty(PropertyName = "codeNo")]
        public int? CodeNo { get; set; }

        [JsonProperty(PropertyName = "responseStatusCode")]
        public int? ResponseStatusCode { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }
    }
}
