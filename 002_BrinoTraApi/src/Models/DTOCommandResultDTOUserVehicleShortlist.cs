/*
 * Holds one DTOUserVehicleShortlist result together with a text code, a numeric code and a
 * message, each read from and written to the JSON key named in its Newtonsoft.Json attribute. Any
 * member that is not set stays null.
 */
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOCommandResultDTOUserVehicleShortlist
    {
        /// <summary>
        /// Initializes a new instance of the DTOCommandResultDTOUserVehicleShortlist
        /// class.
        /// </summary>
        public DTOCommandResultDTOUserVehicleShortlist() { }

        /// <summary>
        /// Initializes a new instance of the DTOCommandResultDTOUserVehicleShortlist
        /// class.
        /// </summary>
        public DTOCommandResultDTOUserVehicleShortlist(string code = null, int? codeNo = null, string message = null, DTOUserVehicleShortlist entityData = null)
        {
            // Every parameter defaults to null, so a call that passes only code leaves CodeNo,
            // Message and EntityData null, the same as the parameterless constructor.
            Code = code;
            CodeNo = codeNo;
            Message = message;
            EntityData = entityData;
        }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "codeNo")]
        public int? CodeNo { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

        /// <summary>
        /// Holds a single shortlist entry rather than a list.
        /// </summary>
        [JsonProperty(PropertyName = "entityData")]
        public DTOUserVehicleShortlist EntityData { get; set; }

    }
}
