/*
 * Copies data from a DOVehicleResult onto a typed VehicleRequest for a listing, one field per Set
 * method. Each Set method casts the request with as to every concrete request type that carries
 * the field and assigns only where the cast succeeds, so a request of any other type is left
 * unchanged. Construction type, propulsion and layout are matched by caption through
 * GetValueFromMetadata against lists in the MetadataResponse. Other values are read directly,
 * scaled by unit, clamped, or fetched through CurrentBRInterface export values. Errors from
 * construction type, propulsion and identification are caught and written back with
 * AppendValidationText, so the caller keeps going; the other setters let exceptions pass.
 */
using System;
using System.Collections.Generic;
using System.Web;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent
{
    public partial class ListingAgentDealerbase: ListingAgentBase

    {
        #region AddSpecificFields

        /// <summary>
        /// Only boat requests get a beam; the deck width is wrapped in a Measurement tagged as
        /// metres, with no conversion of the number.
        /// </summary>
        protected void SetBoatSpecificFields(VehicleRequest vehicleRequest, DOVehicleResult vehicleResult)
        {
            var boat = vehicleRequest as BoatRequest;
            if (boat != null)
                boat.Beam = new Measurement
                {
                    UnitOfMeasurement = UnitOfMeasurementEnum.Meter,
                    Value = vehicleResult.DeckWidth
                };
        }

        /// <summary>
        /// Only camper requests carry a berth count, taken from BerthNo as is.
        /// </summary>
        protected void SetBerth(DOVehicleResult vehicleResult, VehicleRequest vehicleRequest)
        {
            var camper = vehicleRequest as CamperRequest;
            if (camper != null)
                camper.Berth = vehicleResult.BerthNo;
        }

        /// <summary>
        /// Resolves the boat's construction type against the metadata. When the lookup fails, the
        /// message goes to the vehicle result's validation text rather than out to the caller.
        /// </summary>
        protected void SetConstructionType(DOVehicleResult vehicleResult, VehicleRequest vehicleRequest, MetadataResponse metadata)
        {

            // Only ArgumentException is caught, and that is what GetConstructionTypeId throws for
            // both failure cases; any other exception still escapes this method.
            try
            {
                var boat = vehicleRequest as BoatRequest;
                if (boat != null)
                    boat.ConstructionTypeId = GetConstructionTypeId(vehicleResult, vehicleRequest, metadata);
            }
            catch (ArgumentException ex)
            {
                vehicleResult.AppendValidationText(ex.Message, true);
            }
        }

        /// <summary>
        /// Turns the vehicle's construction type Guid into the listing metadata Id in two steps:
        /// Guid to external caption through CurrentBREnvironment, then caption to metadata entry
        /// through GetValueFromMetadata.
        /// </summary>
        protected int GetConstructionTypeId(DOVehicleResult vehicleResult, VehicleRequest vehicleRequest, MetadataResponse metadata)
        {
            // An empty Guid means no construction type was chosen, so there is nothing to look up
            // and the call fails early.
            if (vehicleResult.ConstructTypeId == Guid.Empty)
                throw new ArgumentException(DetailedReportLanguageTokens.Boat_ConstructionType_Argument_Exception.GetDescription());

            string constructType = CurrentBREnvironment.SelectLookupExternalCaption(vehicleResult.ConstructTypeId);
            var unmappedConstructType = GetValueFromMetadata(vehicleRequest, constructType, metadata.ConstructionTypes);

            // A caption with no match in metadata.ConstructionTypes is a failure, and its message
            // embeds the caption between two language tokens so the user sees which value did not
            // map.
            if (unmappedConstructType == null)
                throw new ArgumentException(DetailedReportLanguageTokens.Boat_ConstructionType_Mapping_Exception1.GetDescription()
                                            + constructType
                                            + DetailedReportLanguageTokens.Boat_ConstructionType_Mapping_Exception2.GetDescription());

            return unmappedConstructType.Id;
        }


        /// <summary>
        /// Applies the same capacity to bike, bus, car, camper, machinery and truck requests; boat
        /// requests get none here. GetCylinderCapacity runs only inside a block whose cast
        /// succeeded.
        /// </summary>
        protected void SetcylinderCapacity(DOVehicleResult vehicleResult, VehicleRequest vehicleRequest)
        {
            var bike = vehicleRequest as BikeRequest;
            if (bike != null)
                bike.CylinderCapacity = GetCylinderCapacity(vehicleResult);

            var bus = vehicleRequest as BusRequest;
            if (bus != null)
                bus.CylinderCapacity = GetCylinderCapacity(vehicleResult);

            var car = vehicleRequest as CarRequest;
            if (car != null)
                car.CylinderCapacity = GetCylinderCapacity(vehicleResult);

            var camper = vehicleRequest as CamperRequest;
            if (camper != null)
                camper.CylinderCapacity = GetCylinderCapacity(vehicleResult);

            var machinery = vehicleRequest as MachineryRequest;
            if (machinery != null)
                machinery.CylinderCapacity = GetCylinderCapacity(vehicleResult);

            var truck = vehicleRequest as TruckRequest;
            if (truck != null)
                truck.CylinderCapacity = GetCylinderCapacity(vehicleResult);
        }

        /// <summary>
        /// The result depends on the EngineSizeUnit member. With member 10 the engine size is used
        /// as is. With member 20 it is multiplied by 1000, so an engine size of 2 gives 2000. A
        /// null unit or any other member gives 0.
        /// </summary>
        private int GetCylinderCapacity(DOVehicleResult vehicleResult)
        {
            int milliLitres = 0;
            // The null check comes first in each condition so that a missing unit falls through to
            // the 0 default instead of throwing.
            if (vehicleResult.EngineSizeUnit != null && vehicleResult.EngineSizeUnit.Member == 10)
            {
                milliLitres = vehicleResult.EngineSize;
            }
            else if (vehicleResult.EngineSizeUnit != null && vehicleResult.EngineSizeUnit.Member == 20)
            {
                milliLitres = vehicleResult.EngineSize * 1000;
            }
            return milliLitres;
        }

        protected void SetDeckTypes(DOVehicleResult vehicleResult, VehicleRequest vehicleRequest, MetadataResponse propertyMetadata)
        {
            var boat = vehicleRequest as BoatRequest;
        }

        /// <summary>
        /// Boat draft is filled from DeckHeight and tagged as metres, with the number passed
        /// through unchanged.
        /// </summary>
        protected void SetDraft(DOVehicleResult vehicleResult, VehicleRequest vehicleRequest)
        {
            var boat = vehicleRequest as BoatRequest;
            if (boat != null)
                boat.Draft = new Measurement
                {
                    UnitOfMeasurement = UnitOfMeasurementEnum.Meter,
                    Value = vehicleResult.DeckHeight
                };
        }

        /// <summary>
        /// Reads the caption once. When EngineType1 is null, engineType stays null and that null is
        /// assigned to every matching request type. Bike and car requests are not touched.
        /// </summary>
        protected void SetEngineType(DOVehicleResult vehicleResult, VehicleRequest vehicleRequest)
        {
            string engineType = null;
            if (vehicleResult.EngineType1 != null)
            {
                engineType = vehicleResult.EngineType1.Caption;
            }

            var boat = vehicleRequest as BoatRequest;
            if (boat != null)
                boat.EngineDetails = engineType;

            var bus = vehicleRequest as BusRequest;
            if (bus != null)
                bus.EngineDetails = engineType;

            var camper = vehicleRequest as CamperRequest;
            if (camper != null)
                camper.EngineDetails = engineType;

            var machinery = vehicleRequest as MachineryRequest;
            if (machinery != null)
                machinery.EngineDetails = engineType;

            var truck = vehicleRequest as TruckRequest;
            if (truck != null)
                truck.EngineDetails = engineType;
        }

        /// <summary>
        /// Engine hours are copied only for bike, boat and machinery requests.
        /// </summary>
        protected void SetEngineHours(DOVehicleResult vehicleResult, VehicleRequest vehicleRequest)
        {
            var bike = vehicleRequest as BikeRequest;
            if (bike != null)
                bike.EngineHours = vehicleResult.EngineHours;

            var boat = vehicleRequest as BoatRequest;
            if (boat != null)
                boat.EngineHours = vehicleResult.EngineHours;

            var machinery = vehicleRequest as MachineryRequest;
            if (machinery != null)
                machinery.EngineHours = vehicleResult.EngineHours;
        }

        /// <summary>
        /// Boat fuel capacity is built from the Tare value, cast to decimal and tagged as litres.
        /// </summary>
        protected void SetFuelCapacity(DOVehicleResult vehicleResult, VehicleRequest vehicleRequest)
        {
            var boat = vehicleRequest as BoatRequest;
            if (boat != null)
                boat.FuelCapacity = new Measurement
                {
                    UnitOfMeasurement = UnitOfMeasurementEnum.Litre,
                    Value = (decimal)vehicleResult.Tare
                };
        }

        /// <summary>
        /// Copies EngineSize straight into Horsepower for boat, bus, camper, machinery and truck
        /// requests, with no unit scaling, unlike GetCylinderCapacity.
        /// </summary>
        protected void SetHorsepower(DOVehicleResult vehicleResult, VehicleRequest vehicleRequest)
        {
            var boat = vehicleRequest as BoatRequest;
            if (boat != null)
                boat.Horsepower = vehicleResult.EngineSize;

            var bus = vehicleRequest as BusRequest;
            if (bus != null)
                bus.Horsepower = vehicleResult.EngineSize;

            var camper = vehicleRequest as CamperRequest;
            if (camper != null)
                camper.Horsepower = vehicleResult.EngineSize;

            var machinery = vehicleRequest as MachineryRequest;
            if (machinery != null)
                machinery.Horsepower = vehicleResult.EngineSize;

            var truck = vehicleRequest as TruckRequest;
            if (truck != null)
                truck.Horsepower = vehicleResult.EngineSize;
        }

        /// <summary>
        /// Builds identification details for every request type except boat. A failure from
        /// GetSetVehicleIdentification, or any other exception inside the try, is caught and added
        /// to the vehicle result's validation text.
        /// </summary>
        protected void SetIdentification(DOVehicleResult vehicleResult, VehicleRequest vehicleRequest)
        {
            try
            {
                var bus = vehicleRequest as BusRequest;
                if (bus != null)
                    bus.IdentificationDetails = GetSetVehicleIdentification(vehicleResult);
                var bike = vehicleRequest as BikeRequest;
                if (bike != null)
                    bike.IdentificationDetails = GetSetVehicleIdentification(vehicleResult);
                var car = vehicleRequest as CarRequest;
                if (car != null)
                    car.IdentificationDetails = GetSetVehicleIdentification(vehicleResult);
                var camper = vehicleRequest as CamperRequest;
                if (camper != null)
                    camper.IdentificationDetails = GetSetVehicleIdentification(vehicleResult);
                var machinery = vehicleRequest as MachineryRequest;
                if (machinery != null)
                    machinery.IdentificationDetails = GetSetVehicleIdentification(vehicleResult);
                var truck = vehicleRequest as TruckRequest;
                if (truck != null)
                    truck.IdentificationDetails = GetSetVehicleIdentification(vehicleResult);
            }
            catch (Exception ex)
            {
                vehicleResult.AppendValidationText(ex.Message, true);
            }
        }

        /// <summary>
        /// Returns an Identification holding only the identifiers that are non-empty, each read
        /// through the business account's export field value rather than the raw field.
        /// </summary>
        private Identification GetSetVehicleIdentification(DOVehicleResult vehicleResult)
        {
            var identificationDetails = new Identification();
            // Vehicles made after 1999 need at least one of registration, VIN or chassis. A 2005
            // vehicle with all three empty throws. A 1999 vehicle with all three empty passes and
            // gets back an Identification with nothing set.
            if (vehicleResult.ManuYear > 1999 && vehicleResult.RegNo.Length == 0 && vehicleResult.VIN.Length == 0 &&
                vehicleResult.ChassisNo.Length == 0)
            {
                // A plain Exception is thrown here, which SetIdentification catches through its
                // catch of Exception.
                throw new Exception(LANGUAGE_TOKENS_Strings.VIN_OTHER_IDENTIFIER_REQUIRED_FOR_POST2000.GetDescription());
            }

            if (vehicleResult.RegNo.Length != 0)
                identificationDetails.Registration = CurrentBRInterface.GetVehicleExportFieldValue(GetBusinessAccountId(),
                    vehicleResult, ExportVehicleField.RegNo);
            if (vehicleResult.VIN.Length != 0)
                    identificationDetails.Vin = CurrentBRInterface.GetVehicleExportFieldValue(GetBusinessAccountId(), vehicleResult,
                        ExportVehicleField.VIN);

            if (vehicleResult.ChassisNo.Length != 0)
                identificationDetails.Chassis = CurrentBRInterface.GetVehicleExportFieldValue(GetBusinessAccountId(), vehicleResult,
                        ExportVehicleField.ChassisNo);

            return identificationDetails;
        }

        /// <summary>
        /// A null IntTrim becomes an empty string, not null, unlike SetEngineType. The value goes
        /// to bus, car, camper, machinery and truck requests.
        /// </summary>
        protected void SetInteriorDetails(DOVehicleResult vehicleResult, VehicleRequest vehicleRequest)
        {
            string interiorDetails = vehicleResult.IntTrim != null ? vehicleResult.IntTrim.Caption : string.Empty;

            var bus = vehicleRequest as BusRequest;
            if (bus != null)
                bus.InteriorDetails = interiorDetails;

            var car = vehicleRequest as CarRequest;
            if (car != null)
                car.InteriorDetails = interiorDetails;

            var camper = vehicleRequest as CamperRequest;
            if (camper != null)
                camper.InteriorDetails = interiorDetails;

            var machinery = vehicleRequest as MachineryRequest;
            if (machinery != null)
                machinery.InteriorDetails = interiorDetails;

            var truck = vehicleRequest as TruckRequest;
            if (truck != null)
                truck.InteriorDetails = interiorDetails;
        }

        protected void SetIsofix(DOVehicleResult vehicleResult, VehicleRequest vehicleRequest)
        {
            var bike = vehicleRequest as BikeRequest;
        }

        /// <summary>
        /// Only camper requests get a layout, as a list of metadata Ids.
        /// </summary>
        protected void SetLayout(DOVehicleResult vehicleResult, VehicleRequest vehicleRequest, MetadataResponse propertyMetadata)
        {
            var camper = vehicleRequest as CamperRequest;
            if (camper != null)
                camper.Layout = GetLayoutMetadataIds(vehicleResult, vehicleRequest, propertyMetadata);
        }

        /// <summary>
        /// Gathers the exterior feature lookups, adds the interior lookups to the same collection,
        /// then maps each caption to a layout Id in the metadata.
        /// </summary>
        protected List<int> GetLayoutMetadataIds(DOVehicleResult vehicleResult, VehicleRequest vehicleRequest,
            MetadataResponse propertyMetadata)
        {
            DOBaseCollection layouts = CurrentBREnvironment.SelectLookupExternal(vehicleResult.ExteriorFeatureIds);
            layouts.Add(CurrentBREnvironment.SelectLookupExternal(vehicleResult.InteriorFeatureIds));
            var featureIds = new List<int>();
            // Captions with no metadata match are skipped silently rather than raising an error.
            // If nothing matches, the method returns an empty list, not null.
            foreach (DOBase layout in layouts)
            {
                var value = GetValueFromMetadata(vehicleRequest, layout.Caption, propertyMetadata.Layouts);
                if(value != null)
                    featureIds.Add(value.Id);
            }
            return featureIds;
        }
        /// <summary>
        /// Boat length comes from DeckLength and is tagged as metres with no conversion.
        /// </summary>
        protected void SetLength(DOVehicleResult vehicleResult, VehicleRequest vehicleRequest)
        {
            var boat = vehicleRequest as BoatRequest;
            if (boat != null)
                boat.Length = new Measurement
                {
                    UnitOfMeasurement = UnitOfMeasurementEnum.Meter,
                    Value = vehicleResult.DeckLength
                };
        }

        /// <summary>
        /// The kilometerage export value is fetched and converted before any type check, so the
        /// lookup runs even for request types that get no odometer.
        /// </summary>
        protected void SetOdometer(DOVehicleResult vehicleResult, VehicleRequest vehicleRequest, MetadataResponse metadata)
        {
            // Convert.ToInt32 throws on a value it cannot convert, and nothing in this method
            // catches it, so such a value stops the caller.
            int odometerValue = Convert.ToInt32(CurrentBRInterface.GetVehicleExportFieldValue(GetBusinessAccountId(), vehicleResult,
                ExportVehicleField.VehicleKilometerage));

            var bike = vehicleRequest as BikeRequest;
            if (bike != null)
                bike.Odometer = odometerValue;

            var bus = vehicleRequest as BusRequest;
            if (bus != null)
                bus.Odometer = odometerValue;

            var car = vehicleRequest as CarRequest;
            if (car != null)
                car.Odometer = odometerValue;

            var camper = vehicleRequest as CamperRequest;
            if (camper != null)
                camper.Odometer = odometerValue;

            var machinery = vehicleRequest as MachineryRequest;
            if (machinery != null)
                machinery.Odometer = odometerValue;

            var truck = vehicleRequest as TruckRequest;
            if (truck != null)
                truck.Odometer = odometerValue;
            
        }

        /// <summary>
        /// Negative amounts are clamped to zero before assignment, so -50 is sent as 0 and 1200 as
        /// 1200.
        /// </summary>
        protected void SetOrcAmount(DOVehicleResult vehicleResult, VehicleRequest vehicleRequest)
        {
            var orcAmount = vehicleResult.Other2PriceAmount < 0 ? 0 : vehicleResult.Other2PriceAmount;
            var isDecimalZero = orcAmount == 0;

            var bike = vehicleRequest as BikeRequest;
            if (bike != null)
                bike.OrcAmount = orcAmount;

            var bus = vehicleRequest as BusRequest;
            if (bus != null)
                bus.OrcAmount = orcAmount;

            var car = vehicleRequest as CarRequest;
            if (car != null)
                car.OrcAmount = orcAmount;

            var camper = vehicleRequest as CamperRequest;
            if (camper != null)
                camper.OrcAmount = orcAmount;

            var machinery = vehicleRequest as MachineryRequest;
            if (machinery != null)
                machinery.OrcAmount = orcAmount;

            var truck = vehicleRequest as TruckRequest;
            if (truck != null)
                truck.OrcAmount = orcAmount;
        }

        /// <summary>
        /// Uses the same clamping as SetOrcAmount so the two fields agree. OrcIncluded is true
        /// exactly when the clamped amount is zero: -50 gives true, 1200 gives false.
        /// </summary>
        protected void SetOrcIncluded(DOVehicleResult vehicleResult, VehicleRequest vehicleRequest)
        {
            var orcAmount = vehicleResult.Other2PriceAmount < 0 ? 0 : vehicleResult.Other2PriceAmount;
            var isDecimalZero = orcAmount == 0;

            var bike = vehicleRequest as BikeRequest;
            if (bike != null)
                bike.OrcIncluded = isDecimalZero;

            var bus = vehicleRequest as BusRequest;
            if (bus != null)
                bus.OrcIncluded = isDecimalZero;

            var car = vehicleRequest as CarRequest;
            if (car != null)
                car.OrcIncluded = isDecimalZero;

            var camper = vehicleRequest as CamperRequest;
            if (camper != null)
                camper.OrcIncluded = isDecimalZero;

            var machinery = vehicleRequest as MachineryRequest;
            if (machinery != null)
                machinery.OrcIncluded = isDecimalZero;

            var truck = vehicleRequest as TruckRequest;
            if (truck != null)
                truck.OrcIncluded = isDecimalZero;
        }

        /// <summary>
        /// Resolves the boat's propulsion against the metadata, reporting mapping failures through
        /// the vehicle result's validation text rather than throwing.
        /// </summary>
        protected void SetPropulsion(DOVehicleResult vehicleResult, VehicleRequest vehicleRequest, MetadataResponse metadata)
        {
            // Only ArgumentException is caught, which GetPropulsionId throws for both a missing
            // drive system and a caption with no match.
            try
            {
                var boat = vehicleRequest as BoatRequest;
                if (boat != null)
                    boat.PropulsionId = GetPropulsionId(vehicleResult, vehicleRequest, metadata);
            }
            catch (ArgumentException ex)
            {
                vehicleResult.AppendValidationText(ex.Message, true);
            }
        }

        /// <summary>
        /// Maps the drive system's caption to an Id in metadata.Transmissions. Unlike construction
        /// type, the caption is read straight from the DriveSystem object instead of through an
        /// environment lookup.
        /// </summary>
        protected int GetPropulsionId(DOVehicleResult vehicleResult, VehicleRequest vehicleRequest, MetadataResponse metadata)
        {
            // Both the Guid and the DriveSystem object are checked, because the caption read just
            // below needs a non-null DriveSystem even when the Guid is set.
            if (vehicleResult.DriveSystemId == Guid.Empty || vehicleResult.DriveSystem == null)
                throw new ArgumentException(DetailedReportLanguageTokens.Boat_PropulsionType_Argument_Exception.GetDescription());

            string propulsionType = vehicleResult.DriveSystem.Caption;
            var unmappedPropulsionType = GetValueFromMetadata(vehicleRequest, propulsionType, metadata.Transmissions);

            // An unmatched caption raises an ArgumentException whose message includes the caption,
            // mirroring GetConstructionTypeId.
            if (unmappedPropulsionType == null)
                throw new ArgumentException(DetailedReportLanguageTokens.Boat_PropulsionType_Mapping_Exception1.GetDescription()
                                            + propulsionType
                                            + DetailedReportLanguageTokens.Boat_ConstructionType_Mapping_Exception2.GetDescription());

            return unmappedPropulsionType.Id;
        }

        #endregion
    }
}
