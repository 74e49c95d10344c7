/*
 * Imports purchased vehicles from a supplier XML listing into import-hold records and saves them,
 * using a signed request URL. For each supplier in VehSupParamUsername it decrypts the configured
 * access key with the session's encryption key. From that key it derives an access token and a
 * digest of the current UTC timestamp, and places token, timestamp, digest and supplier into the
 * listing URL. The response root must match ElementMessage, and each child becomes a hold through
 * ParseVehicleImpHold. Engine-size unit, odometer unit and purchase currency are read from the
 * feed and fall back when they are not recognised.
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
using System.Xml;
using System.Linq;
using System.IO;

namespace Welvorio.Package.Core.BusinessRules.Extensions.VehicleSupplier
{
    public class VehSupDaveyJapan : VehSupBase
    {
        #region Public Constructors
        public VehSupDaveyJapan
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
        /// Only ImportPurchasedVehicles is handled. SaveResults runs after every supplier succeeds;
        /// any exception on the way skips it, while the rows already added stay in result.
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
        /// Suppliers come from the comma-separated setting with blanks removed and no trimming, and
        /// each is imported in the order listed.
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
        /// Builds the signed URL and imports one supplier. A non-success status throws with the
        /// retrieved text as the message, and a root other than ElementMessage throws "Invalid Xml
        /// File". Success with empty content adds nothing.
        /// </summary>
        private void ImportVehicles
        (
            DOBaseCollection result,
            string supplier
        )
        {
            // The stored key is decrypted with the current session's EncryptionKey, so this step
            // depends on the session and is repeated for every supplier.
            string strAccessKey = Utilities.Common.Cryptography.Hashing.Decrypt(CurrentBREnvironment.SelectConfigContainer().AccessKeyDaveyJapan, CurrentUserSession.EncryptionKey);
            // The token hashes the access key, with the key itself passed as the second argument.
            string strAccessToken = GarveRo.Core.Common.Cryptography.Hashing.ComputeFastHash(strAccessKey, strAccessKey);

            DateTime dtNow = DateTime.Now;
            // The timestamp is taken in UTC and formatted with ApiUrlDateFormat. The digest on the
            // next line hashes exactly this string, so the URL's timestamp and digest come from
            // the same value.
            dtNow = dtNow.ToUniversalTime();
            string strTimeStamp = dtNow.ToString(Constants.GeneralConstants.ApiUrlDateFormat);
            string strDigest = GarveRo.Core.Common.Cryptography.Hashing.ComputeFastHash(strTimeStamp, strAccessKey);
            
			// The argument order fixes the template slots: {0} token, {1} timestamp, {2} digest
			// and {3} supplier. None of them is URL-encoded here.
			string strGetListingUrl = string.Format(Constants.ApiConstants.GetPurchasedVehiclesListUrlTemplate, strAccessToken, strTimeStamp, strDigest, supplier);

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
                    if (objXmlDocument.DocumentElement.Name == Constants.ApiConstants.ElementMessage)
                    {
                        XmlNodeList xmlVehicles = objXmlDocument.DocumentElement.ChildNodes;
                        // Every direct child of the root is treated as a vehicle.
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
        /// Maps one vehicle node onto a new hold. Reference, Description and Comment come from
        /// their own nodes, separate from ChassisNo. The fallback arguments for RegYear and
        /// EngineSize are the hold's starting values from CreateVehicleImpHold.
        /// </summary>
        private DOVehicleImpHold ParseVehicleImpHold(XmlNode xmlVehicle)
        {
            DOVehicleImpHold objVehicleImpHold = CurrentBRVehicle.CreateVehicleImpHold(ExtenSpec);

            //#8 Very important to determine
            objVehicleImpHold.VehicleClass = VehicleClass.PassengerVehicle;
            //#9 Store the Import Data
            objVehicleImpHold.ImportData = xmlVehicle.OuterXml;

            //#2 Ref / Code
            objVehicleImpHold.Reference = GetChildNodeText(xmlVehicle, "Reference").Trim();
            //#3 Description
            objVehicleImpHold.Description = GetChildNodeText(xmlVehicle, "Description").Trim();
            //#4 Comment
            objVehicleImpHold.Comment = GetChildNodeText(xmlVehicle, "Comment").Trim();

            //#5 Vessel Details
            objVehicleImpHold.VesselName = GetChildNodeText(xmlVehicle, "ShippingVesselName").Trim();
            // ShippingDepartDate has to be read here, before the odometer block copies it into
            // OdoDate.
            objVehicleImpHold.VesselDepartDate = GetChildNodeDateTime(xmlVehicle, "ShippingDepartDate", GeneralConstants.MinimumDate);
            objVehicleImpHold.VesselArrivalDate = GetChildNodeDateTime(xmlVehicle, "ShippingArriveDate", GeneralConstants.MinimumDate);
            objVehicleImpHold.VehicleStatusDesc = GetChildNodeText(xmlVehicle, "VehicleStatus").Trim();

            //#6 Basic Details
            objVehicleImpHold.RegYear = GetChildNodeInt(xmlVehicle, "RegistrationYear", objVehicleImpHold.RegYear);
            objVehicleImpHold.Manu = GetChildNodeText(xmlVehicle, "Make").Trim();
            objVehicleImpHold.Model = GetChildNodeText(xmlVehicle, "Model").Trim();
            objVehicleImpHold.Variant = GetChildNodeText(xmlVehicle, "Variant").Trim();
            objVehicleImpHold.ChassisNo = GetChildNodeText(xmlVehicle, "ChassisNo").Trim();
            objVehicleImpHold.ExtColor1 = GetChildNodeText(xmlVehicle, "Colour").Trim();

            //#7 Engine Details
            objVehicleImpHold.EngineSize = (int)GetChildNodeDecimal(xmlVehicle, "EngineSize", objVehicleImpHold.EngineSize);
            // EngineSize above is read as a decimal and cast to int, which truncates: "1998.7"
            // becomes 1998. Unit text "CC" in any case is rewritten to the enum name
            // CublicCentimeter before parsing; other text must match a member name exactly or be a
            // number.
            VehicleEngineSizeUnit enmEngineSizeUnit = VehicleEngineSizeUnit.CublicCentimeter;
            string strEngineSizeUnit = GetChildNodeText(xmlVehicle, "EngineSizeUnit").Trim();
            if (strEngineSizeUnit.Equals("CC", StringComparison.InvariantCultureIgnoreCase))
            { strEngineSizeUnit = VehicleEngineSizeUnit.CublicCentimeter.ToString(); }
            // When the parse fails, TryParse sets enmEngineSizeUnit to the enum's zero value
            // instead of keeping CublicCentimeter. If the lookup for that value returns null,
            // EngineSizeUnitId keeps the hold's starting value.
            VehicleEngineSizeUnit.TryParse(strEngineSizeUnit, out enmEngineSizeUnit);
            DOLookupInternal objEngineSizeUnit = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleEngineSizeUnit, (int)enmEngineSizeUnit);
            if (objEngineSizeUnit != null)
            { objVehicleImpHold.EngineSizeUnitId = objEngineSizeUnit.Id; }

            objVehicleImpHold.FuelType1 = GetChildNodeText(xmlVehicle, "FuelType").Trim();

            //#8 Transmission Details
            objVehicleImpHold.Transmission = GetChildNodeText(xmlVehicle, "Transmission").Trim();
            // The gear count is the first of 6, 5 and 4 found in the text, so "5 Speed Manual"
            // gives 5. If none is found, TransGears is left unchanged.
            if (objVehicleImpHold.Transmission.Contains("6"))
            { objVehicleImpHold.TransGears = 6; }
            else if (objVehicleImpHold.Transmission.Contains("5"))
            { objVehicleImpHold.TransGears = 5; }
            else if (objVehicleImpHold.Transmission.Contains("4"))
            { objVehicleImpHold.TransGears = 4; }

            // Automatic words are checked before CVT ones, so "Auto CVT" becomes Automatic. Empty
            // or unmatched text maps to Manual.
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

            #region Parse Odo
            int iOdo = 0;
            // No cleanup happens here: "85,000" or "85000 km" fails TryParse and gives 0. Only a
            // plain integer, optionally signed and with surrounding spaces, is read.
            int.TryParse(GetChildNodeText(xmlVehicle, "Odometer").Trim(), out iOdo);

            VehicleOdometerUnit enmOdoUnit = VehicleOdometerUnit.Kilometer;
            string strOdoUnit = GetChildNodeText(xmlVehicle, "OdometerUnit").Trim();
            // "KM" and "MI" in any case map to Kilometer and Mile, and other text must parse as an
            // enum name. Unlike the engine unit, a failed parse is reset to Kilometer explicitly,
            // so "miles" ends up Kilometer.
            if (strOdoUnit.Equals("KM", StringComparison.InvariantCultureIgnoreCase))
            { strOdoUnit = VehicleOdometerUnit.Kilometer.ToString(); }
            else if (strOdoUnit.Equals("MI", StringComparison.InvariantCultureIgnoreCase))
            { strOdoUnit = VehicleOdometerUnit.Mile.ToString(); }
            if (!VehicleOdometerUnit.TryParse(strOdoUnit, out enmOdoUnit))
            { enmOdoUnit = VehicleOdometerUnit.Kilometer; }

            objVehicleImpHold.OdoStatusId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerStatus, (int)VehicleOdometerStatus.Accurrate).Id;
            objVehicleImpHold.OdoReading = iOdo;
            objVehicleImpHold.OdoUnitId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerUnit, (int)enmOdoUnit).Id;
            // The odometer date is the departure date read earlier.
            objVehicleImpHold.OdoDate = objVehicleImpHold.VesselDepartDate;
            #endregion

            objVehicleImpHold.Features = GetChildNodeText(xmlVehicle, "OptionFeatures").Trim();

            #region Parse Images
            objVehicleImpHold.ImageNameCSV = string.Empty;
            // ".//" searches at any depth below the vehicle, so every ImageUrl under any ImageUrls
            // descendant is collected. Empty URLs are skipped and the rest are comma-joined in
            // document order; two URLs a and b give "a,b".
            XmlNodeList xmlDrawingImages = xmlVehicle.SelectNodes(".//ImageUrls/ImageUrl");
            foreach (XmlNode xmlDrawingImage in xmlDrawingImages)
            {
                // #1 Read from the node
                string strImage = xmlDrawingImage.InnerText;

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
            objVehicleImpHold.PurchaseDate = GetChildNodeDateTime(xmlVehicle, "PurchaseDate", GeneralConstants.MinimumDate);
            objVehicleImpHold.PurchaseAmount = GetChildNodeDecimal(xmlVehicle, "PurchaseAmount", 0);

            // Unlike the other text fields, the currency code is passed untrimmed. When
            // SelectCurrency returns null, USD is used instead.
            string strPurchaseCurrency = GetChildNodeText(xmlVehicle, "PurchaseCurrency");
            DOCurrency objPurchaseCurrency = CurrentBREnvironment.SelectCurrency(strPurchaseCurrency);
            if (objPurchaseCurrency == null)
            { objPurchaseCurrency = CurrentBREnvironment.SelectCurrency("USD"); }
            objVehicleImpHold.PurchaseCurrencyId = objPurchaseCurrency.Id;

            string strPurchaseTaxStatus = GetChildNodeText(xmlVehicle, "PurchaseTaxStatus").Trim();
            // The same tax rule applies: an exact, case-insensitive "Tokutei" or "Taxable" is
            // recognised, and anything else becomes ConsumptionTaxExemptionCalculate.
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
