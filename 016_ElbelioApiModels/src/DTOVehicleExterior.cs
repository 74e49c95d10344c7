/*
 * Carries the exterior description of one vehicle as JSON through Newtonsoft.Json, with each
 * property bound to a fixed camel-case key by its attribute. Several traits come twice: once as a
 * nullable Guid id and once as a DTOLookupExternal object, and the feature list likewise has an id
 * list and a lookup list. The class does nothing to keep the two halves of a pair in step, so
 * either may be null while the other is set. The class holds no logic, shared state or required
 * call order.
 */
namespace Elbelio.Api.Models
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;

    public class DTOVehicleExterior
    {
        /// <summary>
        /// Initializes a new instance of the
        /// DTOVehicleExterior class.
        /// </summary>
        public DTOVehicleExterior()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// DTOVehicleExterior class.
        /// </summary>
        public DTOVehicleExterior(System.Guid? vehicleId = default(System.Guid?), string vehicleClass = default(string), string vehicleClassCaption = default(string), System.Guid? extColor1Id = default(System.Guid?), System.Guid? extColor2Id = default(System.Guid?), int? doorNo = default(int?), System.Guid? sunroofId = default(System.Guid?), string suspension = default(string), string brakes = default(string), int? wheelSize = default(int?), System.Guid? wheelCompId = default(System.Guid?), string wheelConfig = default(string), string tyreDetails = default(string), string tyreConfig = default(string), System.Guid? tyreConditionId = default(System.Guid?), IList<System.Guid?> exteriorFeatureIds = default(IList<System.Guid?>), DTOLookupExternal extColor1 = default(DTOLookupExternal), DTOLookupExternal extColor2 = default(DTOLookupExternal), DTOLookupExternal sunroof = default(DTOLookupExternal), DTOLookupExternal wheelComp = default(DTOLookupExternal), DTOLookupExternal tyreCondition = default(DTOLookupExternal), IList<DTOLookupExternal> exteriorFeatureLookups = default(IList<DTOLookupExternal>))
        {
            // The constructor copies each argument into its property with no checks. A caller can
            // therefore use named arguments to set only a few fields and leave the rest null. A
            // call with no arguments binds to the empty constructor above, and the result is the
            // same object.
            VehicleId = vehicleId;
            VehicleClass = vehicleClass;
            VehicleClassCaption = vehicleClassCaption;
            ExtColor1Id = extColor1Id;
            ExtColor2Id = extColor2Id;
            DoorNo = doorNo;
            SunroofId = sunroofId;
            Suspension = suspension;
            Brakes = brakes;
            WheelSize = wheelSize;
            WheelCompId = wheelCompId;
            WheelConfig = wheelConfig;
            TyreDetails = tyreDetails;
            TyreConfig = tyreConfig;
            TyreConditionId = tyreConditionId;
            // Only the list reference is stored here, so later changes the caller makes to the
            // passed list show through ExteriorFeatureIds, and the reverse.
            ExteriorFeatureIds = exteriorFeatureIds;
            ExtColor1 = extColor1;
            ExtColor2 = extColor2;
            Sunroof = sunroof;
            WheelComp = wheelComp;
            TyreCondition = tyreCondition;
            ExteriorFeatureLookups = exteriorFeatureLookups;
        }

        /// <summary>
        /// Every value type in this class is nullable, so a key missing from the JSON leaves null
        /// rather than Guid.Empty or zero.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleId")]
        public System.Guid? VehicleId { get; set; }

        [JsonProperty(PropertyName = "vehicleClass")]
        public string VehicleClass { get; set; }

        [JsonProperty(PropertyName = "vehicleClassCaption")]
        public string VehicleClassCaption { get; set; }

        /// <summary>
        /// ExtColor1Id and the ExtColor1 lookup below are separate keys. Deserializing one never
        /// fills in the other.
        /// </summary>
        [JsonProperty(PropertyName = "extColor1Id")]
        public System.Guid? ExtColor1Id { get; set; }

        [JsonProperty(PropertyName = "extColor2Id")]
        public System.Guid? ExtColor2Id { get; set; }

        /// <summary>
        /// DoorNo is a plain nullable int with no range check. Zero, negative or very large counts
        /// pass through unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "doorNo")]
        public int? DoorNo { get; set; }

        [JsonProperty(PropertyName = "sunroofId")]
        public System.Guid? SunroofId { get; set; }

        [JsonProperty(PropertyName = "suspension")]
        public string Suspension { get; set; }

        [JsonProperty(PropertyName = "brakes")]
        public string Brakes { get; set; }

        /// <summary>
        /// WheelSize is an integer, unlike the free-text WheelConfig and TyreDetails strings, so it
        /// cannot hold a fractional size.
        /// </summary>
        [JsonProperty(PropertyName = "wheelSize")]
        public int? WheelSize { get; set; }

        [JsonProperty(PropertyName = "wheelCompId")]
        public System.Guid? WheelCompId { get; set; }

        [JsonProperty(PropertyName = "wheelConfig")]
        public string WheelConfig { get; set; }

        [JsonProperty(PropertyName = "tyreDetails")]
        public string TyreDetails { get; set; }

        [JsonProperty(PropertyName = "tyreConfig")]
        public string TyreConfig { get; set; }

        [JsonProperty(PropertyName = "tyreConditionId")]
        public System.Guid? TyreConditionId { get; set; }

        /// <summary>
        /// Both the list and each element may be null, so a reader should check the list and every
        /// entry before using an id.
        /// </summary>
        [JsonProperty(PropertyName = "exteriorFeatureIds")]
        public IList<System.Guid?> ExteriorFeatureIds { get; set; }

        /// <summary>
        /// Under default serializer settings, a null lookup is still written, as a JSON null under
        /// its key.
        /// </summary>
        [JsonProperty(PropertyName = "extColor1")]
        public DTOLookupExternal ExtColor1 { get; set; }

        [JsonProperty(PropertyName = "extColor2")]
        public DTOLookupExternal ExtColor2 { get; set; }

        [JsonProperty(PropertyName = "sunroof")]
        public DTOLookupExternal Sunroof { get; set; }

        [JsonProperty(PropertyName = "wheelComp")]
        public DTOLookupExternal WheelComp { get; set; }

        [JsonProperty(PropertyName = "tyreCondition")]
        public DTOLookupExternal TyreCondition { get; set; }

        /// <summary>
        /// Nothing matches this list to ExteriorFeatureIds by position or by count.
        /// </summary>
        [JsonProperty(PropertyName = "exteriorFeatureLookups")]
        public IList<DTOLookupExternal> ExteriorFeatureLookups { get; set; }

    }
}
