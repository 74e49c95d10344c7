/*
 * Holds one account's identity, address and creation date as a JSON body. Each property is bound
 * to a fixed camelCase field name by its attribute, so renaming a C# property leaves the wire
 * format unchanged. Every value is nullable and stays null when the JSON omits it.
 */
using Newtonsoft.Json;
using System;

namespace BrinoTra.Api.Models
{
    public class DTOAccountResult
    {
        public DTOAccountResult()
        {
        }
        /// <summary>
        /// Every parameter is optional, so callers set only what they know; new
        /// DTOAccountResult(accountID: 5) leaves the other ten properties null. A bare new
        /// DTOAccountResult() binds to the empty constructor instead, with the same all-null
        /// result.
        /// </summary>
        public DTOAccountResult(int? accountID = null, string legalName = null, string tradingName = null, string address1 = null, string address2 = null, string suburb = null, string city = null, string postCode = null, int? countryID = null, string addressSingleLine = null, DateTime? createdDate = null)
        {
            AccountID = accountID;
            LegalName = legalName;
            TradingName = tradingName;
            Address1 = address1;
            Address2 = address2;
            Suburb = suburb;
            City = city;
            PostCode = postCode;
            CountryID = countryID;
            AddressSingleLine = addressSingleLine;
            CreatedDate = createdDate;
        }
        [JsonProperty(PropertyName = "accountID")]
        public int? AccountID { get; set; }
        [JsonProperty(PropertyName = "legalName")]
        public string LegalName { get; set; }
        [JsonProperty(PropertyName = "tradingName")]
        public string TradingName { get; set; }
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
        /// <summary>
        /// Stored exactly as given. Nothing in this class builds it from Address1, Address2,
        /// Suburb, City or PostCode, so it can differ from them.
        /// </summary>
        [JsonProperty(PropertyName = "addressSingleLine")]
        public string AddressSingleLine { get; set; }
        [JsonProperty(PropertyName = "createdDate")]
        public System.DateTime? CreatedDate { get; set; }
    }
}
