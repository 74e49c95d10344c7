/*
 * Copies an imported vehicle hold record onto a vehicle business object, taking one of two paths
 * chosen by the supplier spec's import processing mode. The PartnerPortal path sets only the
 * delivery port, vessel and yard dates and attaches images. The OfflineWorkflow and
 * OfflinePriceGuide path also builds a purchase description, resolves status, make, model, variant
 * and spec lookups, fills the purchase, freight, compliance and import tax expenses, retail price,
 * dealership and a custom field, and then calls the single-argument PopulateVehicle overload.
 * Lookups, config and tax calls go through BREnvironment, cloud documents go through BRAzure, and
 * the current time comes from DAVehicle. Any other processing mode leaves the vehicle unchanged,
 * and image or document upload failures are swallowed one item at a time so one bad file does not
 * stop the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using GarveRo.Core.Common;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using GarveRo.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules
{
    public partial class BRVehicle : BRBase
    {
        /// <summary>
        /// The vehicle is changed in place and nothing is returned; vehicleImpHold and its
        /// ExtenSpec must be non-null, because their members are read without checks.
        /// </summary>
        public void PopulateVehicle(DOVehicle vehicle, DOVehicleImpHold vehicleImpHold)
        {
            #region InitComponents
            // This one reference is reused for every lookup, config read and tax calculation
            // below.
            var environmentRules = this.BREnvironment;
            // The general config is read once and supplies StorageEnable, BaseTaxRate and
            // BaseCurrencyId for the rest of the method.
            var _configGeneral = environmentRules.SelectConfigGeneral();
            // The time is captured once for the purchase description text; the PurchaseDate and
            // OdoDate fallbacks read DAVehicle.CurrentDateTime again instead of using this value.
            var _currentDateTime = this.DAVehicle.CurrentDateTime;

            // Starts false, and only the condition below turns it on.
            var modeCreate = false;
            // Create mode is on for a new vehicle or when ExtenKey is VehSupHVS. In create mode the
            // identity and spec fields below are overwritten from the hold record; otherwise the
            // vehicle's existing values are kept.
            if (vehicle.PersistenceStatus == ObjectPersistenceStatus.New || vehicleImpHold.ExtenSpec.ExtenKey == ExtenSpecKey.VehSupHVS)
            {
                modeCreate = true;
            }
            #endregion

            #region When -> PartnerPortal
            // This path touches only the port, vessel, yard date and image fields; no spec, status
            // or expense values are set here.
            if (vehicleImpHold.ExtenSpec.VehSupParamImportVehicleProcessingMode == ImportVehicleProcessingMode.PartnerPortal)
            {
                //Lookup Delivery Port
                var lie = environmentRules.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.Ports, vehicleImpHold.DeliveryPort, true, true);
                // The port is resolved by the hold's port name within the Ports collection for the
                // vehicle's class, and only its Id is stored.
                vehicle.DeliveryPortId = lie.Id;

                vehicle.VesselName = vehicleImpHold.VesselName;
                vehicle.VesselDepartDate = vehicleImpHold.VesselDepartDate;
                vehicle.PortArrivalDate = vehicleImpHold.VesselArrivalDate;
                // An unset hold date equals MinimumDate, so this test keeps an existing yard
                // arrival date from being cleared.
                if (vehicleImpHold.DateOnYard > GeneralConstants.MinimumDate)
                {
                    vehicle.YardArrivalDate = vehicleImpHold.DateOnYard;
                }

                // Images are handled only when the spec asks for ProcessBoth, or asks for
                // ProcessElectedSupplier and the hold is Electronically_Registered; every other
                // image mode skips the block.
                if ((vehicleImpHold.ExtenSpec.VehSupParamImportVehicleImageProcessingMode == ImportVehicleImageProcessingMode.ProcessElectedSupplier && vehicleImpHold.ImportStatus == VehicleImpHoldStatus.Electronically_Registered) ||
                    vehicleImpHold.ExtenSpec.VehSupParamImportVehicleImageProcessingMode == ImportVehicleImageProcessingMode.ProcessBoth)
                {
                    var ci = environmentRules.SelectConfigImage();
                    // The limit is the smaller of the two settings. For example, a spec value of
                    // 20 and a config limit of 12 give 12: the first 12 names become attachments
                    // and the rest go to document storage.
                    var imageCountLimit = Math.Min(vehicleImpHold.ExtenSpec.VehSupParamImageCountEffective, ci.VehImageLimit);
                    int pos = 0;
                    // pos counts every name, including those that throw, so an image's position in
                    // the list, not its success, decides which branch it takes.
                    foreach (var imageName in vehicleImpHold.ImageNames)
                    {
                        try
                        {
                            if (pos < imageCountLimit)
                            {
                                // GetFileName drops any directory part, and the name is then cut
                                // at the first occurrence of Const.eFM_common so that it can be
                                // compared with the stored attachment names.
                                var nameFile = Path.GetFileName(imageName);
                                if (nameFile.Contains(Const.eFM_common))
                                {
                                    nameFile = nameFile.Substring(0, nameFile.IndexOf(Const.eFM_common));
                                }

                                DOVehicleAttachment vehicleImage = null;
                                // A full scan for a same-named attachment; when one is found no
                                // new attachment is added, so importing the same hold again does
                                // not duplicate images.
                                foreach (DOVehicleAttachment vehAttach in vehicle.VehicleImages)
                                {
                                    if (vehAttach.Name == nameFile)
                                    {
                                        vehicleImage = vehAttach;
                                    }
                                }

                                if (vehicleImage == null)
                                {
                                    // The attachment is built from the full imageName, not the
                                    // trimmed name, and the image collection is marked loaded
                                    // after the item is added.
                                    var doVehicleAttachment = CreateVehicleImage(vehicle, imageName);
                                    vehicle.VehicleImages.Add(doVehicleAttachment);
                                    vehicle.VehicleImagesLoaded = true;
                                }
                            }
                            else
                            {
                                // Names past the limit are uploaded as VehicleImage documents only
                                // when storage is enabled, and are dropped otherwise; on this path
                                // no document-count check is made before uploading.
                                if (_configGeneral.StorageEnable)
                                {
                                    this.BRAzure.UploadDocument(vehicle, imageName, DocumentCategory.VehicleImage, Common.Resources.GeneralPublic.InitialRegImageDocumentDescription);
                                }
                            }
                        }
                        catch
                        {
                            //Image upload failed- cant take action now.
                        }

                        // The increment sits after the try/catch, so a failed image still uses up
                        // its slot in the count.
                        pos++;
                    }
                }
            }
            #endregion

            #region When -> OfflineWorkflow
            else if (vehicleImpHold.ExtenSpec.VehSupParamImportVehicleProcessingMode == ImportVehicleProcessingMode.OfflineWorkflow ||
                vehicleImpHold.ExtenSpec.VehSupParamImportVehicleProcessingMode == ImportVehicleProcessingMode.OfflinePriceGuide)
            {
                #region PurchaseDesc
                // A PurchaseDate equal to MinimumDate counts as unset and is replaced with the
                // current time; every expense below uses vehicle.PurchaseDate as its ExpenseDate.
                vehicle.PurchaseDate = vehicleImpHold.PurchaseDate;
                if (vehicle.PurchaseDate == GeneralConstants.MinimumDate)
                {
                    vehicle.PurchaseDate = this.DAVehicle.CurrentDateTime;
                }
                // PurchaseDesc is overwritten, not appended to, with the resource text formatted
                // with the spec Name and the captured import time, followed by a newline.
                vehicle.PurchaseDesc = string.Format(Common.Resources.GeneralPublic.ImportQueuePurchaseDesc, vehicleImpHold.ExtenSpec.Name, _currentDateTime) + Environment.NewLine;

                // featureStr starts with a header resource, and each non-blank section is added as
                // a newline, a start marker, the text, a newline and an end marker, in the order
                // description, comment, features, reference.
                var featureStr = Common.Resources.GeneralPublic.ImportQueueFeaturesStart;
                if (!string.IsNullOrWhiteSpace(vehicleImpHold.Description))
                {
                    featureStr += Environment.NewLine + Common.Resources.GeneralPublic.ImportQueueFeatureDescriptionStart + vehicleImpHold.Description + Environment.NewLine + Common.Resources.GeneralPublic.ImportQueueFeatureEnd;
                }

                if (!string.IsNullOrWhiteSpace(vehicleImpHold.Comment))
                {
                    featureStr += Environment.NewLine + Common.Resources.GeneralPublic.ImportQueueFeatureCommentStart + vehicleImpHold.Comment + Environment.NewLine + Common.Resources.GeneralPublic.ImportQueueFeatureEnd;
                }

                if (!string.IsNullOrWhiteSpace(vehicleImpHold.Features))
                {
                    // Features is split on the three line-break constants with empty entries
                    // removed, so blank lines produce no items.
                    var featureStrList = vehicleImpHold.Features
                        .Split(new string[] { Const.eCR_common, Const.eLF_common, Const.eCRLF_common }, StringSplitOptions.RemoveEmptyEntries)
                        .ToList();
                    // The list is replaced by MapStandardLookups' result for this vehicle; when
                    // that result is empty, no features section is added.
                    featureStrList = MapStandardLookups(featureStrList, vehicle);
                    if (featureStrList.Count > 0)
                    {
                        // The remaining items are rejoined with eCRLF_common so that each feature
                        // sits on its own line inside the section.
                        var features = string.Join(Const.eCRLF_common, featureStrList);
                        featureStr += Environment.NewLine + Common.Resources.GeneralPublic.ImportQueueFeaturesStartItem + features + Environment.NewLine + Common.Resources.GeneralPublic.ImportQueueFeatureEnd;
                    }
                }

                if (!string.IsNullOrWhiteSpace(vehicleImpHold.Reference))
                {
                    featureStr += Environment.NewLine + Common.Resources.GeneralPublic.ImportQueueFeatureRefStart + vehicleImpHold.Reference + Environment.NewLine + Common.Resources.GeneralPublic.ImportQueueFeatureEnd;
                }

                // featureStr always holds at least the header resource, so the table marker and
                // the sections are appended after the purchase line unless that resource is blank.
                if (!string.IsNullOrWhiteSpace(featureStr))
                {
                    vehicle.PurchaseDesc = vehicle.PurchaseDesc + Common.Resources.GeneralPublic.ImportQueueFeaturesStartTable + featureStr;
                }
                #endregion

                #region Internals
                // The status starts as InTransit. A status name on the hold that matches
                // by exact name overrides it, and an unknown name keeps InTransit.
                var lii = environmentRules.SelectLookupInternal(LookupInternalCollection.Status, (int)VehicleStatus.InTransit);
                // The InTransit internal lookup supplies the default status id before any name
                // match is tried.
                vehicle.VehicleStatusId = lii.LookupInternalId;
                if (!string.IsNullOrWhiteSpace(vehicleImpHold.Status))
                {
                    // The status name is matched against every Status internal lookup with ==, so
                    // the match is exact and case-sensitive.
                    var bc = environmentRules.SelectLookupInternalCollection(LookupInternalCollection.Status, Guid.Empty, false);
                    var di = bc.GetFirstItem<DOLookupInternal>(x => x.Name == vehicleImpHold.Status);

                    if (di != null)
                    {
                        vehicle.VehicleStatusId = di.Id;
                    }
                }
                #endregion

                #region InitVehicle
                // Make, model and variant are filled only when the vehicle has no ManuId yet and
                // the hold's Manu is non-blank, so an existing make is never replaced, even in
                // create mode. Manu, Model and Variant must be non-null, because Trim is called on
                // them directly.
                if (vehicle.ManuId == Guid.Empty &&
                        vehicleImpHold.Manu.Trim().Length > Const.eZeroLength_common)
                {
                    //Lookup Manufacturer
                    var lieManu = environmentRules.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.Manu, vehicleImpHold.Manu, true, true);
                    vehicle.ManuId = lieManu.Id;

                    //Lookup Model
                    if (vehicleImpHold.Model.Trim().Length > Const.eZeroLength_common)
                    {
                        // The model lookup is scoped by the make result and the variant lookup by
                        // the model result, so a variant is set only when a model is present, and
                        // a model only when a make is present.
                        var lieModel = environmentRules.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.Model, vehicleImpHold.Model, true, true, lieManu);
                        vehicle.ModelId = lieModel.Id;

                        //Lookup Variant
                        if (vehicleImpHold.Variant.Trim().Length > Const.eZeroLength_common)
                        {
                            var lieVariant = environmentRules.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.Variant, vehicleImpHold.Variant, true, true, lieModel);
                            vehicle.VariantId = lieVariant.Id;
                        }
                    }
                }

                // In create mode, identity fields are copied only when the hold value is
                // non-blank, so a blank import does not erase what the vehicle already holds.
                if (modeCreate && !string.IsNullOrWhiteSpace(vehicleImpHold.ChassisNo))
                {
                    vehicle.ChassisNo = vehicleImpHold.ChassisNo;
                }

                if (modeCreate && !string.IsNullOrWhiteSpace(vehicleImpHold.EngineNo))
                {
                    vehicle.EngineNo = vehicleImpHold.EngineNo;
                }

                if (modeCreate && !string.IsNullOrWhiteSpace(vehicleImpHold.Vin))
                {
                    vehicle.VIN = vehicleImpHold.Vin;
                }

                // Colours and body style are resolved by name in their external lookup
                // collections, and only the resulting Id is stored.
                if (modeCreate && !string.IsNullOrWhiteSpace(vehicleImpHold.ExtColor1))
                {
                    //Lookup ExtColor1
                    var lieExtColor = environmentRules.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehExtColors, vehicleImpHold.ExtColor1, true, true);
                    vehicle.ExtColor1Id = lieExtColor.Id;
                }

                if (modeCreate && !string.IsNullOrWhiteSpace(vehicleImpHold.IntColor1))
                {
                    //Lookup IntColor1
                    var lieIntColor = environmentRules.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehIntColors, vehicleImpHold.IntColor1, true, true);
                    vehicle.IntColor1Id = lieIntColor.Id;
                }

                if (modeCreate && !string.IsNullOrWhiteSpace(vehicleImpHold.BodyStyle))
                {
                    //Lookup BodyStyle
                    var lieBodyStyle = environmentRules.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.BodyTypes, vehicleImpHold.BodyStyle, true, true);
                    vehicle.BodyStyleId = lieBodyStyle.Id;
                }

                // Numeric specs are copied only when positive; zero or a negative number is
                // treated as not supplied.
                if (modeCreate && vehicleImpHold.SeatNo > 0)
                {
                    vehicle.SeatNo = vehicleImpHold.SeatNo;
                }

                if (modeCreate && vehicleImpHold.DoorNo > 0)
                {
                    vehicle.DoorNo = vehicleImpHold.DoorNo;
                }

                if (modeCreate && vehicleImpHold.EngineSize > 0)
                {
                    vehicle.EngineSize = vehicleImpHold.EngineSize;
                }
                // The engine size unit is copied whatever the mode and even when EngineSize was
                // skipped.
                vehicle.EngineSizeUnitId = vehicleImpHold.EngineSizeUnitId;

                if (modeCreate && vehicleImpHold.WheelSize > 0)
                {
                    vehicle.WheelSize = vehicleImpHold.WheelSize;
                }

                if (modeCreate && vehicleImpHold.AirBagNo > 0)
                {
                    vehicle.AirbagNo = vehicleImpHold.AirBagNo;
                }

                if (modeCreate && vehicleImpHold.CylinderNo > 0)
                {
                    vehicle.CylinderNo = vehicleImpHold.CylinderNo;
                }

                if (modeCreate)
                {
                    // Each collection is scanned with Equals on the hold's text, which must
                    // therefore be non-null and match the name exactly. If several entries match,
                    // the last one wins; if none match, both the Id and the navigation object keep
                    // their existing values.
                    var engTypes = environmentRules.SelectLookupExternalCollection(vehicle.VehicleClass, LookupExternalCollection.VehEngineTypes1, Guid.Empty, false);
                    foreach (DOLookupExternal x in engTypes)
                    {
                        if (vehicleImpHold.EngineType.Equals(x.Name))
                        {
                            vehicle.EngineType1Id = x.Id;
                            vehicle.EngineType1 = x;
                        }
                    }


                    var drvTypes = environmentRules.SelectLookupExternalCollection(vehicle.VehicleClass, LookupExternalCollection.VehDriveTypes, Guid.Empty, false);
                    foreach (DOLookupExternal x in drvTypes)
                    {
                        if (vehicleImpHold.DriveSystem.Equals(x.Name))
                        {
                            vehicle.DriveSystemId = x.Id;
                            vehicle.DriveSystem = x;
                        }
                    }

                    var fuelTypes = environmentRules.SelectLookupExternalCollection(vehicle.VehicleClass, LookupExternalCollection.VehFuelTypes, Guid.Empty, false);
                    foreach (DOLookupExternal x in fuelTypes)
                    {
                        if (vehicleImpHold.FuelType1.Equals(x.Name))
                        {
                            vehicle.FuelType1Id = x.Id;
                            vehicle.FuelType1 = x;
                        }
                    }

                    // Unlike the colour fields, interior trim and seat material are looked up
                    // without a blank check on the hold value.
                    var intTrim = environmentRules.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehIntTrims, vehicleImpHold.InteriorTrim, true, true);
                    vehicle.IntTrimId = intTrim.Id;

                    var seatMaterial = environmentRules.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehSeatMaterials, vehicleImpHold.SeatMaterial, true, true);
                    vehicle.SeatMaterialId = seatMaterial.Id;
                }

                if (modeCreate)
                {
                    // Each transmission's Code is parsed as an internal VehTrans member and its
                    // CustomField1 as a gear count, with unparsable text becoming 0. For example,
                    // Code "2" and CustomField1 "5" match a hold whose TransTypeId is the Id of
                    // the member-2 lookup and whose TransGears is 5. The last match wins.
                    var transmissionTypes = environmentRules.SelectLookupExternalCollection(vehicle.VehicleClass, LookupExternalCollection.VehTransmissions, Guid.Empty, false);
                    foreach (DOLookupExternal x in transmissionTypes)
                    {
                        int transTypeMember = Const.eZero_common;
                        int.TryParse(x.Code, out transTypeMember);
                        var liTransType = environmentRules.SelectLookupInternal(LookupInternalCollection.VehTrans, transTypeMember);

                        int transTypeGears = Const.eZero_common;
                        int.TryParse(x.CustomField1, out transTypeGears);

                        if (liTransType != null && vehicleImpHold.TransTypeId == liTransType.Id &&
                            vehicleImpHold.TransGears == transTypeGears)
                        {
                            vehicle.TransmissionId = x.Id;
                        }
                    }
                }

                // When no transmission was matched but the hold names a transmission type, an
                // external entry is fetched by the hold's Transmission name. Its Code and
                // CustomField1 are written from the type's Member and the gear count, so later
                // imports match it in the loop above, and it is saved only when new. An existing
                // entry is changed on the object but is not saved here.
                if (vehicle.TransmissionId == Guid.Empty &&
                    vehicleImpHold.TransTypeId != Guid.Empty)
                {
                    var liTransType = environmentRules.SelectLookupInternal(vehicleImpHold.TransTypeId);
                    var transmissionNew = environmentRules.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehTransmissions, vehicleImpHold.Transmission, true, false);
                    transmissionNew.Code = liTransType.Member.ToString();
                    transmissionNew.CustomField1 = vehicleImpHold.TransGears.ToString();
                    if (transmissionNew.PersistenceStatus == ObjectPersistenceStatus.New)
                    {
                        environmentRules.SaveLookupExternal(null, transmissionNew);
                    }
                    vehicle.TransmissionId = transmissionNew.Id;
                }

                if (modeCreate)
                {
                    // A turbo is set only when the vehicle has none and the hold supplies a
                    // non-blank name.
                    if (vehicle.TurboId == Guid.Empty && !string.IsNullOrWhiteSpace(vehicleImpHold.Turbo))
                    {
                        var liTurbo = environmentRules.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehTurboTypes, vehicleImpHold.Turbo, true, true);
                        vehicle.TurboId = liTurbo.Id;
                    }
                }

                if (modeCreate)
                {
                    // In create mode the odometer fields are copied as they are, including zero or
                    // unset values.
                    vehicle.MechanicalFlagsOdometerCertified = vehicleImpHold.OdoCertified;
                    vehicle.OdoStatusId = vehicleImpHold.OdoStatusId;
                    vehicle.OdoReading = vehicleImpHold.OdoReading;
                    vehicle.OdoUnitId = vehicleImpHold.OdoUnitId;
                    vehicle.OdoDate = vehicleImpHold.OdoDate;
                }
                // This fallback applies in both modes, so OdoDate never stays at MinimumDate after
                // this method.
                if (vehicle.OdoDate == GeneralConstants.MinimumDate)
                {
                    vehicle.OdoDate = this.DAVehicle.CurrentDateTime;
                }

                // Delivery port and vessel fields are set on every run of this path, the same as
                // on the PartnerPortal path.
                var lieDeliveryPort = environmentRules.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.Ports, vehicleImpHold.DeliveryPort, true, true);
                vehicle.DeliveryPortId = lieDeliveryPort.Id;

                vehicle.VesselName = vehicleImpHold.VesselName;
                vehicle.VesselDepartDate = vehicleImpHold.VesselDepartDate;
                vehicle.PortArrivalDate = vehicleImpHold.VesselArrivalDate;
                // The yard date is copied only when the hold has one set.
                if (vehicleImpHold.DateOnYard != GeneralConstants.MinimumDate)
                {
                    vehicle.YardArrivalDate = vehicleImpHold.DateOnYard;
                }
                // ManuYear and RegYear are both taken from the hold's RegYear.
                vehicle.ManuYear = vehicleImpHold.RegYear;

                vehicle.RegYear = vehicleImpHold.RegYear;
                vehicle.AuctionGrade = vehicleImpHold.AuctionGrade;
                #endregion

                #region ProcessVehicleImage
                // The image eligibility test is the same as on the PartnerPortal path.
                if ((vehicleImpHold.ExtenSpec.VehSupParamImportVehicleImageProcessingMode == ImportVehicleImageProcessingMode.ProcessElectedSupplier && vehicleImpHold.ImportStatus == VehicleImpHoldStatus.Electronically_Registered) ||
                    vehicleImpHold.ExtenSpec.VehSupParamImportVehicleImageProcessingMode == ImportVehicleImageProcessingMode.ProcessBoth)
                {
                    var ci = environmentRules.SelectConfigImage();
                    var imageCountLimit = Math.Min(vehicleImpHold.ExtenSpec.VehSupParamImageCountEffective, ci.VehImageLimit);
                    int pos = 0;
                    // The stored-document list and cap are loaded lazily on the first overflow
                    // image, and only when storage is enabled, so these storage calls run at most
                    // once per successful load.
                    List<DOCloudDocument> existingDocList = null;
                    int maxFileCountLessOne = -1;
                    foreach (var imageName in vehicleImpHold.ImageNames)
                    {
                        try
                        {
                            if (pos < imageCountLimit)
                            {
                                var nameFile = Path.GetFileName(imageName);
                                if (nameFile.Contains(Const.eFM_common))
                                {
                                    nameFile = nameFile.Substring(0, nameFile.IndexOf(Const.eFM_common));
                                }

                                DOVehicleAttachment vehicleImage = null;
                                foreach (DOVehicleAttachment vehAttach in vehicle.VehicleImages)
                                {
                                    if (vehAttach.Name == nameFile)
                                    {
                                        vehicleImage = vehAttach;
                                    }
                                }

                                if (vehicleImage == null)
                                {
                                    var doVehicleAttachment = CreateVehicleImage(vehicle, imageName);
                                    vehicle.VehicleImages.Add(doVehicleAttachment);
                                    vehicle.VehicleImagesLoaded = true;
                                }
                            }
                            else
                            {
                                if (_configGeneral.StorageEnable)
                                {
                                    var body = Common.Resources.GeneralPublic.InitialRegImageDocumentDescription;
                                    if (existingDocList == null)
                                    {
                                        existingDocList = this.BRAzure.ListDocuments(vehicle);
                                        maxFileCountLessOne = this.BRAzure.GetMaxFileCount(vehicle) - 1;
                                    }
                                    // Uploads continue while the stored count is below the cap
                                    // minus one, and each uploaded document is added to the list,
                                    // so the count grows. For example, a cap of 10 gives 9; with 7
                                    // stored, two more uploads happen (7→8, 8→9) and the remaining
                                    // images are skipped, leaving one slot free.
                                    if (existingDocList.Count < maxFileCountLessOne)
                                    {
                                        existingDocList.Add(this.BRAzure.UploadDocument(vehicle, imageName, DocumentCategory.VehicleImage, body));
                                    }
                                }
                            }
                        }
                        catch
                        {
                            //Image upload failed- cant take action now.
                        }

                        pos++;
                    }
                }
                #endregion

                #region ProcessAuctionSheet
                // The auction sheet is uploaded as a VehicleDocument only when its text is
                // non-empty and storage is enabled; AuctionSheet must be non-null for the Length
                // check.
                if (vehicleImpHold.AuctionSheet.Length > 0 && _configGeneral.StorageEnable)
                {
                    try
                    {
                        this.BRAzure.UploadDocument(vehicle, vehicleImpHold.AuctionSheet, DocumentCategory.VehicleDocument, Common.Resources.GeneralPublic.AuctionSheetDocumentDescription);
                    }
                    catch
                    {
                        //Document upload failed - cant take action now.
                    }
                }
                #endregion

                #region ProcessExpenses
                // The purchase cost is written only into an expense the vehicle already holds;
                // when it returns null, nothing is created.
                var expenseCost = vehicle.GetVehicleExpenseVehicleCost();
                if (expenseCost != null)
                {
                    var purchaseAmount = vehicleImpHold.PurchaseAmount;
                    var purchaseCurrencyId = vehicleImpHold.PurchaseCurrencyId;

                    // The block is entered for a positive amount or a supplier contact; the
                    // supplier is set in both cases, but the amounts only when the amount is
                    // positive.
                    if (purchaseAmount > 0 || vehicleImpHold.SupplierContactId != Guid.Empty)
                    {
                        // The rate falls back in order: the hold's rate if positive, then the
                        // currency's rate if positive, then 1, so the division below never divides
                        // by zero or a negative rate.
                        decimal exchangeRate = vehicleImpHold.ExchangeRate;
                        if (exchangeRate <= 0)
                        {
                            var doCurrency = environmentRules.SelectCurrency(vehicleImpHold.PurchaseCurrencyId);
                            exchangeRate = doCurrency.ExchangeRate > 0 ? doCurrency.ExchangeRate : 1;
                        }

                        // The supplier defaults to the spec's SupplierId and is overridden by the
                        // hold's contact when one is given.
                        expenseCost.SupplierId = vehicleImpHold.ExtenSpec.SupplierId;
                        if (vehicleImpHold.SupplierContactId != Guid.Empty)
                        {
                            expenseCost.SupplierId = vehicleImpHold.SupplierContactId;
                        }

                        if (purchaseAmount > 0)
                        {
                            expenseCost.DealershipId = vehicle.CompanyId;
                            expenseCost.ExpenseDate = vehicle.PurchaseDate;
                            expenseCost.ExpenseAmount = purchaseAmount;
                            expenseCost.ExpenseCurrencyId = purchaseCurrencyId;
                            expenseCost.ExchangeRate = exchangeRate;
                            expenseCost.ExpenseTaxStatusEnum = vehicleImpHold.PurchaseTaxStatusEnum; //interim assignment
                            expenseCost.ExpenseTaxRate = _configGeneral.BaseTaxRate;
                            // Tax is calculated separately on the foreign amount and on the base
                            // amount, each call receiving the current tax value as its last
                            // argument.
                            expenseCost.ExpenseTaxAmount = environmentRules.CalculateTax(expenseCost.ExpenseTaxStatusEnum, expenseCost.ExpenseAmount, expenseCost.ExpenseTaxRate, expenseCost.ExpenseTaxAmount);
                            // The base amount is the foreign amount divided by the rate. For
                            // example, 1,000,000 at a rate of 100 gives 10,000.
                            expenseCost.BaseAmount = expenseCost.ExpenseAmount / exchangeRate;
                            expenseCost.BaseTaxAmount = environmentRules.CalculateTax(expenseCost.ExpenseTaxStatusEnum, expenseCost.BaseAmount, expenseCost.ExpenseTaxRate, expenseCost.BaseTaxAmount);
                        }
                    }
                }

                // Freight is entered in the base currency, so BaseAmount equals ExpenseAmount with
                // no rate applied.
                var expenseFreight = vehicle.GetVehicleExpenseFreight();
                if (expenseFreight != null && vehicleImpHold.FreightAmount > 0)
                {
                    expenseFreight.DealershipId = vehicle.CompanyId;
                    expenseFreight.SupplierId = vehicleImpHold.ExtenSpec.SupplierId;
                    expenseFreight.ExpenseDate = vehicle.PurchaseDate;
                    expenseFreight.ExpenseAmount = vehicleImpHold.FreightAmount;
                    expenseFreight.ExpenseCurrencyId = _configGeneral.BaseCurrencyId;
                    expenseFreight.ExpenseTaxStatusEnum = vehicleImpHold.FreightTaxStatusEnum; //interim assignment
                    expenseFreight.ExpenseTaxRate = _configGeneral.BaseTaxRate;
                    expenseFreight.ExpenseTaxAmount = environmentRules.CalculateTax(expenseFreight.ExpenseTaxStatusEnum, expenseFreight.ExpenseAmount, expenseFreight.ExpenseTaxRate, expenseFreight.ExpenseTaxAmount);
                    expenseFreight.BaseAmount = expenseFreight.ExpenseAmount;
                    expenseFreight.BaseTaxAmount = environmentRules.CalculateTax(expenseFreight.ExpenseTaxStatusEnum, expenseFreight.BaseAmount, expenseFreight.ExpenseTaxRate, expenseFreight.BaseTaxAmount);
                }

                // Compliance follows the freight pattern, stored in the expense returned by
                // GetVehicleExpenseOther.
                var expenseCompliance = vehicle.GetVehicleExpenseOther();
                if (expenseCompliance != null && vehicleImpHold.ComplianceAmount > 0)
                {
                    expenseCompliance.DealershipId = vehicle.CompanyId;
                    expenseCompliance.SupplierId = vehicleImpHold.ExtenSpec.SupplierId;
                    expenseCompliance.ExpenseDate = vehicle.PurchaseDate;
                    expenseCompliance.ExpenseAmount = vehicleImpHold.ComplianceAmount;
                    expenseCompliance.ExpenseCurrencyId = _configGeneral.BaseCurrencyId;
                    expenseCompliance.ExpenseTaxStatusEnum = vehicleImpHold.ComplianceTaxStatusEnum; //interim assignment
                    expenseCompliance.ExpenseTaxRate = _configGeneral.BaseTaxRate;
                    expenseCompliance.ExpenseTaxAmount = environmentRules.CalculateTax(expenseCompliance.ExpenseTaxStatusEnum, expenseCompliance.ExpenseAmount, expenseCompliance.ExpenseTaxRate, expenseCompliance.ExpenseTaxAmount);
                    expenseCompliance.BaseAmount = expenseCompliance.ExpenseAmount;
                    expenseCompliance.BaseTaxAmount = environmentRules.CalculateTax(expenseCompliance.ExpenseTaxStatusEnum, expenseCompliance.BaseAmount, expenseCompliance.ExpenseTaxRate, expenseCompliance.BaseTaxAmount);
                }

                // No import tax expense is written for a Wholesale purchase type.
                if (vehicle.PurchaseType.Member != (int)VehiclePurchaseType.Wholesale)
                {
                    // The hold's TaxAmount becomes both the amount and the tax amount, with status
                    // None. Clearing PurchaseFlagsAutoCalcImportTax stops CalculateImportTax below
                    // from recomputing this expense.
                    var expenseTax = vehicle.GetVehicleExpense(VehicleExpenseType.TaxImport);
                    if (expenseTax != null && vehicleImpHold.TaxAmount > 0)
                    {
                        vehicle.PurchaseFlagsAutoCalcImportTax = false;
                        expenseTax.DealershipId = vehicle.CompanyId;
                        expenseTax.SupplierId = vehicleImpHold.ExtenSpec.SupplierId;
                        expenseTax.ExpenseDate = vehicle.PurchaseDate;
                        expenseTax.ExpenseAmount = vehicleImpHold.TaxAmount;
                        expenseTax.ExpenseCurrencyId = _configGeneral.BaseCurrencyId;
                        expenseTax.ExpenseTaxStatusEnum = TaxStatusEnum.None; //interim assignment
                        expenseTax.ExpenseTaxRate = _configGeneral.BaseTaxRate;
                        expenseTax.ExpenseTaxAmount = vehicleImpHold.TaxAmount;
                        expenseTax.BaseAmount = expenseTax.ExpenseAmount;
                        expenseTax.BaseTaxAmount = expenseTax.ExpenseTaxAmount;
                    }
                }

                // Import tax is calculated automatically only when the flag is still set, for
                // example when the hold supplied no tax amount.
                if (vehicle.PurchaseFlagsAutoCalcImportTax)
                {
                    CalculateImportTax(vehicle);
                }
                #endregion

                #region Other
                // The retail price is treated as tax-inclusive at the base rate, with zero passed
                // as the existing tax; the block further down sets the same three values again.
                if (vehicleImpHold.RetailPriceAmount > 0)
                {
                    vehicle.RetailPriceTaxStatusEnum = TaxStatusEnum.Inclusive; //interim assignment
                    var retailTaxAmount = environmentRules.CalculateTax(TaxStatusEnum.Inclusive, vehicleImpHold.RetailPriceAmount, _configGeneral.BaseTaxRate, Const.eZero_common);

                    vehicle.RetailPriceTaxAmount = retailTaxAmount;

                    vehicle.RetailPriceAmount = vehicleImpHold.RetailPriceAmount;
                }

                // The status match is repeated here, and this time both the navigation object and
                // the Id are set, whereas the Internals region set only the Id.
                if (!string.IsNullOrWhiteSpace(vehicleImpHold.Status))
                {
                    var bc = environmentRules.SelectLookupInternalCollection(LookupInternalCollection.Status, Guid.Empty, false);
                    var di = bc.GetFirstItem<DOLookupInternal>(x => x.Name == vehicleImpHold.Status);

                    if (di != null)
                    {
                        vehicle.VehicleStatus = di;
                        vehicle.VehicleStatusId = di.Id;
                    }
                }

                // The dealership is matched by exact Caption among the admin dealerships. The
                // expenses above had already copied the earlier CompanyId, so they do not follow
                // this change.
                if (!string.IsNullOrWhiteSpace(vehicleImpHold.Dealership))
                {
                    var bc = this.BRCompany.SelectDealershipsAdmin();
                    var di = bc.GetFirstItem<DOContactBase>(x => x.Caption == vehicleImpHold.Dealership);

                    if (di != null)
                    {
                        vehicle.Company = di;
                        vehicle.CompanyId = di.Id;
                    }
                }

                if (vehicleImpHold.RetailPriceAmount > 0)
                {
                    vehicle.RetailPriceAmount = vehicleImpHold.RetailPriceAmount;

                    var convertedTaxAmount = environmentRules.CalculateTax(TaxStatusEnum.Inclusive, vehicleImpHold.RetailPriceAmount, _configGeneral.BaseTaxRate, Const.eZero_common);

                    vehicle.RetailPriceTaxStatusEnum = TaxStatusEnum.Inclusive; //interim assignment
                    vehicle.RetailPriceTaxAmount = convertedTaxAmount;
                }

                // ShortDesc and Description are filled only when the vehicle's own value is blank,
                // and both must be non-null for Trim.
                if (vehicle.ShortDesc.Trim().Length == Const.eZeroLength_common)
                {
                    vehicle.ShortDesc = vehicleImpHold.ShortDesc;
                }

                if (vehicle.Description.Trim().Length == Const.eZeroLength_common)
                {
                    vehicle.Description = vehicleImpHold.Description;
                }

                // CustomField1 is overwritten every time, even with an empty hold value.
                vehicle.CustomField1 = vehicleImpHold.CustomField1;

                var configContainer = environmentRules.SelectConfigContainer();
                // The delivery-note custom field is found by its resource name, and the hold's
                // Reference is written at that field's Sequence index.
                var customField = configContainer.GetCustomField(EntityType.Vehicle, Common.Resources.GeneralPublic.CustomFieldNameVehicleDeliveryNote);

                if (customField != null)
                {
                    // The write happens only when the array is long enough for the index, and the
                    // array is assigned back through the property so that its setter runs.
                    if (vehicle.CustomFieldValues.Length > customField.Sequence)
                    {
                        var tmp = vehicle.CustomFieldValues;
                        tmp[customField.Sequence] = vehicleImpHold.Reference;
                        vehicle.CustomFieldValues = tmp;
                    }
                }
                #endregion

                #region Populate the remainder
                // The single-argument overload runs last, after every hold value has been applied,
                // and is reached only on the offline path.
                PopulateVehicle(vehicle);
                #endregion
            }
            #endregion
        }
    }
}
