/*
 * Holds one account record for JSON transfer: an id, a name, web-app metadata and dealership
 * extension lists, a login name and password, and an active flag. Each property is tied to a fixed
 * camelCase JSON key through JsonProperty, so the wire format depends on those strings and not on
 * the C# names. Callers either use the empty constructor and set properties, or pass any subset of
 * named arguments to the second constructor. Any argument left out stays null.
 */
namespace BrinoTra.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public class DTODZAccountDealershipsPayload
    {
        /// <summary>
        /// Initializes a new instance of the DTODZAccountDealershipsPayload class.
        /// </summary>
        public DTODZAccountDealershipsPayload() { }

        /// <summary>
        /// Initializes a new instance of the DTODZAccountDealershipsPayload class.
        /// </summary>
        public DTODZAccountDealershipsPayload(System.Guid? zenvovoId = default(System.Guid?), string name = default(string), System.Collections.Generic.IList<DTOWebAppMetaDataPayload> accountWebAppsMetaData = default(System.Collections.Generic.IList<DTOWebAppMetaDataPayload>), System.Collections.Generic.IList<DTODealershipExtensionData> dealershipExtensionData = default(System.Collections.Generic.IList<DTODealershipExtensionData>), string dzUserName = default(string), string dzPassword = default(string), bool? active = default(bool?))
        {
            // The id is a nullable Guid, so an omitted id stays null rather than becoming
            // Guid.Empty.
            ZenvovoId = zenvovoId;
            Name = name;
            // Both lists are kept as the references passed in and are not copied, so later changes
            // to the caller's list show through this object.
            AccountWebAppsMetaData = accountWebAppsMetaData;
            DealershipExtensionData = dealershipExtensionData;
            DzUserName = dzUserName;
            DzPassword = dzPassword;
            Active = active;
        }

        [JsonProperty(PropertyName = "zenvovoId")]
        public System.Guid? ZenvovoId { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "accountWebAppsMetaData")]
        public System.Collections.Generic.IList<DTOWebAppMetaDataPayload> AccountWebAppsMetaData { get; set; }

        [JsonProperty(PropertyName = "dealershipExtensionData")]
        public System.Collections.Generic.IList<DTODealershipExtensionData> DealershipExtensionData { get; set; }

        [JsonProperty(PropertyName = "dzUserName")]
        public string DzUserName { get; set; }

        [JsonProperty(PropertyName = "dzPassword")]
        public string DzPassword { get; set; }

        /// <summary>
        /// A null Active means the flag was never given, which this object keeps apart from an
        /// explicit false.
        /// </summary>
        [JsonProperty(PropertyName = "active")]
        public bool? Active { get; set; }

    }
}
