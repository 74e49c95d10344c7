namespace BrinoTra.Api.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Encapsulates the result of the corresponding command.
    /// </summary>
    public partial class DTOCommandResultString
    {
        /// <summary>
        /// Initializes a new instance of the DTOCommandResultString class.
        /// </summary>
        public DTOCommandResultString()
        {
          // Used by Newtonsoft.Json during deserialization. Every property stays null until its
          // field appears in the JSON.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DTOCommandResultString class.
        /// </summary>
        /// <param name="entityData">The result of the command execution, in
        /// case it is successful</param>
        /// <param name="code">Status code, i.e Success or Failed</param>
        /// <param name="codeNo">Represents the numerical form of the
        /// status Code</param>
        /// <param name="message">The result message i.e. Error Stack in case
        /// execution has failed</param>
        public DTOCommandResultString(string entityData = default(string), string code = default(string), int? codeNo = default(int?), int? responseStatusCode = default(int?), string message = default(string))
        {
            // EntityData is a plain string, so null (field absent) and an empty string are
            // distinct values.
            EntityData = entityData;
            Code = code;
            CodeNo = codeNo;
            ResponseStatusCode = responseStatusCode;
            Message = message;
            // CustomInit runs after the assignments so a partial implementation can see them.
            // Without a body, it is dropped.
            CustomInit();
        }

        /// <summary>
        /// Partial method that is called within the constructore so the
        /// class can be easily inherited and customized.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The wire name "entityData" is the contract. Changing it leaves EntityData null on every
        /// response.
        /// </summary>
        [JsonProperty(PropertyName = "entityData")]
        public string EntityData { get; set; }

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
