/*
 * Holds one postal address as a JSON object: street parts, locality, two postcode fields and two
 * ways of stating time at the address. All values are nullable and stored exactly as given.
 */
using System.Net.Http;
using Newtonsoft.Json;


namespace Elbelio.Api.Models
{
    public class DTOApplicationAddress
    {
        public DTOApplicationAddress() { }

        /// <summary>
        /// Every argument defaults to null and lands unchanged in the property of the same name.
        /// </summary>
        public DTOApplicationAddress(string flatUnitNumber = null, string streetNumber = null, string streetName = null, string streetType = null, int? rdNumber = null, string suburb = null, string town = null, int? postCode = null, string postCode2 = null, string dpid = null, string timeAtAddress = null, int? addressDurationMonths = null)
        {
            FlatUnitNumber = flatUnitNumber;
            StreetNumber = streetNumber;
            StreetName = streetName;
            StreetType = streetType;
            RdNumber = rdNumber;
            Suburb = suburb;
            Town = town;
            PostCode = postCode;
            PostCode2 = postCode2;
            Dpid = dpid;
            TimeAtAddress = timeAtAddress;
            AddressDurationMonths = addressDurationMonths;
        }

        [JsonProperty(PropertyName = "flatUnitNumber")]
        public string FlatUnitNumber { get; set; }

        [JsonProperty(PropertyName = "streetNumber")]
        public string StreetNumber { get; set; }

        [JsonProperty(PropertyName = "streetName")]
        public string StreetName { get; set; }

        [JsonProperty(PropertyName = "streetType")]
        public string StreetType { get; set; }

        [JsonProperty(PropertyName = "rdNumber")]
        public int? RdNumber { get; set; }

        [JsonProperty(PropertyName = "suburb")]
        public string Suburb { get; set; }

        [JsonProperty(PropertyName = "town")]
        public string Town { get; set; }

        /// <summary>
        /// PostCode is int?, so leading zeros cannot survive and a code sent as 0123 is held as
        /// 123. PostCode2 is a string and keeps the digits as sent. This class does not keep the
        /// two in step.
        /// </summary>
        [JsonProperty(PropertyName = "postCode")]
        public int? PostCode { get; set; }

        [JsonProperty(PropertyName = "postCode2")]
        public string PostCode2 { get; set; }

        [JsonProperty(PropertyName = "dpid")]
        public string Dpid { get; set; }

        /// <summary>
        /// TimeAtAddress is free text and AddressDurationMonths is a count of months. Each is set
        /// on its own and neither is derived from the other.
        /// </summary>
        [JsonProperty(PropertyName = "timeAtAddress")]
        public string TimeAtAddress { get; set; }

        [JsonProperty(PropertyName = "addressDurationMonths")]
        public int? AddressDurationMonths { get; set; }
    }
}
