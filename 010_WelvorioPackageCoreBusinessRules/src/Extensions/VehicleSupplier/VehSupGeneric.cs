/*
 * Imports purchased vehicles from a list of complete feed addresses, adds them to the result
 * collection and saves them. RunService acts only for IntegrationImportPurchasedVeh. Each
 * comma-separated entry of VehSupParamAuctionWebsite is fetched exactly as written, the response
 * is parsed as XML, and every child of a Vehicles root is mapped to a DOVehicleImpHold.
 * SaveResults runs once after all entries are mapped, so a failing entry throws before this call
 * saves anything. The mapping also reads freight and compliance amounts, each with its own tax
 * status, and takes the purchase currency from the feed with USD as the fallback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Welvorio.Package.Core.BusinessRules.FileRetriever;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.Common.Constants;
using Welvorio.Utilities.Common.Events;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.Common.Cryptography;


namespace Welvorio.Package.Core.BusinessRules.Extensions.VehicleSupplier
{
    /// <summary>
    /// Generic
    /// </summary>
    public class VehSupGeneric : VehSupBase
    {
        #region Overrided Methods

        public VehSupGeneric(UserSessionContextBase userSession,
            DOExtenSpec extenSpec,
            ProgressEventHandler progressEventHandler)
            : base(userSession, extenSpec, progressEventHandler)
        {
        }


        /// <summary>
        /// Run the service.
        /// </summary>
        /// <param name="extenServiceType">Extension service type</param>
        /// <param name="result">Expected result</param>
        /// <param name="extenParams">Addtional parameters</param>
        public override void RunService(ExtenServiceType extenServiceType, GarveRo.Core.DataObjects.DOBaseCollection result, params object[] extenParams)
        {
            // Other service types fall through without importing or saving.
            if (extenServiceType == ExtenServiceType.IntegrationImportPurchasedVeh)
            {
                RunImportPurchasedVehicles(result);

                // Reached only when every entry imported without an exception. If any entry
                // throws, nothing collected so far is saved by this call.
                SaveResults(result);
            }
        }

        #endregion

        #region Import Purchased Vehicles
        /// <summary>
        /// Run import purchased vehicles
        /// </summary>
        /// <param name="result">Expected result</param>
        public void RunImportPurchasedVehicles(DOBaseCollection result)
        {
            // Fills result without saving; only RunService adds the save step.
            ImportPurchasedVehicles(result);
        }

        /// <summary>
        /// Import purchased vehicles
        /// </summary>
        /// <param name="result">Expected result</param>
        private void ImportPurchasedVehicles(DOBaseCollection result)
        {
            // Each entry here is a complete address rather than a name. Blank items are dropped,
            // as in "u1,,u2", which gives two entries, but entries are not trimmed.
            string[] strURLs = base.ExtenSpec.VehSupParamAuctionWebsite.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string strURL in strURLs)
            {
                // Entries are processed in order into one shared collection. The first entry that
                // throws ends the loop.
                ImportPurchasedVehicles(result, strURL);
            }
        }

        /// <summary>
        /// Import purchased vehicles
        /// </summary>
        /// <param name="result">Expected result</param>
        /// <param name="strURL">URL</param>
        private void ImportPurchasedVehicles(DOBaseCollection result, string strURL)
        {
            FileRetrieverStatus status = FileRetrieverStatus.Unknown;
            string retrievedData = null;
            GenericFileRetriever retriever = new GenericFileRetriever(CurrentBREnvironment.SelectConfigGeneral());
            // The entry is used unchanged as the request address, and no credential is supplied
            // for it.
            retriever.RetrieveText(strURL, out status, out retrievedData);

            // Any status other than Success becomes a ValidationException that carries the
            // retriever's returned text as its message.
            if (status == FileRetrieverStatus.Success)
            {
                // A successful response with no content contributes no records and raises no
                // error.
                if (!string.IsNullOrEmpty(retrievedData))
                {
                    XmlDocument document = new XmlDocument();
                    // Malformed XML makes LoadXml throw an XmlException.
                    document.LoadXml(retrievedData);

                    // Only a root element named exactly Vehicles, compared case-sensitively, is
                    // accepted. Any other root rejects the entry.
                    if (document.DocumentElement.Name == "Vehicles")
                    {
                        XmlNodeList nodeList = document.DocumentElement.ChildNodes;

                        foreach (XmlNode node in nodeList)
                        {
                            // Every child node of the root is mapped and appended, one record per
                            // node.
                            result.Add(SetDataObjectImportPurchasedVehicles(node));
                        }
                    }
                    else
                    {
                        throw new ValidationException("The xml is not in the expecting format.");
                    }
                }
            }
            else
            {
                throw new ValidationException(retrievedData);
            }
        }

        /// <summary>
        /// Set the values for DOVehicleImpHold
        /// </summary>
        /// <param name="node">Node</param>
        /// <returns>DOVehicleImpHold</returns>
        private DOVehicleImpHold SetDataObjectImportPurchasedVehicles(XmlNode node)
        {
            // Fields not set below keep the values given by CreateVehicleImpHold.
            var vehicleData = CurrentBRVehicle.CreateVehicleImpHold(base.ExtenSpec);

            vehicleData.VehicleClass = VehicleClass.PassengerVehicle;
            // The element's raw XML is kept next to the parsed values.
            vehicleData.ImportData = node.OuterXml;
            vehicleData.Reference = GetChildNodeText(node, "StockReference").Trim();
            vehicleData.Comment = GetChildNodeText(node, "Comment").Trim();
            vehicleData.Description = GetChildNodeText(node, "Description").Trim();
            vehicleData.VesselName = GetChildNodeText(node, "VesselName").Trim();
            vehicleData.DeliveryPort = GetChildNodeText(node, "DeliveryPort").Trim();
            // MinimumDate is passed as the third argument for the vessel dates and for the
            // purchase date.
            vehicleData.VesselDepartDate = GetChildNodeDateTime(node, "VesselDepartDate", GeneralConstants.MinimumDate);
            vehicleData.VesselArrivalDate = GetChildNodeDateTime(node, "VesselArrivalDate", GeneralConstants.MinimumDate);
            vehicleData.VehicleStatusDesc = GetChildNodeText(node, "VehicleStatus").Trim();

            // These integer reads pass the object's current value as the third argument, in
            // contrast to the fixed constants passed for dates and amounts.
            vehicleData.RegYear = GetChildNodeInt(node, "DateOfRegistration", vehicleData.RegYear);
            vehicleData.Manu = GetChildNodeText(node, "Make").Trim();
            vehicleData.Model = GetChildNodeText(node, "Model").Trim();
            // Variant is read from VariantOrDescription, while the separate Description element
            // was already stored in Description above.
            vehicleData.Variant = GetChildNodeText(node, "VariantOrDescription").Trim();
            vehicleData.ChassisNo = GetChildNodeText(node, "VIN").Trim();
            vehicleData.EngineNo = GetChildNodeText(node, "EngineNo").Trim();
            vehicleData.ExtColor1 = GetChildNodeText(node, "Colour").Trim();
            vehicleData.EngineSize = GetChildNodeInt(node, "CC", vehicleData.EngineSize);
            // The engine size unit is always lookup code 10.
            vehicleData.EngineSizeUnitId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleEngineSizeUnit, 10).Id;
            vehicleData.FuelType1 = GetChildNodeText(node, "Fuel").Trim();
            vehicleData.Transmission = GetChildNodeText(node, "Transmission").Trim();

            // Ordinal, case-sensitive checks from 6 down to 4. "5-Speed Auto" gives 5, while
            // "5-speed" sets nothing, so the prior TransGears value stays.
            if (vehicleData.Transmission.Contains("6-Speed"))
            {
                vehicleData.TransGears = 6;
            }
            else if (vehicleData.Transmission.Contains("5-Speed"))
            {
                vehicleData.TransGears = 5;
            }
            else if (vehicleData.Transmission.Contains("4-Speed"))
            {
                vehicleData.TransGears = 4;
            }

            // The first branch that matches wins. "Manual 4WD" gets code 20, "Automatic" gets 10
            // through "auto", "4x4" on its own gets 30, and empty or unrecognised text defaults to
            // 20.
            if (vehicleData.Transmission.IndexOf("manual", StringComparison.InvariantCultureIgnoreCase) >= 0 ||
                vehicleData.Transmission.IndexOf("man.", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                vehicleData.TransTypeId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleTransmissionType, 20).Id;
            }
            else if (vehicleData.Transmission.IndexOf("auto.", StringComparison.InvariantCultureIgnoreCase) >= 0 ||
                vehicleData.Transmission.IndexOf("auto", StringComparison.InvariantCultureIgnoreCase) >= 0 ||
                vehicleData.Transmission.IndexOf("shift", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                vehicleData.TransTypeId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleTransmissionType, 10).Id;
            }
            else if (vehicleData.Transmission.IndexOf("4x4", StringComparison.InvariantCultureIgnoreCase) >= 0 ||
                vehicleData.Transmission.IndexOf("4WD", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                vehicleData.TransTypeId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleTransmissionType, 30).Id;
            }
            else
            {
                vehicleData.TransTypeId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleTransmissionType, 20).Id;
            }

            vehicleData.DoorNo = GetChildNodeInt(node, "Doors", vehicleData.DoorNo);

            // Thousands separators are removed whether they are written as commas or periods, so
            // "98.765" becomes 98765.
            string odometerReading = GetChildNodeText(node, "Odometer").Trim();
            odometerReading = odometerReading.Replace(",", string.Empty);
            odometerReading = odometerReading.Replace(".", string.Empty);
            int vehicleOdometr = 0;
            // If parsing fails, for example on "12000 mi" or an empty element, TryParse leaves 0
            // as the reading.
            int.TryParse(odometerReading, out vehicleOdometr);

            vehicleData.OdoStatusId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerStatus, 10).Id;
            vehicleData.OdoReading = vehicleOdometr;
            vehicleData.OdoUnitId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerUnit, 10).Id;
            // Uses the vessel departure date as the odometer date, so it depends on that field
            // being assigned first.
            vehicleData.OdoDate = vehicleData.VesselDepartDate;

            vehicleData.Features = GetChildNodeText(node, "Features").Trim();

            List<string> imageURLs = new List<string>();
            // A single image element is read. The CSV builder below produces either an empty
            // string or that one URL.
            imageURLs.Add(GetChildNodeText(node, "ImageUrl").Trim());

            vehicleData.ImageNameCSV = string.Empty;

            foreach (string imageURL in imageURLs)
            {
                if (!string.IsNullOrEmpty(imageURL))
                {
                    if (vehicleData.ImageNameCSV.Length > 0)
                    {
                        vehicleData.ImageNameCSV += ",";
                    }

                    vehicleData.ImageNameCSV += imageURL;
                }
            }

            // Auction and inspection values are stored as trimmed text, without any parsing.
            vehicleData.AuctionSheet = GetChildNodeText(node, "AuctionSheet").Trim();
            vehicleData.InspectSheet = GetChildNodeText(node, "InspectSheet").Trim();
            vehicleData.AuctionGrade = GetChildNodeText(node, "AuctionGrade").Trim();

            vehicleData.PurchaseDate = GetChildNodeDateTime(node, "PurchasedDate", GeneralConstants.MinimumDate);
            vehicleData.PurchaseAmount = GetChildNodeDecimal(node, "PurchaseAmount", decimal.Zero);
            // This value is passed on without trimming, unlike the other text fields.
            string purchaseCurrency = GetChildNodeText(node, "PurchaseCurrency");

            var vehiclePurchaseCurrency = CurrentBREnvironment.SelectCurrency(purchaseCurrency);

            // When SelectCurrency returns null for the feed's code, for example an empty element,
            // the purchase currency falls back to USD.
            if (vehiclePurchaseCurrency == null)
            {
                vehiclePurchaseCurrency = CurrentBREnvironment.SelectCurrency("USD");
            }

            vehicleData.PurchaseCurrencyId = vehiclePurchaseCurrency.Id;

            string purchasedTaxStatus = GetChildNodeText(node, "PurchaseTaxStatus").Trim();

            // A trimmed, case-insensitive exact match sets the status. "export" maps to RetailSale
            // and "local" to Applicable; any other value maps to Excluded.
            if (purchasedTaxStatus.Equals("export", StringComparison.InvariantCultureIgnoreCase))
            {
                vehicleData.PurchaseTaxStatusEnum = TaxStatusEnum.RetailSale;
            }
            else if (purchasedTaxStatus.Equals("local", StringComparison.InvariantCultureIgnoreCase))
            {
                vehicleData.PurchaseTaxStatusEnum = TaxStatusEnum.Applicable;
            }
            else
            {
                vehicleData.PurchaseTaxStatusEnum = TaxStatusEnum.Excluded;
            }

            // Freight
            vehicleData.FreightAmount = GetChildNodeDecimal(node, "FreightAmount", decimal.Zero);

            // Freight tax status uses the same three-way mapping as the purchase tax status, with
            // Excluded as the default.
            string freightTaxStatus = GetChildNodeText(node, "FreightTaxStatus").Trim();

            if (freightTaxStatus.Equals("export", StringComparison.InvariantCultureIgnoreCase))
            {
                vehicleData.FreightTaxStatusEnum = TaxStatusEnum.RetailSale;
            }
            else if (freightTaxStatus.Equals("local", StringComparison.InvariantCultureIgnoreCase))
            {
                vehicleData.FreightTaxStatusEnum = TaxStatusEnum.Applicable;
            }
            else
            {
                vehicleData.FreightTaxStatusEnum = TaxStatusEnum.Excluded;
            }

            // Compliance
            decimal complianceAmount = new decimal();
            // The two compliance elements are summed, so ComplianceAmt 100 and
            // CompliancePriceAmount 50 store 150.
            complianceAmount += GetChildNodeDecimal(node, "ComplianceAmt", decimal.Zero);
            complianceAmount += GetChildNodeDecimal(node, "CompliancePriceAmount", decimal.Zero);
            vehicleData.ComplianceAmount = complianceAmount;

            string complianeTaxStatus = GetChildNodeText(node, "ComplianceTaxStatus").Trim();

            // Compliance tax status follows the same export, local and otherwise rule.
            if (complianeTaxStatus.Equals("export", StringComparison.InvariantCultureIgnoreCase))
            {
                vehicleData.ComplianceTaxStatusEnum = TaxStatusEnum.RetailSale;
            }
            else if (complianeTaxStatus.Equals("local", StringComparison.InvariantCultureIgnoreCase))
            {
                vehicleData.ComplianceTaxStatusEnum = TaxStatusEnum.Applicable;
            }
            else
            {
                vehicleData.ComplianceTaxStatusEnum = TaxStatusEnum.Excluded;
            }

            vehicleData.TaxAmount = GetChildNodeDecimal(node, "TaxAmount", decimal.Zero);
            // The exchange rate passes the object's existing rate as the third argument, unlike
            // the other amounts, which pass zero.
            vehicleData.ExchangeRate = GetChildNodeDecimal(node, "CurrencyExchangeRate", vehicleData.ExchangeRate);

            return vehicleData;
        }
        #endregion
    }
}
