namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Pair of tax rates; either may be null when the server omits it.
    /// </summary>
    public class DTOTaxRates
    {
        /// <summary>
        /// Initializes a new instance of the DTOTaxRates class.
        /// </summary>
        public DTOTaxRates()
        {

        }

        /// <summary>
        /// Initializes a new instance of the DTOTaxRates class.
        /// </summary>
        public DTOTaxRates(double? baseRate = default(double?), double? previousRate = default(double?))
        {
            // Stored as double, so compare with a tolerance rather than exact equality.
            BaseRate = baseRate;
            PreviousRate = previousRate;
        }

        [JsonProperty(PropertyName = "baseRate")]
        public double? BaseRate { get; set; }

        [JsonProperty(PropertyName = "previousRate")]
        public double? PreviousRate { get; set; }

    }
}
