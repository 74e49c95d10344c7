/*
 * Holds a user record as plain data for JSON exchange through Newtonsoft.Json. Each property
 * carries a JsonProperty name that fixes the camelCase key written and read, and no member
 * validates or derives anything. Json.NET builds instances through the public parameterless
 * constructor and then fills properties one by one. Code can instead use the optional-argument
 * constructor to set any subset in one call, and every value not given stays null.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;

using Newtonsoft.Json.Converters;
using Microsoft.Rest;
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    public class DTOUser
    {
        /// <summary>
        /// Json.NET uses this constructor when deserializing, since it prefers a public
        /// parameterless constructor over the optional-argument one. It leaves every property null,
        /// so a JSON object without an "email" key yields Email == null.
        /// </summary>
        public DTOUser() { }

        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="lastKnownDatabaseVersion")]
        public string LastKnownDatabaseVersion { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="lastReceivedDatabaseVersionDate")]
        public DateTime? LastReceivedDatabaseVersionDate { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="ownerId")]
        public Guid? OwnerId { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="ownerCompanyId")]
        public Guid? OwnerCompanyId { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="mcDbVersion")]
        public string McDbVersion { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="initials")]
        public string Initials { get; set; }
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
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="email")]
        public string Email { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="userRoles")]
        public IList<DTOLookupExternal> UserRoles { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="mfaFlags")]
        public IList<string> MfaFlags { get; set; }
        /// <summary>
        /// Every parameter defaults to null, so named arguments set only what is passed: new
        /// DTOUser(initials: "AB") leaves the other ten properties null, including both version
        /// fields, both Guid ids and both lists.
        /// </summary>
        public DTOUser(string lastKnownDatabaseVersion = default(string), DateTime? lastReceivedDatabaseVersionDate = default(DateTime?), Guid? ownerId = default(Guid?), Guid? ownerCompanyId = default(Guid?), string mcDbVersion = default(string), string initials = default(string), string firstName = default(string), string lastName = default(string), string email = default(string), IList<DTOLookupExternal> userRoles = default(IList<DTOLookupExternal>), IList<string> mfaFlags = default(IList<string>))
        {
            LastKnownDatabaseVersion = lastKnownDatabaseVersion;
            LastReceivedDatabaseVersionDate = lastReceivedDatabaseVersionDate;
            OwnerId = ownerId;
            OwnerCompanyId = ownerCompanyId;
            McDbVersion = mcDbVersion;
            Initials = initials;
            FirstName = firstName;
            LastName = lastName;
            Email = email;
            // UserRoles and MfaFlags keep the caller's list instances rather than copies, so later
            // changes to those lists show through this object.
            UserRoles = userRoles;
            MfaFlags = mfaFlags;
        }
    }
}
