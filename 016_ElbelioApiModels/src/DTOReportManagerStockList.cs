/*
 * Holds the summary of a manager stock-list report for JSON exchange: one nullable vehicle count,
 * eight money, profit and margin figures held as strings, and two untyped chart payloads. Json.NET
 * maps each property to its camelCase key and fills the properties through the parameterless
 * constructor and setters. Code can also build an instance through the all-optional constructor.
 */
using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    public class DTOReportManagerStockList
    {
        public DTOReportManagerStockList()
        {
        }

        /// <summary>
        /// Every argument defaults to null, so a caller can name only the fields available, e.g.
        /// totalVehicles: 30, and leave the rest unset.
        /// </summary>
        public DTOReportManagerStockList(
            int? totalVehicles = default(int?),
            string totalVehicleCost = default(string),
            string totalRetailPrice = default(string),
            string totalGrossProfit = default(string),
            string totalNetProfit = default(string),
            string totalNetMargin = default(string),
            string avgGrossProfit = default(string),
            string avgNetProfit = default(string),
            string avgNetMargin = default(string),
            object graphDataVehicleStatus = default(object),
            object graphDataDaysOnYard = default(object)
            )
        {
            TotalVehicles = totalVehicles;
            TotalVehicleCost = totalVehicleCost;
            TotalRetailPrice = totalRetailPrice;
            TotalGrossProfit = totalGrossProfit;
            TotalNetProfit = totalNetProfit;
            // Margin values are strings like the money fields, so no numeric range or unit is
            // enforced and any text is stored unchanged.
            TotalNetMargin = totalNetMargin;
            // Averages are stored as given. Nothing here recomputes them from the totals and
            // TotalVehicles, so the two can disagree if the caller fills them inconsistently.
            AvgGrossProfit = avgGrossProfit;
            AvgNetProfit = avgNetProfit;
            AvgNetMargin = avgNetMargin;
            // Both chart payloads are typed object, so after Json.NET deserialization each holds
            // whatever JSON shape was sent, such as a JObject or JArray, and consumers must check
            // it before use.
            GraphDataVehicleStatus = graphDataVehicleStatus;
            GraphDataDaysOnYard = graphDataDaysOnYard;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "totalVehicles")]
        public int? TotalVehicles { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "totalVehicleCost")]
        public string TotalVehicleCost { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "totalRetailPrice")]
        public string TotalRetailPrice { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "totalGrossProfit")]
        public string TotalGrossProfit { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "totalNetProfit")]
        public string TotalNetProfit { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "totalNetMargin")]
        public string TotalNetMargin { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "avgGrossProfit")]
        public string AvgGrossProfit { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "avgNetProfit")]
        public string AvgNetProfit { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "avgNetMargin")]
        public string AvgNetMargin { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "graphDataVehicleStatus")]
        public object GraphDataVehicleStatus { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "graphDataDaysOnYard")]
        public object GraphDataDaysOnYard { get; set; }
    }
}
