/*
 * Carries the interior description of one vehicle as JSON through Newtonsoft.Json, with each
 * property bound to a camel-case key by its attribute. Colour, trim and seat material come both as
 * nullable Guid ids and as DTOLookupExternal objects. Features come as an id list and as a lookup
 * list, and nothing in the class keeps either pair consistent. The class has no behaviour beyond
 * holding values, no shared state and no required call order.
 */
namespace Elbelio.Api.Models
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class DTOVehicleInterior
    {
        /// <summary>
        /// Initializes a new instance of the DTOVehicleInterior class.
        /// </summary>
        public DTOVehicleInterior()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOVehicleInterior class.
        /// </summary>
        public DTOVehicleInterior(System.Guid? vehicleId = default(System.Guid?), string vehicleClass = default(string), System.Guid? intColor1Id = default(System.Guid?), System.Guid? intTrimId = default(System.Guid?), int? seatNo = default(int?), System.Guid? seatMaterialId = default(System.Guid?), bool? audioFlagsCassettePlayer = default(bool?), bool? audioFlagsCDPlayer = default(bool?), bool? audioFlagsBandExpander = default(bool?), int? airbagNo = default(int?), int? berthNo = default(int?), int? cabinNo = default(int?), IList<System.Guid?> interiorFeatureIds = default(IList<System.Guid?>), DTOLookupExternal intColor1 = default(DTOLookupExternal), DTOLookupExternal intTrim = default(DTOLookupExternal), DTOLookupExternal seatMaterial = default(DTOLookupExternal), IList<DTOLookupExternal> interiorFeatureLookups = default(IList<DTOLookupExternal>))
        {
            // The constructor assigns every argument directly with no validation. Arguments that
            // are left out stay null, which serializes as JSON null under default settings.
            VehicleId = vehicleId;
            VehicleClass = vehicleClass;
            IntColor1Id = intColor1Id;
            IntTrimId = intTrimId;
            SeatNo = seatNo;
            SeatMaterialId = seatMaterialId;
            // Each audio flag is a nullable bool. Null, meaning not stated, must be handled apart
            // from false.
            AudioFlagsCassettePlayer = audioFlagsCassettePlayer;
            AudioFlagsCDPlayer = audioFlagsCDPlayer;
            AudioFlagsBandExpander = audioFlagsBandExpander;
            // AirbagNo, BerthNo and CabinNo are nullable ints with no range check, so zero or
            // negative counts are accepted.
            AirbagNo = airbagNo;
            BerthNo = berthNo;
            CabinNo = cabinNo;
            // The list reference itself is stored, so the caller and this object share one list.
            InteriorFeatureIds = interiorFeatureIds;
            IntColor1 = intColor1;
            IntTrim = intTrim;
            SeatMaterial = seatMaterial;
            InteriorFeatureLookups = interiorFeatureLookups;
        }

        [JsonProperty(PropertyName = "vehicleId")]
        public System.Guid? VehicleId { get; set; }

        [JsonProperty(PropertyName = "vehicleClass")]
        public string VehicleClass { get; set; }

        [JsonProperty(PropertyName = "intColor1Id")]
        public System.Guid? IntColor1Id { get; set; }

        [JsonProperty(PropertyName = "intTrimId")]
        public System.Guid? IntTrimId { get; set; }

        [JsonProperty(PropertyName = "seatNo")]
        public int? SeatNo { get; set; }

        [JsonProperty(PropertyName = "seatMaterialId")]
        public System.Guid? SeatMaterialId { get; set; }

        [JsonProperty(PropertyName = "audioFlagsCassettePlayer")]
        public bool? AudioFlagsCassettePlayer { get; set; }

        [JsonProperty(PropertyName = "audioFlagsCDPlayer")]
        public bool? AudioFlagsCDPlayer { get; set; }

        [JsonProperty(PropertyName = "audioFlagsBandExpander")]
        public bool? AudioFlagsBandExpander { get; set; }

        [JsonProperty(PropertyName = "airbagNo")]
        public int? AirbagNo { get; set; }

        [JsonProperty(PropertyName = "berthNo")]
        public int? BerthNo { get; set; }

        [JsonProperty(PropertyName = "cabinNo")]
        public int? CabinNo { get; set; }

        /// <summary>
        /// Both the list and its elements may be null, so consumers must check each entry before
        /// using its Guid.
        /// </summary>
        [JsonProperty(PropertyName = "interiorFeatureIds")]
        public IList<System.Guid?> InteriorFeatureIds { get; set; }

        [JsonProperty(PropertyName = "intColor1")]
        public DTOLookupExternal IntColor1 { get; set; }

        [JsonProperty(PropertyName = "intTrim")]
        public DTOLookupExternal IntTrim { get; set; }

        [JsonProperty(PropertyName = "seatMaterial")]
        public DTOLookupExternal SeatMaterial { get; set; }

        /// <summary>
        /// Nothing matches this list to InteriorFeatureIds by order or count.
        /// </summary>
        [JsonProperty(PropertyName = "interiorFeatureLookups")]
        public IList<DTOLookupExternal> InteriorFeatureLookups { get; set; }

    }
}
