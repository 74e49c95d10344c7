/*
 * Carries a user account's contact and name fields as five string properties for JSON through
 * Newtonsoft.Json, keyed by the camelCase names in the JsonProperty attributes. Nothing checks
 * format or presence. Json.NET fills instances through the parameterless constructor, while the
 * other constructor sets any subset by named argument and leaves the rest null.
 */
using System.Net.Http;
using System.Net.Http.Headers;

using Newtonsoft.Json.Converters;
using Microsoft.Rest;
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    public class DTOUserAccount
    {
        public DTOUserAccount() { }

        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="email")]
        public string Email { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="mobile")]
        public string Mobile { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="username")]
        public string Username { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="firstName")]
        public string FirstName { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="lastName")]
        public string LastName { get; set; }
        /// <summary>
        /// With no arguments this gives the same result as the parameterless constructor: all five
        /// properties stay null.
        /// </summary>
        public DTOUserAccount(string email = default(string), string mobile = default(string), string username = default(string), string firstName = default(string), string lastName = default(string))
        {
            Email = email;
            Mobile = mobile;
            Username = username;
            FirstName = firstName;
            LastName = lastName;
        }
    }
}
