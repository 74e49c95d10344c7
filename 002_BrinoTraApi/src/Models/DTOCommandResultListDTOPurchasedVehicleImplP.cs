namespace BrinoTra.Api.Models
{
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Encapsulates the result of the corresponding command.
    /// </summary>
    public partial class DTOCommandResultListDTOPurchasedVehicle
    {
        /// <summary>
        /// Initializes a new instance of the
        /// DTOCommandResultListDTOPurchasedVehicle class.
        /// </summary>
        public DTOCommandResultListDTOPurchasedVehicle()
        {
          // Deserialization uses this constructor. If the response omits entityData, the list
          // stays null rather than empty.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// DTOCommandResultListDTOPurchasedVehicle class.
        /// </summary>
        /// <param name="entityData">The result of the command execution, in
        /// case it is successful</param>
        /// <param name="code">Status code, i.e Success or Failed</param>
        /// <param name="codeNo">Represents the numerical form of the
        /// status Code</param>
        /// <param name="message">The result message i.e. Error Stack in case
        /// execution has failed</param>
        public DTOCommandResultListDTOPurchasedVehicle(IList<DTOPurchasedVehicle> entityData = default(IList<DTOPurchasedVehicle>), string code = default(string), int? codeNo = default(int?), int? responseStatusCode = default(int?), string message = default(string))
        {
            // The passed list is assigned by reference. A null list and a zero-item list are
            // distinct, and both must be handled before iterating.
            EntityData = entityData;
            Code = code;
            CodeNo = codeNo;
            ResponseStatusCode = responseStatusCode;
            Message = message;
            // CustomInit runs last so any partial customization sees all assigned values. With no
            // body, the call disappears.
            CustomInit();
        }

        /// <summary>
        /// Partial method that is called within the constructore so the
        /// class can be easily inherited and customized.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The attribute strings are the contract with the service. Editing one breaks that field
        /// on read and write.
        /// </summary>
        [JsonProperty(PropertyName = "entityData")]
        public IList<DTOPurchasedVehicle> EntityData { get; set; }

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
