/*
 * Aggregates one vehicle as a tree of section objects, each a separate DTO held by reference, plus
 * the vehicle's class string and its Guid id, all mapped to JSON by Newtonsoft.Json. Json.NET
 * reads the nested object under each key, such as "vehicleGeneral", into the matching section
 * type. A missing key leaves that section null, so readers must check each section before use. The
 * constructor only stores what it is given; it neither creates empty sections nor copies them.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;

using Newtonsoft.Json.Converters;
using Microsoft.Rest;
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    /// <summary>
    /// The sections are independent of one another. Nothing here ties Id to a section's own
    /// VehicleId, or VehicleClass to the VehicleClass carried by DTOVehicleActivities and
    /// DTOVehicleAdmin, so code that changes one has to set the others itself.
    /// </summary>
    public class DTOVehicle
    {
        /// <summary>
        /// Json.NET uses this constructor when deserializing, so every section starts null and is
        /// set only if its key is present in the JSON.
        /// </summary>
        public DTOVehicle() { }

        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="vehicleClass")]
        public string VehicleClass { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="vehicleGeneral")]
        public DTOVehicleGeneral VehicleGeneral { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="vehiclePurchase")]
        public DTOVehiclePurchase VehiclePurchase { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="vehicleExpenses")]
        public DTOVehicleExpenses VehicleExpenses { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="vehicleExterior")]
        public DTOVehicleExterior VehicleExterior { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="vehicleInterior")]
        public DTOVehicleInterior VehicleInterior { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="vehicleMechanical")]
        public DTOVehicleMechanical VehicleMechanical { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="vehicleImages")]
        public DTOVehicleImages VehicleImages { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="vehicleActivities")]
        public DTOVehicleActivities VehicleActivities { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="vehiclePurchaseOrders")]
        public DTOVehiclePurchaseOrders VehiclePurchaseOrders { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="vehicleExport")]
        public DTOVehicleExport VehicleExport { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="vehicleAdmin")]
        public DTOVehicleAdmin VehicleAdmin { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="vehicleSummary")]
        public DTOVehicleSummary VehicleSummary { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="vehicleLockStatus")]
        public DTOVehicleLockStatus VehicleLockStatus { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="id")]
        public Guid? Id { get; set; }
        /// <summary>
        /// Takes fifteen optional arguments, one per property, all defaulting to null. For example,
        /// new DTOVehicle(id: g) yields a vehicle with Id g and the other fourteen properties null,
        /// so code walking the sections finds no data.
        /// </summary>
        public DTOVehicle(string vehicleClass = default(string), DTOVehicleGeneral vehicleGeneral = default(DTOVehicleGeneral), DTOVehiclePurchase vehiclePurchase = default(DTOVehiclePurchase), DTOVehicleExpenses vehicleExpenses = default(DTOVehicleExpenses), DTOVehicleExterior vehicleExterior = default(DTOVehicleExterior), DTOVehicleInterior vehicleInterior = default(DTOVehicleInterior), DTOVehicleMechanical vehicleMechanical = default(DTOVehicleMechanical), DTOVehicleImages vehicleImages = default(DTOVehicleImages), DTOVehicleActivities vehicleActivities = default(DTOVehicleActivities), DTOVehiclePurchaseOrders vehiclePurchaseOrders = default(DTOVehiclePurchaseOrders), DTOVehicleExport vehicleExport = default(DTOVehicleExport), DTOVehicleAdmin vehicleAdmin = default(DTOVehicleAdmin), DTOVehicleSummary vehicleSummary = default(DTOVehicleSummary), DTOVehicleLockStatus vehicleLockStatus = default(DTOVehicleLockStatus), Guid? id = default(Guid?))
        {
            VehicleClass = vehicleClass;
            // Stores the caller's section object itself, so edits made to it after construction
            // are seen through this vehicle, and one section object can end up shared by two
            // vehicles.
            VehicleGeneral = vehicleGeneral;
            VehiclePurchase = vehiclePurchase;
            VehicleExpenses = vehicleExpenses;
            VehicleExterior = vehicleExterior;
            VehicleInterior = vehicleInterior;
            VehicleMechanical = vehicleMechanical;
            VehicleImages = vehicleImages;
            VehicleActivities = vehicleActivities;
            VehiclePurchaseOrders = vehiclePurchaseOrders;
            VehicleExport = vehicleExport;
            VehicleAdmin = vehicleAdmin;
            VehicleSummary = vehicleSummary;
            VehicleLockStatus = vehicleLockStatus;
            Id = id;
        }
    }
}
