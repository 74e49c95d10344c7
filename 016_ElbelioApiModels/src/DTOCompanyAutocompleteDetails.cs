/*
 * Carries company contact details between JSON and C#. Newtonsoft.Json reads and writes each
 * property under the camelCase key named in its JsonProperty attribute. Both constructors end by
 * calling the partial CustomInit hook. The second constructor first copies its named, all-optional
 * arguments into the matching properties, so any argument left out stays null. The two addresses
 * are nested DTOAddress objects, serialized as child JSON objects.
 */
namespace Elbelio.Api.Models
{
    using Newtonsoft.Json;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime;

    public partial class DTOCompanyAutocompleteDetails
    {
        /// <summary>
        /// Initializes a new instance of the DTOCompanyAutocompleteDetails class.
        /// </summary>
        public DTOCompanyAutocompleteDetails()
        {
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DTOCompanyAutocompleteDetails class.
        /// </summary>
        public DTOCompanyAutocompleteDetails(string emailAddress = default(string), string phone = default(string), string website = default(string), string taxNumber = default(string), DTOAddress physicalAddress = default(DTOAddress), DTOAddress postalAddress = default(DTOAddress), string id = default(string), string name = default(string), string nzbn = default(string))
        {
            // Each assignment goes straight through the auto-property setter with no checks, so
            // empty strings and nulls are kept as given.
            EmailAddress = emailAddress;
            Phone = phone;
            Website = website;
            TaxNumber = taxNumber;
            PhysicalAddress = physicalAddress;
            PostalAddress = postalAddress;
            Id = id;
            Name = name;
            Nzbn = nzbn;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "emailAddress")]
        public string EmailAddress { get; set; }

        [JsonProperty(PropertyName = "phone")]
        public string Phone { get; set; }

        [JsonProperty(PropertyName = "website")]
        public string Website { get; set; }

        [JsonProperty(PropertyName = "taxNumber")]
        public string TaxNumber { get; set; }

        /// <summary>
        /// The JSON key, not the C# name, is what goes over the wire. Renaming the property keeps
        /// the format, but changing the PropertyName string changes it.
        /// </summary>
        [JsonProperty(PropertyName = "physicalAddress")]
        public DTOAddress PhysicalAddress { get; set; }

        [JsonProperty(PropertyName = "postalAddress")]
        public DTOAddress PostalAddress { get; set; }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "nzbn")]
        public string Nzbn { get; set; }

    }
}
