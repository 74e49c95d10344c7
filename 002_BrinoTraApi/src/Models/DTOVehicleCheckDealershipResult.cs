/*
 * Carries one dealership record as a Newtonsoft.Json data object. Every property is nullable or a
 * reference, so a JSON field that is missing or null leaves the property null rather than 0 or
 * false. Each JsonProperty attribute fixes the camel-case JSON name, so renaming a C# property
 * does not change the wire format. The nested Account object is serialized inline under "account"
 * beside the flat AccountID, and nothing here keeps the two in step.
 */
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOVehicleCheckDealershipResult
    {
        /// <summary>
        /// Writing new DTOVehicleCheckDealershipResult() with no arguments binds to this
        /// constructor, not the all-optional one, because C# overload resolution prefers the
        /// candidate that needs no default arguments. Json.NET also uses a public parameterless
        /// constructor when one exists, then fills properties by their JSON names.
        /// </summary>
        public DTOVehicleCheckDealershipResult() { }

        /// <summary>
        /// Every parameter defaults to null, so callers can name only the fields they know. For
        /// example, passing dealershipID: 5 and city: "X" leaves the other 24 properties null.
        /// Values are stored as given, with no checks or trimming.
        /// </summary>
        public DTOVehicleCheckDealershipResult(int? dealershipID = null, string dealershipShortCode = null, string dealershipTradingDisplayName = null, int? regionID = null, 
            string regionCaption = null, string address1 = null, string address2 = null, string suburb = null, string city = null, string postCode = null, 
            string phone1 = null, string emailAddress = null, string nzBusinessNumber = null, string medNumber = null, string ltsaNumber = null, int? countryID = null, 
            string countryCaption = null, string addressSingleLine = null, bool? preferredSupplier = null, bool? isWholesaleDealership = null, bool? isWholesaleSupplier = null,
            bool? isWholesaleImporter = null, int? wholesaleSupplierType = null, int? accountID = null, DTOVehicleCheckAccountResult account = null, bool? isMedAndNztaNumberValid = null)
        {
            this.DealershipID = dealershipID;
            this.DealershipShortCode = dealershipShortCode;
            this.DealershipTradingDisplayName = dealershipTradingDisplayName;
            this.RegionID = regionID;
            this.RegionCaption = regionCaption;
            this.Address1 = address1;
            this.Address2 = address2;
            this.Suburb = suburb;
            this.City = city;
            this.PostCode = postCode;
            this.Phone1 = phone1;
            this.EmailAddress = emailAddress;
            this.NzBusinessNumber = nzBusinessNumber;
            this.MedNumber = medNumber;
            this.LtsaNumber = ltsaNumber;
            this.CountryID = countryID;
            this.CountryCaption = countryCaption;
            this.AddressSingleLine = addressSingleLine;
            this.PreferredSupplier = preferredSupplier;
            this.IsWholesaleDealership = isWholesaleDealership;
            this.IsWholesaleSupplier = isWholesaleSupplier;
            this.IsWholesaleImporter = isWholesaleImporter;
            this.WholesaleSupplierType = wholesaleSupplierType;
            this.AccountID = accountID;
            // The same object reference passed in is stored, so later changes made through the
            // caller's reference show up here too.
            this.Account = account;
            this.IsMedAndNztaNumberValid = isMedAndNztaNumberValid;
        }

        /// <summary>
        /// With default serializer settings, a null DealershipID is written as "dealershipID": null
        /// rather than being left out.
        /// </summary>
        [JsonProperty(PropertyName = "dealershipID")]
        public int? DealershipID { get; set; }

        [JsonProperty(PropertyName = "dealershipShortCode")]
        public string DealershipShortCode { get; set; }
        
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

        [JsonProperty(PropertyName = "ltsaNumber")]
        public string LtsaNumber { get; set; }

        [JsonProperty(PropertyName = "countryID")]
        public int? CountryID { get; set; }

        [JsonProperty(PropertyName = "countryCaption")]
        public string CountryCaption { get; set; }

        /// <summary>
        /// AddressSingleLine is stored on its own. Nothing here builds it from Address1, Address2,
        /// Suburb, City and PostCode, so it may disagree with them.
        /// </summary>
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
        /// This is a plain int? with no named values in this class. A value of 0 and null stay
        /// distinct: null means the field was absent or explicitly null.
        /// </summary>
        [JsonProperty(PropertyName = "wholesaleSupplierType")]
        public int? WholesaleSupplierType { get; set; }

        [JsonProperty(PropertyName = "accountID")]
        public int? AccountID { get; set; }

        [JsonProperty(PropertyName = "account")]
        public DTOVehicleCheckAccountResult Account { get; set; }

        /// <summary>
        /// This bool? has three states: null, true and false. A caller testing == true treats null
        /// the same as false, while a caller using .Value on null throws.
        /// </summary>
        [JsonProperty(PropertyName = "isMedAndNztaNumberValid")]
        public bool? IsMedAndNztaNumberValid { get; set; }
    }
}
