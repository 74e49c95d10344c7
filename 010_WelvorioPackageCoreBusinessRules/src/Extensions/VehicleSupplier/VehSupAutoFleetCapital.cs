/*
 * Downloads supplier XML for each configured customer name and turns every record into a vehicle
 * import hold that is added to a shared result collection. RunService acts only for the
 * ImportPurchasedVehicles type: it runs the import and then saves the collection.
 * RunImportPurchasedVehicles splits the comma-separated username setting into customer names and
 * calls ImportCustomer for each one. ImportCustomer fetches the text, checks the root element and
 * passes each child node to EnrichVehicleImpHold. EnrichVehicleImpHold maps the elements to
 * fields, cleans the numeric text, classifies the transmission and derives the purchase price,
 * exchange rate and tax. A failed download or an unexpected root raises ValidationException, which
 * stops the remaining customers and skips the save.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using GarveRo.Core.Common;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules.FileRetriever;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Events;

namespace Welvorio.Package.Core.BusinessRules.Extensions.VehicleSupplier
{
    /// <summary>
    /// Provides the ability to download vehicle import files
    /// from the AutoFleet Capital site.
    /// </summary>
    public class VehSupAutoFleetCapital : VehSupBase
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="VehSupAutoFleetCapital"/> class.
        /// </summary>
        /// <param name="userSession">The user session.</param>
        /// <param name="extenSpec">The exten spec.</param>
        /// <param name="progressEventHandler">The user process interactive log.</param>
        public VehSupAutoFleetCapital(UserSessionContextBase userSession, DOExtenSpec extenSpec, ProgressEventHandler progressEventHandler) : base(userSession, extenSpec, progressEventHandler)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs the service.
        /// </summary>
        /// <param name="extenServiceType">Type of the exten service.</param>
        /// <param name="result">The result.</param>
        /// <param name="extenParams">The exten params.</param>
        public override void RunService(ExtenServiceType extenServiceType, DOBaseCollection result, params object[] extenParams)
        {
            // Import purchased vehicle files.
            if (extenServiceType == ExtenServiceType.ImportPurchasedVehicles)
            {
                // Holds from every customer build up in result before a single save, so if any
                // customer throws, SaveResults is not reached for this call.
                RunImportPurchasedVehicles(result);
                SaveResults((result));
            }
        }

        /// <summary>
        /// Runs the import purchased vehicles.
        /// </summary>
        /// <param name="result">The result.</param>
        public void RunImportPurchasedVehicles(DOBaseCollection result)
        {
                        // Get Customer SimpleNames.
            string[] customerSimpleNames = this.ExtenSpec.VehSupParamUsername.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // RemoveEmptyEntries drops blanks: "a,,b," yields two names. Names are not trimmed, so
            // "a, b" produces " b" with its leading space, and that goes into the URL as it is.
            foreach (string customerSimpleName in customerSimpleNames)
            {
                // Every call adds to the same collection. An exception for one customer ends the
                // loop, but holds already added for earlier customers stay in result.
                ImportCustomer(result, customerSimpleName);
            }
        }

        /// <summary>
        /// Imports the customer.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <param name="customerSimpleName">Name of the customer simple.</param>
        private void ImportCustomer(DOBaseCollection result, string customerSimpleName)
        {
            // The customer name is substituted into the URL template with string.Format.
            string url = string.Format(StringConstants.VehSupAfcUrl, customerSimpleName);
            FileRetrieverStatus retrieverStatus = FileRetrieverStatus.Unknown;
            string downloadText = null;
            DOConfigGeneral configGeneral = this.CurrentBREnvironment.SelectConfigGeneral();
            GenericFileRetriever retriever = new GenericFileRetriever(configGeneral);
            // The status and the downloaded text come back through out parameters. The filter
            // constant is passed along with the URL.
            retriever.RetrieveText(url, StringConstants.VehSupAfcUrlFilter, out retrieverStatus, out downloadText);

            // A successful download with empty text adds nothing and raises no error, so a
            // customer with no data is simply skipped.
            if (retrieverStatus == FileRetrieverStatus.Success)
            {
                if (!string.IsNullOrEmpty(downloadText))
                {
                    // Create xml document.
                    XmlDocument xml = new XmlDocument();
                    // Malformed text makes LoadXml throw XmlException directly, not a
                    // ValidationException.
                    xml.LoadXml(downloadText);

                    // Check Validity of XML file.
                    if (xml.DocumentElement.Name == StringConstants.VehSupAfcExportDataName || xml.DocumentElement.Name == StringConstants.VehSupAfcExportNodeRoot || xml.DocumentElement.Name == StringConstants.VehSupAfcExportNode1)
                    {
                        // List of vehicles.
                        XmlNodeList nodes = xml.DocumentElement.ChildNodes;
                        // Every child node of the root becomes one hold, including any XML comment
                        // node placed between records.
                        foreach (XmlNode childNode in nodes)
                        {
                            // Add vehicle import hold to the result.
                            result.Add(EnrichVehicleImpHold(childNode, customerSimpleName));
                        }
                    }
                    else
                    {
                        // The root element must match one of the three accepted names; any other
                        // root is reported as corrupt data.
                        throw new ValidationException(StringConstants.VehSupAfcMessageInfoCorruptData);
                    }
                }
            }
            else
            {
                // On any status other than Success, whatever text the retriever returned becomes
                // the exception message.
                throw new ValidationException(downloadText);
            }
        }

        /// <summary>
        /// Create a new vehicle import hold from the xml node with the specified data.
        /// </summary>
        /// <param name="xmlNode">The XML node.</param>
        /// <param name="customerSimpleName">Name of the customer simple.</param>
        /// <returns>Populated Vehicle Import Hold</returns>
        private DOVehicleImpHold EnrichVehicleImpHold(XmlNode xmlNode, string customerSimpleName)
        {
            // Create revised vehicle.
            DOConfigGeneral configGeneral = this.CurrentBREnvironment.SelectConfigGeneral();
            // The hold is created from the extension spec before any field is filled, so its
            // Comment starts from whatever value this call gives it.
            DOVehicleImpHold vehImpHold = this.CurrentBRVehicle.CreateVehicleImpHold(this.ExtenSpec);
            vehImpHold.VehicleClass = VehicleClass.PassengerVehicle;
            // The full record XML is kept on the hold alongside the parsed fields, and Name
            // records which customer the record came from.
            vehImpHold.ImportData = xmlNode.OuterXml;
            vehImpHold.Name = customerSimpleName;

            // Import the data from the current record.
            vehImpHold.Reference = this.GetChildNodeText(xmlNode, StringConstants.VehSupAfcExportElementStockReference).Trim();
            // Each text field goes through GetChildNodeText and is then trimmed of surrounding
            // whitespace.
            vehImpHold.VehicleStatusDesc = this.GetChildNodeText(xmlNode, StringConstants.VehSupAfcExportElementLotStatus).Trim();
            vehImpHold.Features = this.GetChildNodeText(xmlNode, StringConstants.VehSupAfcExportElementOptions).Trim();
            // The constant is used as an XPath relative to the record. If no comment element
            // exists, Comment keeps its initial value.
            XmlNode commentNode = xmlNode.SelectSingleNode(StringConstants.VehSupAfcExportElementComments);
            if (commentNode != null)
            {
                foreach (XmlNode child in commentNode.ChildNodes)
                {
                    // A newline is added only when Comment already has text, so each child's
                    // trimmed text lands on its own line with no trailing newline.
                    if (vehImpHold.Comment.Length > 0)
                    {
                        vehImpHold.Comment += Environment.NewLine;
                    }
                    vehImpHold.Comment += child.InnerText.Trim();
                }
            }
            vehImpHold.DeliveryPort = this.GetChildNodeText(xmlNode, StringConstants.VehSupAfcExportElementDepartLocation).Trim();
            vehImpHold.VesselName = this.GetChildNodeText(xmlNode, StringConstants.VehSupAfcExportElementVessel).Trim();
            // Dates are read in en-US form, and GeneralConstants.MinimumDate is passed as the
            // default value.
            vehImpHold.VesselDepartDate = this.GetChildNodeDateTimeEnUS(xmlNode, StringConstants.VehSupAfcExportElementDepartDate, GeneralConstants.MinimumDate);
            vehImpHold.VesselArrivalDate = this.GetChildNodeDateTimeEnUS(xmlNode, StringConstants.VehSupAfcExportElementArriveDate, GeneralConstants.MinimumDate);
            vehImpHold.Manu = this.GetChildNodeText(xmlNode, StringConstants.VehSupAfcExportElementMake).Trim();
            vehImpHold.Model = this.GetChildNodeText(xmlNode, StringConstants.VehSupAfcExportElementModel).Trim();
            vehImpHold.Variant = this.GetChildNodeText(xmlNode, StringConstants.VehSupAfcExportElementTrim).Trim();
            // The year is read as an integer, with 0 passed as the default.
            vehImpHold.RegYear = this.GetChildNodeInt(xmlNode, StringConstants.VehSupAfcExportElementYear, 0);
            vehImpHold.Description = this.GetChildNodeText(xmlNode, StringConstants.VehSupAfcExportElementDescription).Trim();
            string odo = this.GetChildNodeText(xmlNode, StringConstants.VehSupAfcExportElementMileage).Trim();
            // Spaces and the pound sign constant are stripped before parsing: "12 345" becomes
            // "12345", which parses to 12345.
            odo = odo.Replace(StringConstants.SingleSpace, string.Empty);
            odo = odo.Replace(StringConstants.VehSupAfcExportSymbolPoundSign, string.Empty);
            int odoInt = 0;
            // int.TryParse uses integer style, so text that keeps a thousands separator, such as
            // "12,345", fails and the reading stays 0.
            int.TryParse(odo, out odoInt);
            // The status is always Accurate and the unit always Kilometer, whatever the record
            // says.
            vehImpHold.OdoStatusId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerStatus, (int)VehicleOdometerStatus.Accurrate).Id;
            vehImpHold.OdoReading = odoInt;
            vehImpHold.OdoUnitId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerUnit, (int)VehicleOdometerUnit.Kilometer).Id;
            // The odometer date is the vessel departure date.
            vehImpHold.OdoDate = vehImpHold.VesselDepartDate;
            vehImpHold.Transmission = this.GetChildNodeText(xmlNode, StringConstants.VehSupAfcExportElementTranmission).Trim();
            // The gear tests are case-sensitive and checked in the order 6, 5, 4; the first match
            // wins. If none matches, TransGears keeps the value the hold was created with.
            if (vehImpHold.Transmission.Contains(StringConstants.VehSupAfcExportDataAT6))
            {
                vehImpHold.TransGears = 6;
            }
            else if (vehImpHold.Transmission.Contains(StringConstants.VehSupAfcExportDataAT5))
            {
                vehImpHold.TransGears = 5;
            }
            else if (vehImpHold.Transmission.Contains(StringConstants.VehSupAfcExportDataAT4))
            {
                vehImpHold.TransGears = 4;
            }

            // These tests ignore case, and the automatic markers are checked before the manual
            // ones, so text containing both is classed as automatic. Text with neither is classed
            // as Other.
            if (vehImpHold.Transmission.IndexOf(StringConstants.VehSupAfcExportDataAutoTiptronic, StringComparison.InvariantCultureIgnoreCase) >= 0
                || vehImpHold.Transmission.IndexOf(StringConstants.VehSupAfcExportDataAutoAuto, StringComparison.InvariantCultureIgnoreCase) >= 0
                || vehImpHold.Transmission.IndexOf(StringConstants.VehSupAfcExportDataSpeedAutomatic, StringComparison.InvariantCultureIgnoreCase) >= 0
                || vehImpHold.Transmission.IndexOf(StringConstants.VehSupAfcExportDataSpeedAut, StringComparison.InvariantCultureIgnoreCase) >= 0
                || vehImpHold.Transmission.IndexOf(StringConstants.VehSupAfcExportDataAutoTriptronik, StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                vehImpHold.TransTypeId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleTransmissionType, (int)VehicleTransmissionType.Automatic).Id;
            }
            else if (vehImpHold.Transmission.IndexOf(StringConstants.VehSupAfcExportDataMnualManual, StringComparison.InvariantCultureIgnoreCase) >= 0
                || vehImpHold.Transmission.IndexOf(StringConstants.VehSupAfcExportDataMannual, StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                vehImpHold.TransTypeId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleTransmissionType, (int)VehicleTransmissionType.Manual).Id;
            }
            else
            {
                vehImpHold.TransTypeId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleTransmissionType, (int)VehicleTransmissionType.Other).Id;
            }

            // Engine size is read as an integer, and its unit is always set to litres.
            vehImpHold.EngineSize = this.GetChildNodeInt(xmlNode, StringConstants.VehSupAfcExportElementEngineSize, 0);
            vehImpHold.EngineSizeUnitId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleEngineSizeUnit, (int)VehicleEngineSizeUnit.Litre).Id;
            vehImpHold.ExtColor1 = this.GetChildNodeText(xmlNode, StringConstants.VehSupAfcExportElementColourExt).Trim();
            vehImpHold.FuelType1 = this.GetChildNodeText(xmlNode, StringConstants.VehSupAfcExportElementFuel).Trim();
            vehImpHold.ChassisNo = this.GetChildNodeText(xmlNode, StringConstants.VehSupAfcExportElementVin).Trim();
            vehImpHold.EngineNo = this.GetChildNodeText(xmlNode, StringConstants.VehSupAfcExportElementEngineNum).Trim();
            vehImpHold.AuctionGrade = this.GetChildNodeText(xmlNode, StringConstants.VehSupAfcExportElementGradeCustomers).Trim();
            // Freight text has spaces and the USD markers removed; unparsable text leaves the
            // amount at 0. Freight is marked tax free.
            string freightAmount = this.GetChildNodeText(xmlNode, StringConstants.VehSupAfcExportElementInlandFreight).Trim();
            freightAmount = freightAmount.Replace(StringConstants.SingleSpace, string.Empty);
            freightAmount = freightAmount.Replace(StringConstants.CurrencyCodeUSD, string.Empty);
            freightAmount = freightAmount.Replace(StringConstants.VehSupAfcExportDataSSAS, string.Empty);
            freightAmount = freightAmount.Replace(StringConstants.VehSupAfcExportDataUSD, string.Empty);
            decimal freightAmountDec = 0;
            decimal.TryParse(freightAmount, out freightAmountDec);
            vehImpHold.FreightAmount = freightAmountDec;
            vehImpHold.FreightTaxStatusEnum = TaxStatusEnum.TaxFree;
            // Compliance is cleaned the same way as freight, and it is later reduced by the
            // purchase price subtraction and adjusted by the rounding correction.
            string complianceAmount = this.GetChildNodeText(xmlNode, StringConstants.VehSupAfcExportElementTotalCharge).Trim();
            complianceAmount = complianceAmount.Replace(StringConstants.SingleSpace, string.Empty);
            complianceAmount = complianceAmount.Replace(StringConstants.CurrencyCodeUSD, string.Empty);
            complianceAmount = complianceAmount.Replace(StringConstants.VehSupAfcExportDataSSAS, string.Empty);
            complianceAmount = complianceAmount.Replace(StringConstants.VehSupAfcExportDataUSD, string.Empty);
            decimal complianceAmountDec = 0;
            decimal.TryParse(complianceAmount, out complianceAmountDec);
            vehImpHold.ComplianceAmount = complianceAmountDec;
            vehImpHold.ComplianceTaxStatusEnum = TaxStatusEnum.TaxFree;

            // Set a default for the PurchaseTaxStatus anyway.
            vehImpHold.PurchaseTaxStatusEnum = TaxStatusEnum.TaxFree;

            // Calculate the purchase amount
            // This includes Purchase Tax, Admin, Commission, Reconditioning.
            decimal purchasePrice = 0;
            // This field is only searched for the withholding-tax marker; its value is not
            // otherwise used.
            string recNumExl = this.GetChildNodeText(xmlNode, StringConstants.VehSupAfcExportElementRecNumExcl).Trim();

            // Check if Price includes NZ TAX
            if (recNumExl.IndexOf(StringConstants.VehSupAfcExportDataWT, StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                // This flag is temporary: the branch below reads it to pick the tax calculation
                // and then resets it to TaxFree.
                vehImpHold.PurchaseTaxStatusEnum = TaxStatusEnum.WithholdingTax;
            }

            // Calculate the purchase amount
            // This includes Purchase Tax, Admin, Commission, Reconditioning
            string purchaseAmount = this.GetChildNodeText(xmlNode, StringConstants.VehSupAfcExportElementPriceGross).Trim();
            purchaseAmount = purchaseAmount.Replace(StringConstants.SingleSpace, string.Empty);
            purchaseAmount = purchaseAmount.Replace(StringConstants.CurrencyCodeNZD, string.Empty);
            purchaseAmount = purchaseAmount.Replace(StringConstants.VehSupAfcExportDataNZD, string.Empty);
            purchaseAmount = purchaseAmount.Replace(StringConstants.VehSupAfcExportDataNZ, string.Empty);
            decimal purchaseAmountDec = 0;
            decimal.TryParse(purchaseAmount, out purchaseAmountDec);

            // Calculate PurchasePrice (including Tax).
            // Price is forwarded from Vehicle import hold to Vehicle as it is.
            // The publish logic then determines which Tax is to be applied.
            string purchaseEstAmount = this.GetChildNodeText(xmlNode, StringConstants.VehSupAfcExportElementPriceIncluded).Trim();
            // When the price-included element is empty or missing, the estimated price element is
            // used instead.
            if (purchaseEstAmount.Length == 0)
            {
                purchaseEstAmount = this.GetChildNodeText(xmlNode, StringConstants.VehSupAfcExportElementPriceEst).Trim();
            }

            // The chosen price is cleaned of USD markers and parsed; parse failure leaves 0.
            purchaseEstAmount = purchaseEstAmount.Replace(StringConstants.SingleSpace, string.Empty);
            purchaseEstAmount = purchaseEstAmount.Replace(StringConstants.CurrencyCodeUSD, string.Empty);
            purchaseEstAmount = purchaseEstAmount.Replace(StringConstants.VehSupAfcExportDataSSAS, string.Empty);
            purchaseEstAmount = purchaseEstAmount.Replace(StringConstants.VehSupAfcExportDataUSD, string.Empty);
            decimal purchaseEstAmountDec = 0;
            decimal.TryParse(purchaseEstAmount, out purchaseEstAmountDec);

            // Re-Calculate the base amount by excluding Tax, Freight and Compliance.
            if (vehImpHold.PurchaseTaxStatusEnum == TaxStatusEnum.WithholdingTax)
            {
                // Tax is computed on the estimated amount at the configured base rate. The status
                // is then set back to TaxFree, so the withholding only shows in TaxAmount.
                vehImpHold.TaxAmount = this.CurrentBREnvironment.CalculateTax(vehImpHold.PurchaseTaxStatusEnum, purchaseEstAmountDec, configGeneral.BaseTaxRate, 0);
                vehImpHold.PurchaseTaxStatusEnum = TaxStatusEnum.TaxFree;
                // Example: an estimate of 10000 with freight 500, compliance 300 and tax T gives
                // 9200 - T.
                purchasePrice = purchaseEstAmountDec - vehImpHold.TaxAmount - vehImpHold.FreightAmount - vehImpHold.ComplianceAmount;
            }
            else
            {
                // Without withholding tax, the price is the estimate less freight and compliance;
                // for example, 10000 - 500 - 300 = 9200.
                purchasePrice = purchaseEstAmountDec - vehImpHold.FreightAmount - vehImpHold.ComplianceAmount;
            }

            // Place the purchase price & amount into the vehicle import hold.
            // Calculate/set the purchase rate first + the purchase + arrival date.
            // Purchase Amount additions (Admin, Commission, Recon)
            // are split out by the Publish Logic in DO Vehicle and DO Vehicle Trade In.
            if (purchaseAmountDec > 0)
            {
                // Calculate the exchange rate.
                decimal newExchangeApplicableRate = vehImpHold.ExchangeRate;
                // When the derived price is zero or negative, the rate stays at whatever
                // ExchangeRate the hold already had.
                if (purchasePrice > 0)
                {
                    // Example: a gross NZD amount of 15000 against a price of 10000 gives a rate
                    // of 1.5.
                    newExchangeApplicableRate = purchaseAmountDec / purchasePrice;
                }

                // Set-up the import vehicle, convert by default into NZD/Whole sale.
                vehImpHold.PurchaseDate = vehImpHold.VesselArrivalDate;
                // The stored amount is the gross NZD figure, the currency is NZD and the purchase
                // date is the vessel arrival date.
                vehImpHold.PurchaseAmount = purchaseAmountDec;
                vehImpHold.PurchaseCurrencyId = this.CurrentBREnvironment.SelectCurrency(StringConstants.CurrencyCodeNZD).Id;
                vehImpHold.ExchangeRate = newExchangeApplicableRate;

                // As new exchange will be higher than before we need to ensure that compliance
                // is at least covering this import.
                decimal calcOriginalPurchaseAmount = Math.Round(purchaseAmountDec / Math.Round(newExchangeApplicableRate, 4), 2);
                // The rate is rounded to 4 places and the back-converted amount to 2 places. For a
                // gross of 10000 and a price of 3000, the rate becomes 3.3333, 10000 / 3.3333
                // rounds to 3000.03, and the difference is -0.03.
                if (calcOriginalPurchaseAmount != purchasePrice)
                {
                    // The difference, which can be negative, is folded into compliance so the
                    // rounded figures still reconcile.
                    vehImpHold.ComplianceAmount += (purchasePrice - calcOriginalPurchaseAmount);
                }
            }
            else if (purchasePrice > 0)
            {
                // Set-up the import vehicle, convert by default into USD/Whole sale.
                vehImpHold.PurchaseDate = vehImpHold.VesselArrivalDate;
                // With no gross amount, a positive derived price is stored directly in USD at a
                // rate of 1. When both amounts are zero or negative, the purchase fields keep
                // their initial values.
                vehImpHold.PurchaseAmount = purchasePrice;
                vehImpHold.PurchaseCurrencyId = this.CurrentBREnvironment.SelectCurrency(StringConstants.CurrencyCodeUSD).Id;
                vehImpHold.ExchangeRate = decimal.One;
            }

            // Setup the image names.For Vehicle Trade In the Image Name 1 must be the Auction Sheet.
            List<string> imageNames = new List<string>();
            // The order matters: the auction thumbnail comes first, then the edge logo and edge
            // image, then the detailed list.
            imageNames.Add(this.GetChildNodeText(xmlNode, StringConstants.VehSupAfcExportElementAuctionThumb).Trim());
            imageNames.Add(this.GetChildNodeText(xmlNode, StringConstants.VehSupAfcExportElementEdgeLogo).Trim());
            imageNames.Add(this.GetChildNodeText(xmlNode, StringConstants.VehSupAfcExportElementEdge).Trim());
            string detailedImageList = this.GetChildNodeText(xmlNode, StringConstants.VehSupAfcExportElementImages);
            if (!string.IsNullOrEmpty(detailedImageList))
            {
                // Detailed image names are split on commas with blanks dropped but are not
                // trimmed, unlike the first three names.
                string[] detailedImages = detailedImageList.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string detailedImage in detailedImages)
                {
                    imageNames.Add(detailedImage);
                }
            }

            // Names are joined with a single space, not a comma, and empty names are skipped:
            // ["a", "", "b"] gives "a b".
            vehImpHold.ImageNameCSV = string.Empty;
            foreach (string imageName in imageNames)
            {
                if (!string.IsNullOrEmpty(imageName))
                {
                    if (vehImpHold.ImageNameCSV.Length > 0)
                    {
                        vehImpHold.ImageNameCSV += StringConstants.SingleSpace;
                    }

                    vehImpHold.ImageNameCSV += imageName;
                }
            }

            // The auction sheet comes from the devaluation element; the inspection sheet is always
            // left empty.
            vehImpHold.AuctionSheet = this.GetChildNodeText(xmlNode, StringConstants.VehSupAfcExportElementDevaluation).Trim();
            vehImpHold.InspectSheet = string.Empty;
            return vehImpHold;
        }

        #endregion
    }
}
