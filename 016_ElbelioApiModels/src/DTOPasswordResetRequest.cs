namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    
    public partial class DTOPasswordResetRequest
    {
        /// <summary>
        /// Initializes a new instance of the DTOPasswordResetRequest class.
        /// </summary>
        public DTOPasswordResetRequest()
        {
            // CustomInit is removed by the compiler when no other part of this partial class
            // implements it.
            CustomInit();
        }
    
        /// <summary>
        /// Initializes a new instance of the DTOPasswordResetRequest class.
        /// </summary>
        public DTOPasswordResetRequest(int? customerNumber = default(int?), string username = default(string), System.Guid? clientId = default(System.Guid?), string authenticationCode = default(string), string codeVerifier = default(string))
        {
            // All fields are optional at this level; any requirement that some be present is not
            // enforced by this class.
            CustomerNumber = customerNumber;
            Username = username;
            ClientId = clientId;
            AuthenticationCode = authenticationCode;
            CodeVerifier = codeVerifier;
            // CustomInit runs after the assignments so an implementation can set defaults for
            // anything passed as null.
            CustomInit();
        }
    
        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();
    
        /// <summary>
        /// Gets or sets customerNumber.
        /// </summary>
        [JsonProperty(PropertyName = "customerNumber")]
        public int? CustomerNumber { get; set; }
    
        /// <summary>
        /// Gets or sets username.
        /// </summary>
        [JsonProperty(PropertyName = "username")]
        public string Username { get; set; }
    
        /// <summary>
        /// Gets or sets clientId.
        /// </summary>
        [JsonProperty(PropertyName = "clientId")]
        public System.Guid? ClientId { get; set; }
    
        /// <summary>
        /// Gets or sets authenticationCode.
        /// </summary>
        [JsonProperty(PropertyName = "authenticationCode")]
        public string AuthenticationCode { get; set; }
    
        /// <summary>
        /// Gets or sets codeVerifier.
        /// </summary>
        [JsonProperty(PropertyName = "codeVerifier")]
        public string CodeVerifier { get; set; }
    }
}
