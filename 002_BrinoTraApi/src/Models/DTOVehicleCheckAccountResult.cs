/*
 * Carries an account record tied to a vehicle check: an ID, legal and trading names, a postal
 * address split into parts, the same address as one line, and a creation time. Newtonsoft.Json
 * attributes map each property to a camelCase JSON key. Every member is nullable, so a key missing
 * from the payload leaves its property null rather than zero or a default date. The class is
 * partial, so other declarations can add members to it.
 */
namespace BrinoTra.Api.Models
{
    using Newtonsoft.Json;
    using Microsoft.Rest;
    using System;

    public partial class DTOVehicleCheckAccountResult
    {
        /// <summary>
        /// Json.NET can use this empty constructor to create an instance and then fill each
        /// property from its matching JSON key.
        /// </summary>
        public DTOVehicleCheckAccountResult() { }

        /// <summary>
        /// Every argument defaults to null, so callers can name only the fields they have; for
        /// example, accountID: 5 sets AccountID to 5 and leaves the other ten properties null.
        /// </summary>
        public DTOVehicleCheckAccountResult(int? accountID = default(int?), string legalName = default(string), string tradingName = default(string), string address1 = default(string), string address2 = default(string), string suburb = default(string), string city = default(string), string postCode = default(string), int? countryID = default(int?), string addressSingleLine = default(string), DateTime? createdDate = default(DateTime?))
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
        /// This value is stored on its own and is not built here from Address1 through PostCode, so
        /// the two forms can disagree.
        /// </summary>
        [JsonProperty(PropertyName = "addressSingleLine")]
        public string AddressSingleLine { get; set; }

        [JsonProperty(PropertyName = "createdDate")]
        public DateTime? CreatedDate { get; set; }
    }
}
