namespace BrinoTra.Api.Models
{
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Encapsulates the result of the corresponding command.
    /// </summary>
    public partial class DTOCommandResultListDTOLookupInternal
    {
        /// <summary>
        /// Initializes a new instance of the
        /// DTOCommandResultListDTOLookupInternal class.
        /// </summary>
        public DTOCommandResultListDTOLookupInternal()
        {
          // Newtonsoft.Json constructs through here and then sets properties. A missing entityData
          // leaves the list null, not empty.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// DTOCommandResultListDTOLookupInternal class.
        /// </summary>
        /// <param name="entityData">The result of the command execution, in
        /// case it is successful</param>
        /// <param name="code">Status code, i.e Success or Failed</param>
        /// <param name="codeNo">Represents the numerical form of the
        /// status Code</param>
        /// <param name="message">The result message i.e. Error Stack in case
        /// execution has failed</param>
        public DTOCommandResultListDTOLookupInternal(IList<DTOLookupInternal> entityData = default(IList<DTOLookupInternal>), string code = default(string), int? codeNo = default(int?), int? responseStatusCode = default(int?), string message = default(string))
        {
            // The list reference is stored as passed. Null and an empty list stay different
            // states, so callers must handle both before enumerating.
            EntityData = entityData;
            Code = code;
            CodeNo = codeNo;
            ResponseStatusCode = responseStatusCode;
            Message = message;
            // CustomInit comes after all assignments so a partial implementation sees the final
            // list and status.
            CustomInit();
        }

        /// <summary>
        /// Partial method that is called within the constructore so the
        /// class can be easily inherited and customized.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The JSON names define the wire shape. Changing "entityData" stops the list from being
        /// read.
        /// </summary>
        [JsonProperty(PropertyName = "entityData")]
        public IList<DTOLookupInternal> EntityData { get; set; }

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
