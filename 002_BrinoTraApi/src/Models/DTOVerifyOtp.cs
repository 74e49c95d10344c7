using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    /// <summary>
    /// Verify OTP request payload
    /// </summary>
    public class DTOVerifyOtp
    {
        /// <summary>
        /// Initializes a new instance of the DTOVerifyOtp class.
        /// </summary>
        public DTOVerifyOtp() { }

        /// <summary>
        /// Initializes a new instance of the DTOVerifyOtp class.
        /// </summary>
        public DTOVerifyOtp(string ipAddress = default(string), string otp = default(string), string clientId = default(string), string clientSecret = default(string))
        {
            // Request body for OTP verification; every field is sent as a string, and unset fields
            // stay null.
            IpAddress = ipAddress;
            Otp = otp;
            ClientId = clientId;
            ClientSecret = clientSecret;
        }

        [JsonProperty(PropertyName = "ipAddress")]
        public string IpAddress { get; set; }

        [JsonProperty(PropertyName = "otp")]
        public string Otp { get; set; }

        [JsonProperty(PropertyName = "clientId")]
        public string ClientId { get; set; }

        /// <summary>
        /// The client secret is sent in the JSON body, so keep it out of logs of this object.
        /// </summary>
        [JsonProperty(PropertyName = "clientSecret")]
        public string ClientSecret { get; set; }
    }
}
