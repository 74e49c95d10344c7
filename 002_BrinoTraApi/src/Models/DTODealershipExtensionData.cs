namespace BrinoTra.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class DTODealershipExtensionData
    {
        /// <summary>
        /// Initializes a new instance of the DTODealershipExtensionData class.
        /// </summary>
        public DTODealershipExtensionData()
        {
            // All five fields start null; only CustomInit, if implemented, could give them
            // defaults.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DTODealershipExtensionData class.
        /// </summary>
        public DTODealershipExtensionData(string tradingName = default(string), string dealershipShortCode = default(string), string telvaRexId = default(string), string autoAttendantAddress = default(string), string dealbuilderUri = default(string))
        {
            // Each value is stored as given, with no trimming or URI validation of DealbuilderUri.
            TradingName = tradingName;
            DealershipShortCode = dealershipShortCode;
            TelvaRexId = telvaRexId;
            AutoAttendantAddress = autoAttendantAddress;
            DealbuilderUri = dealbuilderUri;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "tradingName")]
        public string TradingName { get; set; }

        [JsonProperty(PropertyName = "dealershipShortCode")]
        public string DealershipShortCode { get; set; }

        [JsonProperty(PropertyName = "telvaRexId")]
        public string TelvaRexId { get; set; }

        [JsonProperty(PropertyName = "autoAttendantAddress")]
        public string AutoAttendantAddress { get; set; }

        [JsonProperty(PropertyName = "dealbuilderUri")]
        public string DealbuilderUri { get; set; }

    }
}
