/*
 * Builds the vehicle-type-specific parts of a listing request from a dealer vehicle record. It
 * resolves manufacturer, model and body type IDs against shared and per-manufacturer metadata, and
 * matches the transmission against shared metadata. It also copies tyre size, deck measurements,
 * weights, water capacity and wheelbase onto the request. Each method tests the concrete request
 * subtype and writes only the fields that subtype carries; other subtypes are left untouched.
 * Lookup problems are recorded on the vehicle through AppendValidationText instead of being
 * returned.
 */
using GarveRo.Core.Common;
using Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs;
using Welvorio.Package.Core.DataObjects;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent
{
    public partial class ListingAgentDealerbase : ListingAgentBase
    {
        /// <summary>
        /// Resolves three nested IDs, manufacturer then model then vehicle type, into one
        /// VehicleMake and assigns it to the request only when all three resolve. The search keeps
        /// trying manufacturers and their models until some type matches.
        /// </summary>
        private async Task AddManufacturerMetadata(DOVehicleResult vehicle, VehicleRequest vehicleRequest, MetadataResponse sharedMetadata, List<DtiVehicleMapping> vehicleMappings, MetadataResponse modelMetadata)
        {
            // When any of the three source IDs is empty, one validation message is added and
            // neither MakeDetails nor ModelDetails is touched.
            if (vehicle.ManuId == Guid.Empty || vehicle.ModelId == Guid.Empty || vehicle.BodyStyleId == Guid.Empty)
            {
                vehicle.AppendValidationText("Make, Model, or Body Type is invalid.", true);
            }
            else
            {
                // These export field values are the search keys; the first three may be replaced
                // by the vehicle mapping below before any metadata lookup.
                var mfName = CurrentBRInterface.GetVehicleExportFieldValue(CurrentBREnvironment, vehicle, ExportVehicleField.MfCode);
                var modelCode = CurrentBRInterface.GetVehicleExportFieldValue(CurrentBREnvironment, vehicle, ExportVehicleField.ModelCode);
                var bodyStyleCode = CurrentBRInterface.GetVehicleExportFieldValue(CurrentBREnvironment, vehicle, ExportVehicleField.CarBodytype);
                var modelInSource = CurrentBRInterface.GetVehicleExportFieldValue(CurrentBREnvironment, vehicle, ExportVehicleField.Model);

                // The result is a fallback name for the type match, tried only when the body style
                // finds nothing and this value is not blank; it also appears in the body type
                // validation message.
                string transmissionCodeTypeCode = GetTransmissionCodeToType();

                // The mapping row may be null. Each substitution below applies only when its
                // MapFrom equals the current value under case-sensitive string equality.
                var mappingRow = GetVehicleMapping(vehicle, vehicleMappings);

                if (mappingRow?.Manufacturer != null && mappingRow.Manufacturer.MapFrom == mfName)
                {
                    mfName = mappingRow.Manufacturer.MapTo;
                }

                if (mappingRow?.Model != null && mappingRow.Model.MapFrom == modelCode)
                {
                    modelCode = mappingRow.Model.MapTo;
                }

                if (mappingRow?.BodyStyle != null && mappingRow.BodyStyle.MapFrom == bodyStyleCode)
                {
                    bodyStyleCode = mappingRow.BodyStyle.MapTo;
                }

                // Manufacturers match on the request category and a case-insensitive name only;
                // unlike models and types, their ExternalNames are not searched.
                var mfList = sharedMetadata.Manufacturers.ToList()
                    .FindAll(q => q.CategoriesSupported.Contains(vehicleRequest.CategoryId)
                                    && q.Name.Equals(mfName, StringComparison.InvariantCultureIgnoreCase));

                // Zero in any ID means that level has not been found, and the checks further down
                // rely on this.
                var makeDetails = new VehicleMake()
                {
                    ManufacturerId = 0,
                    ModelId = 0,
                    TypeId = 0
                };

                if (mfList.Count > 0)
                {
                    foreach (var mfItem in mfList)
                    {
                        // Once a type is found the loops stop. Otherwise ManufacturerId and
                        // ModelId keep the last values tried. Example: two manufacturers share the
                        // name; the first has a matching model with no matching type and the
                        // second has no matching model. ModelId stays at the first model's ID, so
                        // the body type message is reported rather than the model message.
                        if (makeDetails.TypeId != 0)
                        {
                            break;
                        }

                        makeDetails.ManufacturerId = mfItem.Id;

                        // Models are fetched once per candidate manufacturer, one awaited call at
                        // a time.
                        var modelListResponse = await GetModelsAsync(modelMetadata, mfItem.Id);

                        // A model matches by name or by any of its external names, both compared
                        // case-insensitively.
                        List<ModelMetadata> modelList = modelListResponse.Models.ToList().FindAll(q => q.CategoriesSupported.Contains(vehicleRequest.CategoryId)
                                        && (q.Name.Equals(modelCode, StringComparison.InvariantCultureIgnoreCase)
                                        || q.ExternalNames.Contains(modelCode, StringComparer.InvariantCultureIgnoreCase)));

                        if (modelList.Count > 0)
                        {
                            foreach (var modelItem in modelList)
                            {
                                if (makeDetails.TypeId != 0)
                                {
                                    break;
                                }

                                makeDetails.ModelId = modelItem.Id;

                                var typeList = modelItem.VehicleTypes.ToList();

                                // Only the first matching type is taken, so if several types share
                                // a name, list order decides.
                                var typeMeta = typeList.Find(q => q.CategoriesSupported.Contains(vehicleRequest.CategoryId)
                                        && (q.Name.Equals(bodyStyleCode, StringComparison.InvariantCultureIgnoreCase)
                                        || q.ExternalNames.Contains(bodyStyleCode, StringComparer.InvariantCultureIgnoreCase)));

                                if (typeMeta == null && !string.IsNullOrWhiteSpace(transmissionCodeTypeCode))
                                {
                                    typeMeta = typeList.Find(q => q.CategoriesSupported.Contains(vehicleRequest.CategoryId)
                                            && (q.Name.Equals(transmissionCodeTypeCode, StringComparison.InvariantCultureIgnoreCase)
                                            || q.ExternalNames.Contains(transmissionCodeTypeCode, StringComparer.InvariantCultureIgnoreCase)));
                                }

                                if (typeMeta != null)
                                {
                                    makeDetails.TypeId = typeMeta.Id;
                                }
                            }
                        };
                    }
                }

                // Only the first unresolved level produces a message, so at most one of these
                // three texts is added per call.
                if (makeDetails.ManufacturerId == 0)
                {
                    vehicle.AppendValidationText($"Make: {vehicle.ManuCaption} is invalid.", true);
                }
                else if (makeDetails.ModelId == 0)
                {
                    vehicle.AppendValidationText($"Model: {vehicle.ModelCaption} is invalid.", true);
                }
                else if (makeDetails.TypeId == 0)
                {
                    // bodyStyleCode here is the value after mapping, not the raw export field
                    // value.
                    vehicle.AppendValidationText($"Body Type: {bodyStyleCode} is invalid for Make: {transmissionCodeTypeCode}.", true);
                }

                // On a partial match MakeDetails is not assigned, so the request keeps whatever
                // value it already had.
                if (makeDetails.ManufacturerId != 0 && makeDetails.ModelId != 0 && makeDetails.TypeId != 0)
                {
                    vehicleRequest.MakeDetails = makeDetails;
                }

                // ModelDetails takes the raw source model text whether or not the metadata match
                // succeeded.
                if (!string.IsNullOrEmpty(modelInSource))
                {
                    vehicleRequest.ModelDetails = modelInSource;
                }
            }
        }

        /// <summary>
        /// Sets TransmissionId on every request subtype that has one; BoatRequest is left
        /// unchanged. An ArgumentException from the lookup becomes a validation message, and
        /// TransmissionId is then not set.
        /// </summary>
        private void AddTransmissionMetadata(
            DOVehicleResult vehicle,
            VehicleRequest vehicleRequest,
            MetadataResponse sharedMetadata)
        {
            try
            {
                if (vehicleRequest is BikeRequest bikeRequest)
                {
                    bikeRequest.TransmissionId = GetTransmissionType();
                }
                else if (vehicleRequest is BoatRequest)
                {
                }
                else if (vehicleRequest is BusRequest busRequest)
                {
                    busRequest.TransmissionId = GetTransmissionType();
                }
                else if (vehicleRequest is CarRequest carRequest)
                {
                    carRequest.TransmissionId = GetTransmissionType();
                }
                else if (vehicleRequest is CamperRequest camperRequest)
                {
                    camperRequest.TransmissionId = GetTransmissionType();
                }
                else if (vehicleRequest is MachineryRequest machineryRequest)
                {
                    machineryRequest.TransmissionId = GetTransmissionType();
                }
                else if (vehicleRequest is TruckRequest truckRequest)
                {
                    truckRequest.TransmissionId = GetTransmissionType();
                }
            }
            catch (ArgumentException ex)
            {
                vehicle.AppendValidationText(ex.Message, true);
            }

            // The local function captures vehicle, vehicleRequest and sharedMetadata from the
            // enclosing method. It throws instead of returning a sentinel, so the catch above
            // handles every failure path.
            int GetTransmissionType()
            {
                const string defaultExceptionMessage = "Vehicle push failed. Please contact Welvorio support.";

                // A missing transmission ID or object fails early with the generic message, before
                // any lookup runs.
                if (vehicle.TransmissionId == Guid.Empty || vehicle.Transmission == null)
                {
                    throw new ArgumentException(defaultExceptionMessage);
                }

                // Two captions are read for the same transmission ID: an external caption, and one
                // drawn from the transmission type internal collection. They serve as a primary
                // key and a fallback key.
                var transmissionCode = this.CurrentBREnvironment.SelectLookupExternalCaption(vehicle.TransmissionId);
                var transmissionType = this.CurrentBREnvironment.SelectLookupExternalInternalCaption(vehicle.TransmissionId, LookupInternalCollection.VehicleTransmissionType);
                MetadataBase matchedTransmission = null;

                // First see if there is a match with transmission code and  external names
                matchedTransmission = FindTransmission(vehicleRequest, transmissionCode, sharedMetadata.Transmissions);

                // If not then check for a match with transmission type
                if (matchedTransmission == null)
                {
                    matchedTransmission = FindTransmission(vehicleRequest, transmissionType, sharedMetadata.Transmissions);
                }

                if (matchedTransmission == null)
                {
                    // The detailed message carries both captions that failed to match, and the
                    // caller writes it into the vehicle's validation text.
                    throw new ArgumentException($"{defaultExceptionMessage}: Transmission Code: {transmissionCode} with type: {transmissionType} not supported.");
                }

                return matchedTransmission.Id;
            }
        }

        /// <summary>
        /// TyreConfig is copied as is, with no null or empty check, to bus, camper, machinery and
        /// truck requests only.
        /// </summary>
        private void AddTyreSize(DOVehicleResult vehicle, VehicleRequest vehicleRequest)
        {
            var tyreConfig = vehicle.TyreConfig;

            if (vehicleRequest is BusRequest busRequest)
            {
                busRequest.TyreSize = tyreConfig;
            }
            else if (vehicleRequest is CamperRequest camperRequest)
            {
                camperRequest.TyreSize = tyreConfig;
            }
            else if (vehicleRequest is MachineryRequest machineryRequest)
            {
                machineryRequest.TyreSize = tyreConfig;
            }
            else if (vehicleRequest is TruckRequest truckRequest)
            {
                truckRequest.TyreSize = tyreConfig;
            }
        }

        private void AddVehicleMeasurements(DOVehicleResult vehicle, VehicleRequest vehicleRequest)
        {
            // A Measurements object is always assigned to the supported subtypes, even when every
            // deck value is zero or negative. In that case all three dimensions stay unset.
            var measurements = new Measurements();

            // Deck values pass through unchanged as metres for every subtype except campers, which
            // are converted below.
            if (vehicle.DeckHeight > 0)
            {
                measurements.Height = new Measurement()
                {
                    UnitOfMeasurement = UnitOfMeasurementEnum.Meter,
                    Value = vehicle.DeckHeight
                };
            }

            if (vehicle.DeckLength > 0)
            {
                measurements.Length = new Measurement()
                {
                    UnitOfMeasurement = UnitOfMeasurementEnum.Meter,
                    Value = vehicle.DeckLength
                };
            }

            if (vehicle.DeckWidth > 0)
            {
                measurements.Width = new Measurement()
                {
                    UnitOfMeasurement = UnitOfMeasurementEnum.Meter,
                    Value = vehicle.DeckWidth
                };
            }

            if (vehicleRequest is BusRequest busRequest)
            {
                busRequest.VehicleMeasurements = measurements;
            }
            else if (vehicleRequest is CamperRequest camperRequest)
            {
                // For campers only, length and width are multiplied by the feet-to-metres factor
                // 0.3048, so a deck length of 20 becomes 6.096. Height is not converted.
                if (measurements?.Length?.Value > 0)
                {
                    measurements.Length = new Measurement()
                    {
                        UnitOfMeasurement = UnitOfMeasurementEnum.Meter,
                        Value = measurements.Length.Value * 0.3048m
                    };
                }

                if (measurements?.Width?.Value > 0)
                {
                    measurements.Width = new Measurement()
                    {
                        UnitOfMeasurement = UnitOfMeasurementEnum.Meter,
                        Value = measurements.Width.Value * 0.3048m
                    };
                }

                camperRequest.VehicleMeasurements = measurements;
            }
            else if (vehicleRequest is MachineryRequest machineryRequest)
            {
                machineryRequest.VehicleMeasurements = measurements;
            }
            else if (vehicleRequest is TruckRequest truckRequest)
            {
                truckRequest.VehicleMeasurements = measurements;
            }
        }

        private void AddWaterCapacity(DOVehicleResult vehicle, VehicleRequest vehicleRequest)
        {
            if (vehicleRequest is BoatRequest boatRequest)
            {
                // GLW is cast straight to decimal litres with no positivity check, so a zero value
                // still produces a zero-litre measurement.
                boatRequest.WaterCapacity = new Measurement()
                {
                    UnitOfMeasurement = UnitOfMeasurementEnum.Litre,
                    Value = (decimal)vehicle.GLW
                };

                return;
            }
        }

        private void AddWeightDetails(DOVehicleResult vehicle, VehicleRequest vehicleRequest)
        {
            // Each weight is set only when positive. GVM and Tare fill their own fields, while GCW
            // is placed in Payload.
            var weight = new Weights();

            if (vehicle.GVM > 0)
            {
                weight.Gvm = new Measurement()
                {
                    Value = vehicle.GVM,
                    UnitOfMeasurement = UnitOfMeasurementEnum.Kg
                };
            }

            if (vehicle.Tare > 0)
            {
                weight.Tare = new Measurement()
                {
                    Value = vehicle.Tare,
                    UnitOfMeasurement = UnitOfMeasurementEnum.Kg
                };
            }

            if (vehicle.GCW > 0)
            {
                weight.Payload = new Measurement()
                {
                    Value = vehicle.GCW,
                    UnitOfMeasurement = UnitOfMeasurementEnum.Kg
                };
            }

            if (vehicleRequest is BusRequest busRequest)
            {
                busRequest.WeightDetails = weight;
            }
            else if (vehicleRequest is CamperRequest camperRequest)
            {
                camperRequest.WeightDetails = weight;
            }
            else if (vehicleRequest is MachineryRequest machineryRequest)
            {
                machineryRequest.WeightDetails = weight;
            }
            else if (vehicleRequest is TruckRequest truckRequest)
            {
                truckRequest.WeightDetails = weight;
            }
        }

        private void AddWheelbase(DOVehicleResult vehicle, VehicleRequest vehicleRequest)
        {
            // Wheelbase is divided by 1000 into metres, so 3500 becomes 3.5. It is computed with
            // no positivity check and only assigned to bus, camper, machinery and truck requests.
            var meters = new Measurement()
            {
                UnitOfMeasurement = UnitOfMeasurementEnum.Meter,
                Value = (decimal)vehicle.Wheelbase / (decimal)1000
            };

            if (vehicleRequest is BusRequest busRequest)
            {
                busRequest.Wheelbase = meters;
            }
            else if (vehicleRequest is CamperRequest camperRequest)
            {
                camperRequest.Wheelbase = meters;
            }
            else if (vehicleRequest is MachineryRequest machineryRequest)
            {
                machineryRequest.Wheelbase = meters;
            }
            else if (vehicleRequest is TruckRequest truckRequest)
            {
                truckRequest.Wheelbase = meters;
            }
        }
    }
}
