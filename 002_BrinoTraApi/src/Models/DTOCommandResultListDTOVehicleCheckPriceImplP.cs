namespace BrinoTra.Api.Models
{
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Encapsulates the result of the corresponding command.
    /// </summary>
    public partial class DTOCommandResultListDTOVehicleCheckPrice
    {
        /// <summary>
        /// Initializes a new instance of the
        /// DTOCommandResultListDTOVehicleCheckPrice class.
        /// </summary>
        public DTOCommandResultListDTOVehicleCheckPrice()
        {
          // Used by Newtonsoft.Json when reading responses. An omitted entityData gives a null
          // list, not an empty one.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// DTOCommandResultListDTOVehicleCheckPrice class.
        /// </summary>
        /// <param name="entityData">The result of the command execution, in
        /// case it is successful</param>
        /// <param name="code">Status code, i.e Success or Failed</param>
        /// <param name="codeNo">Represents the numerical form of the
        /// status Code</param>
        /// <param name="message">The result message i.e. Error Stack in case
        /// execution has failed</param>
        public DTOCommandResultListDTOVehicleCheckPrice(IList<DTOVehicleCheckPrice> entityData = default(IList<DTOVehicleCheckPrice>), string code = default(string), int? codeNo = default(int?), int? responseStatusCode = default(int?), string message = default(string))
        {
            // The list reference is kept as passed. Null and empty are separate states that
            // callers must both handle.
            EntityData = entityData;
            Code = code;
            CodeNo = codeNo;
            ResponseStatusCode = responseStatusCode;
            Message = message;
            // CustomInit is last so partial customization sees the final values. It compiles away
            // when unimplemented.
            CustomInit();
        }

        /// <summary>
        /// Partial method that is called within the constructore so the
        /// class can be easily inherited and customized.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The wire name "entityData" must match the service. Otherwise the price list always reads
        /// as null.
        /// </summary>
        [JsonProperty(PropertyName = "entityData")]
        public IList<DTOVehicleCheckPrice> EntityData { get; set; }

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
