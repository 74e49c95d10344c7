namespace BrinoTra.Api.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Encapsulates the result of the corresponding command.
    /// </summary>
    public partial class DTOCommandResultInt32
    {
        /// <summary>
        /// Initializes a new instance of the DTOCommandResultInt32 class.
        /// </summary>
        public DTOCommandResultInt32()
        {
          // Used by Newtonsoft.Json on deserialization. EntityData stays null unless the JSON
          // carries it.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DTOCommandResultInt32 class.
        /// </summary>
        /// <param name="entityData">The result of the command execution, in
        /// case it is successful</param>
        /// <param name="code">Status code, i.e Success or Failed</param>
        /// <param name="codeNo">Represents the numerical form of the
        /// status Code</param>
        /// <param name="message">The result message i.e. Error Stack in case
        /// execution has failed</param>
        public DTOCommandResultInt32(int? entityData = default(int?), string code = default(string), int? codeNo = default(int?), int? responseStatusCode = default(int?), string message = default(string))
        {
            // EntityData is int?, so a missing payload (null) is distinct from a returned 0. For
            // example, a count of 0 and no value read differently.
            EntityData = entityData;
            Code = code;
            CodeNo = codeNo;
            ResponseStatusCode = responseStatusCode;
            Message = message;
            // CustomInit runs after assignment so custom code sees these values. It is removed if
            // there is no partial body.
            CustomInit();
        }

        /// <summary>
        /// Partial method that is called within the constructore so the
        /// class can be easily inherited and customized.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The string "entityData" is the wire name. Altering it leaves this value null on every
        /// read.
        /// </summary>
        [JsonProperty(PropertyName = "entityData")]
        public int? EntityData { get; set; }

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
