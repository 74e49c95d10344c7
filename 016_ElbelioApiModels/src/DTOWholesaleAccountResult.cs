/*
 * Carries one wholesale account: ids, legal and trading names, address parts, a single-line
 * address and a creation date. All values are nullable and map to fixed camelCase JSON keys, and
 * the class stores them without computing anything.
 */
using System;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    public class DTOWholesaleAccountResult
    {
        /// <summary>
        /// Initializes a new instance of the DTOWholesaleAccountResult class.
        /// </summary>
        public DTOWholesaleAccountResult() { }

        /// <summary>
        /// Initializes a new instance of the DTOWholesaleAccountResult class.
        /// </summary>
        public DTOWholesaleAccountResult(int? accountID = default(int?), string legalName = default(string), string tradingName = default(string), string address1 = default(string), string address2 = default(string), string suburb = default(string), string city = default(string), string postCode = default(string), int? countryID = default(int?), string addressSingleLine = default(string), DateTime? createdDate = default(DateTime?))
        {
            // Both ids here are int?, unlike the Guid ids in the vehicle classes, and null means
            // no id was sent, which is distinct from 0.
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

        /// <summary>
        /// Shares its type and JSON key with DTOWholesaleCountry.CountryID, but nothing in this
        /// class checks that the value matches a known country.
        /// </summary>
        [JsonProperty(PropertyName = "countryID")]
        public int? CountryID { get; set; }

        /// <summary>
        /// AddressSingleLine is stored as sent and is not assembled from Address1, Address2,
        /// Suburb, City or PostCode, so it can differ from those parts.
        /// </summary>
        [JsonProperty(PropertyName = "addressSingleLine")]
        public string AddressSingleLine { get; set; }

        [JsonProperty(PropertyName = "createdDate")]
        public DateTime? CreatedDate { get; set; }
    }
}
