/*
 * Describes one priced service from a provider. Numeric type codes sit beside their names, and a
 * numeric price sits beside its display text. All values are nullable and mapped to camel-case
 * JSON names.
 */
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOVehicleCheckPrice
    {
        public DTOVehicleCheckPrice() { }

        public DTOVehicleCheckPrice(int? providerType = null, string providerName = null, int? serviceType = null, string serviceName = null, 
            double? price = null, string priceDisplay = null)
        {
            this.ProviderType = providerType;
            this.ProviderName = providerName;
            this.ServiceType = serviceType;
            this.ServiceName = serviceName;
            this.Price = price;
            this.PriceDisplay = priceDisplay;
        }

        [JsonProperty(PropertyName = "providerType")]
        public int? ProviderType { get; set; }

        [JsonProperty(PropertyName = "providerName")]
        public string ProviderName { get; set; }

        [JsonProperty(PropertyName = "serviceType")]
        public int? ServiceType { get; set; }

        [JsonProperty(PropertyName = "serviceName")]
        public string ServiceName { get; set; }

        /// <summary>
        /// Price and PriceDisplay are set independently, and nothing formats one from the other. A
        /// price of 12.5 can sit beside any display string, and a double may not hold decimal
        /// currency amounts exactly.
        /// </summary>
        [JsonProperty(PropertyName = "price")]
        public double? Price { get; set; }

        [JsonProperty(PropertyName = "priceDisplay")]
        public string PriceDisplay { get; set; }

    }
}
