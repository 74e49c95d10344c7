using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// An object returned by ElbelioAPI
    /// any method that returns account
    /// details
    /// </summary>
    public class DTOAccountResult
    {
        /// <summary>
        /// Initializes a new instance of the DTOAccountResult class.
        /// </summary>
        public DTOAccountResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOAccountResult class.
        /// </summary>
        public DTOAccountResult(int? accountID = default(int?), string legalName = default(string), string tradingName = default(string), string address1 = default(string), string address2 = default(string), string suburb = default(string), string city = default(string), string postCode = default(string), int? countryID = default(int?), string addressSingleLine = default(string), System.DateTime? createdDate = default(System.DateTime?))
        {
            // Same shape as Account, but the first address line binds to JSON "address1". The two
            // classes are therefore not interchangeable when deserializing.
            AccountID = accountID;
            LegalName = legalName;
            TradingName = tradingName;
            // The JSON name here is "address1". A payload using "aaddress1" would leave this
            // property null.
            Address1 = address1;
            Address2 = address2;
            Suburb = suburb;
            City = city;
            PostCode = postCode;
            CountryID = countryID;
            AddressSingleLine = addressSingleLine;
            // CreatedDate remains null when the payload omits it.
            CreatedDate = createdDate;
        }

        /// <summary>
        /// Id of the account
        /// </summary>
        [JsonProperty(PropertyName = "accountID")]
        public int? AccountID { get; set; }

        /// <summary>
        /// Account legal name
        /// </summary>
        [JsonProperty(PropertyName = "legalName")]
        public string LegalName { get; set; }

        /// <summary>
        /// Account trading name
        /// </summary>
        [JsonProperty(PropertyName = "tradingName")]
        public string TradingName { get; set; }

        /// <summary>
        /// Account address 1
        /// </summary>
        [JsonProperty(PropertyName = "address1")]
        public string Address1 { get; set; }

        /// <summary>
        /// Account address2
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
