/*
 * Imports purchased vehicles from a supplier XML feed into import-hold records and then saves
 * them. RunService handles only the ImportPurchasedVehicles service type: it fills the caller's
 * result collection through RunImportPurchasedVehicles and calls SaveResults only afterwards. The
 * import splits the configured VehSupParamUsername into supplier names and builds one listing URL
 * per name. It downloads the text with GenericFileRetriever and turns each child of the root
 * element into a DOVehicleImpHold through ParseVehicleImpHold. All suppliers append into the same
 * result collection, so an exception for a later supplier leaves the earlier rows in it and skips
 * the save.
 */
using GarveRo.Core.Common.Constants;
using GarveRo.Core.Common.Cryptography;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.BusinessRules.FileRetriever;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Cryptography;
using Welvorio.Utilities.Common.Events;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using System.IO;

namespace Welvorio.Package.Core.BusinessRules.Extensions.VehicleSupplier
{
    /// <summary>
    /// ExtenSpec, CurrentBREnvironment, CurrentBRVehicle, SaveResults and the GetChildNode readers
    /// are used here but not declared here, so they come through VehSupBase; this class adds only
    /// the feed URL and the field mapping.
    /// </summary>
    public class VehSupAutoSupply : VehSupBase
    {
        #region Public Constructors
        public VehSupAutoSupply
        (
            UserSessionContextBase userSession,
            DOExtenSpec extenSpec,
            ProgressEventHandler progressEventHandler
        )
            : base
            (
                userSession,
                extenSpec,
                progressEventHandler
            )
        { }
        #endregion

        #region Public Methods
        /// <summary>
        /// Any other service type returns without touching result. The save runs only after every
        /// supplier has imported without an exception; a thrown ValidationException or XmlException
        /// propagates and nothing is saved.
        /// </summary>
        public override void RunService
        (
            ExtenServiceType extenServiceType,
            DOBaseCollection result,
            params object[] extenParams
        )
        {
            if (extenServiceType == ExtenServiceType.ImportPurchasedVehicles)
            {
                RunImportPurchasedVehicles(result);

                //#>> Post Back to SPS
                SaveResults(result);
            }
        }

        /// <summary>
        /// Fills result without saving, so a caller that uses this method directly must save the
        /// rows itself.
        /// </summary>
        public void RunImportPurchasedVehicles
        (
            DOBaseCollection result
        )
        {
            ImportVehicles(result);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// RemoveEmptyEntries drops blanks, so "a,,b," yields two suppliers, "a" and "b". Entries
        /// are not trimmed, so "a, b" passes " b" with its leading space into the URL. An empty
        /// setting imports nothing, and a null one throws NullReferenceException at Split.
        /// </summary>
        private void ImportVehicles
        (
            DOBaseCollection result
        )
        {
            //#1 Split Supplier
            string[] strSupplierArray = ExtenSpec.VehSupParamUsername.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            //#2 For each Supplier
            foreach (string strSupplier in strSupplierArray)
            {
                ImportVehicles(result, strSupplier);
            }
        }

        /// <summary>
        /// Fetches one supplier's listing and appends one hold per vehicle. A non-success status
        /// throws with the retrieved text as the message, which may be null. Success with null or
        /// empty content adds nothing and raises no error. A root element with another name throws
        /// "Invalid Xml File", and malformed XML makes LoadXml throw.
        /// </summary>
        private void ImportVehicles
        (
            DOBaseCollection result,
            string supplier
        )
        {
            // The supplier name goes into the template's only argument slot as is, with no URL
            // encoding.
            string strGetListingUrl = string.Format(Constants.ApiConstants.GetPurchasedVehiclesUrlTemplate, supplier);

            FileRetrieverStatus enmStatus = FileRetrieverStatus.Unknown;
            string strContent = null;
            // A new retriever is built for each supplier from the general configuration.
            GenericFileRetriever objFileRetriever = new GenericFileRetriever(CurrentBREnvironment.SelectConfigGeneral());
            objFileRetriever.RetrieveText(strGetListingUrl, out enmStatus, out strContent);
            if (enmStatus == FileRetrieverStatus.Success)
            {
                if (!string.IsNullOrEmpty(strContent))
                {
                    //#>>Parse Xml
                    XmlDocument objXmlDocument = new XmlDocument();
                    objXmlDocument.LoadXml(strContent);
                    if (objXmlDocument.DocumentElement.Name == Constants.ApiConstants.ElementUnits)
                    {
                        XmlNodeList xmlVehicles = objXmlDocument.DocumentElement.ChildNodes;
                        // Every direct child of the root becomes one hold; the child's element
                        // name is not checked.
                        foreach (XmlNode xmlVehicle in xmlVehicles)
                        {
                            //#>>Convert to Import Hold
                            DOVehicleImpHold objVehicleImpHold = ParseVehicleImpHold(xmlVehicle);

                            //#>>Add to Result
                            result.Add(objVehicleImpHold);
                        }
                    }
                    else
                    {
                        throw new GarveRo.Core.Common.Exceptions.ValidationException("Invalid Xml File");
                    }
                }
            }
            else
            {
                throw new GarveRo.Core.Common.Exceptions.ValidationException(strContent);
            }
        }

        /// <summary>
        /// Builds one hold from a vehicle node, starting from the values CreateVehicleImpHold gives
        /// it. RegYear, EngineSize and DoorNo pass their current values as the fallback argument.
        /// The VIN node feeds both Reference and ChassisNo.
        /// </summary>
        private DOVehicleImpHold ParseVehicleImpHold(XmlNode xmlVehicle)
        {
            DOVehicleImpHold objVehicleImpHold = CurrentBRVehicle.CreateVehicleImpHold(ExtenSpec);

            //#8 Very important to determine
            objVehicleImpHold.VehicleClass = VehicleClass.PassengerVehicle;
            //#9 Store the Import Data
            objVehicleImpHold.ImportData = xmlVehicle.OuterXml;

            //#2 Ref / Code
            objVehicleImpHold.Reference = GetChildNodeText(xmlVehicle, "VIN").Trim();

            //#5 Vessel Details
            objVehicleImpHold.VesselName = GetChildNodeText(xmlVehicle, "ShippingVesselName").Trim();
            objVehicleImpHold.DeliveryPort = GetChildNodeText(xmlVehicle, "ShippingPort").Trim();
            // DepartDate must be read before the odometer block, because that block copies it into
            // OdoDate.
            objVehicleImpHold.VesselDepartDate = GetChildNodeDateTime(xmlVehicle, "DepartDate", GeneralConstants.MinimumDate);
            objVehicleImpHold.VesselArrivalDate = GetChildNodeDateTime(xmlVehicle, "ArriveDate", GeneralConstants.MinimumDate);
            objVehicleImpHold.VehicleStatusDesc = GetChildNodeText(xmlVehicle, "VehicleStatus").Trim();

            //#6 Basic Details
            objVehicleImpHold.RegYear = GetChildNodeInt(xmlVehicle, "RegistrationYear", objVehicleImpHold.RegYear);
            objVehicleImpHold.Manu = GetChildNodeText(xmlVehicle, "ManufacturerName").Trim();
            objVehicleImpHold.Model = GetChildNodeText(xmlVehicle, "ModelDesc").Trim();
            objVehicleImpHold.Variant = GetChildNodeText(xmlVehicle, "ModelVariantDesc").Trim();
            objVehicleImpHold.ChassisNo = GetChildNodeText(xmlVehicle, "VIN").Trim();
            objVehicleImpHold.ExtColor1 = GetChildNodeText(xmlVehicle, "ColorName").Trim();

            //#7 Engine Details
            objVehicleImpHold.EngineSize = GetChildNodeInt(xmlVehicle, "EngineCCClass", objVehicleImpHold.EngineSize);
            // Engine size read from EngineCCClass is always tagged with the cubic-centimetre unit,
            // whatever the node contains.
            objVehicleImpHold.EngineSizeUnitId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleEngineSizeUnit, (int)VehicleEngineSizeUnit.CublicCentimeter).Id;
            objVehicleImpHold.FuelType1 = GetChildNodeText(xmlVehicle, "EngineTypeDesc").Trim();

            //#8 Transmission Details
            objVehicleImpHold.Transmission = GetChildNodeText(xmlVehicle, "TransmissionTypeName").Trim();
            // The gear count is the first of 6, 5 and 4 found anywhere in the text, checked in
            // that order: "6-Speed Auto" gives 6 and "4AT 5 door" gives 5. If none of them
            // appears, TransGears keeps its starting value.
            if (objVehicleImpHold.Transmission.Contains("6"))
            { objVehicleImpHold.TransGears = 6; }
            else if (objVehicleImpHold.Transmission.Contains("5"))
            { objVehicleImpHold.TransGears = 5; }
            else if (objVehicleImpHold.Transmission.Contains("4"))
            { objVehicleImpHold.TransGears = 4; }

            // Automatic patterns are tested before CVT, so "CVT Auto" maps to Automatic. Matching
            // is a case-insensitive substring search, so "AUTO" also counts. Text with none of the
            // listed words, including empty text, ends up Manual.
            if ((objVehicleImpHold.Transmission.IndexOf("Automatic", StringComparison.InvariantCultureIgnoreCase) >= 0) ||
                (objVehicleImpHold.Transmission.IndexOf("Auto", StringComparison.InvariantCultureIgnoreCase) >= 0) ||
                (objVehicleImpHold.Transmission.IndexOf("Type-S", StringComparison.InvariantCultureIgnoreCase) >= 0) ||
                (objVehicleImpHold.Transmission.IndexOf("Tiptronic", StringComparison.InvariantCultureIgnoreCase) >= 0) ||
                (objVehicleImpHold.Transmission.IndexOf("Part-Type", StringComparison.InvariantCultureIgnoreCase) >= 0))
            {
                objVehicleImpHold.TransTypeId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleTransmissionType, (int)VehicleTransmissionType.Automatic).Id;
            }
            else if ((objVehicleImpHold.Transmission.IndexOf("CVT", StringComparison.InvariantCultureIgnoreCase) >= 0) ||
                     (objVehicleImpHold.Transmission.IndexOf("Variable", StringComparison.InvariantCultureIgnoreCase) >= 0))
            {
                objVehicleImpHold.TransTypeId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleTransmissionType, (int)VehicleTransmissionType.Other).Id;
            }
            else
            {
                // Manual. Mechanical. Robot
                objVehicleImpHold.TransTypeId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleTransmissionType, (int)VehicleTransmissionType.Manual).Id;
            }

            objVehicleImpHold.DoorNo = GetChildNodeInt(xmlVehicle, "DoorOrSeatCount", objVehicleImpHold.DoorNo);

            #region Parse Odo
            // Odometer is in KM
            string strOdo = GetChildNodeText(xmlVehicle, "Odometer").Trim();
            // For example, "123,456 km" loses the comma and then "km", leaving "123456 ";
            // int.TryParse allows the trailing space and yields 123456. Replace is case-sensitive,
            // so "12,000 KM" keeps "KM", the parse fails and the reading is 0.
            strOdo = strOdo.Replace(",", string.Empty);
            strOdo = strOdo.Replace("km", string.Empty);
            int iOdo = 0;
            int.TryParse(strOdo, out iOdo);
            objVehicleImpHold.OdoStatusId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerStatus, (int)VehicleOdometerStatus.Accurrate).Id;
            objVehicleImpHold.OdoReading = iOdo;
            // The unit is always Kilometer and the status always Accurrate. The reading date is the
            // depart date.
            objVehicleImpHold.OdoUnitId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerUnit, (int)VehicleOdometerUnit.Kilometer).Id;
            objVehicleImpHold.OdoDate = objVehicleImpHold.VesselDepartDate;
            #endregion

            objVehicleImpHold.Features = GetChildNodeText(xmlVehicle, "OptionFeatures").Trim();

            #region Parse Images
            // The list holds a single entry. An empty href is skipped and leaves ImageNameCSV
            // empty, while several non-empty entries would be comma-joined.
            List<string> objImageList = new List<string>();
            // #1 Read from the node
            objImageList.Add(GetChildNodeText(xmlVehicle, "ImgDrawingHref").Trim());
            objVehicleImpHold.ImageNameCSV = string.Empty;
            foreach (string strImage in objImageList)
            {
                if (!string.IsNullOrEmpty(strImage))
                {
                    //#2 Append
                    if (objVehicleImpHold.ImageNameCSV.Length > 0) { objVehicleImpHold.ImageNameCSV += ","; }
                    objVehicleImpHold.ImageNameCSV += strImage;
                }
            }
            #endregion

            #region Parse Purchase
            objVehicleImpHold.AuctionSheet = GetChildNodeText(xmlVehicle, "AuctionSheet").Trim();
            objVehicleImpHold.AuctionGrade = GetChildNodeText(xmlVehicle, "AuctionGrade").Trim();
            objVehicleImpHold.PurchaseDate = GetChildNodeDateTime(xmlVehicle, "FJPurchaseInvoiceDate", GeneralConstants.MinimumDate);
            // The amount is stored as read; the next line pairs it with the USD currency id and no
            // conversion is applied.
            objVehicleImpHold.PurchaseAmount = GetChildNodeDecimal(xmlVehicle, "PurchaseAmountUSD", 0);
            objVehicleImpHold.PurchaseCurrencyId = CurrentBREnvironment.SelectCurrency("USD").Id;

            string strPurchaseTaxStatus = GetChildNodeText(xmlVehicle, "PurchaseTaxStatus").Trim();
            // This is an exact, case-insensitive match, so "tokutei" and "TAXABLE" are recognised.
            // Any other text, empty included, falls through to ConsumptionTaxExemptionCalculate.
            if (strPurchaseTaxStatus.Equals("Tokutei", StringComparison.InvariantCultureIgnoreCase))
            {
                objVehicleImpHold.PurchaseTaxStatusEnum = TaxStatusEnum.ConsumptionTaxWithdrawnConsumptionPortion;
            }
            else if (strPurchaseTaxStatus.Equals("Taxable", StringComparison.InvariantCultureIgnoreCase))
            {
                objVehicleImpHold.PurchaseTaxStatusEnum = TaxStatusEnum.ConsumptionTaxPaidConsumptionPortion;
            }
            else
            {
                objVehicleImpHold.PurchaseTaxStatusEnum = TaxStatusEnum.ConsumptionTaxExemptionCalculate;
            }
            #endregion

            return objVehicleImpHold;
        }
        #endregion
    }
}
