/*
 * Represents a contact as a JSON object whose summary, addresses, general and administration parts
 * are nested DTO objects, so Newtonsoft.Json reads and writes them as child objects under the keys
 * named in the attributes. The class and type values are plain strings, with no check on their
 * content. The full constructor copies its optional arguments and then calls CustomInit.
 */
namespace Elbelio.Api.Models
{
    using Newtonsoft.Json;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime;

    public partial class DTOContact
    {
        /// <summary>
        /// Initializes a new instance of the DTOContact class.
        /// </summary>
        public DTOContact()
        {
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DTOContact class.
        /// </summary>
        public DTOContact(string contactClass = default(string), string contactType = default(string), DTOContactSummary contactSummary = default(DTOContactSummary), DTOContactAddresses contactAddresses = default(DTOContactAddresses), DTOContactGeneral contactGeneral = default(DTOContactGeneral), DTOContactAdministration contactAdministration = default(DTOContactAdministration), System.Guid? id = default(System.Guid?))
        {
            ContactClass = contactClass;
            ContactType = contactType;
            ContactSummary = contactSummary;
            ContactAddresses = contactAddresses;
            ContactGeneral = contactGeneral;
            ContactAdministration = contactAdministration;
            Id = id;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "contactClass")]
        public string ContactClass { get; set; }

        [JsonProperty(PropertyName = "contactType")]
        public string ContactType { get; set; }

        /// <summary>
        /// Any nested part may be null, either from an omitted constructor argument or a missing
        /// JSON key, so code reading its fields must check for null first.
        /// </summary>
        [JsonProperty(PropertyName = "contactSummary")]
        public DTOContactSummary ContactSummary { get; set; }

        [JsonProperty(PropertyName = "contactAddresses")]
        public DTOContactAddresses ContactAddresses { get; set; }

        [JsonProperty(PropertyName = "contactGeneral")]
        public DTOContactGeneral ContactGeneral { get; set; }

        [JsonProperty(PropertyName = "contactAdministration")]
        public DTOContactAdministration ContactAdministration { get; set; }

        /// <summary>
        /// The Id is nullable, so a contact built with the default constructor or without an id
        /// argument has no Id.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public System.Guid? Id { get; set; }

    }
}
