/*
 * Active vehicle counts keyed by customer number, held as a list alongside a Size value.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PribeLia.Sdk.Dealer
{
    public class DODealerVehicleAggregates
    {
        /// <summary>
        /// Newtonsoft.Json reads and writes this list under the key "Results", not the property
        /// name.
        /// </summary>
        [JsonProperty("Results")]
        public List<DODealerVehicleAggregate> DealerAggregates { get; set; }

        public int Size { get; set; }

        public class DODealerVehicleAggregate
        {
            public string CustomerNumber { get; set; }

            public int ActiveVehicleCount { get; set; }
        }
    }
}
