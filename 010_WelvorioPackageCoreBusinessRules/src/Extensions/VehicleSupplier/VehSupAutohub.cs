/*
 * Imports purchased vehicles from a supplier XML listing into import-hold records and saves them.
 * It follows the same fetch, parse and save path as the other importers in this folder but has its
 * own URL template, response envelope and field mapping. RunService saves only after every
 * supplier named in VehSupParamUsername has been fetched and parsed. The response root must match
 * ElementUnits; inside it a condition node can signal an error, and the vehicles sit under a child
 * units node. Prices and odometer readings arrive as formatted text and are cleaned before
 * parsing.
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
    public class VehSupAutohub : VehSupBase
    {
        #region Public Constructors
        public VehSupAutohub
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
        public override void RunService
        (
            ExtenServiceType extenServiceType,
            DOBaseCollection result,
            params object[] extenParams
        )
        {
            // Only ImportPurchasedVehicles does anything here, and an exception during the import
            // skips SaveResults.
            if (extenServiceType == ExtenServiceType.ImportPurchasedVehicles)
            {
                RunImportPurchasedVehicles(result);

                //#>> Post Back to SPS
                SaveResults(result);
            }
        }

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
        /// The same splitting rules apply: empty entries are dropped, entries are not trimmed, and
        /// a null setting throws.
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
        /// The checks run in this order. A non-success status throws with the retrieved text, a
        /// wrong root name throws "Invalid Xml File", and an error condition throws before any
        /// vehicle is read. Success with empty content or without a units node adds nothing and
        /// raises no error.
        /// </summary>
        private void ImportVehicles
        (
            DOBaseCollection result,
            string supplier
        )
        {
            string strGetListingUrl = string.Format(Constants.ApiConstants.GetListingsUrlTemplateAutohub, supplier);

            FileRetrieverStatus enmStatus = FileRetrieverStatus.Unknown;
            string strContent = null;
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
                        //#>>Condition
                        XmlNode xmlCondition = objXmlDocument.DocumentElement.SelectSingleNode("condition");
                        // A missing condition node counts as no error. Any value other than
                        // ApiValueFalse, including empty text, raises an error. Its message is the
                        // diagnostic text, or DiagnosticAccessInvalid when that node is missing or
                        // equals ApiValueNull.
                        if ((xmlCondition != null) && (xmlCondition.InnerText != Constants.ApiConstants.ApiValueFalse))
                        {
                            string strErrMsg = Constants.ApiConstants.DiagnosticAccessInvalid;

                            XmlNode xmlDiagnostic = objXmlDocument.DocumentElement.SelectSingleNode("diagnostic");
                            if ((xmlDiagnostic != null) && (xmlDiagnostic.InnerText != Constants.ApiConstants.ApiValueNull))
                            {
                                strErrMsg = xmlDiagnostic.InnerText;
                            }

                            throw new GarveRo.Core.Common.Exceptions.ValidationException(strErrMsg);
                        }


                        // The vehicles are the children of this units node rather than of the
                        // root, which also holds the condition and diagnostic nodes.
                        XmlNode xmlUnits = objXmlDocument.DocumentElement.SelectSingleNode("units");
                        if (xmlUnits != null)
                        {
                            XmlNodeList xmlVehicles = xmlUnits.ChildNodes;
                            foreach (XmlNode xmlVehicle in xmlVehicles)
                            {
                                //#>>Convert to Import Hold
                                DOVehicleImpHold objVehicleImpHold = ParseVehicleImpHold(xmlVehicle);

                                //#>>Add to Result
                                result.Add(objVehicleImpHold);
                            }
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
        /// The node names here are lower-case and differ from the other feeds. Reference comes from
        /// vin, while ChassisNo reads the separate chassis_num node.
        /// </summary>
        private DOVehicleImpHold ParseVehicleImpHold(XmlNode xmlVehicle)
        {
            DOVehicleImpHold objVehicleImpHold = CurrentBRVehicle.CreateVehicleImpHold(ExtenSpec);

            //#8 Very important to determine
            objVehicleImpHold.VehicleClass = VehicleClass.PassengerVehicle;
            //#9 Store the Import Data
            objVehicleImpHold.ImportData = xmlVehicle.OuterXml;

            //#2 Ref / Code
            objVehicleImpHold.Reference = GetChildNodeText(xmlVehicle, "vin").Trim();

            //#5 Vessel Details
            objVehicleImpHold.VesselName = GetChildNodeText(xmlVehicle, "ship_vessel_name").Trim();
            objVehicleImpHold.DeliveryPort = GetChildNodeText(xmlVehicle, "ship_port").Trim();
            // The "atd" node fills the departure date. A missing date becomes MinimumDate.
            objVehicleImpHold.VesselDepartDate = GetChildNodeDateTime(xmlVehicle, "atd", GeneralConstants.MinimumDate);
            objVehicleImpHold.VehicleStatusDesc = GetChildNodeText(xmlVehicle, "object_status").Trim();

            //#6 Basic Details
            objVehicleImpHold.RegYear = GetChildNodeInt(xmlVehicle, "year", objVehicleImpHold.RegYear);
            objVehicleImpHold.Manu = GetChildNodeText(xmlVehicle, "brand").Trim();
            string strModel = string.Empty;
            string strVariant = string.Empty;
            // Manu must be set first, because its value is passed with the raw model text to
            // ParseModelVariant, which returns the model and variant through its out parameters.
            CurrentBRVehicle.ParseModelVariant(objVehicleImpHold.Manu, GetChildNodeText(xmlVehicle, "model").Trim(), out strModel, out strVariant);
            objVehicleImpHold.Model = strModel;
            objVehicleImpHold.Variant = strVariant;
            objVehicleImpHold.ChassisNo = GetChildNodeText(xmlVehicle, "chassis_num").Trim();


            //#7 Engine Details
            objVehicleImpHold.EngineSize = GetChildNodeInt(xmlVehicle, "volume", objVehicleImpHold.EngineSize);
            objVehicleImpHold.EngineSizeUnitId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleEngineSizeUnit, (int)VehicleEngineSizeUnit.CublicCentimeter).Id;
            
            objVehicleImpHold.FuelType1 = GetChildNodeText(xmlVehicle, "vehicle_fuel").Trim();
            // Only an exact, case-insensitive "Hybrid" is rewritten to "2 Fuel Types"; "Plug-in
            // Hybrid" is kept as is.
            if (objVehicleImpHold.FuelType1.Equals("Hybrid", StringComparison.InvariantCultureIgnoreCase))
            {
                objVehicleImpHold.FuelType1 = "2 Fuel Types";
            }

            #region Parse Odo
            // Odometer is in KM
            string strOdo = GetChildNodeText(xmlVehicle, "run").Trim();
            // This is the same cleanup as the other importers: "85,000 km" becomes "85000 " and
            // parses to 85000. Text that TryParse rejects leaves the reading at 0.
            strOdo = strOdo.Replace(",", string.Empty);
            strOdo = strOdo.Replace("km", string.Empty);
            int iOdo = 0;
            int.TryParse(strOdo, out iOdo);

            // Status Accurrate, unit Kilometer and a reading date equal to the departure date are
            // fixed here and not read from the node.
            objVehicleImpHold.OdoStatusId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerStatus, (int)VehicleOdometerStatus.Accurrate).Id;
            objVehicleImpHold.OdoReading = iOdo;
            objVehicleImpHold.OdoUnitId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerUnit, (int)VehicleOdometerUnit.Kilometer).Id;
            objVehicleImpHold.OdoDate = objVehicleImpHold.VesselDepartDate;
            #endregion


            #region Parse Images
            List<string> objImageList = new List<string>();
            // #1 Read from the node
            objImageList.Add(GetChildNodeText(xmlVehicle, "photos").Trim());

            objVehicleImpHold.ImageNameCSV = string.Empty;
            foreach (string strImage in objImageList)
            {
                if (!string.IsNullOrEmpty(strImage))
                {
                    //#2 Append
                    if (objVehicleImpHold.ImageNameCSV.Length > 0) { objVehicleImpHold.ImageNameCSV += ","; }
                    // A single photos string may hold several URLs separated by spaces; each space
                    // becomes a comma and every "detail" becomes "normal". For example,
                    // "a/detail/1.jpg a/detail/2.jpg" gives "a/normal/1.jpg,a/normal/2.jpg".
                    // Doubled spaces would leave an empty entry between commas.
                    objVehicleImpHold.ImageNameCSV += strImage.Replace(" ", ",").Replace("detail", "normal");
                }
            }
            #endregion

            #region Parse Purchase
            // For example, "$12,500 USD" loses the comma, "$" and "USD", leaving "12500 ", which
            // decimal.TryParse reads as 12500 in the current culture. Unparseable text leaves the
            // amount at zero.
            string strPurchaseAmount = GetChildNodeText(xmlVehicle, "price").Trim();
            strPurchaseAmount = strPurchaseAmount.Replace(",", string.Empty);
            strPurchaseAmount = strPurchaseAmount.Replace("$", string.Empty);
            strPurchaseAmount = strPurchaseAmount.Replace("USD", string.Empty);

            decimal numPurchaseAmount = decimal.Zero;
            decimal.TryParse(strPurchaseAmount, out numPurchaseAmount);

            // The purchase date reuses the departure date, and the tax status is always
            // ConsumptionTaxExemptionCalculate; neither is read from the node.
            objVehicleImpHold.PurchaseDate = objVehicleImpHold.VesselDepartDate;
            objVehicleImpHold.PurchaseAmount = numPurchaseAmount;
            objVehicleImpHold.PurchaseCurrencyId = CurrentBREnvironment.SelectCurrency("USD").Id;
            objVehicleImpHold.PurchaseTaxStatusEnum = TaxStatusEnum.ConsumptionTaxExemptionCalculate;
            // ExchangeRate is set to zero for every row.
            objVehicleImpHold.ExchangeRate = decimal.Zero;
            #endregion

            return objVehicleImpHold;
        }
        #endregion
    }
}
