/*
 * Turns a vehicle check result held in XML into a vehicle's purchase flags, and resolves make,
 * model and fuel-type lookups from free body text. It also wraps calls to the external Service for
 * background checks, storage tokens and product orders. LoadCarRego reads the CarRego element,
 * rejects data older than 60 days unless forced, and hands the element to LoadCarRegoData, which
 * reads it through the GetChildNode helpers; these return the caller's default when the parent,
 * child or parsed value is missing. Storage token getters create a token through Service only when
 * the stored one is empty, then save the config so later calls reuse it. Product order methods act
 * only for a fixed set of ProductRefEnum values and return null for any other product.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.Common.Exceptions;
using Welvorio.Package.Core.BusinessRules.DealerzoneService;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.DTI;
using Welvorio.Utilities.Common.Cryptography;
using Welvorio.Utilities.Common.Extensions;
using DOVehicle = Welvorio.Package.Core.DataObjects.DOVehicle;
using DOLookupExternal = Welvorio.Package.Core.DataObjects.DOLookupExternal;
using VehicleClass = Welvorio.Package.Core.DataObjects.VehicleClass;
using VehicleFuelType = Welvorio.Package.Core.DataObjects.VehicleFuelType;

namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    ///   Summary description for BRDealerzone
    /// </summary>
    public partial class BRDealerzone : BRBase
    {
        #region CarRego

        /// <summary>
        /// Returns a tuple in which any of the three lookups may be null. vehicleBody must not be
        /// null, because Contains is called on it before any other check.
        /// </summary>
        private (DOLookupExternal vehicleMake, DOLookupExternal vehicleModel, DOLookupExternal vehicleFuelType) LookupVehicleData(string vehicleBody, VehicleClass vehicleClass)
        {
            DOLookupExternal vehicleMake = null;
            DOLookupExternal vehicleModel = null;
            DOLookupExternal vehicleFuelType = null;

            // Only top-level items (ParentId equal to Guid.Empty) are kept; this one list supplies
            // the fuel-type matches in both branches below.
            var vehicleModels = this.BREObject.SelectLookupExternalCollection(vehicleClass, LookupExternalCollection.VehicleModelCentracs, Guid.Empty, false)
                .GetItems<DOLookupExternal>(lookupExternal => lookupExternal.ParentId == Guid.Empty);
            // The branch runs when the body holds the literal marker or any door token, matched
            // case-insensitively, so "5d" counts the same as "5D".
            if (vehicleBody.Contains("BrandtoReplace", StringComparison.InvariantCultureIgnoreCase) ||
                new[] { "3D", "5D", "4D", "2D" }.Any(x => vehicleBody.Contains(x, StringComparison.InvariantCultureIgnoreCase)))
            {
                var hasDoors = false;
                // This re-tests the same four tokens, so hasDoors is false only when the branch
                // was entered through the literal marker alone.
                foreach (var vehicleBodyTest in new[] { "3D", "5D", "4D", "2D" })
                {
                    if (vehicleBody.Contains(vehicleBodyTest, StringComparison.InvariantCultureIgnoreCase))
                    {
                        hasDoors = true;
                        break;
                    }
                }
                if (hasDoors)
                {
                    vehicleFuelType = vehicleModels.GetFirstItem<DOLookupExternal>(s => s.Description.Contains("RWDSP Pick-up 2WD")); //Ranger
                }
                else
                {
                    vehicleFuelType = vehicleModels.GetFirstItem<DOLookupExternal>(s => s.Description.Contains("RWDSC Pick-up 2WD")); //Ranger
                }

                // Empty entries are dropped, so repeated spaces do not produce empty hints; "A  4D
                // B" yields the three hints "A", "4D" and "B".
                var vehicleHints = vehicleBody.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var vehicleHint in vehicleHints)
                {
                    // Each word has these substrings removed before it is looked up; a word equal
                    // to the literal marker is skipped entirely.
                    var hint = vehicleHint.Replace("LT", string.Empty).Replace("XLT", string.Empty).Replace("XL", string.Empty).Replace("SUPA", string.Empty);
                    if (!hint.Equals("BrandtoReplace", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // The model test must come before the make test. The first word that
                        // matches fills the make, and only a later word can fill the model; if the
                        // two tests were swapped, one word could fill both.
                        if (vehicleMake != null && vehicleModel == null)
                        {
                            vehicleModel = this.BREObject.SelectLookupExternal(vehicleClass, LookupExternalCollection.VehicleMakesCentracs, hint);
                        }
                        if (vehicleMake == null)
                        {
                            vehicleMake = this.BREObject.SelectLookupExternal(vehicleClass, LookupExternalCollection.VehicleMakesCentracs, hint);
                        }
                    }
                }
                if (vehicleMake != null)
                {
                    // When a make was found but no later word gave a model, the model falls back
                    // to the first matching entry among items whose Code is the Ford manufacturer
                    // value. Makes whose Code is "30" skip this fallback.
                    if (vehicleMake.Code != 30.ToString() && vehicleModel == null)
                    {
                        var unknownFordVehicleModels = this.BREObject.SelectLookupExternalCollection(vehicleClass, LookupExternalCollection.VehicleMakesCentracs, Guid.Empty, false)
                            .GetItems<DOLookupExternal>(lookupExternal => lookupExternal.Code == Convert.ToInt32(VehicleManufacturer.Ford).ToString());
                        vehicleModel = unknownFordVehicleModels.GetFirstItem<DOLookupExternal>(s => s.Description.Contains("RWDSP Pick-up 2WD")); //Ranger
                    }
                }
            }
            // Reached when the branch above did not run or no word matched. The whole body text is
            // then looked up, and the result's Code is converted with Convert.ToInt32, which
            // throws if the Code is not numeric.
            if (vehicleMake == null)
            {
                vehicleMake = this.BREObject.SelectLookupExternal(vehicleClass, LookupExternalCollection.VehicleMakesCentracs, vehicleBody);
                if (vehicleMake != null)
                {
                    // ULP91, ULP95, ULP98 and Hybrid all map to the "ULP" entry, and Diesel maps
                    // to the "Diesel" entry; any other value leaves vehicleFuelType null.
                    switch ((VehicleFuelType)Convert.ToInt32(vehicleMake.Code))
                    {
                        case VehicleFuelType.ULP91:
                        case VehicleFuelType.ULP95:
                        case VehicleFuelType.ULP98:
                        case VehicleFuelType.Hybrid:
                            vehicleFuelType = vehicleModels.GetFirstItem<DOLookupExternal>(s => s.Name == "ULP");
                            break;

                        case VehicleFuelType.Diesel:
                            vehicleFuelType = vehicleModels.GetFirstItem<DOLookupExternal>(s => s.Name == "Diesel");
                            break;
                    }
                }
            }
            return (vehicleMake, vehicleModel, vehicleFuelType);
        }
        /// <summary>
        /// Passes forceReload as false, so the 60-day age check always applies through this
        /// overload.
        /// </summary>
        private void LoadCarRego(DOVehicle vehicle, string regoXml, XmlDocument xmlData, bool showMessages)
        {
            LoadCarRego(vehicle, regoXml, xmlData, showMessages, false);
        }

        private void LoadCarRego(DOVehicle vehicle, string regoXml, XmlDocument xmlData, bool showMessages, bool forceReload)
        {
            // If the root has no CarRego child, carRego is null and every helper below returns its
            // default value.
            var carRego = xmlData.DocumentElement.SelectSingleNode("CarRego");

            var utcNow = DAObject.CurrentDateTime;

            // A missing or unparseable CreatedDate becomes GeneralConstants.MinimumDate, so such
            // data always counts as stale unless forceReload is set.
            var currentDateTime = GetChildNodeDateTime(carRego, "CreatedDate", GeneralConstants.MinimumDate);
            // For example, data created 61 days before DAObject.CurrentDateTime fails the test,
            // while data created 59 days before passes.
            if (!forceReload && currentDateTime.AddDays(60) < utcNow)
            {
                // With showMessages set, stale data is skipped silently and the vehicle is left
                // unchanged; otherwise the caller gets a ValidationException.
                if (showMessages) return;

                throw new ValidationException("Vehicle registration details are more than 60 days old, vehicle has not been checked");
            }

            LoadCarRegoData(vehicle, carRego, currentDateTime);
        }

        /// <summary>
        /// Missing elements read as empty strings, so every substring test below then yields false.
        /// </summary>
        private void LoadCarRegoData(DOVehicle vehicle, XmlNode carRego, DateTime carRegoDate)
        {
            vehicle.CarCheckRef = GetChildNode(carRego, "ReportId", string.Empty);
            vehicle.CarCheckDate = carRegoDate;

            var carRegoStolen = GetChildNode(carRego, "StatusOfVehicle", string.Empty);
            // The flag is set when the text contains "Stolen" anywhere, ignoring case.
            vehicle.PurchaseFlagsCarCheckStolen = (carRegoStolen.IndexOf("Stolen", StringComparison.InvariantCultureIgnoreCase) >= 0);

            var securityInterest = GetChildNode(carRego, "SecurityInterestsExist", string.Empty);
            var moneyOwing = GetChildNode(carRego, "MoneyOwingExists", string.Empty);

            // Text in either element sets both flags. The else branch clears only the money-owing
            // flag, so PurchaseFlagsHasSecurityInterest keeps whatever value it already had.
            if (securityInterest.Length > 0 || moneyOwing.Length > 0)
            {
                vehicle.PurchaseFlagsCarCheckMoneyOwing = true;
                vehicle.PurchaseFlagsHasSecurityInterest = true;
            }
            else
            {
                vehicle.PurchaseFlagsCarCheckMoneyOwing = false;
            }

            var securityInterestAdd = GetChildNode(carRego, "SecurityInterestsAdditionalExist", string.Empty);
            var moneyOwingAdd = GetChildNode(carRego, "MoneyOwingAdditionalExists", string.Empty);

            // These are true when the element has any text at all, whatever that text says.
            vehicle.TemporaryFieldBoolean1 = securityInterestAdd.Length > 0;
            vehicle.TemporaryFieldBoolean2 = moneyOwingAdd.Length > 0;

            var carRegoExportedOrDamaged = GetChildNode(carRego, "ExportedOrDamaged", string.Empty);
            vehicle.PurchaseFlagsCarCheckDamagedImport = (carRegoExportedOrDamaged.IndexOf("Stolen", StringComparison.InvariantCultureIgnoreCase) >= 0);

            var carRegoReRegistered = GetChildNode(carRego, "ReRegistered", string.Empty);

            var regDate = GetChildNodeDateTime(carRego, "RegDateStart", GeneralConstants.MinimumDate);
            var regDateEnd = GetChildNodeDateTime(carRego, "RegDateEnd", GeneralConstants.MinimumDate);

            // Only calendar dates are compared, so a start and end on the same day at different
            // times do not count as re-registered. When both dates are missing, both are
            // MinimumDate, so only the ReRegistered text can set the flag.
            if (carRegoReRegistered.IndexOf("true", StringComparison.InvariantCultureIgnoreCase) >= 0 || regDate.Date != regDateEnd.Date)
            {
                vehicle.PurchaseFlagsCarCheckReRegistered = true;
            }
            else
            {
                vehicle.PurchaseFlagsCarCheckReRegistered = false;
            }
        }
        public void LodgeVehicleBackgroundCheck(DOVehicle vehicle)
        {
            // Sends the trimmed RegNo or VIN; when both are blank, null is passed on to the
            // service.
            var vehicleToCheck = LodgeVehicleBackgroundCheckValue(vehicle);
            Service.LodgeVehicleBackgroundCheck(vehicleToCheck);
        }
        public void CarcheckTrainingComplete()
        {
            var dbagentUser = BRCObject.SelectUser(CurrentUserSession.OwnerId);
            // The stored DZUsername is decrypted with the session's key, and the plain username is
            // what the service receives.
            var username = Hashing.Decrypt(dbagentUser.DZUsername, CurrentUserSession.EncryptionKey);
            Service.CarcheckTrainingComplete(username);
        }
        public void ValidateVehicle(DOVehicle vehicle)
        {
            // Only checks that an identifier exists; no service call is made here.
            var vehicleToCheck = LodgeVehicleBackgroundCheckValue(vehicle);
            if (vehicleToCheck == null)
            {
                throw new ValidationException("Vehicle must have a Rego or VIN");
            }
        }

        private DOLookupExternal VehicleClassLookupExternal(string vehicle)
        {
            // Only Description is set; every other property of the lookup keeps its default.
            var vehicleLookup = new DOLookupExternal();
            vehicleLookup.Description = vehicle;
            return vehicleLookup;
        }

        /// <summary>
        /// RegNo takes precedence over VIN, and a value of only whitespace counts as absent. Both
        /// properties must be non-null, because Trim is called on each.
        /// </summary>
        private string LodgeVehicleBackgroundCheckValue(DOVehicle vehicle)
        {
            if (vehicle.RegNo.Trim().Length > 0) return vehicle.RegNo.Trim();
            if (vehicle.VIN.Trim().Length > 0) return vehicle.VIN.Trim();
            return null;
        }

        private string GetChildNode(XmlNode parent, string childNodeName)
        {
            return GetChildNode(parent, childNodeName, string.Empty);
        }

        private string GetChildNode(XmlNode parent, string childNodeName, string defaultValue)
        {
            // SelectSingleNode takes an XPath relative to parent, so a plain name matches the
            // first direct child with that name.
            var childNode = parent != null ? parent.SelectSingleNode(childNodeName) : null;
            if (childNode != null)
            {
                // When the child has several child nodes, only the first one's text is used; for
                // <A>text<B>x</B></A> the result is "text" rather than "textx".
                if (childNode.ChildNodes.Count > 1)
                {
                    return childNode.FirstChild.InnerText;
                }
                return childNode.InnerText;
            }
            return defaultValue;
        }

        private string GetChildNodeAttribute(XmlNode parent, string childNodeName, string attributeName, string defaultValue)
        {
            var childNode = parent != null ? parent.SelectSingleNode(childNodeName) : null;
            if (childNode != null)
            {
                // The attribute is looked up by name; when either the child or the attribute is
                // missing, the default is returned.
                var attribute = childNode.Attributes[attributeName];
                if (attribute != null)
                {
                    return attribute.InnerText;
                }
            }
            return defaultValue;
        }

        protected int GetChildNodeInt(XmlNode parent, string childNodeName, int defaultValue)
        {
            var nodeValue = GetChildNode(parent, childNodeName);
            if (nodeValue != null)
            {
                // Removing "km" lets mileage text parse: "123km" gives 123, and "123 km" gives
                // "123 ", which int.TryParse still accepts because surrounding white space is
                // allowed.
                nodeValue = nodeValue.Replace("km", string.Empty);
            }

            var intValue = 0;
            // A missing node yields an empty string, which fails TryParse and returns
            // defaultValue.
            if (int.TryParse(nodeValue, out intValue))
            {
                return intValue;
            }
            return defaultValue;
        }

        private int GetChildNodeInt(XmlNode parent, string childNodeName, string attributeName, int defaultValue)
        {
            // A missing attribute comes back as defaultValue.ToString(), which parses back to the
            // same default.
            var nodeValue = GetChildNodeAttribute(parent, childNodeName, attributeName, defaultValue.ToString());
            if (nodeValue != null)
            {
                nodeValue = nodeValue.Replace("km", string.Empty);
            }

            var intValue = 0;
            if (int.TryParse(nodeValue, out intValue))
            {
                return intValue;
            }
            return defaultValue;
        }

        protected decimal GetChildNodeDecimal(XmlNode parent, string childNodeName, decimal defaultValue)
        {
            var nodeValue = GetChildNode(parent, childNodeName);
            if (nodeValue != null)
            {
                nodeValue = nodeValue.Replace("km", string.Empty);
            }

            var decimalValue = default(decimal);
            // decimal.TryParse uses the current thread culture, so the decimal separator it
            // accepts depends on that culture.
            if (decimal.TryParse(nodeValue, out decimalValue))
            {
                return decimalValue;
            }
            return defaultValue;
        }

        protected DateTime GetChildNodeDateTime(XmlNode parent, string childNodeName, DateTime defaultValue)
        {
            var nodeValue = GetChildNode(parent, childNodeName);

            var dateTimeValue = DateTime.MinValue;
            // Parsing uses the current culture; empty or unparseable text returns defaultValue
            // rather than DateTime.MinValue.
            if (DateTime.TryParse(nodeValue, out dateTimeValue))
            {
                return dateTimeValue;
            }
            return defaultValue;
        }
        #endregion

        #region Storage Account

        public string GetStorageContainerToken()
        {
            var configContainer = this.BREObject.SelectConfigContainer();
            // Unlike the other token getters, this one throws when storage is disabled in the
            // general config.
            if (!configContainer.ConfigGeneral.StorageEnable) throw new ValidationException("Storage Account is not enabled");
            if (string.IsNullOrEmpty(configContainer.ConfigGeneral.StorageToken))
            {
                // The token is created once and saved with the config container, so later calls
                // return the stored value without calling Service.
                configContainer.ConfigGeneral.StorageToken = Service.CreateStorageAccount();
                this.BREObject.SaveConfigContainer(null, configContainer, false);
            }
            return configContainer.ConfigGeneral.StorageToken;
        }
        public string GetStorageContainerTokenMarketing()
        {
            var configContainer = this.BREObject.SelectConfigContainer();
            // No StorageEnable check is made here; a token is created and saved only when the
            // stored one is empty.
            if (string.IsNullOrEmpty(configContainer.ConfigGeneral.StorageTokenMarketing))
            {
                configContainer.ConfigGeneral.StorageTokenMarketing = Service.CreateStorageAccountMarketing();
                this.BREObject.SaveConfigContainer(null, configContainer, false);
            }
            return configContainer.ConfigGeneral.StorageTokenMarketing;
        }
        public string GetStorageContainerTokenSignature()
        {
            var configContainer = this.BREObject.SelectConfigContainer();
            // Follows the same create-once-then-save pattern, using the signature token field.
            if (string.IsNullOrEmpty(configContainer.ConfigGeneral.StorageTokenSignature))
            {
                configContainer.ConfigGeneral.StorageTokenSignature = Service.CreateStorageAccountSignature();
                this.BREObject.SaveConfigContainer(null, configContainer, false);
            }
            return configContainer.ConfigGeneral.StorageTokenSignature;
        }
        public string GetStorageContainerTokenPublic()
        {
            var configContainer = this.BREObject.SelectConfigContainer();
            // Follows the same create-once-then-save pattern, using the public token field.
            if (string.IsNullOrEmpty(configContainer.ConfigGeneral.StorageTokenPublic))
            {
                configContainer.ConfigGeneral.StorageTokenPublic = Service.CreateStorageAccountPublic();
                this.BREObject.SaveConfigContainer(null, configContainer, false);
            }
            return configContainer.ConfigGeneral.StorageTokenPublic;
        }
        public string CreateStorageAccount()
        {
            // Asks Service for a new account on each call and does not store the result in the
            // config.
            return Service.CreateStorageAccount();
        }
        public string CreateStorageAccountBlobSharedAccessSignature(string blobReference, int minutesExpiry)
        {
            // blobReference and minutesExpiry are forwarded unchanged to the service.
            return Service.CreateStorageAccountBlobSharedAccessSignature(blobReference, minutesExpiry);
        }
        public string CreateStorageAccountPublicBlobSharedAccessSignature(string blobReference, int minutesExpiry)
        {
            // Same pass-through as above, but uses the public storage account.
            return Service.CreateStorageAccountPublicBlobSharedAccessSignature(blobReference, minutesExpiry);
        }
        #endregion

        #region Product Order

        public string GetSaleProductDisclaimer(DOSaleProduct saleProduct)
        {
            var sale = saleProduct.Sale;
            var product = saleProduct.Product;

            // The sale and the product are taken from saleProduct itself before the overload is
            // called.
            return GetSaleProductDisclaimer(sale, product, saleProduct);
        }
        private string GetSaleProductDisclaimer(DOSale sale, DOProduct product, DOSaleProduct saleProduct)
        {
            // The order type is resolved for every product, even those that end up returning null
            // below.
            var productOrderType = GetProviderProductOrderType(product.ProductRefEnum);

            if (product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Autosure_Breakdown ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Protecta_Breakdown ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Mainstream_Breakdown ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Quest_Breakdown ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_AutosureV2_Breakdown ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Autosure_Lifestyle ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Protecta_Lifestyle ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Mainstream_Lifestyle ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Quest_Lifestyle ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_AutosureV2_Lifestyle ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Autosure_Payment ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Protecta_Payment ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Mainstream_Payment ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Quest_Payment ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_AutosureV2_Payment ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Autosure_Equity ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Protecta_Equity ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Mainstream_Equity ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Quest_Equity ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_AutosureV2_Equity ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Protecta_VehicleInsurance ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Quest_VehicleInsurance)
            {
                // The company is loaded on demand and assigned to the sale, so later calls on the
                // same sale reuse it.
                if (sale.Company == null)
                {
                    sale.Company = BRCObject.SelectDealership(sale.CompanyId);
                }
                // The company's Reference identifies the dealership to the disclosure service.
                return Service.ProductOrderGetResponsibleLendingDisclosureStatement(productOrderType, sale.Company.Reference);
            }
            // Null means the product has no disclosure, which is not the same as an empty
            // statement.
            return null;
        }

        public List<string> GetSaleProductExclusions(DOSaleProduct saleProduct)
        {
            var sale = saleProduct.Sale;
            var product = saleProduct.Product;
            // Prefers the first sale-type vehicle and falls back to the sale's
            // PrimarySaleVehicle.
            var vehicleSale = saleProduct.Sale.SaleVehicles.GetFirstItem<DOSaleVehicle>(svw => svw.SaleVehicleType == SaleVehicleType.Sale);
            // If the sale has no sale-type vehicle, the vehicle may be whatever PrimarySaleVehicle
            // holds, including null.
            var vehicle = (vehicleSale != null) ? vehicleSale.Vehicle : saleProduct.Sale.PrimarySaleVehicle;
            return GetSaleProductExclusions(sale, product, saleProduct, vehicle);
        }
        private List<string> GetSaleProductExclusions(DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle vehicle)
        {
            var productOrderType = GetProviderProductOrderType(product.ProductRefEnum);

            if (product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Autosure_Breakdown ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Protecta_Breakdown ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Mainstream_Breakdown ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Quest_Breakdown ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_AutosureV2_Breakdown ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Autosure_Lifestyle ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Protecta_Lifestyle ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Mainstream_Lifestyle ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Quest_Lifestyle ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_AutosureV2_Lifestyle ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Autosure_Payment ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Protecta_Payment ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Mainstream_Payment ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Quest_Payment ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_AutosureV2_Payment ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Autosure_Equity ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Protecta_Equity ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Mainstream_Equity ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Quest_Equity ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_AutosureV2_Equity ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Protecta_VehicleInsurance ||
                product.ProductRefEnum == ProductRefEnum.InsSupElbelio_Quest_VehicleInsurance)
            {
                if (sale.Company == null)
                {
                    sale.Company = BRCObject.SelectDealership(sale.CompanyId);
                }
                // A fresh order is built in Quote status and filled from the sale, vehicle and
                // product before the exclusions are requested, so the result depends on that
                // populated data.
                var productOrder = Service.CreateProductOrder(productOrderType);
                PopulateProductOrder(productOrder, sale, vehicle, product, saleProduct, ProductOrderStatus.Quote);
                return Service.ProductOrderGetProductExclusions(productOrder).ToList();
            }
            // Callers must tell this null, meaning the product is not in the list, apart from an
            // empty list of exclusions.
            return null;
        }

        public DTIProductQuote RegisterSaleProduct(DOSaleProduct saleProduct, WorkflowAction workflowAction)
        {
            var sale = saleProduct.Sale;
            var product = saleProduct.Product;

            // Unlike GetSaleProductExclusions, there is no fallback to PrimarySaleVehicle, so
            // vehicle is null when the sale has no sale-type vehicle.
            var vehicleSale = sale.SaleVehicles.GetFirstItem<DOSaleVehicle>(svw => svw.SaleVehicleType == SaleVehicleType.Sale);
            var vehicle = (vehicleSale != null) ? vehicleSale.Vehicle : null;

            return RegisterSaleProduct(saleProduct, sale, product, vehicle, workflowAction);
        }
        #endregion
    }
}
