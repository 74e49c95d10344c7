/*
 * Carries four star ratings as nullable doubles under camel-case JSON names. Null means no rating
 * was given, which differs from 0.0. Nothing here limits the range, so values such as 3.5, or
 * values beyond any star scale, pass through unchanged.
 */
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOVehicleCheckMotReport
    {
        public DTOVehicleCheckMotReport() { }

        public DTOVehicleCheckMotReport(double? driverSafetyStars = null, double? fuelStars = null, double? pollutantsStars = null, double? co2Stars = null)
        {
            this.DriverSafetyStars = driverSafetyStars;
            this.FuelStars = fuelStars;
            this.PollutantsStars = pollutantsStars;
            this.Co2Stars = co2Stars;
        }

        [JsonProperty(PropertyName = "driverSafetyStars")]
        public double? DriverSafetyStars { get; set; }

        [JsonProperty(PropertyName = "fuelStars")]
        public double? FuelStars { get; set; }

        [JsonProperty(PropertyName = "pollutantsStars")]
        public double? PollutantsStars { get; set; }

        [JsonProperty(PropertyName = "co2Stars")]
        public double? Co2Stars { get; set; }
    }
}
