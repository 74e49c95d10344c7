/*
 * Presents a finance plan's figures: the company name, the term as caption, count and period, the
 * rate, total, interest and cost, and repayment amounts at several frequencies. Every figure is a
 * nullable value stored as given, and the class does no calculation, so the repayment amounts are
 * not derived here from one another or from the term.
 */
using Newtonsoft.Json;
using Microsoft.Rest;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Microsoft.Rest.TransientFaultHandling;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// SaleFinanceSummary DTO 
    /// </summary>
    public class DTOSaleFinanceSummary
    {
        /// <summary>
        /// Initializes a new instance of the DTOSaleFinanceSummary class.
        /// </summary>
        public DTOSaleFinanceSummary()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOSaleFinanceSummary class.
        /// </summary>
        public DTOSaleFinanceSummary(string company = default(string), string termCaption = default(string), int? termCount = default(int?), string termPeriod = default(string), double? termRate = default(double?), double? total = default(double?), double? interest = default(double?), double? cost = default(double?), double? repaymentMonthly = default(double?), double? repaymentFortnightly = default(double?), double? repaymentWeekly = default(double?), double? repaymentWeek48 = default(double?))
        {
            Company = company;
            TermCaption = termCaption;
            TermCount = termCount;
            TermPeriod = termPeriod;
            TermRate = termRate;
            Total = total;
            Interest = interest;
            Cost = cost;
            RepaymentMonthly = repaymentMonthly;
            RepaymentFortnightly = repaymentFortnightly;
            RepaymentWeekly = repaymentWeekly;
            RepaymentWeek48 = repaymentWeek48;
        }

        [JsonProperty(PropertyName = "company")]
        public string Company { get; set; }

        [JsonProperty(PropertyName = "termCaption")]
        public string TermCaption { get; set; }

        /// <summary>
        /// TermCount is a nullable int and TermPeriod is free text, so the unit of the count
        /// travels as a string and is not enforced.
        /// </summary>
        [JsonProperty(PropertyName = "termCount")]
        public int? TermCount { get; set; }

        [JsonProperty(PropertyName = "termPeriod")]
        public string TermPeriod { get; set; }

        /// <summary>
        /// Rate and money values are nullable doubles; null means absent, and no range or sign is
        /// checked.
        /// </summary>
        [JsonProperty(PropertyName = "termRate")]
        public double? TermRate { get; set; }

        [JsonProperty(PropertyName = "total")]
        public double? Total { get; set; }

        [JsonProperty(PropertyName = "interest")]
        public double? Interest { get; set; }

        [JsonProperty(PropertyName = "cost")]
        public double? Cost { get; set; }

        /// <summary>
        /// Each repayment frequency has its own property, filled independently; nothing here keeps
        /// them consistent with each other.
        /// </summary>
        [JsonProperty(PropertyName = "repaymentMonthly")]
        public double? RepaymentMonthly { get; set; }

        [JsonProperty(PropertyName = "repaymentFortnightly")]
        public double? RepaymentFortnightly { get; set; }

        [JsonProperty(PropertyName = "repaymentWeekly")]
        public double? RepaymentWeekly { get; set; }

        /// <summary>
        /// RepaymentWeek48 is one more independently set nullable double.
        /// </summary>
        [JsonProperty(PropertyName = "repaymentWeek48")]
        public double? RepaymentWeek48 { get; set; }
    }
}
