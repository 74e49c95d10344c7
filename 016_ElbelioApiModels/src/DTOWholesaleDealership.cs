/*
 * Carries one dealership record between .NET objects and JSON through Newtonsoft.Json, and each
 * property's JsonProperty attribute binds it to a camel-case key. The parameterless constructor
 * leaves every property null. The full constructor copies each argument into the matching
 * property, so any argument left out also stays null. The nested Account and Country objects sit
 * beside their AccountID and CountryID keys, and the class never checks that each pair agrees.
 */
namespace Elbelio.Api.Models
{
    using Newtonsoft.Json;

    public class DTOWholesaleDealership
    {
        /// <summary>
        /// Initializes a new instance of the DTOWholesaleDealership class.
        /// </summary>
        public DTOWholesaleDealership() { }

        /// <summary>
        /// Initializes a new instance of the DTOWholesaleDealership class.
        /// </summary>
        public DTOWholesaleDealership(int? dealershipID = default(int?), string dealershipName = default(string), int? regionID = default(int?), string regionCaption = default(string), int? accountID = default(int?), DTOWholesaleAccountResult account = default(DTOWholesaleAccountResult), string address1 = default(string), string address2 = default(string), string suburb = default(string), string city = default(string), string postCode = default(string), string emailAddress = default(string), int? countryID = default(int?), DTOWholesaleCountry country = default(DTOWholesaleCountry), string phone1 = default(string), string fax = default(string), string website = default(string), string dealershipTradingName = default(string), string latitude = default(string), string longtitude = default(string), string contactPerson = default(string), System.DateTime? createdDate = default(System.DateTime?), System.DateTime? updatedDate = default(System.DateTime?), bool? preferredSupplier = default(bool?), bool? isWholesaleSupplier = default(bool?))
        {
            // Every one of the 25 parameters defaults to null, so callers can pass only named
            // arguments. For example, new DTOWholesaleDealership(dealershipID: 5, city:
            // "Hamilton") sets two properties and leaves the other 23 null.
            DealershipID = dealershipID;
            DealershipName = dealershipName;
            RegionID = regionID;
            RegionCaption = regionCaption;
            AccountID = accountID;
            // Account and Country are reference types, so the assignment shares the caller's
            // object. Later changes made through either reference show in both.
            Account = account;
            Address1 = address1;
            Address2 = address2;
            Suburb = suburb;
            City = city;
            PostCode = postCode;
            EmailAddress = emailAddress;
            CountryID = countryID;
            Country = country;
            Phone1 = phone1;
            Fax = fax;
            Website = website;
            DealershipTradingName = dealershipTradingName;
            // Latitude and Longtitude are plain strings, so nothing here parses them or checks
            // that they fall in a coordinate range.
            Latitude = latitude;
            Longtitude = longtitude;
            ContactPerson = contactPerson;
            CreatedDate = createdDate;
            UpdatedDate = updatedDate;
            PreferredSupplier = preferredSupplier;
            IsWholesaleSupplier = isWholesaleSupplier;
        }

        /// <summary>
        /// Newtonsoft.Json uses the PropertyName string, not the C# property name, as the key when
        /// it serializes and deserializes. Renaming the property keeps the JSON shape, but editing
        /// this string changes which key is read and written.
        /// </summary>
        [JsonProperty(PropertyName = "dealershipID")]
        public int? DealershipID { get; set; }

        [JsonProperty(PropertyName = "dealershipName")]
        public string DealershipName { get; set; }

        [JsonProperty(PropertyName = "regionID")]
        public int? RegionID { get; set; }

        [JsonProperty(PropertyName = "regionCaption")]
        public string RegionCaption { get; set; }

        [JsonProperty(PropertyName = "accountID")]
        public int? AccountID { get; set; }

        /// <summary>
        /// Account uses the same DTOWholesaleAccountResult type as
        /// DTOWholesaleDealershipResult.Account, so account data has the same shape in both
        /// dealership forms.
        /// </summary>
        [JsonProperty(PropertyName = "account")]
        public DTOWholesaleAccountResult Account { get; set; }

        [JsonProperty(PropertyName = "address1")]
        public string Address1 { get; set; }

        [JsonProperty(PropertyName = "address2")]
        public string Address2 { get; set; }

        [JsonProperty(PropertyName = "suburb")]
        public string Suburb { get; set; }

        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        [JsonProperty(PropertyName = "postCode")]
        public string PostCode { get; set; }

        [JsonProperty(PropertyName = "emailAddress")]
        public string EmailAddress { get; set; }

        [JsonProperty(PropertyName = "countryID")]
        public int? CountryID { get; set; }

        [JsonProperty(PropertyName = "country")]
        public DTOWholesaleCountry Country { get; set; }

        [JsonProperty(PropertyName = "phone1")]
        public string Phone1 { get; set; }

        [JsonProperty(PropertyName = "fax")]
        public string Fax { get; set; }

        [JsonProperty(PropertyName = "website")]
        public string Website { get; set; }

        [JsonProperty(PropertyName = "dealershipTradingName")]
        public string DealershipTradingName { get; set; }

        [JsonProperty(PropertyName = "latitude")]
        public string Latitude { get; set; }

        [JsonProperty(PropertyName = "longtitude")]
        public string Longtitude { get; set; }

        [JsonProperty(PropertyName = "contactPerson")]
        public string ContactPerson { get; set; }

        /// <summary>
        /// The dates are nullable, so a missing or null JSON value deserializes to null rather than
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty(PropertyName = "createdDate")]
        public System.DateTime? CreatedDate { get; set; }

        [JsonProperty(PropertyName = "updatedDate")]
        public System.DateTime? UpdatedDate { get; set; }

        /// <summary>
        /// These nullable flags have three states: true, false, or null when the key is absent or
        /// null. Code that reads them has to choose how to treat null.
        /// </summary>
        [JsonProperty(PropertyName = "preferredSupplier")]
        public bool? PreferredSupplier { get; set; }

        [JsonProperty(PropertyName = "isWholesaleSupplier")]
        public bool? IsWholesaleSupplier { get; set; }
    }
}
