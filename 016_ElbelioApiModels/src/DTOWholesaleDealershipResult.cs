/*
 * Holds a flatter dealership shape than DTOWholesaleDealership. Country information arrives as the
 * CountryID key plus the CountryDisplay and CountryCaption strings, not as a nested object. It
 * adds an AddressSingleLine string and three role flags. DTOWholesaleDealerships.EntityData lists
 * this type, and DTOWholesalePurchasedVehicle uses it for BuyerDealership. Newtonsoft.Json maps
 * each property to the camel-case key in its JsonProperty attribute. Both constructors work as in
 * the other models: every value is nullable and defaults to null, and the full constructor copies
 * arguments straight into properties with no checks.
 */
namespace Elbelio.Api.Models
{
    using Newtonsoft.Json;

    public class DTOWholesaleDealershipResult
    {
        /// <summary>
        /// Initializes a new instance of the DTOWholesaleDealershipResult class.
        /// </summary>
        public DTOWholesaleDealershipResult() { }

        /// <summary>
        /// Initializes a new instance of the DTOWholesaleDealershipResult class.
        /// </summary>
        public DTOWholesaleDealershipResult(int? dealershipID = default(int?), int? accountID = default(int?), string dealershipTradingDisplayName = default(string), int? regionID = default(int?), string regionCaption = default(string), string address1 = default(string), string address2 = default(string), string suburb = default(string), string city = default(string), string postCode = default(string), int? countryID = default(int?), string countryDisplay = default(string), string addressSingleLine = default(string), bool? preferredSupplier = default(bool?), string phone1 = default(string), string emailAddress = default(string), string nzBusinessNumber = default(string), string medNumber = default(string), string countryCaption = default(string), bool? isWholesaleDealership = default(bool?), bool? isWholesaleSupplier = default(bool?), bool? isWholesaleImporter = default(bool?), DTOWholesaleAccountResult account = default(DTOWholesaleAccountResult))
        {
            // All 23 parameters default to null, so a call with only named arguments, such as
            // dealershipID: 7, leaves the other 22 properties null.
            DealershipID = dealershipID;
            AccountID = accountID;
            DealershipTradingDisplayName = dealershipTradingDisplayName;
            RegionID = regionID;
            RegionCaption = regionCaption;
            Address1 = address1;
            Address2 = address2;
            Suburb = suburb;
            City = city;
            PostCode = postCode;
            CountryID = countryID;
            // CountryDisplay and CountryCaption are two separate strings. The class does not
            // derive either one from CountryID or keep them consistent with each other.
            CountryDisplay = countryDisplay;
            // AddressSingleLine is stored exactly as given. Nothing here builds it from Address1,
            // Address2, Suburb, City and PostCode, so it can differ from those fields.
            AddressSingleLine = addressSingleLine;
            PreferredSupplier = preferredSupplier;
            Phone1 = phone1;
            EmailAddress = emailAddress;
            // NzBusinessNumber and MedNumber are free strings, and nothing here checks their
            // format or length.
            NzBusinessNumber = nzBusinessNumber;
            MedNumber = medNumber;
            CountryCaption = countryCaption;
            // IsWholesaleDealership, IsWholesaleSupplier and IsWholesaleImporter are independent
            // nullable flags. Any combination can be set, including all true or all null.
            IsWholesaleDealership = isWholesaleDealership;
            IsWholesaleSupplier = isWholesaleSupplier;
            IsWholesaleImporter = isWholesaleImporter;
            // Account holds the caller's DTOWholesaleAccountResult reference. Nothing here checks
            // that its data matches AccountID.
            Account = account;
        }

        [JsonProperty(PropertyName = "dealershipID")]
        public int? DealershipID { get; set; }

        [JsonProperty(PropertyName = "accountID")]
        public int? AccountID { get; set; }

        [JsonProperty(PropertyName = "dealershipTradingDisplayName")]
        public string DealershipTradingDisplayName { get; set; }

        [JsonProperty(PropertyName = "regionID")]
        public int? RegionID { get; set; }

        [JsonProperty(PropertyName = "regionCaption")]
        public string RegionCaption { get; set; }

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

        [JsonProperty(PropertyName = "countryID")]
        public int? CountryID { get; set; }

        [JsonProperty(PropertyName = "countryDisplay")]
        public string CountryDisplay { get; set; }

        [JsonProperty(PropertyName = "addressSingleLine")]
        public string AddressSingleLine { get; set; }

        /// <summary>
        /// PreferredSupplier is nullable like the role flags, so an absent JSON key leaves it null
        /// rather than false.
        /// </summary>
        [JsonProperty(PropertyName = "preferredSupplier")]
        public bool? PreferredSupplier { get; set; }

        [JsonProperty(PropertyName = "phone1")]
        public string Phone1 { get; set; }

        [JsonProperty(PropertyName = "emailAddress")]
        public string EmailAddress { get; set; }

        [JsonProperty(PropertyName = "nzBusinessNumber")]
        public string NzBusinessNumber { get; set; }

        [JsonProperty(PropertyName = "medNumber")]
        public string MedNumber { get; set; }

        [JsonProperty(PropertyName = "countryCaption")]
        public string CountryCaption { get; set; }

        [JsonProperty(PropertyName = "isWholesaleDealership")]
        public bool? IsWholesaleDealership { get; set; }

        [JsonProperty(PropertyName = "isWholesaleSupplier")]
        public bool? IsWholesaleSupplier { get; set; }

        [JsonProperty(PropertyName = "isWholesaleImporter")]
        public bool? IsWholesaleImporter { get; set; }

        [JsonProperty(PropertyName = "account")]
        public DTOWholesaleAccountResult Account { get; set; }
    }
}
