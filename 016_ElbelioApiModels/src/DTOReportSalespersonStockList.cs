/*
 * Carries a salesperson stock-list report summary as a nullable row count and an untyped chart
 * payload, both under camelCase JSON keys for Json.NET.
 */
using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    public class DTOReportSalespersonStockList
    {
        public DTOReportSalespersonStockList()
        {
        }

        public DTOReportSalespersonStockList(
            int? totalRowCount = default(int?),
            object graphData = default(object)
            )
        {
            // A null count means the value was not supplied, not that it is zero.
            TotalRowCount = totalRowCount;
            GraphData = graphData;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "totalRowCount")]
        public int? TotalRowCount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "graphData")]
        public object GraphData { get; set; }
    }
}
