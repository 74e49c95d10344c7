/*
 * Imports purchased vehicles from supplier XML files rather than CSV. RunService runs the import
 * and then SaveResults. Each comma-separated entry of VehSupParamUsername is formatted into a
 * download address, and the text is loaded as XML. After the root element name is checked, each
 * child of the root is mapped by ParseVehicleNode into a DOVehicleImpHold added to the shared
 * result. Field values are read through the GetChildNode helpers, and the transmission rules reuse
 * the Heiwa constants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common.Session;
using GarveRo.Core.Common.Constants;
using Welvorio.Utilities.Common.Cryptography;
using Welvorio.Utilities.Common.Csv;
using Welvorio.Utilities.Common.Events;
using GarveRo.Core.Common.Exceptions;
using Welvorio.Package.Core.BusinessRules.FileRetriever;

namespace Welvorio.Package.Core.BusinessRules.Extensions.VehicleSupplier
{
    /// <summary>
    /// Uses Nikkyo Cars XML import files to get purchased vehicle information
    /// </summary>
    public class VehSupNikkyoCars : VehSupBase
    {
        public VehSupNikkyoCars(UserSessionContextBase userSession, DOExtenSpec extenSpec, ProgressEventHandler progressEventHandler) : base(userSession, extenSpec, progressEventHandler) { }

        /// <summary>
        /// Only the ImportPurchasedVehicles service acts. SaveResults runs after all files are
        /// imported, so an exception from any file saves nothing.
        /// </summary>
        public override void RunService(ExtenServiceType extenServiceType, DOBaseCollection result, params object[] extenParams)
        {
            if (extenServiceType == ExtenServiceType.ImportPurchasedVehicles) { RunImportPurchasedVehicles(result); SaveResults(result); }
        }

        public void RunImportPurchasedVehicles(DOBaseCollection result) { ImportPurchasedVehicles(result); }

        #region Import Purchased Vehicles

        /// <summary>
        /// Reads the stock xml files to update purchased vehicles
        /// </summary>
        private void ImportPurchasedVehicles(DOBaseCollection result)
        {
            // get the selected file names and go through the list
            string[] fileNames = ExtenSpec.VehSupParamUsername.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // Blank entries are dropped by the split, so an empty parameter imports nothing.
            foreach (string fileName in fileNames) { ImportFile(result, fileName); }
        }

        private void ImportFile(DOBaseCollection result, string fileName)
        {
			// Only the entry fills URL_VEHSUP_NIKKYOCARS; unlike the CSV suppliers, no access key
			// is added.
			string uri = string.Format(RawConstants.URL_VEHSUP_NIKKYOCARS, fileName);
            FileRetrieverStatus status = FileRetrieverStatus.Unknown; string statusText = null;
            GenericFileRetriever fileRetriever = new GenericFileRetriever(CurrentBREnvironment.SelectConfigGeneral());
            fileRetriever.RetrieveText(uri, out status, out statusText);
            // A non-success status throws with the retriever's text as the message. A success with
            // empty text adds nothing, and text that is not well-formed XML makes LoadXml throw.
            if (status == FileRetrieverStatus.Success)
            {
                if (!string.IsNullOrEmpty(statusText))
                {
                    System.Xml.XmlDocument doc = new XmlDocument();
                    doc.LoadXml(statusText);

                    // A document whose root name differs from VEHSUP_NIKKYOCARS_XMLROOT is
                    // rejected as a whole with VEHSUP_NIKKYOCARS_OUTPUT_ERROR, before any vehicle
                    // from this file is added.
                    if (doc.DocumentElement.Name == RawConstants.VEHSUP_NIKKYOCARS_XMLROOT)
                    {
                        // Every direct child of the root is treated as one vehicle, whatever its
                        // name.
                        XmlNodeList vehicleNodes = doc.DocumentElement.ChildNodes;

                        foreach (System.Xml.XmlNode vehicle in vehicleNodes)
                        {
                            result.Add(ParseVehicleNode(vehicle));
                        }
                    }
                    else
                    {
                        throw new ValidationException(ErrorMessages.VEHSUP_NIKKYOCARS_OUTPUT_ERROR);
                    }
                }
            }
            else { throw new ValidationException(statusText); }
        }

        /// <summary>
        /// Maps one vehicle element onto a new import hold and keeps the element's full markup in
        /// ImportData. The two vessel dates are read before the odometer and purchase fields
        /// because both of those dates are later copied from VesselDepartDate.
        /// </summary>
        private DOVehicleImpHold ParseVehicleNode(XmlNode vehicle)
        {
            DOVehicleImpHold target = this.CurrentBRVehicle.CreateVehicleImpHold(this.ExtenSpec);

            target.VehicleClass = VehicleClass.PassengerVehicle;
            target.ImportData = vehicle.OuterXml;

            target.Reference = this.GetChildNodeText(vehicle, RawConstants.VEHSUP_NIKKYOCARS_FIELD_STOCKNO).Trim();
            target.Comment = this.GetChildNodeText(vehicle, RawConstants.VEHSUP_NIKKYOCARS_FIELD_VIN).Trim();
            target.Description = this.GetChildNodeText(vehicle, RawConstants.VEHSUP_NIKKYOCARS_FIELD_STKDESC).Trim();

            target.VesselName = this.GetChildNodeText(vehicle, RawConstants.VEHSUP_NIKKYOCARS_FIELD_VESSELNAME).Trim();
            target.DeliveryPort = this.GetChildNodeText(vehicle, RawConstants.VEHSUP_NIKKYOCARS_FIELD_POLLOCATION).Trim();

            // Both vessel dates pass GeneralConstants.MinimumDate as the default argument; these
            // reads must stay above the lines that copy VesselDepartDate.
            target.VesselDepartDate = this.GetChildNodeDateTime(vehicle, RawConstants.VEHSUP_NIKKYOCARS_FIELD_VESSELDATE, GeneralConstants.MinimumDate);
            target.VesselArrivalDate = this.GetChildNodeDateTime(vehicle, RawConstants.VEHSUP_NIKKYOCARS_FIELD_ARRIVALDATE, GeneralConstants.MinimumDate);

            target.VehicleStatusDesc = this.GetChildNodeText(vehicle, RawConstants.VEHSUP_NIKKYOCARS_FIELD_BUYFLAG).Trim();

            // RegYear, EngineSize and DoorNo pass the hold's current value as the default
            // argument.
            target.RegYear = this.GetChildNodeInt(vehicle, RawConstants.VEHSUP_NIKKYOCARS_FIELD_YEARMADE, target.RegYear);
            target.Manu = this.GetChildNodeText(vehicle, RawConstants.VEHSUP_NIKKYOCARS_FIELD_FACTORYMODEL).Trim();
            target.Model = this.GetChildNodeText(vehicle, RawConstants.VEHSUP_NIKKYOCARS_FIELD_MODEL).Trim();
            target.Variant = this.GetChildNodeText(vehicle, RawConstants.VEHSUP_NIKKYOCARS_FIELD_GRADE).Trim();

            target.ChassisNo = this.GetChildNodeText(vehicle, RawConstants.VEHSUP_NIKKYOCARS_FIELD_MODELCODE).Trim();
            target.EngineNo = this.GetChildNodeText(vehicle, RawConstants.VEHSUP_NIKKYOCARS_FIELD_ENGINENO).Trim();
            target.ExtColor1 = this.GetChildNodeText(vehicle, RawConstants.VEHSUP_NIKKYOCARS_FIELD_EXTERIORCOLOR).Trim();
            target.EngineSize = this.GetChildNodeInt(vehicle, RawConstants.VEHSUP_NIKKYOCARS_FIELD_SWEPTVOLUME, target.EngineSize);
            target.EngineSizeUnitId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleEngineSizeUnit, (int)VehicleEngineSizeUnit.CublicCentimeter).Id;
            // Fuel text is stored as read, not mapped to the LookupInternal fuel constants the CSV
            // import uses.
            target.FuelType1 = this.GetChildNodeText(vehicle, RawConstants.VEHSUP_NIKKYOCARS_FIELD_FUEL).Trim();
            target.Transmission = this.GetChildNodeText(vehicle, RawConstants.VEHSUP_NIKKYOCARS_FIELD_TM).Trim();
            // Gear count and transmission type follow the CSV import's rules and its
            // VEHSUP_HEIWAAUTO_ markers. The 6, 5 and 4 speed markers are checked
            // case-sensitively, and automatic markers are tested before manual ones. Anything else
            // is Unknown.
            if (target.Transmission.Contains(RawConstants.TRANSMISSION_6SPD)) { target.TransGears = 6; }
            else if (target.Transmission.Contains(RawConstants.TRANSMISSION_5SPD)) { target.TransGears = 5; }
            else if (target.Transmission.Contains(RawConstants.TRANSMISSION_4SPD)) { target.TransGears = 4; }
            if (target.Transmission.IndexOf(RawConstants.VEHSUP_HEIWAAUTO_TRANSMISSION_AUTO, StringComparison.InvariantCultureIgnoreCase) >= 0
                || target.Transmission.Split(' ').Any(t => t.Equals(RawConstants.VEHSUP_HEIWAAUTO_TRANSMISSION_A, StringComparison.InvariantCultureIgnoreCase))
                || target.Transmission.IndexOf(RawConstants.VEHSUP_HEIWAAUTO_TRANSMISSION_AT, StringComparison.InvariantCultureIgnoreCase) >= 0
                || target.Transmission.IndexOf(RawConstants.VEHSUP_HEIWAAUTO_TRANSMISSION_CVT, StringComparison.InvariantCultureIgnoreCase) >= 0
                || target.Transmission.IndexOf(RawConstants.VEHSUP_HEIWAAUTO_TRANSMISSION_DCT, StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                target.TransTypeId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleTransmissionType, (int)VehicleTransmissionType.Automatic).Id;
            }
            else if (target.Transmission.IndexOf(RawConstants.VEHSUP_HEIWAAUTO_TRANSMISSION_MANUAL, StringComparison.InvariantCultureIgnoreCase) >= 0
                || target.Transmission.IndexOf(RawConstants.VEHSUP_HEIWAAUTO_TRANSMISSION_MT, StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                target.TransTypeId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleTransmissionType, (int)VehicleTransmissionType.Manual).Id;
            }
            else { target.TransTypeId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleTransmissionType, (int)VehicleTransmissionType.Unknown).Id; }

            target.DoorNo = this.GetChildNodeInt(vehicle, RawConstants.VEHSUP_NIKKYOCARS_FIELD_DOORNO, target.DoorNo);
            
            // Commas and the VEHSUP_NIKKYOCARS_FIELD_KM text are stripped before parsing, so
            // "45,000" with that suffix becomes 45000. Unlike the CSV import, a failed parse
            // stores zero.
            string odometerText = this.GetChildNodeText(vehicle, RawConstants.VEHSUP_NIKKYOCARS_FIELD_MILEAGE).Trim();
            odometerText = odometerText.Replace(RawConstants.COMMA, string.Empty);
            odometerText = odometerText.Replace(RawConstants.VEHSUP_NIKKYOCARS_FIELD_KM, string.Empty);
            int odometerValue = 0; int.TryParse(odometerText, out odometerValue);
            target.OdoStatusId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerStatus, (int)VehicleOdometerStatus.NotAccuratelyDetermined).Id;
            target.OdoReading = odometerValue;
            target.OdoUnitId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerUnit, (int)VehicleOdometerUnit.Kilometer).Id;
            // The odometer date follows the vessel departure date, not the import time.
            target.OdoDate = target.VesselDepartDate;
            
            target.Features = this.GetChildNodeText(vehicle, RawConstants.VEHSUP_NIKKYOCARS_FIELD_FEATURE).Trim();

            //since there's only 1 VEHSUP_NIKKYOUCARS_FIELD_EXTERIORPIC,
            //let's just assume the associated node will always exist
            List<string> imageURLs = new List<string>();
            imageURLs.Add(this.GetChildNodeText(vehicle, RawConstants.VEHSUP_NIKKYOCARS_FIELD_EXTERIORPIC).Trim());
            // Empty picture text leaves ImageNameCSV empty.
            target.ImageNameCSV = string.Empty;
            foreach (string imageURL in imageURLs)
            {
                if (!string.IsNullOrEmpty(imageURL))
                {
                    if (target.ImageNameCSV.Length > 0) { target.ImageNameCSV += RawConstants.COMMA; }
                    target.ImageNameCSV += imageURL;
                }
            }

            target.AuctionSheet = this.GetChildNodeText(vehicle, RawConstants.VEHSUP_NIKKYOCARS_FIELD_HYOUKASHEET).Trim();
            target.InspectSheet = this.GetChildNodeText(vehicle, RawConstants.VEHSUP_NIKKYOCARS_FIELD_INSPECTSHEET).Trim();
            target.AuctionGrade = this.GetChildNodeText(vehicle, RawConstants.VEHSUP_NIKKYOCARS_FIELD_HYOUKA).Trim();

            // The purchase amount is the sum of four price and fee fields, each read with zero as
            // the default argument; for example, 1000000 + 50000 + 30000 + 0 gives 1080000.
            decimal totalAmount = decimal.Zero;
            totalAmount += this.GetChildNodeDecimal(vehicle, RawConstants.VEHSUP_NIKKYOCARS_FIELD_VEHICLEPRICE, decimal.Zero);
            totalAmount += this.GetChildNodeDecimal(vehicle, RawConstants.VEHSUP_NIKKYOCARS_FIELD_VEHICLEPRICEFEE, decimal.Zero);
            totalAmount += this.GetChildNodeDecimal(vehicle, RawConstants.VEHSUP_NIKKYOCARS_FIELD_VEHICLEFEE, decimal.Zero);
            totalAmount += this.GetChildNodeDecimal(vehicle, RawConstants.VEHSUP_NIKKYOCARS_FIELD_PARTPAYMENT, decimal.Zero);

            target.PurchaseDate = target.VesselDepartDate;
            target.PurchaseAmount = totalAmount;
            // Every vehicle is priced in JPY excluding tax and dated by vessel departure.
            target.PurchaseCurrencyId = this.CurrentBREnvironment.SelectCurrency(RawConstants.VEHSUP_HEIWAAUTO_JPY).Id;
            target.PurchaseTaxStatusEnum = TaxStatusEnum.ExcludingTax;
            // The rate comes from the vehicle's VEHSUP_NIKKYOCARS_FIELD_TTSRATE field, with the
            // hold's existing rate as the default argument, not from the environment's rate table.
            target.ExchangeRate = this.GetChildNodeDecimal(vehicle, RawConstants.VEHSUP_NIKKYOCARS_FIELD_TTSRATE, target.ExchangeRate);

            return target;
        }

        #endregion
    }
}
