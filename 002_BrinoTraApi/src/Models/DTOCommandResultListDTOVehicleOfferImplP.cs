namespace BrinoTra.Api.Models
{
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Encapsulates the result of the corresponding command.
    /// </summary>
    public partial class DTOCommandResultListDTOVehicleOffer
    {
        /// <summary>
        /// Initializes a new instance of the
        /// DTOCommandResultListDTOVehicleOffer class.
        /// </summary>
        public DTOCommandResultListDTOVehicleOffer()
        {
          // Deserialization goes through here. A missing entityData yields null rather than an
          // empty list.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// DTOCommandResultListDTOVehicleOffer class.
        /// </summary>
        /// <param name="entityData">The result of the command execution, in
        /// case it is successful</param>
        /// <param name="code">Status code, i.e Success or Failed</param>
        /// <param name="codeNo">Represents the numerical form of the
        /// status Code</param>
        /// <param name="message">The result message i.e. Error Stack in case
        /// execution has failed</param>
        public DTOCommandResultListDTOVehicleOffer(IList<DTOVehicleOffer> entityData = default(IList<DTOVehicleOffer>), string code = default(string), int? codeNo = default(int?), int? responseStatusCode = default(int?), string message = default(string))
        {
            // The list is kept by reference. Null and empty stay distinct, so check for null
            // before counting offers.
            EntityData = entityData;
            Code = code;
            CodeNo = codeNo;
            ResponseStatusCode = responseStatusCode;
            Message = message;
            // CustomInit comes last so partial customization sees every assigned value.
            CustomInit();
        }

        /// <summary>
        /// Partial method that is called within the constructore so the
        /// class can be easily inherited and customized.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The attribute string defines the wire name. Editing it breaks reading of the offers
        /// list.
        /// </summary>
        [JsonProperty(PropertyName = "entityData")]
        public IList<DTOVehicleOffer> EntityData { get; set; }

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
