/*
 * Carries an account's legal and trading names, its postal address as separate parts and as a
 * separate single-line string, a country number and a creation date, as JSON data through
 * Newtonsoft.Json. DTOVehicleCheckDealershipResult holds one of these as its Account. The ids are
 * nullable ints, and no member checks or builds any value.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;

using Newtonsoft.Json.Converters;
using Microsoft.Rest;
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    /// <summary>
    /// AddressSingleLine is not computed from Address1, Address2, Suburb, City and PostCode, since
    /// each has its own JSON key. Changing one part therefore leaves the single line as it was
    /// unless it is set too.
    /// </summary>
    public class DTOVehicleCheckAccountResult
    {
        public DTOVehicleCheckAccountResult() { }

        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="accountID")]
        public int? AccountID { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="legalName")]
        public string LegalName { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="tradingName")]
        public string TradingName { get; set; }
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
        [JsonProperty(PropertyName="addressSingleLine")]
        public string AddressSingleLine { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="createdDate")]
        public DateTime? CreatedDate { get; set; }
        /// <summary>
        /// All eleven arguments default to null. Deserializing {"accountID": 7, "city": "X"}
        /// through the parameterless constructor gives the same result as new
        /// DTOVehicleCheckAccountResult(accountID: 7, city: "X"), with the other nine properties
        /// null.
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
            // CreatedDate keeps whatever DateTime Json.NET produced from the text. Its Kind
            // follows the serializer settings and any offset in the JSON, and this class does not
            // convert it.
            CreatedDate = createdDate;
        }
    }
}
