/*
 * Holds a short finance summary for a sale as serialized values: a status, a total, a reference,
 * repayments and a link, each set through the constructor or its property setter.
 */
using Newtonsoft.Json;
using Microsoft.Rest;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Microsoft.Rest.TransientFaultHandling;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// SaleDorsaFenSummary DTO 
    /// </summary>
    public class DTOSaleDorsaFenSummary
    {
        /// <summary>
        /// Initializes a new instance of the DTOSaleDorsaFenSummary
        /// class.
        /// </summary>
        public DTOSaleDorsaFenSummary()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOSaleDorsaFenSummary
        /// class.
        /// </summary>
        public DTOSaleDorsaFenSummary(string status = default(string), double? total = default(double?), string reference = default(string), string repayments = default(string), string link = default(string))
        {
            Status = status;
            Total = total;
            Reference = reference;
            Repayments = repayments;
            Link = link;
        }

        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        /// <summary>
        /// Total is the only numeric member; it is a nullable double, so a missing amount is null
        /// rather than 0.
        /// </summary>
        [JsonProperty(PropertyName = "total")]
        public double? Total { get; set; }

        [JsonProperty(PropertyName = "reference")]
        public string Reference { get; set; }

        /// <summary>
        /// Repayments is text, not a number, so no arithmetic can be done on it without parsing.
        /// </summary>
        [JsonProperty(PropertyName = "repayments")]
        public string Repayments { get; set; }

        [JsonProperty(PropertyName = "link")]
        public string Link { get; set; }

    }
}
