namespace Elbelio.Api.Models
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Photo list for one vehicle. Images is the caller's list as passed, and it may be null when
    /// the JSON leaves it out.
    /// </summary>
    public class DTOVehicleImages
    {
        /// <summary>
        /// Initializes a new instance of the DTOVehicleImages class.
        /// </summary>
        public DTOVehicleImages()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOVehicleImages class.
        /// </summary>
        public DTOVehicleImages(System.Guid? vehicleId = default(System.Guid?), IList<DTOVehicleImage> images = default(IList<DTOVehicleImage>))
        {
            VehicleId = vehicleId;
            Images = images;
        }

        [JsonProperty(PropertyName = "vehicleId")]
        public System.Guid? VehicleId { get; set; }

        [JsonProperty(PropertyName = "images")]
        public IList<DTOVehicleImage> Images { get; set; }

    }
}
