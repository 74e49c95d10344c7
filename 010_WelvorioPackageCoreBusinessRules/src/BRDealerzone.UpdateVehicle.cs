/*
 * Maps one Dealerzone vehicle report, held as XML, onto an existing vehicle data object, and
 * records an alert for each value it cannot map. UpdateVehicle reads the sections under
 * Vehicle_Data and turns their text into lookup records through BREObject, creating missing
 * models, variants, colours, cities and countries as it goes. Values that still cannot be matched
 * are kept as raw text in the vehicle's temporary string fields next to the alert. The sections
 * are handled in a fixed order, and later steps read fields set by earlier ones: the road user
 * charge flag compares against the odometer reading left by the odometer history import.
 * GetTextFromXmlElement tolerates missing nodes, so an absent section reads as empty text.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Net.Http;
using System.Windows;



using ICSharpCode.SharpZipLib.Zip;

using Polly;

using GarveRo.Core.Common;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using GarveRo.Core.BusinessRules;

using Welvorio.Utilities.Common.Text;

using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules
{
    // ***************************************************************
    /// <summary>Business rule methods for the Dealerzone data source.</summary>
    // ***************************************************************
    public partial class BRDealerzone : BRBase
    {
        /// <summary>
        /// Fills dVehicle in place and returns nothing; problems are appended to tvError as alerts
        /// instead of being thrown. Side effects go beyond the vehicle: new countries and supplier
        /// contacts are saved through BREObject and BRCObject, and the odometer history collection
        /// on the vehicle can grow.
        /// </summary>
        private void UpdateVehicle(DOBaseCollection tvError, DOVehicle dVehicle, XmlDocument xmlVehicle)
        {
            string tTemp = null;
            DateTime dTemp;
            
            DateTime currentDateTime = this.DAObject.CurrentDateTime;
            DOCompany company = BRCObject.SelectCompany(CurrentUserSession.OwnerCompanyId, false);

            // Without a Vehicle_Data element, this node and every section below it is null. The ?.
            // operators and GetTextFromXmlElement let the rest of the method run on empty text
            // instead of throwing.
            XmlNode xmlVehicleData = xmlVehicle.DocumentElement.SelectSingleNode("Vehicle_Data");
            XmlNode xmlWarrantOfFitness = xmlVehicleData?.SelectSingleNode("Warrant_of_Fitness");
            XmlNode xmlCertificateOfFitness = xmlVehicleData?.SelectSingleNode("Certificate_of_Fitness");
            XmlNode xmlRoadUserCharges = xmlVehicleData?.SelectSingleNode("RUC_Details");
            XmlNode xmlOwnerHistory = xmlVehicleData?.SelectSingleNode("Current_Owner_History");
            XmlNode xmlVehicleRegistration = xmlVehicleData?.SelectSingleNode("Vehicle_Registration");
            XmlNode xmlOdometerReadings = xmlVehicleData?.SelectSingleNode("Odometer_Readings");
            XmlNode xmlPreviousOwnerVehicles = xmlVehicleData?.SelectSingleNode("Previous_Owner_Vehicles");
            XmlNode xmlLegalStatus = xmlVehicleData?.SelectSingleNode("Legal_Status");
            XmlNode xmlFuelConsumption = xmlVehicleData?.SelectSingleNode("Fuel_Consumption_Details");
            XmlNode xmlSafetyFeatures = xmlVehicleData?.SelectSingleNode("Safety_Equipment");

            // Update Make, Model & Variants
            string xmlMake = GetTextFromXmlElement(xmlVehicleData, "V_Make");
            string xmlModel = StringHelper.ToTitleCase(GetTextFromXmlElement(xmlVehicleData, "V_Model"));
            string xmlVariant = GetTextFromXmlElement(xmlVehicleData, "V_Derivative");
            // The make is only looked up, never created, at Level1 for the vehicle's class. When
            // no make matches, the model and variant are not looked up at all, because those
            // lookups are scoped beneath the make record.
            DOLookupExternal ccLookupItemMake = this.BREObject.SelectLookupExternal(dVehicle.VehicleClass, LookupExternalCollection.Level1, xmlMake);
            if (ccLookupItemMake == null)
            {
                // The three raw strings are parked in TemporaryFieldString1 to 3 so the unmatched
                // names stay with the vehicle. ManuId, ModelId and VariantId keep whatever values
                // they had before.
                tvError.Add(CreateAlert(string.Format("Cannot find Make [{0}], Model [{1}], and Variant [{2}]", xmlMake, xmlModel, xmlVariant)));
                dVehicle.TemporaryFieldString1 = xmlMake;
                dVehicle.TemporaryFieldString2 = xmlModel;
                dVehicle.TemporaryFieldString3 = xmlVariant;
            }
            else
            {
                dVehicle.ManuId = ccLookupItemMake.Id;
                dVehicle.VehicleManufacturer = ccLookupItemMake;

                // An empty model name clears both the model and the variant, so an earlier variant
                // id cannot outlive a change of make.
                if (dVehicle.ManuId == Guid.Empty || xmlModel.Length == 0)
                {
                    dVehicle.ModelId = Guid.Empty;
                    dVehicle.VariantId = Guid.Empty;
                }
                else
                {
                    // Saves the lookupexternal model if not there
                    DOLookupExternal ccLookupItemModel = this.BREObject.SelectLookupExternal(dVehicle.VehicleClass, LookupExternalCollection.Level2, xmlModel, true, true, ccLookupItemMake);
                    // The model lookup passes the make as its parent and the variant lookup passes
                    // the model. The same model name is therefore resolved separately under each
                    // make.
                    dVehicle.ModelId = ccLookupItemModel.Id;
                    dVehicle.VehicleModel = ccLookupItemModel;
                    // An empty V_Derivative clears VariantId and leaves the model in place.
                    if (xmlVariant.Length <= 0)
                    {
                        dVehicle.VariantId = Guid.Empty;
                    }
                    else
                    {
                        // Saves the variant if not there
                        DOLookupExternal ccLookupItemVariant = this.BREObject.SelectLookupExternal(dVehicle.VehicleClass, LookupExternalCollection.Level3, xmlVariant, true, true, ccLookupItemModel);
                        dVehicle.VariantId = ccLookupItemVariant.Id;
                        dVehicle.VehicleVariant = ccLookupItemVariant;
                    }
                }
            }

            dVehicle.ManuYear = GetChildNodeInt(xmlVehicleData, "V_Manufactured", dVehicle.ManuYear);

            // Update Body Style 
            string bodyStyle = GetTextFromXmlElement(xmlVehicleData, "V_Body_Type"); 
            // A missing or empty V_Body_Type leaves BodyStyleId unchanged and raises no alert.
            if (!string.IsNullOrEmpty(bodyStyle))
            {
                DOLookupExternal ccLookupBodyStyle = this.BREObject.SelectLookupExternal(dVehicle.VehicleClass, LookupExternalCollection.BodyStyle, bodyStyle);
                if (ccLookupBodyStyle == null)  // not in our DB
                {
                    // Only these three van labels are rewritten before the second lookup; any
                    // other unmatched label is retried unchanged. The comparisons are
                    // case-insensitive, and the first label that matches wins.
                    if (bodyStyle.Equals("Van <2000kg (van based door arrangement)", StringComparison.InvariantCultureIgnoreCase)) bodyStyle = "Van (< 2000kg) with solid partition and no side or rear windows";
                    else if (bodyStyle.Equals("Van <2000kg with windows (van based door arrangement)", StringComparison.InvariantCultureIgnoreCase)) bodyStyle = "Van <2000kg (van based door arrangement)";
                    else if (bodyStyle.Equals("Van > 2000kg", StringComparison.InvariantCultureIgnoreCase)) bodyStyle = "VAN";
                    ccLookupBodyStyle = this.BREObject.SelectLookupExternal(dVehicle.VehicleClass, LookupExternalCollection.BodyStyle, bodyStyle);

                    if (ccLookupBodyStyle != null)
                    {
                        dVehicle.BodyStyleId = ccLookupBodyStyle.Id;
                    }
                    else
                    {
                        // When one of the rewrites above was applied, the alert and
                        // TemporaryFieldString4 carry the rewritten text, not the text from the
                        // report.
                        tvError.Add(CreateAlert(string.Format("Body Type [{0}] not mapped.", bodyStyle)));
                        dVehicle.TemporaryFieldString4 = bodyStyle;
                    }
                }
                else
                {
                    dVehicle.BodyStyleId = ccLookupBodyStyle.Id;
                }
            }

            // The current RegNo is the fallback, so a report without V_Vrm keeps the existing
            // plate, and the registered flag below still reflects that plate.
            dVehicle.RegNo = GetTextFromXmlElement(xmlVehicleData, "V_Vrm", dVehicle.RegNo);
            dVehicle.AdminFlagsRegisteredLocal = (dVehicle.RegNo.Length > 0);

            dTemp = GetChildNodeDateTime(xmlOwnerHistory, "V_Frc_Issue_Date", GeneralConstants.MinimumDate);
            // Only the year is compared, so a date that falls in the same year as MinimumDate also
            // counts as unset.
            if (dTemp.Year > GeneralConstants.MinimumDate.Year)
            {
                dVehicle.RegYearLocal = dTemp.Year;
            }

            // Update VIN and Engine Numbers
            dVehicle.VIN = GetTextFromXmlElement(xmlVehicleData, "V_Vin", dVehicle.VIN);
            dVehicle.ChassisNo = GetTextFromXmlElement(xmlVehicleData, "V_ChassisNumber", dVehicle.ChassisNo);
            dVehicle.EngineNo = GetTextFromXmlElement(xmlVehicleData, "V_Rbu_Number", dVehicle.EngineNo);

            // Fuel Details
            DOFuelSaverResult dosResult = new DOFuelSaverResult();
            // The fuel result starts from a fresh object, so any field missing from
            // Fuel_Consumption_Details takes that object's default, not the vehicle's previous
            // value. FuelSaverDate is stamped even when the section is absent.
            dosResult.FuelStars = GetChildNodeInt(xmlFuelConsumption, "FuelStars", dosResult.FuelStars);
            dosResult.YearlyCost = GetChildNodeDecimal(xmlFuelConsumption, "OverallYearlyCost", dosResult.YearlyCost);
            dosResult.FuelConsumption = GetChildNodeDecimal(xmlFuelConsumption, "FuelConsumption", dosResult.FuelConsumption);
            dosResult.Explanation = GetTextFromXmlElement(xmlFuelConsumption, "Explanation", dosResult.Explanation);
            dosResult.LabelID = GetTextFromXmlElement(xmlFuelConsumption, "LabelId", dosResult.LabelID);
            dVehicle.SetFuelSaverResult(dosResult);
            dVehicle.FuelSaverDate = this.BREObject.GetCurrentDateTime();

            // Other details
            dVehicle.Wheelbase = GetChildNodeInt(xmlVehicleData, "V_Wheelbase", dVehicle.Wheelbase);
            dVehicle.Tare = GetChildNodeInt(xmlVehicleData, "V_Tare_Weight", dVehicle.Tare);
            dVehicle.GVM = GetChildNodeInt(xmlVehicleData, "V_Gvw", dVehicle.GVM);

            // Previous Country of Registration
            tTemp = GetTextFromXmlElement(xmlVehicleData, "V_Countryofregval");

            // The country is matched by the raw text. When there is no match, a country with that
            // name is created and saved, so later reports with the same text can find it.
            if (!string.IsNullOrEmpty(tTemp))
            {
                DOCountry ccCountry = this.BREObject.SelectCountry(tTemp);
                if (ccCountry == null)
                {
                    ccCountry = this.BREObject.CreateCountry();
                    ccCountry.Name = tTemp;
                    this.BREObject.SaveCountry(null, ccCountry);
                }

                if (ccCountry != null)
                {
                    dVehicle.PrevCountryId = ccCountry.Id;
                }
            }

            // GetTextFromXmlElement returns an empty string, not null, for a missing node, so this
            // block runs every time. Empty text matches neither branch and leaves PrevOwnerTypeId
            // unchanged.
            if ((tTemp = GetTextFromXmlElement(xmlOwnerHistory, "Current_Owner_Type")) != null)
            {
                // "Yes" is tested first, so a value containing both words, such as "Yes/No", maps
                // to the finance company type.
                if (tTemp.IndexOf("Yes", StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    dVehicle.PrevOwnerTypeId = this.BREObject.SelectLookupInternal(LookupInternalCollection.CarcheckVehicleOwnerType, PreviousOwnerTypes.FinanceCo).Id;
                }
                else if (tTemp.IndexOf("No", StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    dVehicle.PrevOwnerTypeId = this.BREObject.SelectLookupInternal(LookupInternalCollection.CarcheckVehicleOwnerType, PreviousOwnerTypes.PrivateOwner).Id;
                }
            }

            // Use the Owner History year of transfer
            int modelYear = GetChildNodeYear(xmlOwnerHistory, "Date_Of_Transfer", "dd/MM/yyyy", 0);
            // The year comes from Date_Of_Transfer read as dd/MM/yyyy. For example, "14/03/2019"
            // sets RegYear to 2019, while a missing or unparsed value gives 0 and leaves RegYear
            // alone.
            if (modelYear > 0)
            {
                dVehicle.RegYear = modelYear;
            }

            // Set number of Prev Owners based on list of previous owners
            int numPrevOwners = xmlPreviousOwnerVehicles?.SelectNodes("Vehicle_Info").Count ?? 0;
            // The count is the number of Vehicle_Info children. Three of them set PrevOwnerNo to
            // 3, and none leave the current value in place.
            if (numPrevOwners > 0)
            {
                dVehicle.PrevOwnerNo = numPrevOwners;
            }

            // Get odometer reading
            DateTime odometerDate;
            // V_Ncodate falls back to MinimumDate and is handed to UpdateVehicleOdoHis along with
            // the vehicle node. This happens before the odometer history loop further down.
            odometerDate = GetChildNodeDateTime(xmlVehicleData, "V_Ncodate", GeneralConstants.MinimumDate);
            UpdateVehicleOdoHis(dVehicle, xmlVehicleData, odometerDate);

            // Add a warning if they say there is a security interest, but the report has no financial interest.
            if (xmlLegalStatus != null && xmlLegalStatus.SelectNodes("Financial_Interest").Count == 0 && dVehicle.PurchaseFlagsHasSecurityInterest)
            {
                // The warning is raised only when the report has a Legal_Status section, that
                // section has no Financial_Interest child, and the vehicle is already flagged as
                // having a security interest. A missing Legal_Status section raises nothing.
                tvError.Add(CreateAlert(Local.CODE006));
            }

            // Exterior Color
            tTemp = GetTextFromXmlElement(xmlVehicleData, "V_Exterior_Colour");
            if (tTemp.Length > 0)
            {
                // Both colours are looked up with the create flags set, so an unknown colour name
                // is expected to come back as a lookup record, not as null.
                DOLookupExternal lkeColour = this.BREObject.SelectLookupExternal(dVehicle.VehicleClass, LookupExternalCollection.Colour, tTemp, true, true, null);
                dVehicle.ExtColor1 = lkeColour;
                dVehicle.ExtColor1Id = lkeColour.Id;
            }

            // Interior Color
            tTemp = GetTextFromXmlElement(xmlVehicleData, "V_Interior_Colour");
            if (tTemp.Length > 0)
            {
                // Interior colour text goes through the same Colour lookup as the exterior colour
                // and is stored in the ExtColor2 fields.
                DOLookupExternal lkeColour = this.BREObject.SelectLookupExternal(dVehicle.VehicleClass, LookupExternalCollection.Colour, tTemp, true, true, null);
                dVehicle.ExtColor2 = lkeColour;
                dVehicle.ExtColor2Id = lkeColour.Id;
            }

            dVehicle.SeatNo = GetChildNodeInt(xmlVehicleData, "V_Seats", dVehicle.SeatNo);

            // Engine Cc and Unit
            dVehicle.EngineSize = GetChildNodeInt(xmlVehicleData, "V_Swept_Volume_Of_Cyls", dVehicle.EngineSize);
            // The engine size unit is set to cubic centimetres on every call, whether or not
            // V_Swept_Volume_Of_Cyls was present.
            dVehicle.EngineSizeUnitId = this.BREObject.SelectLookupInternal(LookupInternalCollection.CarcheckEngineUnit, Units.Cubic_Centimetre).Id;

            // Fuel Type
            tTemp = GetTextFromXmlElement(xmlVehicleData, "V_Fuel_Type");  
            if (!string.IsNullOrEmpty(tTemp))
            {
                (DOLookupExternal lkFuel1Type, DOLookupExternal lkFuel2Type, DOLookupExternal lkEngineType) = GetFuelAndEngineTypes(tTemp, dVehicle.VehicleClass);

                // The fuel and engine types are split out of a single V_Fuel_Type string. A second
                // fuel type is applied only when the first one resolved, while the engine type
                // below is applied on its own terms.
                if (lkFuel1Type != null)
                {
                    dVehicle.FuelType1Id = lkFuel1Type.Id;
                    dVehicle.FuelType1 = lkFuel1Type;
                    if (lkFuel2Type != null)
                    {
                        dVehicle.FuelType2Id = lkFuel2Type.Id;
                        dVehicle.FuelType2 = lkFuel2Type;
                    }
                }
                else
                {
                    // The raw fuel text is kept in TemporaryFieldString5 and the alert is
                    // formatted with it. The engine type can still be set even when the fuel type
                    // failed.
                    tvError.Add(CreateAlert(string.Format(Local.CODE008, tTemp)));
                    dVehicle.TemporaryFieldString5 = tTemp;
                }

                if (lkEngineType != null)
                {
                    dVehicle.EngineType1Id = lkEngineType.Id;
                    dVehicle.EngineType1 = lkEngineType;
                }
            }

            // Transmission
            tTemp = GetTextFromXmlElement(xmlFuelConsumption, "V_Transmission_Type");  
            if (!string.IsNullOrEmpty(tTemp))
            {
                // Transmission text is read from the fuel consumption section. Two candidates are
                // built from it: "Automatic - D" becomes "Dual Clutch", and in the second
                // candidate "Dual Clutch" is then replaced by a single space. For example, the raw
                // text "Automatic - D" gives the candidates "Dual Clutch" and " ".
                string vehicleTransmissionType = tTemp.Replace("Automatic - D", "Dual Clutch");
                string vehicleTransmissionType2 = vehicleTransmissionType.Replace("Dual Clutch", " ");

                // Try to find a match in our DB
                DOBaseCollection lkTransmissionTypes = this.BREObject.SelectLookupExternalCollection(dVehicle.VehicleClass, LookupExternalCollection.DriveTransmission_Level1, Guid.Empty, false);
                DOLookupExternal lkTransmissionType = null;
                foreach (DOLookupExternal item in lkTransmissionTypes)
                {
                    // Once a match is found, later items replace it only while it is not
                    // applicable. The first applicable match therefore stays, and a non-applicable
                    // match can be replaced by any later item that matches.
                    if (lkTransmissionType == null || !lkTransmissionType.IsApplicable)
                    {
                        // An item matches when either candidate equals its Name or its Reference,
                        // ignoring case.
                        if (item.Name.Equals(vehicleTransmissionType, StringComparison.InvariantCultureIgnoreCase) ||
                            item.Reference.Equals(vehicleTransmissionType, StringComparison.InvariantCultureIgnoreCase) ||
                            item.Name.Equals(vehicleTransmissionType2, StringComparison.InvariantCultureIgnoreCase) ||
                            item.Reference.Equals(vehicleTransmissionType2, StringComparison.InvariantCultureIgnoreCase))
                        {
                            lkTransmissionType = item;
                        }
                    }
                }

                // We couldn't find a match, so let's try a different way
                if (lkTransmissionType == null)
                {
                    // The fallback parses the raw tTemp, not the rewritten candidates. A value
                    // with no recognised speed keeps 0 and a value with no recognised type keeps
                    // Unknown, and both are still compared against the lookup fields.
                    int vehicleSpeeds = 0;
                    VehicleTransmissionType transmissionType = VehicleTransmissionType.Unknown;

                    // Speeds
                    if (tTemp.IndexOf("5 Speed", StringComparison.InvariantCultureIgnoreCase) >= 0)
                    {
                        // The speeds are tested from 5 upward and the first hit wins, so text that
                        // mentions both "5 Speed" and "6 Speed" counts as 5.
                        vehicleSpeeds = 5;
                    }
                    else if (tTemp.IndexOf("6 Speed", StringComparison.InvariantCultureIgnoreCase) >= 0)
                    {
                        vehicleSpeeds = 6;
                    }
                    else if (tTemp.IndexOf("7 Speed", StringComparison.InvariantCultureIgnoreCase) >= 0)
                    {
                        vehicleSpeeds = 7;
                    }
                    else if (tTemp.IndexOf("8 Speed", StringComparison.InvariantCultureIgnoreCase) >= 0)
                    {
                        vehicleSpeeds = 8;
                    }

                    // Type
                    if (tTemp.IndexOf("CVT", StringComparison.InvariantCultureIgnoreCase) >= 0)
                    {
                        // CVT is tested before Dual Clutch and DSG, so text containing both CVT
                        // and DSG is treated as Constantly_Variable.
                        transmissionType = VehicleTransmissionType.Constantly_Variable;
                    }
                    else if (tTemp.IndexOf("Dual Clutch", StringComparison.InvariantCultureIgnoreCase) >= 0)
                    {
                        transmissionType = VehicleTransmissionType.Dual_Clutch;
                    }
                    else if (tTemp.IndexOf("DSG", StringComparison.InvariantCultureIgnoreCase) >= 0)
                    {
                        transmissionType = VehicleTransmissionType.Direct_Shift;
                    }

                    // Try to find a match based on gears and type determined above
                    foreach (DOLookupExternal item in lkTransmissionTypes)
                    {
                        if (lkTransmissionType == null || !lkTransmissionType.IsApplicable)
                        {
                            // Items are matched on CustomField1 holding the speed count as text
                            // and Code holding the enum's integer value as text. For example, "6
                            // Speed CVT" needs CustomField1 "6" and a Code equal to
                            // (int)Constantly_Variable.
                            if (item.CustomField1 == vehicleSpeeds.ToString() &&
                                item.Code == ((int)transmissionType).ToString())
                            {
                                lkTransmissionType = item;
                            }
                        }
                    }
                }

                // We found a match, let's update the vehicle now
                if (lkTransmissionType != null)
                {
                    dVehicle.TransmissionId = lkTransmissionType.Id;
                    dVehicle.Transmission = lkTransmissionType;
                }
                else
                {
                    // An unmatched transmission keeps its raw text in TemporaryFieldString6 next
                    // to the alert.
                    tvError.Add(CreateAlert(string.Format("Transmision [{0}] not mapped", tTemp)));
                    dVehicle.TemporaryFieldString6 = tTemp;
                }
            }

            // Odometer Status
            string odoStatus = GetTextFromXmlElement(xmlVehicleData, "V_Warning_Flag");
            string odoFlag = GetTextFromXmlElement(xmlVehicleData, "Odometer_Status");
            // Both checks are case-insensitive substring searches, and V_Warning_Flag is checked
            // first. Any text containing the letters "no", including "Unknown" or "None", selects
            // High before Odometer_Status is even considered.
            if (odoStatus.IndexOf("No", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                dVehicle.OdoStatusId = this.BREObject.SelectLookupInternal(LookupInternalCollection.CarcheckOdoStatus, OdoStatus.High).Id;
            }
            else if (odoFlag.IndexOf("Yes", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                dVehicle.OdoStatusId = this.BREObject.SelectLookupInternal(LookupInternalCollection.CarcheckOdoStatus, OdoStatus.Low).Id;
            }
            else
            {
                dVehicle.OdoStatusId = this.BREObject.SelectLookupInternal(LookupInternalCollection.CarcheckOdoStatus, OdoStatus.Unknown).Id;
            }
            
            // Odometer History
            if (xmlOdometerReadings != null)
            {
                // The vehicle's own company is loaded once for the whole loop. A null result means
                // the history import ignores the dealership's import setting and always updates
                // the headline odometer.
                DOCompany dealership = BRCObject.SelectCompany(dVehicle.CompanyId, true);
                XmlNodeList xmlOdos = xmlOdometerReadings.SelectNodes("Vehicle_Odometer");
                foreach (XmlNode xmlOdo in xmlOdos)
                {
                    string odoCheckMendName = GetTextFromXmlElement(xmlOdo, "Vehicle_Odometer1");
                    int odoReading = GetChildNodeInt(xmlOdo, "V_Odo", 0);
                    // Readings of zero or less, and readings whose V_Rec_Date is missing or not
                    // after MinimumDate, are skipped entirely and never reach the history.
                    if (odoReading > 0)
                    {
                        string odoReference = GetTextFromXmlElement(xmlOdo, "V_Conversion");
                        DateTime odoDate = GetChildNodeDateTime(xmlOdo, "V_Rec_Date", GeneralConstants.MinimumDate);
                        if (odoDate > GeneralConstants.MinimumDate)
                        {
                            Guid odoUnitId = Guid.Empty;
                            // V_Conversion equal to "M", ignoring case, selects the first unit
                            // lookup. Any other value, including empty text, takes the else
                            // branch.
                            if (odoReference.Equals("M", StringComparison.InvariantCultureIgnoreCase))
                            {
                                odoUnitId = this.BREObject.SelectLookupInternal(LookupInternalCollection.CarcheckOdoUnit, Units.Kilometre).Id;
                            }
                            else
                            {
                                odoUnitId = this.BREObject.SelectLookupInternal(LookupInternalCollection.CarcheckOdoUnit, Units.Miles).Id;
                            }

                            // Create the odometer
                            DOVehicleOdoHis ccOdometer = BRVObject.CreateVehicleOdoHis(dVehicle);
                            ccOdometer.Name = odoCheckMendName;
                            ccOdometer.OdoReading = odoReading;
                            ccOdometer.OdoUnitId = odoUnitId;
                            ccOdometer.OdoDate = odoDate;
                            ccOdometer.CreatedByContact = BRCObject.SelectUser(CurrentUserSession.OwnerId);

                            // Check for duplication
                            DOVehicleOdoHis lkeOdometer = dVehicle.GetVehicleOdoHis(ccOdometer.OdoDate);

                            // Add if different to existing odometers
                            if (lkeOdometer == null)
                            {
                                // Add the extra odometer
                                dVehicle.VehicleOdometers.Add(ccOdometer);

                                // If CarcheckOdoImportType of the dealership is CarcheckOdometerImportType.Never completely skip it.
                                // If CarcheckOdoImportType of the dealership is CarcheckOdometerImportType.IfIncreased, only replace if the odometer reading is greater than this vehicles imported odometer reading.
                                // If CarcheckOdoImportType of the dealership is CarcheckOdometerImportType.Always completely replace it, even if the odometer reading is lower.
                                if (ccOdometer.OdoDate > dVehicle.OdoDate)
                                {
                                    // The headline odometer can move only for a reading newer than
                                    // the vehicle's OdoDate. With IfIncreased, a newer reading of
                                    // 78,000 against a current 80,000 is added to the history but
                                    // does not replace the headline. With Always it does replace
                                    // it, and with Never it never does.
                                    if (dealership == null || dealership.ContactExtDealership.CarcheckOdoImportType != CarcheckOdometerImportType.Never)
                                    {
                                        bool blnUpdate = false;
                                        if (dealership == null)
                                        {
                                           blnUpdate = true;
                                        }
                                        else if (dealership.ContactExtDealership.CarcheckOdoImportType == CarcheckOdometerImportType.Always
                                                || (dealership.ContactExtDealership.CarcheckOdoImportType == CarcheckOdometerImportType.IfIncreased && ccOdometer.OdoReading > dVehicle.OdoReading))
                                        {
                                            blnUpdate = true;
                                        }
                                        if (blnUpdate)
                                        {
                                            // The reading, unit and date are copied together, so
                                            // the headline odometer always describes one single
                                            // history entry.
                                            dVehicle.OdoReading = ccOdometer.OdoReading;
                                            dVehicle.OdoUnitId = ccOdometer.OdoUnitId;
                                            dVehicle.OdoDate = ccOdometer.OdoDate;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Registration Expiry
            dTemp = GetChildNodeDateTime(xmlVehicleRegistration, "RegistrationExpiry", GeneralConstants.MinimumDate);
            // A missing expiry, or one in MinimumDate's year, leaves RegExpiryDate unchanged.
            if (dTemp.Year > GeneralConstants.MinimumDate.Year)
            {
                dVehicle.RegExpiryDate = dTemp;
            }

            // RUC Details
            tTemp = GetTextFromXmlElement(xmlRoadUserCharges, "Applies");
            // The RUC flag is rewritten on every call, so a report whose Applies text lacks "Yes"
            // clears a flag that was set earlier.
            dVehicle.AdminFlagsRoadUserChargesApply = tTemp != null && tTemp.IndexOf("Yes", StringComparison.InvariantCultureIgnoreCase) >= 0;
            if (dVehicle.AdminFlagsRoadUserChargesApply)
            {
                XmlNode xmlRuc = xmlRoadUserCharges?.SelectSingleNode("Last_RUC_Payment_Made");
                // RoadUserEnd falls back to 0 when the last payment node or its RUC_End_Kms is
                // missing. With charges applying, that makes any positive odometer reading
                // outstanding.
                dVehicle.RoadUserEnd = GetChildNodeInt(xmlRuc, "RUC_End_Kms", 0);
            }

            // RUC Outstanding flag
            if (dVehicle.AdminFlagsRoadUserChargesApply)
            {
                // This runs after the odometer history import, so it compares against the possibly
                // updated reading. For example, OdoReading 120,000 against RUC_End_Kms 118,000
                // marks charges as outstanding. When charges do not apply, the outstanding flag is
                // left as it was.
                if (dVehicle.OdoReading > dVehicle.RoadUserEnd)
                {
                    dVehicle.AdminFlagsRoadUserChargesOutstanding = true;
                }
                else
                {
                    dVehicle.AdminFlagsRoadUserChargesOutstanding = false;
                }
            }

            // Warrant or Certificate of Fitness expiry
            string wofApplies = GetTextFromXmlElement(xmlWarrantOfFitness, "Applies");
            string cofApplies = GetTextFromXmlElement(xmlCertificateOfFitness, "Applies");
            string wofStatus = GetTextFromXmlElement(xmlWarrantOfFitness, "Status");
            string cofStatus = GetTextFromXmlElement(xmlCertificateOfFitness, "Status");
            XmlNode xmlFitness = null;
            // The fitness section is chosen in this order: WoF with Applies containing "Yes", then
            // CoF with the same test, then whichever of WoF or CoF has a non-blank Status.
            if (wofApplies != null && wofApplies.IndexOf("Yes", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                xmlFitness = xmlWarrantOfFitness;
            }
            else if (cofApplies != null && cofApplies.IndexOf("Yes", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                xmlFitness = xmlCertificateOfFitness;
            }
            else if (!string.IsNullOrWhiteSpace(wofStatus))
            {
                xmlFitness = xmlWarrantOfFitness;
            }
            else if (!string.IsNullOrWhiteSpace(cofStatus))
            {
                xmlFitness = xmlCertificateOfFitness;
            }

            if (xmlFitness != null)
            {
                // When a section was chosen, its Expiry_Date falls back to the current
                // COFExpiryDate, so a missing date keeps the old value.
                dVehicle.COFExpiryDate = GetChildNodeDateTime(xmlFitness, "Expiry_Date", dVehicle.COFExpiryDate);
            }
            else
            {
                // When no section was chosen, the WoF expiry is used if it is later than
                // MinimumDate, otherwise the CoF expiry. If neither is valid, COFExpiryDate is not
                // touched.
                DateTime fitnessExpiry = GetChildNodeDateTime(xmlWarrantOfFitness, "Expiry_Date", GeneralConstants.MinimumDate);
                if (fitnessExpiry > GeneralConstants.MinimumDate)
                {
                    dVehicle.COFExpiryDate = fitnessExpiry;
                }
                else
                {
                    fitnessExpiry = GetChildNodeDateTime(xmlCertificateOfFitness, "Expiry_Date", GeneralConstants.MinimumDate);
                    if (fitnessExpiry > GeneralConstants.MinimumDate)
                    {
                        dVehicle.COFExpiryDate = fitnessExpiry;
                    }
                }
            }

            // Use the Previous Owner node to get the supplier
            if (xmlPreviousOwnerVehicles != null)
            {
                // Expense: Supplier/Source
                DOVehicleExp ccVehicleExpenseVehicleCost = dVehicle.GetVehicleExpenseVehicleCost();
                // A supplier is created only when the vehicle has a purchase type other than Sold
                // and a vehicle cost expense that has no supplier yet. An existing supplier is
                // never overwritten.
                if (dVehicle.PurchaseType != null && dVehicle.PurchaseType.Member != PurchaseTypes.Sold 
                    && ccVehicleExpenseVehicleCost != null && ccVehicleExpenseVehicleCost.SupplierId == Guid.Empty)
                {
                    DOContact ccContactSource = null;
                    // Only the first Vehicle_Info is used as the source, even when several
                    // previous owners are listed.
                    XmlNode xmlPreviousOwner = xmlPreviousOwnerVehicles.SelectSingleNode("Vehicle_Info");
                    if (xmlPreviousOwner != null)
                    {
                        string strEmployer = StringHelper.ToTitleCase(GetTextFromXmlElement(xmlPreviousOwner, "Employer_Name"));
                        // When an employer is given, the contact's FirstName holds the employer,
                        // MiddleName holds the employer company, and Name holds the job title.
                        if (!string.IsNullOrWhiteSpace(strEmployer))
                        {
                            ccContactSource = BRCObject.CreateContact(ContactType.Employee);
                            ccContactSource.FirstName = strEmployer;
                            ccContactSource.MiddleName = StringHelper.ToTitleCase(GetTextFromXmlElement(xmlPreviousOwner, "Employer_Company_Name"));
                            ccContactSource.Name = StringHelper.ToTitleCase(GetTextFromXmlElement(xmlPreviousOwner, "Job_Title"));
                        }
                        // Otherwise builds the contact from the source company name
                        else
                        {
                            var strCompany = StringHelper.ToTitleCase(GetTextFromXmlElement(xmlPreviousOwner, "Source_Company_Name"));
                            if (!string.IsNullOrEmpty(strCompany))
                            {
                                ccContactSource = BRCObject.CreateContact(ContactType.Employee);
                                // Splits the company variable on whitespace to get the beginning name and remainging words
                                string[] arrayCompanyNames = strCompany.Replace("_", " ").Trim().Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                                if (arrayCompanyNames.Length == 1)  // No Middle Name and no First Name
                                {
                                    ccContactSource.Name = arrayCompanyNames[0];
                                }
                                else if (arrayCompanyNames.Length > 1)  // Assume one word is the beginning name and the other word is the first name and the remaining words are the middle names
                                {
                                    ccContactSource.Name = arrayCompanyNames[0];
                                    ccContactSource.FirstName = arrayCompanyNames[1];
                                    for (var i2 = 2; i2 < arrayCompanyNames.Length; i2++)
                                    {
                                        // Words from the third one onward are appended with a
                                        // single space between them. This reads MiddleName.Length,
                                        // so MiddleName must not be null on a freshly created
                                        // contact.
                                        if (ccContactSource.MiddleName.Length > 0)
                                        {
                                            ccContactSource.MiddleName += " ";
                                        }
                                        ccContactSource.MiddleName += arrayCompanyNames[i2];
                                    }
                                }
                            }
                        }
                        // Adds the extra contact info if one of the contact types were created
                        if (ccContactSource != null)
                        {
                            // Adds the extra personal info
                            string strGender = GetTextFromXmlElement(xmlPreviousOwner, "Gender");
                            if (strGender != null)
                            {
                                // "FEMALE" has to be tested before "MALE", because "MALE" is a
                                // substring of "FEMALE" and would otherwise match it.
                                if (strGender.IndexOf("FEMALE", StringComparison.InvariantCultureIgnoreCase) >= 0)
                                {
                                    ccContactSource.Gender = Gender.Female;
                                }
                                else if (strGender.IndexOf("MALE", StringComparison.InvariantCultureIgnoreCase) >= 0)
                                {
                                    ccContactSource.Gender = Gender.Male;
                                }
                            }
                            ccContactSource.BirthDate = GetChildNodeDateTime(xmlPreviousOwner, "Date_of_Birth", ccContactSource.BirthDate);
                            // Gets the address details
                            string strAddress1 = GetTextFromXmlElement(xmlPreviousOwner, "Add_1");
                            if (strAddress1.Length > 0)
                            {
                                // The first postal line gets the " (2) " prefix only when it is
                                // non-empty. For example, Add_1 "12 Main St" and Add_2 "Unit 3"
                                // give " (2) 12 Main St, Unit 3".
                                strAddress1 = " (2) " + strAddress1;
                            }
                            string strAddress2 = GetTextFromXmlElement(xmlPreviousOwner, "Add_2");
                            // The ", " separator is used only when both parts are present;
                            // otherwise the single present part, or empty text, is stored.
                            if (string.IsNullOrEmpty(strAddress1) || string.IsNullOrEmpty(strAddress2))
                            {
                                ccContactSource.PostalAddress1 = strAddress1 + strAddress2;
                            }
                            else
                            {
                                ccContactSource.PostalAddress1 = strAddress1 + ", " + strAddress2;
                            }
                            ccContactSource.PostalSuburb = StringHelper.ToTitleCase(GetTextFromXmlElement(xmlPreviousOwner, "Add_City"));
                            ccContactSource.PostalPostCode = GetTextFromXmlElement(xmlPreviousOwner, "Add_Postcode");
                            string strPostCity = StringHelper.ToTitleCase(GetTextFromXmlElement(xmlPreviousOwner, "Add_Country"));
                            Guid idPostCity = Guid.Empty;
                            if (!string.IsNullOrEmpty(strPostCity))
                            {
                                // City lookups use VehicleClass.None and the create flags, so a
                                // city name is resolved independently of the vehicle's class.
                                DOLookupExternal lkeCity = this.BREObject.SelectLookupExternal(VehicleClass.None, LookupExternalCollection.City, strPostCity, true, true, null);
                                if (lkeCity != null)
                                {
                                    ccContactSource.PostalCityId = lkeCity.Id;
                                }
                            }
                            // A space always sits between Add_1_1 and Add_2_1, so this string is
                            // never empty. Whether ", " is inserted therefore depends only on
                            // Add_3_1.
                            string strAddressPhysical1 = GetTextFromXmlElement(xmlPreviousOwner, "Add_1_1") + " " + StringHelper.ToTitleCase(GetTextFromXmlElement(xmlPreviousOwner, "Add_2_1"));
                            string strAddressPhysical2 = GetTextFromXmlElement(xmlPreviousOwner, "Add_3_1");
                            if (strAddressPhysical2.Length > 0)
                            {
                                strAddressPhysical2 = " (2) " + strAddressPhysical2;
                            }
                            // For example, Add_1_1 "5", Add_2_1 "High Rd" and Add_3_1 "Rear" give
                            // "5 High Rd,  (2) Rear", while an empty Add_3_1 gives just "5 High
                            // Rd".
                            if (string.IsNullOrEmpty(strAddressPhysical1) || string.IsNullOrEmpty(strAddressPhysical2))
                            {
                                ccContactSource.PhysicalAddress1 = strAddressPhysical1 + strAddressPhysical2;
                            }
                            else
                            {
                                ccContactSource.PhysicalAddress1 = strAddressPhysical1 + ", " + strAddressPhysical2;
                            }
                            ccContactSource.PhysicalSuburb = StringHelper.ToTitleCase(GetTextFromXmlElement(xmlPreviousOwner, "Add_4_1"));
                            ccContactSource.PhysicalPostCode = GetTextFromXmlElement(xmlPreviousOwner, "Add_5_1");
                            string strPhysCity = StringHelper.ToTitleCase(GetTextFromXmlElement(xmlPreviousOwner, "Add_6_1"));
                            Guid idPhysCity = Guid.Empty;
                            if (!string.IsNullOrEmpty(strPhysCity))
                            {
                                DOLookupExternal lkeCity = this.BREObject.SelectLookupExternal(VehicleClass.None, LookupExternalCollection.City, strPhysCity, true, true, null);
                                if (lkeCity != null)
                                {
                                    ccContactSource.PhysicalCityId = lkeCity.Id;
                                }
                            }
                            // Postal and physical addresses are filled separately above, so the
                            // contact is marked as not sharing one address.
                            ccContactSource.IsSameAddress = false;
                        }
                    }
                    if (ccContactSource != null)
                    {
                        // The contact is saved first and then linked to the vehicle cost expense,
                        // both as an object and by Id.
                        BRCObject.SaveContactBase(null, ccContactSource);
                        ccVehicleExpenseVehicleCost.Supplier = ccContactSource;
                        ccVehicleExpenseVehicleCost.SupplierId = ccContactSource.Id;
                    }
                    else
                    {
                        // The alert is raised when the first previous owner has neither an
                        // employer nor a source company name, or when there is no Vehicle_Info at
                        // all.
                        tvError.Add(CreateAlert(Local.CODE010));
                    }
                }
            }

            // Import issues flag
            tTemp = GetTextFromXmlElement(xmlVehicleData, "V_Imported_Stolen", string.Empty);
            // String.Empty is the fallback here, so a missing V_Imported_Stolen simply clears the
            // flag.
            dVehicle.PurchaseFlagsImportedAsDamaged = tTemp.IndexOf("Yes", StringComparison.InvariantCultureIgnoreCase) >= 0;

            // Get suspected reimport/rego change flag
            string strReRegistered = GetTextFromXmlElement(xmlOwnerHistory, "V_Transfer_Or_Keep", string.Empty);
            DateTime dtRegistrationLastMade = GetChildNodeDateTime(xmlOwnerHistory, "V_Frc_Issue_Date", GeneralConstants.MinimumDate);
            DateTime dtFirstRegistration = GetChildNodeDateTime(xmlOwnerHistory, "First_Registration_Date", GeneralConstants.MinimumDate);
            // The vehicle counts as re-registered when the text contains "Keep - Yes", or when the
            // last registration date and the first registration date differ. When both dates are
            // missing, both fall back to MinimumDate, compare equal, and the flag is cleared.
            if (strReRegistered.IndexOf("Keep - Yes", StringComparison.InvariantCultureIgnoreCase) >= 0
                || dtRegistrationLastMade.Date != dtFirstRegistration.Date)
            {
                dVehicle.AdminFlagsReRegisteredLocal = true;
            }
            else
            {
                dVehicle.AdminFlagsReRegisteredLocal = false;
            }
            
            // Door number
            dVehicle.DoorNo = GetChildNodeInt(xmlVehicleData, "V_Doors", dVehicle.DoorNo);
            
            // Cylinder number
            dVehicle.CylinderNo = GetChildNodeInt(xmlVehicleData, "V_No_Of_Cylinders", dVehicle.CylinderNo);

            // Drivetrain/drive system
            tTemp = GetTextFromXmlElement(xmlVehicleData, "V_Drive_Axle");
            // A missing V_Drive_Axle leaves DriveSystemId unchanged and raises no alert.
            if (!string.IsNullOrEmpty(tTemp))
            {
                DOLookupExternal lkeDriveSystem = this.BREObject.SelectLookupExternal(dVehicle.VehicleClass, LookupExternalCollection.VehicleTrakDriveSystem, tTemp);
                if (lkeDriveSystem == null)
                {
                    // These comparisons are exact and case-sensitive. Text is rewritten to the
                    // stored drive system names only for the listed values, and any other text is
                    // retried unchanged.
                    if (tTemp == "2WD FWD" || tTemp == "FrontWheelDrive")
                    {
                        tTemp = VehicleTrakDriveSystem.FrontWheelDrive;
                    }
                    else if (tTemp == "4WD PART")
                    {
                        tTemp = VehicleTrakDriveSystem.FourWheelDrive;
                    }
                    else if (tTemp == "2WD RWD")
                    {
                        tTemp = VehicleTrakDriveSystem.RearWheelDrive;
                    }
                    lkeDriveSystem = this.BREObject.SelectLookupExternal(dVehicle.VehicleClass, LookupExternalCollection.VehicleTrakDriveSystem, tTemp);
                }
                if (lkeDriveSystem != null)
                {
                    dVehicle.DriveSystemId = lkeDriveSystem.Id;
                }
                else
                {
                    // An unmapped drive system writes its text into TemporaryFieldString5, the
                    // same field used for unmapped fuel text, so a failure here overwrites a fuel
                    // value stored earlier.
                    tvError.Add(CreateAlert(string.Format(Local.ERR013, tTemp)));
                    dVehicle.TemporaryFieldString5 = tTemp;
                }
            }

            // ABS
            tTemp = GetTextFromXmlElement(xmlSafetyFeatures, "ABS");
            // The ABS and TCS flags are rewritten on every call. A missing Safety_Equipment
            // section reads as empty text and clears both flags.
            dVehicle.MechanicalFlagsABSBraking = tTemp != null && tTemp.IndexOf("Yes", StringComparison.InvariantCultureIgnoreCase) >= 0;

            // TCS
            tTemp = GetTextFromXmlElement(xmlSafetyFeatures, "TCS");  
            dVehicle.MechanicalFlagsTractionControl = tTemp != null && tTemp.IndexOf("Yes", StringComparison.InvariantCultureIgnoreCase) >= 0;
        }

        /// <summary>
        /// Text of the child element of that name, or defaultValue (else empty, as the callers read
        /// it) when the node or the child is absent.
        /// </summary>
        private static string GetTextFromXmlElement(XmlNode node, string elementName, string defaultValue = "")
        {
            // A bare name passed to SelectSingleNode is a relative XPath, so only the first direct
            // child element with that name is read. InnerText joins the text of all its
            // descendants.
            XmlNode child = node?.SelectSingleNode(elementName);
            return child != null ? child.InnerText : defaultValue;
        }
    }
}
