/*
 * Imports purchased vehicles from one XML stock file per configured username and turns them into
 * vehicle import holds that are then merged with the stored ones. RunService handles only the
 * ImportPurchasedVehicles service. It fills the shared result collection through ImportVehicles,
 * which fetches and parses each username's file and maps every child of the root through
 * CreateVehicleImpHold, and then passes that collection to SaveResults in VehSupBase. The mapping
 * reads text fields, odometer and transmission, and derives a tax-exclusive net purchase price, an
 * exchange rate and an image name list. A failed retrieval or an unknown document type throws
 * before anything is saved.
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
	/// The constructor only forwards to the base. ExtenSpec, CurrentBREnvironment and
	/// CurrentBRVehicle are all inherited from the base chain.
	/// </summary>
	public class VehSupAutoterminal : VehSupBase
	{
        #region Constructor
		public VehSupAutoterminal(UserSessionContextBase userSession, DOExtenSpec extenSpec, ProgressEventHandler progressEventHandler) 
			: base(userSession, extenSpec, progressEventHandler)
		{
		}
        #endregion
        #region Service
        public override void RunService(ExtenServiceType extenServiceType, DOBaseCollection result, params object[] extenParams)
		{
			// Any service type other than ImportPurchasedVehicles falls through the switch and
			// leaves result untouched.
			switch (extenServiceType)
			{
				case ExtenServiceType.ImportPurchasedVehicles:
					// Import must fill result before SaveResults runs, because saving reads the
					// holds from that same collection. If the import throws, SaveResults is never
					// reached and nothing is saved.
					this.RunImportPurchasedVehicles(result);
                    this.SaveResults(result);
					break;
			}
		}
        #endregion
        #region Import Purchased Vehicles
        /// <summary>
        /// This method does not call SaveResults, so the holds it adds stay unsaved unless the
        /// caller persists them.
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
            // Usernames come from one comma-separated setting with empty entries dropped: "a,,b"
            // gives two usernames, and an empty setting imports nothing. Entries are not trimmed,
            // so a space after a comma stays part of the username and of its file path.
            string[] usernames = this.ExtenSpec.VehSupParamUsername.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string username in usernames)
            {
                // All usernames add to the same result collection. An exception for one username
                // stops the loop, and the holds already added for earlier usernames are then not
                // saved by RunService.
                this.ImportVehicles(result, username);
            }
        }
        private void ImportVehicles(DOBaseCollection result, string username)
        {
            // The username is substituted into the path format resource, so each username maps to
            // its own file.
            string filePath = string.Format(Resources.VehSupAutoterminalVehicleFile, username);
            FileRetrieverStatus fileRetrieverStatus = FileRetrieverStatus.Unknown;
            string fileText = null;
            GenericFileRetriever fileRetriever = new GenericFileRetriever(this.CurrentBREnvironment.SelectConfigGeneral());
            // The details node resource is passed along with the path. Status and text come back
            // through the out parameters.
            fileRetriever.RetrieveText(filePath, Resources.VehSupAutoterminalDetailsNode, out fileRetrieverStatus, out fileText);
            // A Success status with null or empty text adds no holds and raises no error. Any
            // other status throws.
            if (fileRetrieverStatus == FileRetrieverStatus.Success)
            {
                if (string.IsNullOrEmpty(fileText) == false)
                {
                    XmlDocument document = new XmlDocument();
                    // LoadXml throws XmlException on malformed text, which aborts the run before
                    // saving.
                    document.LoadXml(fileText);

                    string documentType = document.DocumentElement.Name;
                    // The root element name is compared case-sensitively with three accepted
                    // document names. Any other root is rejected rather than parsed.
                    if (documentType == Resources.VehSupAutoterminalStockDetailsXmlDocumentAlt ||
                        documentType == Resources.VehSupAutoterminalStockDetailsXmlDocument ||
                        documentType == Resources.VehSupAutoterminalImportStockDetailsXmlDocument)
                    {
                        // Each child node of the root becomes one hold, in document order.
                        XmlNodeList vehicleNodes = document.DocumentElement.ChildNodes;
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
                // On a failed retrieval, the text the retriever returned is used as the exception
                // message.
                throw new ValidationException(fileText);
            }
        }
        /// <summary>
        /// Maps one vehicle node onto a hold created from the current extension spec, reading
        /// fields by child node name. Every text read is trimmed, so this relies on
        /// GetChildNodeText returning a string even for absent nodes.
        /// </summary>
        private DOVehicleImpHold CreateVehicleImpHold(XmlNode xmlNode, string username)
        {
            DOConfigGeneral configGeneral = this.CurrentBREnvironment.SelectConfigGeneral();
            DOVehicleImpHold vehicleImpHold = this.CurrentBRVehicle.CreateVehicleImpHold(this.ExtenSpec);
            vehicleImpHold.VehicleClass = VehicleClass.PassengerVehicle;
            // The raw XML of the node is kept on the hold alongside the parsed fields.
            vehicleImpHold.ImportData = xmlNode.OuterXml;

            vehicleImpHold.Name = username;
            // Reference is trimmed because SaveResults matches stored holds by exact,
            // case-sensitive reference equality.
            vehicleImpHold.Reference = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalStockReferenceNode).Trim();
            vehicleImpHold.VehicleStatusDesc = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalStatusDescNode).Trim();
            vehicleImpHold.Features = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalFeaturesNode).Trim();

            // Each child of the comments node adds its trimmed text as one line. A newline is
            // inserted only once Comment is non-empty, so an empty first child adds no blank line.
            // Without a comments node, Comment keeps its initial value.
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
            // Both vessel dates pass GeneralConstants.MinimumDate as the fallback. That value then
            // flows into OdoDate and PurchaseDate below.
            vehicleImpHold.VesselDepartDate = this.GetChildNodeDateTimeEnUS(xmlNode, Resources.VehSupAutoterminalDepartDateNode, GeneralConstants.MinimumDate);
            vehicleImpHold.VesselArrivalDate = this.GetChildNodeDateTimeEnUS(xmlNode, Resources.VehSupAutoterminalArrivalDateNode, GeneralConstants.MinimumDate);

            // Basic Info.
            vehicleImpHold.Manu = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalMakeNode).Trim();
            vehicleImpHold.Model = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalModelNode).Trim();
            vehicleImpHold.Variant = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalVariationNode).Trim();
            // Year and engine size are read as integers with 0 as the fallback.
            vehicleImpHold.RegYear = base.GetChildNodeInt(xmlNode, Resources.VehSupAutoterminalYearNode, 0);
            vehicleImpHold.Description = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalDescriptionNode).Trim();
            
            // The comma symbol and the km text resource are removed before parsing. Text that is
            // still not a plain integer, or empty text, fails Int32.TryParse and leaves odo at 0.
            string odoStr = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalOdoNode).Trim();
            odoStr = odoStr.Replace(Resources.SymComma, string.Empty);
            odoStr = odoStr.Replace(Resources.VehSupAutoterminalKmInfoNode, string.Empty);
            int odo = 0;
            Int32.TryParse(odoStr, out odo);

            // The odometer is always recorded as accurate and in kilometres. OdoDate must be set
            // after VesselDepartDate so that it copies the parsed departure date.
            vehicleImpHold.OdoStatusId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerStatus, (int)VehicleOdometerStatus.Accurrate).Id;
            vehicleImpHold.OdoReading = odo;
            vehicleImpHold.OdoUnitId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerUnit, (int)VehicleOdometerUnit.Kilometer).Id;
            vehicleImpHold.OdoDate = vehicleImpHold.VesselDepartDate;

            // Mech. Info.
            vehicleImpHold.Transmission = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalTransmissionNode).Trim();
            // Gear keywords are matched case-sensitively in the order 6, 5, 4, so text matching
            // several keywords takes the first hit. With no match, TransGears keeps the value the
            // new hold started with.
            if (vehicleImpHold.Transmission.Contains(Resources.VehSupAutoterminal6GearKeyword))
                vehicleImpHold.TransGears = 6;
            else if (vehicleImpHold.Transmission.Contains(Resources.VehSupAutoterminal5GearKeyword))
                vehicleImpHold.TransGears = 5;
            else if (vehicleImpHold.Transmission.Contains(Resources.VehSupAutoterminal4GearKeyword))
                vehicleImpHold.TransGears = 4;
            
            // Manual is chosen when any of the seven keywords, split over two groups that map to
            // the same type, appears in the text, ignoring case. Any other transmission text is
            // classed as Automatic.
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
            
            vehicleImpHold.EngineSize = base.GetChildNodeInt(xmlNode, Resources.VehSupAutoterminalEngineSizeNode, 0);
            // Engine size is always stored in cubic centimetres.
            vehicleImpHold.EngineSizeUnitId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleEngineSizeUnit, (int)VehicleEngineSizeUnit.CublicCentimeter).Id;
            vehicleImpHold.ExtColor1 = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalColorNode).Trim();
            vehicleImpHold.FuelType1 = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalFuelTypeNode).Trim();
            vehicleImpHold.ChassisNo = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalFrameNode).Trim();
            vehicleImpHold.EngineNo = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalEngineTypeNode).Trim();
            vehicleImpHold.AuctionGrade = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalOverallNode).Trim();
            

            // Purchase Info.
            string freightAmt = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalFreightAmountNode).Trim();
            // The comma, yen, dot and dollar symbols are stripped before decimal parsing, and a
            // failed parse leaves 0. Freight is stored as tax-exclusive.
            freightAmt = freightAmt.Replace(Resources.SymComma, string.Empty);
            freightAmt = freightAmt.Replace(Resources.SymJPYen, string.Empty);
            freightAmt = freightAmt.Replace(Resources.SymDot, string.Empty);
            freightAmt = freightAmt.Replace(Resources.SymDollar, string.Empty);
            decimal freightPurchaseAmt = 0;
            Decimal.TryParse(freightAmt, out freightPurchaseAmt);
            vehicleImpHold.FreightAmount = freightPurchaseAmt;
            vehicleImpHold.FreightTaxStatusEnum = TaxStatusEnum.Exclusive;

            // Compliance is cleaned and parsed exactly like freight and is stored tax-exclusive.
            // It can grow later when the exchange-rate rounding residue is booked to it.
            string complianceAmt = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalComplianceAmountNode).Trim();
            complianceAmt = complianceAmt.Replace(Resources.SymComma, string.Empty);
            complianceAmt = complianceAmt.Replace(Resources.SymJPYen, string.Empty);
            complianceAmt = complianceAmt.Replace(Resources.SymDot, string.Empty);
            complianceAmt = complianceAmt.Replace(Resources.SymDollar, string.Empty);
            decimal complianceAdjCost = 0;
            Decimal.TryParse(complianceAmt, out complianceAdjCost);
            vehicleImpHold.ComplianceAmount = complianceAdjCost;
            vehicleImpHold.ComplianceTaxStatusEnum = TaxStatusEnum.Exclusive;
            
            // The purchase defaults to tax-exclusive. It becomes inclusive only when the auction
            // fee text contains the alternate keyword, ignoring case.
            vehicleImpHold.PurchaseTaxStatusEnum = TaxStatusEnum.Exclusive;
            string auctionFee = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalAuctionFeeNode).Trim();
            if (auctionFee.IndexOf(Resources.VehSupAutoterminalAuctionFeeAlt, StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                vehicleImpHold.PurchaseTaxStatusEnum = TaxStatusEnum.Inclusive;
            }

            // The hammer price uses a different cleaning set: comma, the AUD symbol and two
            // hammer-price symbols. It is the figure recorded in the AUD currency below.
            string hammerPriceAmt = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalHammerPriceAmountNode).Trim();
            hammerPriceAmt = hammerPriceAmt.Replace(Resources.SymComma, string.Empty);
            hammerPriceAmt = hammerPriceAmt.Replace(Resources.SymAud, string.Empty);
            hammerPriceAmt = hammerPriceAmt.Replace(Resources.VehSupAutoterminalHammerPriceSymbol1, string.Empty);
            hammerPriceAmt = hammerPriceAmt.Replace(Resources.VehSupAutoterminalHammerPriceSymbol2, string.Empty);
            decimal hammerPrice = 0;
            Decimal.TryParse(hammerPriceAmt, out hammerPrice);

            // The second purchase price node is read only when the first is empty. Either value
            // then gets the same cleaning as freight.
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

            // Derives the net purchase price. When inclusive, tax is calculated on the gross price
            // before the status flips to exclusive, and then tax, freight and compliance are
            // subtracted. When exclusive, only freight and compliance are subtracted: 1000000
            // gross with 50000 freight and 20000 compliance nets 930000. Either way the hold
            // leaves this block tax-exclusive.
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

            // A positive hammer price becomes the purchase amount at the vessel arrival date, and
            // the rate is hammer divided by the net price. When the net price is not positive, the
            // hold's existing ExchangeRate is kept instead.
            if (hammerPrice > 0)
            {
                decimal exchangeRate = (purchasePrice > 0 ? hammerPrice / purchasePrice : vehicleImpHold.ExchangeRate);
                vehicleImpHold.PurchaseDate = vehicleImpHold.VesselArrivalDate;
                vehicleImpHold.PurchaseAmount = hammerPrice;
                vehicleImpHold.PurchaseCurrencyId = this.CurrentBREnvironment.SelectCurrency(Resources.SymAud).Id;
                vehicleImpHold.ExchangeRate = exchangeRate;
                // The net price is recomputed from the rate rounded to 4 places, and the
                // difference is added to compliance. Example: hammer 10000 against net 930000
                // gives a rate of 0.0107527, which rounds to 0.0108. Then 10000 / 0.0108 =
                // 925925.93, so 4074.07 is added to ComplianceAmount.
                decimal calc = Math.Round(hammerPrice / Math.Round(exchangeRate, 4), 2);
                if (calc != purchasePrice)
                {
                    vehicleImpHold.ComplianceAmount += (purchasePrice - calc);
                }
            }
            else if (purchasePrice > 0)
            {
                // Without a hammer price, a positive net price is recorded in yen at rate 1. When
                // both prices are zero or less, no purchase date, amount or currency is set.
                vehicleImpHold.PurchaseDate = vehicleImpHold.VesselArrivalDate;
                vehicleImpHold.PurchaseAmount = purchasePrice;
                vehicleImpHold.PurchaseCurrencyId = this.CurrentBREnvironment.SelectCurrency(Resources.SymJPYen).Id;
                vehicleImpHold.ExchangeRate = 1;
            }




            // Images.
            List<string> imageFileNames = new List<string>();
            // The three fixed image nodes come first and in this order, followed by the
            // comma-separated additional list, whose entries are added untrimmed.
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

            // ImageNameCSV is rebuilt from empty, and blank names are skipped, so absent image
            // nodes leave no empty slots between the joined names.
            vehicleImpHold.ImageNameCSV = string.Empty;
            foreach (string imageFileName in imageFileNames)
            {
                if (!string.IsNullOrEmpty(imageFileName))
                {
                    if (vehicleImpHold.ImageNameCSV.Length > 0) vehicleImpHold.ImageNameCSV += Resources.SymComma;
                    vehicleImpHold.ImageNameCSV += imageFileName;
                }
            }
            // The auction sheet comes from its own node, while the inspection sheet is always
            // empty.
            vehicleImpHold.AuctionSheet = this.GetChildNodeText(xmlNode, Resources.VehSupAutoterminalSheetMetroAltNode).Trim();
            vehicleImpHold.InspectSheet = string.Empty;
            return vehicleImpHold;
        }
        #endregion
        #endregion
    }
}
