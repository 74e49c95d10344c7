using System;
using Microsoft.Rest;
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    /// <summary>
    /// Currency with its rate against the base currency.
    /// </summary>
    public class DTOCurrency
    {
        /// <summary>
        /// Initializes a new instance of the DTOCurrency class.
        /// </summary>
        public DTOCurrency()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOCurrency class.
        /// </summary>
        /// <param name="currencyId">Store Currency ID.</param>
        /// <param name="code">Currency code.</param>
        /// <param name="name">The name of the currency.</param>
        /// <param name="reference">Reference text for this currency.</param>
        /// <param name="exchangeRate">Exchange rate relative to the Base
        /// currency.</param>
        public DTOCurrency(System.Guid? currencyId = default(System.Guid?), string code = default(string), string name = default(string), string reference = default(string), double? exchangeRate = default(double?))
        {
            CurrencyId = currencyId;
            Code = code;
            Name = name;
            Reference = reference;
            // The rate is a double, so conversions carry floating-point rounding. For example, 100
            // base units at a rate of 0.6 gives about 60, not exactly 60. Null means no rate is
            // known, and it must not be read as zero.
            ExchangeRate = exchangeRate;
        }

        /// <summary>
        /// Gets or sets store Currency ID.
        /// </summary>
        [JsonProperty(PropertyName = "currencyId")]
        public System.Guid? CurrencyId { get; set; }

        /// <summary>
        /// Gets or sets currency code.
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the name of the currency.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets reference text for this currency.
        /// </summary>
        [JsonProperty(PropertyName = "reference")]
        public string Reference { get; set; }

        /// <summary>
        /// Gets or sets exchange rate relative to the Base currency.
        /// </summary>
        [JsonProperty(PropertyName = "exchangeRate")]
        public double? ExchangeRate { get; set; }
    }
}
