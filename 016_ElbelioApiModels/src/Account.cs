using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// DTO of the account profile
    /// </summary>
    public class Account
    {
        /// <summary>
        /// Initializes a new instance of the Account class.
        /// </summary>
        public Account()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Account class.
        /// </summary>
        public Account(int? accountID = default(int?), string legalName = default(string), string tradingName = default(string), string aaddress1 = default(string), string address2 = default(string), string suburb = default(string), string city = default(string), string postCode = default(string), int? countryID = default(int?), string addressSingleLine = default(string), System.DateTime? createdDate = default(System.DateTime?))
        {
            // Every argument is optional and stored as given, so an instance built with defaults
            // has all members null.
            AccountID = accountID;
            LegalName = legalName;
            TradingName = tradingName;
            // The JSON name is "aaddress1", unlike "address1" in DTOAccountResult. Renaming the
            // property attribute would stop this field from binding to the service's payload.
            Aaddress1 = aaddress1;
            Address2 = address2;
            Suburb = suburb;
            City = city;
            PostCode = postCode;
            CountryID = countryID;
            AddressSingleLine = addressSingleLine;
            // CreatedDate is nullable, so a payload with no date leaves it null rather than
            // DateTime.MinValue.
            CreatedDate = createdDate;
        }

        /// <summary>
        /// Id of the account
        /// </summary>
        [JsonProperty(PropertyName = "accountID")]
        public int? AccountID { get; set; }

        /// <summary>
        /// Account legalname
        /// </summary>
        [JsonProperty(PropertyName = "legalName")]
        public string LegalName { get; set; }

        /// <summary>
        /// Account tradingName
        /// </summary>
        [JsonProperty(PropertyName = "tradingName")]
        public string TradingName { get; set; }

        /// <summary>
        /// Account address 1
        /// </summary>
        [JsonProperty(PropertyName = "aaddress1")]
        public string Aaddress1 { get; set; }

        /// <summary>
        /// Account address 2
        /// </summary>
        [JsonProperty(PropertyName = "address2")]
        public string Address2 { get; set; }

        /// <summary>
        /// Account suburb
        /// </summary>
        [JsonProperty(PropertyName = "suburb")]
        public string Suburb { get; set; }

        /// <summary>
        /// Account city
        /// </summary>
        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        /// <summary>
        /// Account postCode
        /// </summary>
        [JsonProperty(PropertyName = "postCode")]
        public string PostCode { get; set; }

        /// <summary>
        /// Account country Id
        /// </summary>
        [JsonProperty(PropertyName = "countryID")]
        public int? CountryID { get; set; }

        /// <summary>
        /// Account full address described in one line
        /// </summary>
        [JsonProperty(PropertyName = "addressSingleLine")]
        public string AddressSingleLine { get; set; }

        /// <summary>
        /// The date that this account was created
        /// </summary>
        [JsonProperty(PropertyName = "createdDate")]
        public System.DateTime? CreatedDate { get; set; }
    }
}
