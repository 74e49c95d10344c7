/*
 * Imports purchased vehicles for each configured username from an XML stock file and stores them
 * as vehicle import holds. For ImportPurchasedVehicles, RunService fills the shared result
 * collection through ImportVehicles, which reads one file per username and maps each child of the
 * root through CreateVehicleImpHold, and then hands the collection to SaveResults in VehSupBase.
 * Only the file path, details node, accepted root name and reference node use their own resources.
 * Every other field is read through the Autoterminal node resources with the same price, tax and
 * exchange-rate derivation, and no auction sheet is taken from the data.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using Welvorio.Utilities.Common.Events;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules.FileRetriever;

namespace Welvorio.Package.Core.BusinessRules.Extensions.VehicleSupplier
{
	/// <summary>
	/// Its only state is what the inherited base exposes, and the constructor adds nothing.
	/// </summary>
	public class VehSupIBCJapan : VehSupBase
	{
        #region Constructor
		public VehSupIBCJapan(UserSessionContextBase userSession, DOExtenSpec extenSpec, ProgressEventHandler progressEventHandler) 
			: base(userSession, extenSpec, progressEventHandler)
		{
		}
        #endregion
        #region Service
        public override void RunService(ExtenServiceType extenServiceType, DOBaseCollection result, params object[] extenParams)
		{
			// Any other service type is ignored without touching result.
			switch (extenServiceType)
			{
				case ExtenServiceType.ImportPurchasedVehicles:
					// SaveResults reads the holds this import just placed in result, so the two
					// calls must run in this order. A throw during the import skips saving
					// entirely.
					this.RunImportPurchasedVehicles(result);
                    this.SaveResults(result);
					break;
			}
		}
        #endregion
        #region Import Purchased Vehicles
        /// <summary>
        /// This method fills result without persisting it. Only RunService follows the import with
        /// SaveResults.
        /// </summary>
        public void RunImportPurchasedVehicles(DOBaseCollection result)
        {
            this.ImportVehicles(result);
        }
        #endregion

        #region Implementation
        #region Import
        private void ImportVehicles(DOBaseCollection result)
        {
            // Empty entries between commas are discarded, untrimmed names are kept exactly as
            // written, and an empty setting means no file is read.
            string[] usernames = this.ExtenSpec.VehSupParamUsername.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string username in usernames)
            {
                // Usernames are processed one at a time into the same collection, and a failure on
                // any one of them ends the whole run.
                this.ImportVehicles(result, username);
            }
        }
        private void ImportVehicles(DOBaseCollection result, string username)
        {
            // The path comes from the IBC file format resource with the username inserted.
            string filePath = string.Format(Resources.VehSupIBCJapanVehicleFile, username);
            FileRetrieverStatus fileRetrieverStatus = FileRetrieverStatus.Unknown;
            string fileText = null;
            GenericFileRetriever fileRetriever = new GenericFileRetriever(this.CurrentBREnvironment.SelectConfigGeneral());
            fileRetriever.RetrieveText(filePath, Resources.VehSupIBCJapanDetailsNode, out fileRetrieverStatus, out fileText);
            // Only a Success status is accepted. A successful call that returns no text
            // contributes no holds and raises no error.
            if (fileRetrieverStatus == FileRetrieverStatus.Success)
            {
                if (string.IsNullOrEmpty(fileText) == false)
                {
                    XmlDocument document = new XmlDocument();
                    // Malformed XML makes LoadXml throw XmlException.
                    document.LoadXml(fileText);

                    string documentType = document.DocumentElement.Name;
                    // Just one root element name is accepted here, compared with exact case.
                    if (documentType == Resources.VehSupIBCJapanStockDetailsXmlDocument)
                    {
                        XmlNodeList vehicleNodes = document.DocumentElement.ChildNodes;
                        // One hold is created per child node of the root, in file order.
                        foreach (XmlNode vehicleNode in vehicleNodes)
                        {
                            result.Add(this.CreateVehicleImpHold(vehicleNode, username));
                        }
                    }
                    else
                    {
                        throw new ValidationException(Resources.VehSupUnrecognizedXmlDocument);
                    }
                }
            }
            else
            {
                // The text returned by the failed retrieval becomes the exception message.
                throw new ValidationException(fileText);
            }
        }
        /// <summary>
        /// Builds one hold from a vehicle node. Trim is called on every text read, so
        /// GetChildNodeText has to return a string even for absent nodes.
        /// </summary>
        private DOVehicleImpHold CreateVehicleImpHold(XmlNode xmlNode, string username)
        {
            DOConfigGeneral configGeneral = this.CurrentBREnvironment.SelectConfigGeneral();
            DOVehicleImpHold vehicleImpHold = this.CurrentBRVehicle.CreateVehicleImpHold(this.ExtenSpec);
            vehicleImpHold.VehicleClass = VehicleClass.PassengerVehicle;
            // The full XML of the node is kept on the hold as ImportData.
            vehicleImpHold.ImportData = xmlNode.OuterXml;

            vehicleImpHold.Name = username;
            // Reference uses the IBC node. Trimming matters because stored holds are matched on
            // the exact reference text.
            vehicleImpHold.Reference = this.GetChildNodeText(xmlNode, Resources.VehSupIBCJapanStockReferenceNode).Trim();
            vehicleImpHold.VehicleStatusDesc = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalStatusDescNode).Trim();
            vehicleImpHold.Features = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalFeaturesNode).Trim();

            // Each child of the comments node adds one trimmed line. Newlines are placed between
            // lines only once Comment holds some text.
            XmlNode commentsNode = xmlNode.SelectSingleNode(Resources.VehSupAutoterminalCommentsNode);
            if (commentsNode != null)
            {
                foreach (XmlNode commentNode in commentsNode.ChildNodes)
                {
                    if (vehicleImpHold.Comment.Length > 0) vehicleImpHold.Comment += Environment.NewLine;
                    vehicleImpHold.Comment += commentNode.InnerText.Trim();
                }
            }
            
            vehicleImpHold.DeliveryPort = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalDeliveryPortNode).Trim();
            vehicleImpHold.VesselName = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalVesselNameNode).Trim();
            // Both vessel dates get GeneralConstants.MinimumDate as their fallback, and the
            // departure date is reused as OdoDate.
            vehicleImpHold.VesselDepartDate = this.GetChildNodeDateTimeEnUS(xmlNode, Resources.VehSupAutoterminalDepartDateNode, GeneralConstants.MinimumDate);
            vehicleImpHold.VesselArrivalDate = this.GetChildNodeDateTimeEnUS(xmlNode, Resources.VehSupAutoterminalArrivalDateNode, GeneralConstants.MinimumDate);

            // Basic Info.
            vehicleImpHold.Manu = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalMakeNode).Trim();
            vehicleImpHold.Model = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalModelNode).Trim();
            vehicleImpHold.Variant = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalVariationNode).Trim();
            // The registration year falls back to 0.
            vehicleImpHold.RegYear = base.GetChildNodeInt(xmlNode, Resources.VehSupAutoterminalYearNode, 0);
            vehicleImpHold.Description = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalDescriptionNode).Trim();
            
            // After the comma symbol and kilometre text are removed, anything Int32.TryParse
            // rejects, empty text included, gives an odometer reading of 0.
            string odoStr = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalOdoNode).Trim();
            odoStr = odoStr.Replace(Resources.SymComma, string.Empty);
            odoStr = odoStr.Replace(Resources.VehSupAutoterminalKmInfoNode, string.Empty);
            int odo = 0;
            Int32.TryParse(odoStr, out odo);

            // Odometer status and unit are fixed values and are not read from the file.
            vehicleImpHold.OdoStatusId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerStatus, (int)VehicleOdometerStatus.Accurrate).Id;
            vehicleImpHold.OdoReading = odo;
            vehicleImpHold.OdoUnitId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerUnit, (int)VehicleOdometerUnit.Kilometer).Id;
            vehicleImpHold.OdoDate = vehicleImpHold.VesselDepartDate;

            // Mech. Info.
            vehicleImpHold.Transmission = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalTransmissionNode).Trim();
            // Gear keywords are searched case-sensitively, most gears first. The first matching
            // keyword sets TransGears, and no match leaves its starting value.
            if (vehicleImpHold.Transmission.Contains(Resources.VehSupAutoterminal6GearKeyword))
                vehicleImpHold.TransGears = 6;
            else if (vehicleImpHold.Transmission.Contains(Resources.VehSupAutoterminal5GearKeyword))
                vehicleImpHold.TransGears = 5;
            else if (vehicleImpHold.Transmission.Contains(Resources.VehSupAutoterminal4GearKeyword))
                vehicleImpHold.TransGears = 4;
            
            // A match from either keyword group, ignoring case, yields Manual. Text matching none
            // of them is recorded as Automatic.
            if (vehicleImpHold.Transmission.IndexOf(Resources.VehSupAutoterminalManualKeyword1, StringComparison.InvariantCultureIgnoreCase) >= 0 ||
                vehicleImpHold.Transmission.IndexOf(Resources.VehSupAutoterminalManualKeyword2, StringComparison.InvariantCultureIgnoreCase) >= 0 ||
                vehicleImpHold.Transmission.IndexOf(Resources.VehSupAutoterminalManualKeyword3, StringComparison.InvariantCultureIgnoreCase) >= 0 ||
                vehicleImpHold.Transmission.IndexOf(Resources.VehSupAutoterminalManualKeyword4, StringComparison.InvariantCultureIgnoreCase) >= 0 ||
                vehicleImpHold.Transmission.IndexOf(Resources.VehSupAutoterminalManualKeyword5, StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                vehicleImpHold.TransTypeId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleTransmissionType, (int)VehicleTransmissionType.Manual).Id;
            }
            else if (vehicleImpHold.Transmission.IndexOf(Resources.VehSupAutoterminalManual7Keyword1, StringComparison.InvariantCultureIgnoreCase) >= 0 ||
                     vehicleImpHold.Transmission.IndexOf(Resources.VehSupAutoterminalManual7Keyword2, StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                vehicleImpHold.TransTypeId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleTransmissionType, (int)VehicleTransmissionType.Manual).Id;
            }
            else
            {
                vehicleImpHold.TransTypeId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleTransmissionType, (int)VehicleTransmissionType.Automatic).Id;
            }
            
            // Engine size defaults to 0, and its unit is fixed at cubic centimetres.
            vehicleImpHold.EngineSize = base.GetChildNodeInt(xmlNode, Resources.VehSupAutoterminalEngineSizeNode, 0);
            vehicleImpHold.EngineSizeUnitId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleEngineSizeUnit, (int)VehicleEngineSizeUnit.CublicCentimeter).Id;
            vehicleImpHold.ExtColor1 = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalColorNode).Trim();
            vehicleImpHold.FuelType1 = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalFuelTypeNode).Trim();
            vehicleImpHold.ChassisNo = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalFrameNode).Trim();
            vehicleImpHold.EngineNo = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalEngineTypeNode).Trim();
            vehicleImpHold.AuctionGrade = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalOverallNode).Trim();
            

            // Purchase Info.
            string freightAmt = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalFreightAmountNode).Trim();
            // Freight and compliance share one cleaning rule: the comma, yen, dot and dollar
            // symbols are removed, and a failed parse yields 0. Both amounts are flagged
            // tax-exclusive.
            freightAmt = freightAmt.Replace(Resources.SymComma, string.Empty);
            freightAmt = freightAmt.Replace(Resources.SymJPYen, string.Empty);
            freightAmt = freightAmt.Replace(Resources.SymDot, string.Empty);
            freightAmt = freightAmt.Replace(Resources.SymDollar, string.Empty);
            decimal freightPurchaseAmt = 0;
            Decimal.TryParse(freightAmt, out freightPurchaseAmt);
            vehicleImpHold.FreightAmount = freightPurchaseAmt;
            vehicleImpHold.FreightTaxStatusEnum = TaxStatusEnum.Exclusive;

            string complianceAmt = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalComplianceAmountNode).Trim();
            complianceAmt = complianceAmt.Replace(Resources.SymComma, string.Empty);
            complianceAmt = complianceAmt.Replace(Resources.SymJPYen, string.Empty);
            complianceAmt = complianceAmt.Replace(Resources.SymDot, string.Empty);
            complianceAmt = complianceAmt.Replace(Resources.SymDollar, string.Empty);
            decimal complianceAdjCost = 0;
            Decimal.TryParse(complianceAmt, out complianceAdjCost);
            // This amount may still grow further down, when the exchange-rate rounding residue is
            // booked to it.
            vehicleImpHold.ComplianceAmount = complianceAdjCost;
            vehicleImpHold.ComplianceTaxStatusEnum = TaxStatusEnum.Exclusive;
            
            // The purchase starts as tax-exclusive and switches to inclusive only if the auction
            // fee text contains the alternate keyword, regardless of case.
            vehicleImpHold.PurchaseTaxStatusEnum = TaxStatusEnum.Exclusive;
            string auctionFee = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalAuctionFeeNode).Trim();
            if (auctionFee.IndexOf(Resources.VehSupAutoterminalAuctionFeeAlt, StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                vehicleImpHold.PurchaseTaxStatusEnum = TaxStatusEnum.Inclusive;
            }

            // The hammer price is cleaned of commas, the AUD symbol and two hammer-price symbols.
            // It is the figure later stored in the AUD currency.
            string hammerPriceAmt = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalHammerPriceAmountNode).Trim();
            hammerPriceAmt = hammerPriceAmt.Replace(Resources.SymComma, string.Empty);
            hammerPriceAmt = hammerPriceAmt.Replace(Resources.SymAud, string.Empty);
            hammerPriceAmt = hammerPriceAmt.Replace(Resources.VehSupAutoterminalHammerPriceSymbol1, string.Empty);
            hammerPriceAmt = hammerPriceAmt.Replace(Resources.VehSupAutoterminalHammerPriceSymbol2, string.Empty);
            decimal hammerPrice = 0;
            Decimal.TryParse(hammerPriceAmt, out hammerPrice);

            // The second purchase price node is read only when the first one is empty.
            string purchasePriceAmt = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalPurchasePriceAmountNode).Trim();
            if (purchasePriceAmt.Length == 0)
            {
                purchasePriceAmt = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalPurchasePriceAmountNode1).Trim();
            }
            purchasePriceAmt = purchasePriceAmt.Replace(Resources.SymComma, string.Empty);
            purchasePriceAmt = purchasePriceAmt.Replace(Resources.SymJPYen, string.Empty);
            purchasePriceAmt = purchasePriceAmt.Replace(Resources.SymDot, string.Empty);
            purchasePriceAmt = purchasePriceAmt.Replace(Resources.SymDollar, string.Empty);
            decimal purchasePrice = 0;
            Decimal.TryParse(purchasePriceAmt, out purchasePrice);

            // For an inclusive price, tax is calculated on the gross amount at the configured base
            // tax rate, the status is reset to exclusive, and tax, freight and compliance are
            // removed. Example: gross 1100000, where CalculateTax returns 100000, with freight
            // 50000 and compliance 20000 nets 930000.
            if (vehicleImpHold.PurchaseTaxStatusEnum == TaxStatusEnum.Inclusive)
            {
                vehicleImpHold.TaxAmount = this.CurrentBREnvironment.CalculateTax(vehicleImpHold.PurchaseTaxStatusEnum, purchasePrice, configGeneral.BaseTaxRate, 0);
                vehicleImpHold.PurchaseTaxStatusEnum = TaxStatusEnum.Exclusive;
                purchasePrice = purchasePrice - vehicleImpHold.TaxAmount - vehicleImpHold.FreightAmount - vehicleImpHold.ComplianceAmount;
            }
            else
            {
                purchasePrice = purchasePrice - vehicleImpHold.FreightAmount - vehicleImpHold.ComplianceAmount;
            }

            // With a hammer price, the purchase is recorded in AUD at the vessel arrival date. The
            // rate is hammer over net price, or the hold's prior ExchangeRate when the net price
            // is not positive.
            if (hammerPrice > 0)
            {
                decimal exchangeRate = (purchasePrice > 0 ? hammerPrice / purchasePrice : vehicleImpHold.ExchangeRate);
                vehicleImpHold.PurchaseDate = vehicleImpHold.VesselArrivalDate;
                vehicleImpHold.PurchaseAmount = hammerPrice;
                vehicleImpHold.PurchaseCurrencyId = this.CurrentBREnvironment.SelectCurrency(Resources.SymAud).Id;
                vehicleImpHold.ExchangeRate = exchangeRate;
                // Rounding the rate to 4 places shifts the implied net price, and the gap is added
                // to ComplianceAmount. Example: hammer 5000 against net 410000 gives a rate of
                // 0.012195, which rounds to 0.0122. Then calc is 409836.07, so 163.93 is added.
                // Against net 400000 the rate is exactly 0.0125 and nothing changes.
                decimal calc = Math.Round(hammerPrice / Math.Round(exchangeRate, 4), 2);
                if (calc != purchasePrice)
                {
                    vehicleImpHold.ComplianceAmount += (purchasePrice - calc);
                }
            }
            else if (purchasePrice > 0)
            {
                // Without a hammer price, a positive net price is recorded in yen at rate 1.
                // Otherwise the purchase fields stay unset.
                vehicleImpHold.PurchaseDate = vehicleImpHold.VesselArrivalDate;
                vehicleImpHold.PurchaseAmount = purchasePrice;
                vehicleImpHold.PurchaseCurrencyId = this.CurrentBREnvironment.SelectCurrency(Resources.SymJPYen).Id;
                vehicleImpHold.ExchangeRate = 1;
            }




            // Images.
            List<string> imageFileNames = new List<string>();
            // The three fixed image nodes are read in order, before the additional comma-separated
            // list, whose entries are not trimmed.
            imageFileNames.Add(this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalImgFNode).Trim());
            imageFileNames.Add(this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalImgRNode).Trim());
            imageFileNames.Add(this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalImgFGNode).Trim());

            string imgs = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalAdditionalImgsNode);
            if (!string.IsNullOrEmpty(imgs))
            {
                string[] imgarr = imgs.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string img in imgarr)
                {
                    imageFileNames.Add(img);
                }
            }

            // ImageNameCSV is rebuilt from scratch, joining only the non-empty names with the
            // comma symbol.
            vehicleImpHold.ImageNameCSV = string.Empty;
            foreach (string imageFileName in imageFileNames)
            {
                if (!string.IsNullOrEmpty(imageFileName))
                {
                    if (vehicleImpHold.ImageNameCSV.Length > 0) vehicleImpHold.ImageNameCSV += Resources.SymComma;
                    vehicleImpHold.ImageNameCSV += imageFileName;
                }
            }
            // Neither sheet is filled for this supplier.
            vehicleImpHold.AuctionSheet = string.Empty;
            vehicleImpHold.InspectSheet = string.Empty;
            return vehicleImpHold;
        }
        #endregion
        #endregion
    }
}
