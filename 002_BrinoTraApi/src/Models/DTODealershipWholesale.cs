/*
 * Describes one dealership for JSON transfer: names, region and account links, a postal address,
 * contact details, coordinates, timestamps and a set of wholesale flags. Every value-typed field
 * is nullable, so any field missing from incoming JSON is read as null instead of 0, false or
 * DateTime.MinValue. The class only stores values. It does no validation and keeps no rule between
 * fields. For example, new DTODealershipWholesale(dealershipID: 5, city: "Nelson") sets those two
 * properties and leaves the other twenty-six null.
 */
namespace BrinoTra.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    public class DTODealershipWholesale
    {
        /// <summary>
        /// Initializes a new instance of the DTODealershipWholesale class.
        /// </summary>
        public DTODealershipWholesale() { }

        /// <summary>
        /// Initializes a new instance of the DTODealershipWholesale class.
        /// </summary>
        public DTODealershipWholesale(int? dealershipID = default(int?), string dealershipName = default(string), int? regionID = default(int?), string regionCaption = default(string), int? accountID = default(int?), DTOAccountResult account = default(DTOAccountResult), string address1 = default(string), string address2 = default(string), string suburb = default(string), string city = default(string), string postCode = default(string), string emailAddress = default(string), int? countryID = default(int?), DTOCountry country = default(DTOCountry), string phone1 = default(string), string fax = default(string), string website = default(string), string dealershipTradingName = default(string), string latitude = default(string), string longtitude = default(string), string contactPerson = default(string), System.DateTime? createdDate = default(System.DateTime?), System.DateTime? updatedDate = default(System.DateTime?), bool? preferredSupplier = default(bool?), bool? isWholesaleDealership = default(bool?), bool? isWholesaleSupplier = default(bool?), bool? isWholesaleImporter = default(bool?), int? wholesaleSupplierType = default(int?))
        {
            // The ids are int?, so a record without a dealership, region or account id stays null
            // and is not confused with id 0.
            DealershipID = dealershipID;
            DealershipName = dealershipName;
            RegionID = regionID;
            RegionCaption = regionCaption;
            AccountID = accountID;
            // The nested Account object is set apart from AccountID, and nothing here checks that
            // the two refer to the same account.
            Account = account;
            Address1 = address1;
            Address2 = address2;
            Suburb = suburb;
            City = city;
            PostCode = postCode;
            EmailAddress = emailAddress;
            CountryID = countryID;
            // Country and CountryID are likewise independent, so either can be null while the
            // other is set.
            Country = country;
            Phone1 = phone1;
            Fax = fax;
            Website = website;
            DealershipTradingName = dealershipTradingName;
            // Coordinates are held as strings, so no number parsing or range check happens in this
            // class.
            Latitude = latitude;
            Longtitude = longtitude;
            ContactPerson = contactPerson;
            // A null date means none was sent. Json.NET fills these from date text in the JSON.
            CreatedDate = createdDate;
            UpdatedDate = updatedDate;
            // The four flags are separate bool? values, so several can be true at once. The class
            // enforces no combination.
            PreferredSupplier = preferredSupplier;
            IsWholesaleDealership = isWholesaleDealership;
            IsWholesaleSupplier = isWholesaleSupplier;
            IsWholesaleImporter = isWholesaleImporter;
            // The supplier type is a raw int?, and this class gives no meaning to its values.
            WholesaleSupplierType = wholesaleSupplierType;
        }

        /// <summary>
        /// Json.NET matches incoming fields to these key strings. Renaming a property leaves the
        /// wire name alone, but editing a key changes which JSON field fills it.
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
        /// The nested account is serialized inline under "account" as its own JSON object,
        /// alongside the flat fields.
        /// </summary>
        [JsonProperty(PropertyName = "account")]
        public DTOAccountResult Account { get; set; }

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
        public DTOCountry Country { get; set; }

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

        /// <summary>
        /// The key is exactly "longtitude", so JSON must use that spelling for this property to be
        /// filled.
        /// </summary>
        [JsonProperty(PropertyName = "longtitude")]
        public string Longtitude { get; set; }

        [JsonProperty(PropertyName = "contactPerson")]
        public string ContactPerson { get; set; }

        [JsonProperty(PropertyName = "createdDate")]
        public System.DateTime? CreatedDate { get; set; }

        [JsonProperty(PropertyName = "updatedDate")]
        public System.DateTime? UpdatedDate { get; set; }

        [JsonProperty(PropertyName = "preferredSupplier")]
        public bool? PreferredSupplier { get; set; }

        [JsonProperty(PropertyName = "isWholesaleDealership")]
        public bool? IsWholesaleDealership { get; set; }

        [JsonProperty(PropertyName = "isWholesaleSupplier")]
        public bool? IsWholesaleSupplier { get; set; }

        [JsonProperty(PropertyName = "isWholesaleImporter")]
        public bool? IsWholesaleImporter { get; set; }

        [JsonProperty(PropertyName = "wholesaleSupplierType")]
        public int? WholesaleSupplierType { get; set; }

    }
}
