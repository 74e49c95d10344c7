using Microsoft.Rest;
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    /// <summary>
    /// Dealership record whose IDs are ints, not Guids. Account holds the nested account object,
    /// and AccountID holds only its key. Either one may be filled without the other.
    /// </summary>
    public class DTODealershipResult
    {
        /// <summary>
        /// Initializes a new instance of the DTODealershipResult class.
        /// </summary>
        public DTODealershipResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTODealershipResult class.
        /// </summary>
        public DTODealershipResult(int? dealershipID = default(int?), string dealershipTradingDisplayName = default(string), int? regionID = default(int?), string regionCaption = default(string), string address1 = default(string), string address2 = default(string), string suburb = default(string), string city = default(string), string postCode = default(string), string phone1 = default(string), string emailAddress = default(string), string nzBusinessNumber = default(string), string medNumber = default(string), int? countryID = default(int?), string countryCaption = default(string), string addressSingleLine = default(string), bool? preferredSupplier = default(bool?), bool? isWholesaleDealership = default(bool?), bool? isWholesaleSupplier = default(bool?), bool? isWholesaleImporter = default(bool?), int? wholesaleSupplierType = default(int?), int? accountID = default(int?), DTOAccountResult account = default(DTOAccountResult))
        {
            // The serialized names must match the service exactly, including the "ID" casing in
            // dealershipID, regionID, countryID and accountID.
            DealershipID = dealershipID;
            DealershipTradingDisplayName = dealershipTradingDisplayName;
            RegionID = regionID;
            RegionCaption = regionCaption;
            Address1 = address1;
            Address2 = address2;
            Suburb = suburb;
            City = city;
            PostCode = postCode;
            Phone1 = phone1;
            EmailAddress = emailAddress;
            NzBusinessNumber = nzBusinessNumber;
            MedNumber = medNumber;
            // CountryID is an int, while DTOCountry keys countries by a Guid CountryId.
            CountryID = countryID;
            CountryCaption = countryCaption;
            // AddressSingleLine is a separate field set on its own. Nothing here builds it from
            // Address1, Address2, Suburb, City and PostCode, so it can differ from them.
            AddressSingleLine = addressSingleLine;
            PreferredSupplier = preferredSupplier;
            IsWholesaleDealership = isWholesaleDealership;
            IsWholesaleSupplier = isWholesaleSupplier;
            IsWholesaleImporter = isWholesaleImporter;
            // WholesaleSupplierType is a plain int code. The class defines no meanings for its
            // values.
            WholesaleSupplierType = wholesaleSupplierType;
            AccountID = accountID;
            // Account is a reference to the object passed in, not a copy, so later changes to that
            // object show through this property.
            Account = account;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "dealershipID")]
        public int? DealershipID { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "dealershipTradingDisplayName")]
        public string DealershipTradingDisplayName { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "regionID")]
        public int? RegionID { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "regionCaption")]
        public string RegionCaption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "address1")]
        public string Address1 { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "address2")]
        public string Address2 { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "suburb")]
        public string Suburb { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "postCode")]
        public string PostCode { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "phone1")]
        public string Phone1 { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "emailAddress")]
        public string EmailAddress { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "nzBusinessNumber")]
        public string NzBusinessNumber { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "medNumber")]
        public string MedNumber { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "countryID")]
        public int? CountryID { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "countryCaption")]
        public string CountryCaption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "addressSingleLine")]
        public string AddressSingleLine { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "preferredSupplier")]
        public bool? PreferredSupplier { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "isWholesaleDealership")]
        public bool? IsWholesaleDealership { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "isWholesaleSupplier")]
        public bool? IsWholesaleSupplier { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "isWholesaleImporter")]
        public bool? IsWholesaleImporter { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "wholesaleSupplierType")]
        public int? WholesaleSupplierType { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "accountID")]
        public int? AccountID { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "account")]
        public DTOAccountResult Account { get; set; }
    }
}
