using System;
using Microsoft.Rest;
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    /// <summary>
    /// Sender identity, made of an id, an address and a display name, all copied as given.
    /// </summary>
    public class DTOEmailAddress
    {
        /// <summary>
        /// Initializes a new instance of the DTOEmailAddress class.
        /// </summary>
        public DTOEmailAddress()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOEmailAddress class.
        /// </summary>
        public DTOEmailAddress(System.Guid? id = default(System.Guid?), string emailAddress = default(string), string senderName = default(string))
        {
            Id = id;
            EmailAddress = emailAddress;
            SenderName = senderName;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public System.Guid? Id { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "emailAddress")]
        public string EmailAddress { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "senderName")]
        public string SenderName { get; set; }
    }
}
