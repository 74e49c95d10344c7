/*
 * Carries the totals, averages and chart data of a manager sales report as one JSON object.
 * Json.NET maps each property to its camelCase key. The counts are nullable integers, every money
 * or profit figure is a string, and the chart payload is an untyped object. The class does no
 * arithmetic, so each figure reaches a consumer exactly as the producing side wrote it. Any total,
 * average or per-unit relationship between fields holds only if whoever fills them keeps it.
 */
using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// Because the money figures are strings, a consumer that needs to add or compare them must
    /// parse them first and must cope with null or with text in whatever format the sender chose.
    /// </summary>
    public class DTOReportManagerSales
    {
        /// <summary>
        /// Json.NET creates the object here and then sets each property whose key appears in the
        /// JSON; absent keys leave their properties null.
        /// </summary>
        public DTOReportManagerSales()
        {
        }

        /// <summary>
        /// All twenty-six arguments are optional and default to null, so a caller can name just the
        /// figures it has, e.g. totalVehicles: 12, totalSalesCount: 9, and leave the rest unset.
        /// Since most parameters are strings, inserting a new one mid-list would shift existing
        /// positional string arguments without any compile error.
        /// </summary>
        public DTOReportManagerSales(
            int? totalVehicles = default(int?),
            int? totalSalesCount = default(int?),
            string totalVehicleCost = default(string),
            string totalVehicleAmount = default(string),
            string avgCostSold = default(string),
            string totalFinanceProfit = default(string),
            string avgFinanceProfit = default(string),
            string totalSaleAmount = default(string),
            string avgSale = default(string),
            string totalGrossProfit = default(string),
            string avgGrossProfit = default(string),
            string totalNetProfit = default(string),
            string totalNetProfitGstAmount = default(string),
            string avgNetProfit = default(string),
            string profitVehicleTotal = default(string),
            string profitExtraTotal = default(string),
            string totalExtrasAmount = default(string),
            string totalFixAmount = default(string),
            string totalInsuranceAmount = default(string),
            string netTradesAmount = default(string),
            string profitPerUnit = default(string),
            string profitPerUnitExtras = default(string),
            string profitPerUnitFinance = default(string),
            string profitPerUnitTotal = default(string),
            string profitPerUnitGstAmount = default(string),
            object graphData = default(object)
            )
        {
            // The two counts are the only integer fields; a null here means the value was not
            // supplied, which is distinct from zero.
            TotalVehicles = totalVehicles;
            TotalSalesCount = totalSalesCount;
            // Cost and amount figures are copied as strings without parsing or validation, so an
            // empty or malformed value is stored as is.
            TotalVehicleCost = totalVehicleCost;
            TotalVehicleAmount = totalVehicleAmount;
            AvgCostSold = avgCostSold;
            TotalFinanceProfit = totalFinanceProfit;
            AvgFinanceProfit = avgFinanceProfit;
            TotalSaleAmount = totalSaleAmount;
            AvgSale = avgSale;
            TotalGrossProfit = totalGrossProfit;
            AvgGrossProfit = avgGrossProfit;
            // The net profit and its GST amount arrive as separate strings; this constructor
            // derives neither from the other.
            TotalNetProfit = totalNetProfit;
            TotalNetProfitGstAmount = totalNetProfitGstAmount;
            AvgNetProfit = avgNetProfit;
            ProfitVehicleTotal = profitVehicleTotal;
            ProfitExtraTotal = profitExtraTotal;
            // Extras, fix, insurance and trade amounts are independent strings, and every property
            // has a plain public setter, so no field is recomputed when another changes.
            TotalExtrasAmount = totalExtrasAmount;
            TotalFixAmount = totalFixAmount;
            TotalInsuranceAmount = totalInsuranceAmount;
            NetTradesAmount = netTradesAmount;
            // The per-unit figures are stored as passed. Nothing here divides a total by
            // TotalSalesCount or TotalVehicles, so a caller filling these fields must compute them
            // itself.
            ProfitPerUnit = profitPerUnit;
            ProfitPerUnitExtras = profitPerUnitExtras;
            ProfitPerUnitFinance = profitPerUnitFinance;
            ProfitPerUnitTotal = profitPerUnitTotal;
            ProfitPerUnitGstAmount = profitPerUnitGstAmount;
            // GraphData is untyped: after Json.NET deserialization it holds whatever the JSON
            // contained, typically a JObject or JArray for structured chart data, so consumers
            // must inspect its runtime type before use.
            GraphData = graphData;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "totalVehicles")]
        public int? TotalVehicles { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "totalSalesCount")]
        public int? TotalSalesCount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "totalVehicleCost")]
        public string TotalVehicleCost { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "totalVehicleAmount")]
        public string TotalVehicleAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "avgCostSold")]
        public string AvgCostSold { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "totalFinanceProfit")]
        public string TotalFinanceProfit { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "avgFinanceProfit")]
        public string AvgFinanceProfit { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "totalSaleAmount")]
        public string TotalSaleAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "avgSale")]
        public string AvgSale { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "totalGrossProfit")]
        public string TotalGrossProfit { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "avgGrossProfit")]
        public string AvgGrossProfit { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "totalNetProfit")]
        public string TotalNetProfit { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "totalNetProfitGstAmount")]
        public string TotalNetProfitGstAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "avgNetProfit")]
        public string AvgNetProfit { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "profitVehicleTotal")]
        public string ProfitVehicleTotal { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "profitExtraTotal")]
        public string ProfitExtraTotal { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "totalExtrasAmount")]
        public string TotalExtrasAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "totalFixAmount")]
        public string TotalFixAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "totalInsuranceAmount")]
        public string TotalInsuranceAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "netTradesAmount")]
        public string NetTradesAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "profitPerUnit")]
        public string ProfitPerUnit { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "profitPerUnitExtras")]
        public string ProfitPerUnitExtras { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "profitPerUnitFinance")]
        public string ProfitPerUnitFinance { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "profitPerUnitTotal")]
        public string ProfitPerUnitTotal { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "profitPerUnitGstAmount")]
        public string ProfitPerUnitGstAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "graphData")]
        public object GraphData { get; set; }

    }
}
