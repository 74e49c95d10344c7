using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;

namespace Elbelio.Api.Models
{
    public partial class DTOVehicles
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DTOVehicles"/> class.
        /// </summary>
        public DTOVehicles()
        {
            // Deserialization goes through here. A missing "vehicles" field leaves Vehicles null
            // rather than an empty list, so callers must check for null before enumerating.
            customInit();
        }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="DTOVehicles"/> class.
        /// </summary>
        public DTOVehicles(IList<DTOVehicleResultLight> vehicles = default(IList<DTOVehicleResultLight>), int? pageSize = default(int?), int? pageNumber = default(int?), int? resultCount = default(int?))
        {
            // The list reference is stored as passed, not copied. Later changes the caller makes
            // to the list show up through Vehicles.
            Vehicles = vehicles;
            PageSize = pageSize;
            PageNumber = pageNumber;
            // None of the paging values are checked against each other or against Vehicles.Count.
            // A null or zero PageSize must be guarded before anyone divides by it.
            ResultCount = resultCount;
            customInit();
        }
    
        /// <summary>
        /// Compiles away when no implementation exists, like the other model classes.
        /// </summary>
        partial void customInit();

        /// <summary>
        /// Gets or Sets Vehicles
        /// </summary>
        [JsonProperty(PropertyName = "vehicles")]
        public IList<DTOVehicleResultLight> Vehicles { get; set; }

        /// <summary>
        /// Gets or Sets PageSize
        /// </summary>
        [JsonProperty(PropertyName = "pageSize")]
        public int? PageSize { get; set; }

        /// <summary>
        /// Gets or Sets PageNumber
        /// </summary>
        [JsonProperty(PropertyName = "pageNumber")]
        public int? PageNumber { get; set; }

        /// <summary>
        /// Gets or Sets ResultCount
        /// </summary>
        [JsonProperty(PropertyName = "resultCount")]
        public int? ResultCount { get; set; }

    }
}
