using Microsoft.Rest;
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    /// <summary>
    /// Financial item that defines the payment amount and frequency.
    /// </summary>
    public class DTOFinancialItem
    {
        /// <summary>
        /// Initializes a new instance of the DTOFinancialItem class.
        /// </summary>
        public DTOFinancialItem()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOFinancialItem class.
        /// </summary>
        /// <param name="amount">The payment amount.</param>
        /// <param name="paymentFrequency">The payment frequency.</param>
        /// <param name="description">The description for this type of
        /// payment.</param>
        public DTOFinancialItem(double? amount = default(double?), string paymentFrequency = default(string), string description = default(string))
        {
            // One payment line. Amount is a double that applies for each PaymentFrequency period,
            // so a weekly amount of 50 is about 2600 over 52 weeks. Null means no amount was
            // given.
            Amount = amount;
            PaymentFrequency = paymentFrequency;
            Description = description;
        }

        /// <summary>
        /// Gets or sets the payment amount.
        /// </summary>
        [JsonProperty(PropertyName = "amount")]
        public double? Amount { get; set; }

        /// <summary>
        /// Gets or sets the payment frequency.
        /// </summary>
        [JsonProperty(PropertyName = "paymentFrequency")]
        public string PaymentFrequency { get; set; }

        /// <summary>
        /// Gets or sets the description for this type of payment.
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
    }
}
