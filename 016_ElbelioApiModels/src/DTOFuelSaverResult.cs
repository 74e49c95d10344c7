using System;
using Microsoft.Rest;
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    /// <summary>
    /// Fuel economy and rating data for a vehicle. The two image fields are strings and are never
    /// checked.
    /// </summary>
    public class DTOFuelSaverResult
    {
        /// <summary>
        /// Initializes a new instance of the DTOFuelSaverResult class.
        /// </summary>
        public DTOFuelSaverResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOFuelSaverResult class.
        /// </summary>
        public DTOFuelSaverResult(string fuelSaverRatingCaption = default(string), double? yearlyCost = default(double?), double? fuelConsumption = default(double?), string explanation = default(string), string reference = default(string), System.DateTime? lastQueryDate = default(System.DateTime?), int? fuelRating = default(int?), string fuelSaverImage = default(string), string safetyRatingImage = default(string))
        {
            // FuelSaverRatingCaption has a private setter, so only this constructor or
            // deserialization can fill it.
            FuelSaverRatingCaption = fuelSaverRatingCaption;
            // YearlyCost and FuelConsumption are separate doubles. Nothing here works one out from
            // the other.
            YearlyCost = yearlyCost;
            FuelConsumption = fuelConsumption;
            Explanation = explanation;
            Reference = reference;
            // LastQueryDate records when the data was fetched. Its time-zone handling follows the
            // Newtonsoft.Json settings.
            LastQueryDate = lastQueryDate;
            // FuelRating is a nullable int with no range check here, so null means no rating.
            FuelRating = fuelRating;
            FuelSaverImage = fuelSaverImage;
            SafetyRatingImage = safetyRatingImage;
        }

        /// <summary>
        /// Gets
        /// </summary>
        [JsonProperty(PropertyName = "fuelSaverRatingCaption")]
        public string FuelSaverRatingCaption { get; private set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "yearlyCost")]
        public double? YearlyCost { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "fuelConsumption")]
        public double? FuelConsumption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "explanation")]
        public string Explanation { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "reference")]
        public string Reference { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "lastQueryDate")]
        public System.DateTime? LastQueryDate { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "fuelRating")]
        public int? FuelRating { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "fuelSaverImage")]
        public string FuelSaverImage { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "safetyRatingImage")]
        public string SafetyRatingImage { get; set; }
    }
}
