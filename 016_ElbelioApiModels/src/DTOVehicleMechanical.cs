/*
 * Carries a vehicle's mechanical details as a data object that Newtonsoft.Json reads and writes:
 * engine, fuel, transmission, odometer, battery, speed and capacity values, three boolean flags
 * and a list of feature ids. Most reference data appears twice, once as a nullable Guid id and
 * once as a resolved lookup object (DTOLookupInternal or DTOLookupExternal). The class holds both
 * forms side by side with no link between them. It has no logic or validation. Every property has
 * a nullable type and starts as null, so a JSON key that is absent leaves its property unset.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    public class DTOVehicleMechanical
    {
        /// <summary>
        /// Newtonsoft.Json uses this parameterless constructor when deserializing and then fills
        /// the properties through their setters. A plain `new DTOVehicleMechanical()` also binds
        /// here rather than to the all-optional overload, because C# overload resolution prefers
        /// the candidate that needs no defaulted arguments.
        /// </summary>
        public DTOVehicleMechanical()
        {
        }

        /// <summary>
        /// Sets every property in one call, and each omitted argument becomes null. Arguments are
        /// assigned as given with no checks, so an id and its lookup object can disagree, e.g.
        /// engineType1Id set while engineType1 stays null.
        /// </summary>
        public DTOVehicleMechanical(Guid? vehicleId = default(Guid?), string vehicleClass = default(string), int? engineSize = default(int?), Guid? engineSizeUnitId = default(Guid?), Guid? engineType1Id = default(Guid?), Guid? fuelType1Id = default(Guid?), Guid? fuelType2Id = default(Guid?), int? cylinderNo = default(int?), Guid? turboId = default(Guid?), Guid? driveSystemId = default(Guid?), string exhaustType = default(string), string engineDescription = default(string), int? engineHours = default(int?), int? engineYear = default(int?), Guid? engineManuId = default(Guid?), string engineModel = default(string), int? engineHp = default(int?), int? engineNo = default(int?), int? engineTorque = default(int?), Guid? transmissionId = default(Guid?), string transModel = default(string), Guid? transManuId = default(Guid?), Guid? odoStatusId = default(Guid?), int? odoReading = default(int?), Guid? odoUnitId = default(Guid?), DateTime? odoDate = default(DateTime?), bool? mechanicalFlagsOdometerCertified = default(bool?), bool? mechanicalFlagsABSBraking = default(bool?), bool? mechanicalFlagsTractionControl = default(bool?), IList<Guid?> mechanicalFeatureIds = default(IList<Guid?>), double? batPower = default(double?), int? batRange = default(int?), double? batHealth = default(double?), double? maxSpeed = default(double?), double? cruiseSpeed = default(double?), int? fuelCapacity = default(int?), int? waterCapacity = default(int?), DTOLookupInternal engineSizeUnit = default(DTOLookupInternal), DTOLookupExternal engineType1 = default(DTOLookupExternal), DTOLookupExternal engineManu = default(DTOLookupExternal), DTOLookupExternal fuelType1 = default(DTOLookupExternal), DTOLookupExternal fuelType2 = default(DTOLookupExternal), DTOLookupExternal turbo = default(DTOLookupExternal), DTOLookupExternal driveSystem = default(DTOLookupExternal), DTOLookupExternal transmission = default(DTOLookupExternal), DTOLookupExternal transManu = default(DTOLookupExternal), DTOLookupInternal odoStatus = default(DTOLookupInternal), DTOLookupInternal odoUnit = default(DTOLookupInternal), IList<DTOLookupExternal> mechanicalFeatureLookups = default(IList<DTOLookupExternal>))
        {
            VehicleId = vehicleId;
            VehicleClass = vehicleClass;
            EngineSize = engineSize;
            EngineSizeUnitId = engineSizeUnitId;
            EngineType1Id = engineType1Id;
            FuelType1Id = fuelType1Id;
            FuelType2Id = fuelType2Id;
            CylinderNo = cylinderNo;
            TurboId = turboId;
            DriveSystemId = driveSystemId;
            ExhaustType = exhaustType;
            EngineDescription = engineDescription;
            EngineHours = engineHours;
            EngineYear = engineYear;
            EngineManuId = engineManuId;
            EngineModel = engineModel;
            EngineHp = engineHp;
            EngineNo = engineNo;
            EngineTorque = engineTorque;
            TransmissionId = transmissionId;
            TransModel = transModel;
            TransManuId = transManuId;
            OdoStatusId = odoStatusId;
            OdoReading = odoReading;
            OdoUnitId = odoUnitId;
            OdoDate = odoDate;
            MechanicalFlagsOdometerCertified = mechanicalFlagsOdometerCertified;
            MechanicalFlagsABSBraking = mechanicalFlagsABSBraking;
            MechanicalFlagsTractionControl = mechanicalFlagsTractionControl;
            // Only the list reference is stored, not a copy, so later changes to the caller's list
            // also show up through MechanicalFeatureIds.
            MechanicalFeatureIds = mechanicalFeatureIds;
            BatPower = batPower;
            BatRange = batRange;
            BatHealth = batHealth;
            MaxSpeed = maxSpeed;
            CruiseSpeed = cruiseSpeed;
            FuelCapacity = fuelCapacity;
            WaterCapacity = waterCapacity;
            EngineSizeUnit = engineSizeUnit;
            EngineType1 = engineType1;
            EngineManu = engineManu;
            FuelType1 = fuelType1;
            FuelType2 = fuelType2;
            Turbo = turbo;
            DriveSystem = driveSystem;
            Transmission = transmission;
            TransManu = transManu;
            OdoStatus = odoStatus;
            OdoUnit = odoUnit;
            // This list is stored by reference too. It is independent of MechanicalFeatureIds, so
            // nothing forces the two lists to match in count or order.
            MechanicalFeatureLookups = mechanicalFeatureLookups;
        }

        /// <summary>
        /// Each JsonProperty string fixes the JSON key. Renaming the C# property leaves the wire
        /// format unchanged, but editing the string changes the key that clients read and write.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleId")]
        public Guid? VehicleId { get; set; }

        [JsonProperty(PropertyName = "vehicleClass")]
        public string VehicleClass { get; set; }

        /// <summary>
        /// EngineSize is a bare integer. Its unit is held only in the separate EngineSizeUnitId and
        /// EngineSizeUnit properties.
        /// </summary>
        [JsonProperty(PropertyName = "engineSize")]
        public int? EngineSize { get; set; }

        [JsonProperty(PropertyName = "engineSizeUnitId")]
        public Guid? EngineSizeUnitId { get; set; }

        [JsonProperty(PropertyName = "engineType1Id")]
        public Guid? EngineType1Id { get; set; }

        [JsonProperty(PropertyName = "fuelType1Id")]
        public Guid? FuelType1Id { get; set; }

        /// <summary>
        /// FuelType2Id is assigned independently of FuelType1Id, so any combination of set and null
        /// passes through this class.
        /// </summary>
        [JsonProperty(PropertyName = "fuelType2Id")]
        public Guid? FuelType2Id { get; set; }

        [JsonProperty(PropertyName = "cylinderNo")]
        public int? CylinderNo { get; set; }

        [JsonProperty(PropertyName = "turboId")]
        public Guid? TurboId { get; set; }

        [JsonProperty(PropertyName = "driveSystemId")]
        public Guid? DriveSystemId { get; set; }

        [JsonProperty(PropertyName = "exhaustType")]
        public string ExhaustType { get; set; }

        [JsonProperty(PropertyName = "engineDescription")]
        public string EngineDescription { get; set; }

        [JsonProperty(PropertyName = "engineHours")]
        public int? EngineHours { get; set; }

        [JsonProperty(PropertyName = "engineYear")]
        public int? EngineYear { get; set; }

        [JsonProperty(PropertyName = "engineManuId")]
        public Guid? EngineManuId { get; set; }

        [JsonProperty(PropertyName = "engineModel")]
        public string EngineModel { get; set; }

        [JsonProperty(PropertyName = "engineHp")]
        public int? EngineHp { get; set; }

        [JsonProperty(PropertyName = "engineNo")]
        public int? EngineNo { get; set; }

        [JsonProperty(PropertyName = "engineTorque")]
        public int? EngineTorque { get; set; }

        [JsonProperty(PropertyName = "transmissionId")]
        public Guid? TransmissionId { get; set; }

        [JsonProperty(PropertyName = "transModel")]
        public string TransModel { get; set; }

        [JsonProperty(PropertyName = "transManuId")]
        public Guid? TransManuId { get; set; }

        [JsonProperty(PropertyName = "odoStatusId")]
        public Guid? OdoStatusId { get; set; }

        /// <summary>
        /// OdoReading is an int? with no range check, so zero or negative readings pass through
        /// unchanged. OdoDate, OdoStatusId and OdoUnitId are separate values and none is derived
        /// from the reading.
        /// </summary>
        [JsonProperty(PropertyName = "odoReading")]
        public int? OdoReading { get; set; }

        [JsonProperty(PropertyName = "odoUnitId")]
        public Guid? OdoUnitId { get; set; }

        [JsonProperty(PropertyName = "odoDate")]
        public DateTime? OdoDate { get; set; }

        /// <summary>
        /// The flag properties are bool?, so each has three states: true, false, and null when the
        /// value was never set or was sent as null.
        /// </summary>
        [JsonProperty(PropertyName = "mechanicalFlagsOdometerCertified")]
        public bool? MechanicalFlagsOdometerCertified { get; set; }

        [JsonProperty(PropertyName = "mechanicalFlagsABSBraking")]
        public bool? MechanicalFlagsABSBraking { get; set; }

        [JsonProperty(PropertyName = "mechanicalFlagsTractionControl")]
        public bool? MechanicalFlagsTractionControl { get; set; }

        /// <summary>
        /// Each element is itself a nullable Guid, so the list may hold null entries as well as
        /// being null as a whole.
        /// </summary>
        [JsonProperty(PropertyName = "mechanicalFeatureIds")]
        public IList<Guid?> MechanicalFeatureIds { get; set; }

        /// <summary>
        /// The battery and speed values are double?, while BatRange and the two capacities are
        /// int?. A maintainer changing any of these types also changes which JSON numbers
        /// deserialize into them.
        /// </summary>
        [JsonProperty(PropertyName = "batPower")]
        public double? BatPower { get; set; }

        [JsonProperty(PropertyName = "batRange")]
        public int? BatRange { get; set; }

        [JsonProperty(PropertyName = "batHealth")]
        public double? BatHealth { get; set; }

        [JsonProperty(PropertyName = "maxSpeed")]
        public double? MaxSpeed { get; set; }

        [JsonProperty(PropertyName = "cruiseSpeed")]
        public double? CruiseSpeed { get; set; }

        [JsonProperty(PropertyName = "fuelCapacity")]
        public int? FuelCapacity { get; set; }

        [JsonProperty(PropertyName = "waterCapacity")]
        public int? WaterCapacity { get; set; }

        /// <summary>
        /// From here on the attribute uses its positional form. The string sets the same
        /// PropertyName as the named form above, so serialization behaves identically.
        /// </summary>
        [JsonProperty("engineSizeUnit")]
        public DTOLookupInternal EngineSizeUnit { get; set; }

        /// <summary>
        /// Each lookup object below mirrors an id property above, such as EngineType1 with
        /// EngineType1Id and TransManu with TransManuId. Neither is filled from the other here.
        /// </summary>
        [JsonProperty("engineType1")]
        public DTOLookupExternal EngineType1 { get; set; }

        [JsonProperty("engineManu")]
        public DTOLookupExternal EngineManu { get; set; }

        [JsonProperty("fuelType1")]
        public DTOLookupExternal FuelType1 { get; set; }

        [JsonProperty("fuelType2")]
        public DTOLookupExternal FuelType2 { get; set; }

        [JsonProperty("turbo")]
        public DTOLookupExternal Turbo { get; set; }

        [JsonProperty("driveSystem")]
        public DTOLookupExternal DriveSystem { get; set; }

        [JsonProperty("transmission")]
        public DTOLookupExternal Transmission { get; set; }

        [JsonProperty("transManu")]
        public DTOLookupExternal TransManu { get; set; }

        /// <summary>
        /// OdoStatus, OdoUnit and EngineSizeUnit are DTOLookupInternal, while the other lookups are
        /// DTOLookupExternal. When mapping these properties, the two types are not interchangeable.
        /// </summary>
        [JsonProperty("odoStatus")]
        public DTOLookupInternal OdoStatus { get; set; }

        [JsonProperty("odoUnit")]
        public DTOLookupInternal OdoUnit { get; set; }

        [JsonProperty("mechanicalFeatureLookups")]
        public IList<DTOLookupExternal> MechanicalFeatureLookups { get; set; }
    }
}
