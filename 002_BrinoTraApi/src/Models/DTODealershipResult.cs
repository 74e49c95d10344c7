/*
 * Carries the shorter dealership record that appears, for example, inside a DTODealerships page.
 * It keeps the address and wholesale fields and adds display-only data such as CountryCaption and
 * AddressSingleLine. Newtonsoft.Json fills it through the parameterless constructor and then
 * applies whatever members the payload contains. Members that are not sent stay null.
 */
namespace BrinoTra.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class DTODealershipResult
    {
        /// <summary>
        /// Initializes a new instance of the DTODealershipResult class.
        /// </summary>
        public DTODealershipResult()
        {
            // Runs before deserialization applies any values, so defaults set in CustomInit are
            // overwritten by any member the payload includes.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DTODealershipResult class.
        /// </summary>
        public DTODealershipResult(int? dealershipID = default(int?), string dealershipTradingDisplayName = default(string), int? regionID = default(int?), string regionCaption = default(string), string address1 = default(string), string address2 = default(string), string suburb = default(string), string city = default(string), string postCode = default(string), string phone1 = default(string), string emailAddress = default(string), string nzBusinessNumber = default(string), string medNumber = default(string), int? countryID = default(int?), string countryCaption = default(string), string addressSingleLine = default(string), bool? preferredSupplier = default(bool?), bool? isWholesaleDealership = default(bool?), bool? isWholesaleSupplier = default(bool?), bool? isWholesaleImporter = default(bool?), int? wholesaleSupplierType = default(int?), int? accountID = default(int?), DTOAccountResult account = default(DTOAccountResult))
        {
            // Callers should pass arguments by name, because positional calls depend on this exact
            // order of 23 parameters.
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
            CountryID = countryID;
            CountryCaption = countryCaption;
            // AddressSingleLine is stored as given. It is never built from Address1, Suburb, City
            // or PostCode here, so it can differ from them.
            AddressSingleLine = addressSingleLine;
            PreferredSupplier = preferredSupplier;
            IsWholesaleDealership = isWholesaleDealership;
            IsWholesaleSupplier = isWholesaleSupplier;
            IsWholesaleImporter = isWholesaleImporter;
            WholesaleSupplierType = wholesaleSupplierType;
            AccountID = accountID;
            Account = account;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Each JsonProperty string is the exact wire name. Changing it changes which JSON member
        /// binds here.
        /// </summary>
        [JsonProperty(PropertyName = "dealershipID")]
        public int? DealershipID { get; set; }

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

        [JsonProperty(PropertyName = "phone1")]
        public string Phone1 { get; set; }

        [JsonProperty(PropertyName = "emailAddress")]
        public string EmailAddress { get; set; }

        [JsonProperty(PropertyName = "nzBusinessNumber")]
        public string NzBusinessNumber { get; set; }

        [JsonProperty(PropertyName = "medNumber")]
        public string MedNumber { get; set; }

        [JsonProperty(PropertyName = "countryID")]
        public int? CountryID { get; set; }

        /// <summary>
        /// Only the country's caption travels in this record, not a DTOCountry object.
        /// CountryCaption and CountryID are not checked against each other.
        /// </summary>
        [JsonProperty(PropertyName = "countryCaption")]
        public string CountryCaption { get; set; }

        [JsonProperty(PropertyName = "addressSingleLine")]
        public string AddressSingleLine { get; set; }

        [JsonProperty(PropertyName = "preferredSupplier")]
        public bool? PreferredSupplier { get; set; }

        [JsonProperty(PropertyName = "isWholesaleDealership")]
        public bool? IsWholesaleDealership { get; set; }

        [JsonProperty(PropertyName = "isWholesaleSupplier")]
        public bool? IsWholesaleSupplier { get; set; }

        [JsonProperty(PropertyName = "isWholesaleImporter")]
        public bool? IsWholesaleImporter { get; set; }

        /// <summary>
        /// This is a raw integer code with no enum attached, so its values are only meaningful to
        /// whatever code interprets them.
        /// </summary>
        [JsonProperty(PropertyName = "wholesaleSupplierType")]
        public int? WholesaleSupplierType { get; set; }

        [JsonProperty(PropertyName = "accountID")]
        public int? AccountID { get; set; }

        /// <summary>
        /// Null unless the payload includes the nested account object. It is not derived from
        /// AccountID.
        /// </summary>
        [JsonProperty(PropertyName = "account")]
        public DTOAccountResult Account { get; set; }

    }
}
