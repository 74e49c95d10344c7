/*
 * Describes a dealership from a vehicle check as JSON data through Newtonsoft.Json, with the
 * owning account nested as a DTOVehicleCheckAccountResult. It covers ids, short code and trading
 * name, region, postal address, phone and email, the NzBusinessNumber, MedNumber and LtsaNumber
 * strings, and wholesale role flags. Several values are held twice, such as AccountID beside
 * Account.AccountID and the address here beside the account's address, and the class keeps no link
 * between the copies. Json.NET fills instances through the parameterless constructor, while the
 * other constructor sets any of the twenty-six properties by name.
 */
using System.Net.Http;
using System.Net.Http.Headers;

using Newtonsoft.Json.Converters;
using Microsoft.Rest;
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    /// <summary>
    /// Country appears three ways, as CountryID, CountryDisplay and CountryCaption, each read from
    /// its own JSON key. None is looked up from another, so they can disagree when set separately.
    /// </summary>
    public class DTOVehicleCheckDealershipResult
    {
        /// <summary>
        /// Json.NET uses this constructor when deserializing; every property starts null, including
        /// Account.
        /// </summary>
        public DTOVehicleCheckDealershipResult() { }

        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="dealershipID")]
        public int? DealershipID { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="dealershipShortCode")]
        public string DealershipShortCode { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="accountID")]
        public int? AccountID { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="dealershipTradingDisplayName")]
        public string DealershipTradingDisplayName { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="regionID")]
        public int? RegionID { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="regionCaption")]
        public string RegionCaption { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="address1")]
        public string Address1 { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="address2")]
        public string Address2 { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="suburb")]
        public string Suburb { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="city")]
        public string City { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="postCode")]
        public string PostCode { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="countryID")]
        public int? CountryID { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="countryDisplay")]
        public string CountryDisplay { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="addressSingleLine")]
        public string AddressSingleLine { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="preferredSupplier")]
        public bool? PreferredSupplier { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="phone1")]
        public string Phone1 { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="emailAddress")]
        public string EmailAddress { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="nzBusinessNumber")]
        public string NzBusinessNumber { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="medNumber")]
        public string MedNumber { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="ltsaNumber")]
        public string LtsaNumber { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="countryCaption")]
        public string CountryCaption { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="isWholesaleDealership")]
        public bool? IsWholesaleDealership { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="isWholesaleSupplier")]
        public bool? IsWholesaleSupplier { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="isWholesaleImporter")]
        public bool? IsWholesaleImporter { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="account")]
        public DTOVehicleCheckAccountResult Account { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="isMedAndNztaNumberValid")]
        public bool? IsMedAndNztaNumberValid { get; set; }
        /// <summary>
        /// All twenty-six arguments default to null and are stored as given. For example, new
        /// DTOVehicleCheckDealershipResult(dealershipID: 12, accountID: 3) leaves Account null, so
        /// Account.AccountID must not be read without a null check even when AccountID is set.
        /// </summary>
        public DTOVehicleCheckDealershipResult(int? dealershipID = default(int?), string dealershipShortCode = default(string), int? accountID = default(int?), string dealershipTradingDisplayName = default(string), int? regionID = default(int?), string regionCaption = default(string), string address1 = default(string), string address2 = default(string), string suburb = default(string), string city = default(string), string postCode = default(string), int? countryID = default(int?), string countryDisplay = default(string), string addressSingleLine = default(string), bool? preferredSupplier = default(bool?), string phone1 = default(string), string emailAddress = default(string), string nzBusinessNumber = default(string), string medNumber = default(string), string ltsaNumber = default(string), string countryCaption = default(string), bool? isWholesaleDealership = default(bool?), bool? isWholesaleSupplier = default(bool?), bool? isWholesaleImporter = default(bool?), DTOVehicleCheckAccountResult account = default(DTOVehicleCheckAccountResult), bool? isMedAndNztaNumberValid = default(bool?))
        {
            DealershipID = dealershipID;
            DealershipShortCode = dealershipShortCode;
            // AccountID is kept apart from Account. Passing accountID: 3 together with an Account
            // whose AccountID is 4 stores both values unchanged.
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
            CountryDisplay = countryDisplay;
            // AddressSingleLine is assigned from its own argument rather than built from Address1
            // through PostCode, so it reflects only what the caller or the JSON supplied.
            AddressSingleLine = addressSingleLine;
            // PreferredSupplier, like every flag here, is a bool?, and an absent key gives null. A
            // test written as == true treats null the same as false, but a test written as ==
            // false does not match null.
            PreferredSupplier = preferredSupplier;
            Phone1 = phone1;
            EmailAddress = emailAddress;
            // The three number fields are plain strings with no format check.
            // IsMedAndNztaNumberValid is a separate flag set from its own argument, not computed
            // here from MedNumber or LtsaNumber.
            NzBusinessNumber = nzBusinessNumber;
            MedNumber = medNumber;
            LtsaNumber = ltsaNumber;
            CountryCaption = countryCaption;
            // The three wholesale flags are independent, so any combination, including all true or
            // all null, is stored as given.
            IsWholesaleDealership = isWholesaleDealership;
            IsWholesaleSupplier = isWholesaleSupplier;
            IsWholesaleImporter = isWholesaleImporter;
            // Account is stored by reference, so edits made to the passed
            // DTOVehicleCheckAccountResult after construction appear through this object.
            Account = account;
            IsMedAndNztaNumberValid = isMedAndNztaNumberValid;
        }
    }
}
