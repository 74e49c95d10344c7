using System;
using Microsoft.Rest;
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    /// <summary>
    /// Outgoing e-mail. To, Cc and Bcc are single strings, and nothing here splits or checks them
    /// as address lists.
    /// </summary>
    public class DTOEmail
    {
        /// <summary>
        /// Initializes a new instance of the DTOEmail class.
        /// </summary>
        public DTOEmail()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOEmail class.
        /// </summary>
        public DTOEmail(string to = default(string), string cc = default(string), string bcc = default(string), string subject = default(string), string body = default(string), System.Guid? replyTo = default(System.Guid?), string replyToOverride = default(string))
        {
            To = to;
            Cc = cc;
            Bcc = bcc;
            Subject = subject;
            Body = body;
            // ReplyTo is a Guid id, not an address. ReplyToOverride is a separate text field that
            // can be set alongside it.
            ReplyTo = replyTo;
            ReplyToOverride = replyToOverride;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "to")]
        public string To { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "cc")]
        public string Cc { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "bcc")]
        public string Bcc { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "subject")]
        public string Subject { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "body")]
        public string Body { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "replyTo")]
        public System.Guid? ReplyTo { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "replyToOverride")]
        public string ReplyToOverride { get; set; }
    }
}
