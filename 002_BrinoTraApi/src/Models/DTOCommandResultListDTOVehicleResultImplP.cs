namespace BrinoTra.Api.Models
{
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Encapsulates the result of the corresponding command.
    /// </summary>
    public partial class DTOCommandResultListDTOVehicleResult
    {
        /// <summary>
        /// Initializes a new instance of the
        /// DTOCommandResultListDTOVehicleResult class.
        /// </summary>
        public DTOCommandResultListDTOVehicleResult()
        {
          // Newtonsoft.Json constructs here and then sets properties. An absent entityData leaves
          // the list null.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// DTOCommandResultListDTOVehicleResult class.
        /// </summary>
        /// <param name="entityData">The result of the command execution, in
        /// case it is successful</param>
        /// <param name="code">Status code, i.e Success or Failed</param>
        /// <param name="codeNo">Represents the numerical form of the
        /// status Code</param>
        /// <param name="message">The result message i.e. Error Stack in case
        /// execution has failed</param>
        public DTOCommandResultListDTOVehicleResult(IList<DTOVehicleResult> entityData = default(IList<DTOVehicleResult>), string code = default(string), int? codeNo = default(int?), int? responseStatusCode = default(int?), string message = default(string))
        {
            // The list reference is stored as passed. A null list and an empty list are separate
            // cases for callers.
            EntityData = entityData;
            Code = code;
            CodeNo = codeNo;
            ResponseStatusCode = responseStatusCode;
            Message = message;
            // CustomInit must follow all assignments so partial code sees final values. It
            // compiles away when unimplemented.
            CustomInit();
        }

        /// <summary>
        /// Partial method that is called within the constructore so the
        /// class can be easily inherited and customized.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The JSON name must match the service. Changing it leaves the results list null on read.
        /// </summary>
        [JsonProperty(PropertyName = "entityData")]
        public IList<DTOVehicleResult> EntityData { get; set; }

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
