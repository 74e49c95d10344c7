/*
 * Holds a physical and a postal address side by side. Each has free-text lines, suburb, post code
 * and country caption, city and country Guids, preformatted single-line and multiline text, and
 * the city and country as nested lookup objects. Newtonsoft.Json maps every property to the
 * camelCase key in its attribute. The full constructor assigns its twenty-five optional arguments
 * and then calls CustomInit. Nothing in this class derives one field from another.
 */
namespace Elbelio.Api.Models
{
    using Newtonsoft.Json;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime;

    public partial class DTOContactAddresses
    {
        /// <summary>
        /// Initializes a new instance of the DTOContactAddresses class.
        /// </summary>
        public DTOContactAddresses()
        {
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DTOContactAddresses class.
        /// </summary>
        public DTOContactAddresses(string physicalAddress1 = default(string), string physicalAddress2 = default(string), string physicalAddress3 = default(string), string physicalSuburb = default(string), System.Guid? physicalCityId = default(System.Guid?), string physicalPostCode = default(string), string physicalCountryCaption = default(string), System.Guid? physicalCountryId = default(System.Guid?), string physicalAddressSingleLine = default(string), string physicalAddressMultiline = default(string), bool? isSameAddress = default(bool?), string postalAddress1 = default(string), string postalAddress2 = default(string), string postalAddress3 = default(string), string postalSuburb = default(string), System.Guid? postalCityId = default(System.Guid?), string postalPostCode = default(string), string postalCountryCaption = default(string), System.Guid? postalCountryId = default(System.Guid?), string postalAddressSingleline = default(string), string postalAddressMultiline = default(string), DTOLookupExternal physicalCity = default(DTOLookupExternal), DTOCountry physicalCountry = default(DTOCountry), DTOLookupExternal postalCity = default(DTOLookupExternal), DTOCountry postalCountry = default(DTOCountry))
        {
            // The three address lines are kept separately; this class does not join them into
            // PhysicalAddressSingleLine or PhysicalAddressMultiline.
            PhysicalAddress1 = physicalAddress1;
            PhysicalAddress2 = physicalAddress2;
            PhysicalAddress3 = physicalAddress3;
            PhysicalSuburb = physicalSuburb;
            // PhysicalCityId and the PhysicalCity object are set from separate arguments, so one
            // can be present while the other is null, or they can name different cities.
            PhysicalCityId = physicalCityId;
            PhysicalPostCode = physicalPostCode;
            PhysicalCountryCaption = physicalCountryCaption;
            PhysicalCountryId = physicalCountryId;
            PhysicalAddressSingleLine = physicalAddressSingleLine;
            PhysicalAddressMultiline = physicalAddressMultiline;
            // IsSameAddress is only stored. Setting it to true does not copy the physical fields
            // into the postal ones.
            IsSameAddress = isSameAddress;
            PostalAddress1 = postalAddress1;
            PostalAddress2 = postalAddress2;
            PostalAddress3 = postalAddress3;
            PostalSuburb = postalSuburb;
            PostalCityId = postalCityId;
            PostalPostCode = postalPostCode;
            PostalCountryCaption = postalCountryCaption;
            PostalCountryId = postalCountryId;
            PostalAddressSingleline = postalAddressSingleline;
            PostalAddressMultiline = postalAddressMultiline;
            PhysicalCity = physicalCity;
            PhysicalCountry = physicalCountry;
            PostalCity = postalCity;
            PostalCountry = postalCountry;
            // CustomInit runs after all twenty-five assignments, so an implementation of it can
            // read or replace any of them.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "physicalAddress1")]
        public string PhysicalAddress1 { get; set; }

        [JsonProperty(PropertyName = "physicalAddress2")]
        public string PhysicalAddress2 { get; set; }

        [JsonProperty(PropertyName = "physicalAddress3")]
        public string PhysicalAddress3 { get; set; }

        [JsonProperty(PropertyName = "physicalSuburb")]
        public string PhysicalSuburb { get; set; }

        [JsonProperty(PropertyName = "physicalCityId")]
        public System.Guid? PhysicalCityId { get; set; }

        [JsonProperty(PropertyName = "physicalPostCode")]
        public string PhysicalPostCode { get; set; }

        [JsonProperty(PropertyName = "physicalCountryCaption")]
        public string PhysicalCountryCaption { get; set; }

        [JsonProperty(PropertyName = "physicalCountryId")]
        public System.Guid? PhysicalCountryId { get; set; }

        /// <summary>
        /// Kept as text exactly as received; line breaks inside PhysicalAddressMultiline survive a
        /// JSON round trip as escaped characters.
        /// </summary>
        [JsonProperty(PropertyName = "physicalAddressSingleLine")]
        public string PhysicalAddressSingleLine { get; set; }

        [JsonProperty(PropertyName = "physicalAddressMultiline")]
        public string PhysicalAddressMultiline { get; set; }

        /// <summary>
        /// Three states: true, false, or null when the key is missing or null in the JSON.
        /// </summary>
        [JsonProperty(PropertyName = "isSameAddress")]
        public bool? IsSameAddress { get; set; }

        [JsonProperty(PropertyName = "postalAddress1")]
        public string PostalAddress1 { get; set; }

        [JsonProperty(PropertyName = "postalAddress2")]
        public string PostalAddress2 { get; set; }

        [JsonProperty(PropertyName = "postalAddress3")]
        public string PostalAddress3 { get; set; }

        [JsonProperty(PropertyName = "postalSuburb")]
        public string PostalSuburb { get; set; }

        [JsonProperty(PropertyName = "postalCityId")]
        public System.Guid? PostalCityId { get; set; }

        [JsonProperty(PropertyName = "postalPostCode")]
        public string PostalPostCode { get; set; }

        [JsonProperty(PropertyName = "postalCountryCaption")]
        public string PostalCountryCaption { get; set; }

        [JsonProperty(PropertyName = "postalCountryId")]
        public System.Guid? PostalCountryId { get; set; }

        /// <summary>
        /// The JSON key here is postalAddressSingleline with a lower-case l, while the physical one
        /// is physicalAddressSingleLine. Both keys must stay as written to match the wire format.
        /// </summary>
        [JsonProperty(PropertyName = "postalAddressSingleline")]
        public string PostalAddressSingleline { get; set; }

        [JsonProperty(PropertyName = "postalAddressMultiline")]
        public string PostalAddressMultiline { get; set; }

        /// <summary>
        /// DTOLookupExternal is a nested object serialized under its own key, alongside the
        /// separate PhysicalCityId Guid.
        /// </summary>
        [JsonProperty(PropertyName = "physicalCity")]
        public DTOLookupExternal PhysicalCity { get; set; }

        [JsonProperty(PropertyName = "physicalCountry")]
        public DTOCountry PhysicalCountry { get; set; }

        [JsonProperty(PropertyName = "postalCity")]
        public DTOLookupExternal PostalCity { get; set; }

        /// <summary>
        /// Like the other nested lookups, this is null when the JSON omits it. Both postal lookups
        /// are independent of the matching Id and caption fields.
        /// </summary>
        [JsonProperty(PropertyName = "postalCountry")]
        public DTOCountry PostalCountry { get; set; }

    }
}
