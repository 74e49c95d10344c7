/*
 * Gives callers holding a user session one entry point to a broad set of dealer-facing operations.
 * These cover reference lists, account and user registration, vehicle search and browsing, check
 * and trader acquisition reports, sale product registration and validation, Total360 files, and
 * insurance product option lists. Every public method forwards its arguments unchanged to a single
 * BRDealerzone rules object and returns its result, so no validation or error handling happens at
 * this layer. The rules object is created on first use from the facade's CurrentUserSession and
 * reused afterwards. This ties every call on one facade instance to the same session and the same
 * rules object.
 */
using System.Collections.Generic;
using GarveRo.Core.BusinessFacade;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.DTI;

namespace Welvorio.Package.Core.BusinessFacade
{
    public class BFDealerzone : BFBase
    {
        /// <summary>
        /// Stays null until the BRDealerzone property is first read; use the property, since the
        /// field may not be built yet.
        /// </summary>
        private BRDealerzone _brDealerzone;
        public BFDealerzone(UserSessionContextBase userSession) : base(userSession)
        {
        }

        /// <summary>
        /// Lazy accessor behind every public method: the first read creates the rules object with
        /// the current session, and later reads return the same instance.
        /// </summary>
        private BRDealerzone BRDealerzone
        {
            get
            {
                if (_brDealerzone == null)
                {
                    _brDealerzone = new BRDealerzone(this.CurrentUserSession);
                }
                return _brDealerzone;
            }
        }

        /// <summary>
        /// Parameterless call returning BRDealerzone's string; calling it still forces the lazy
        /// rules object to be built.
        /// </summary>
        public string HelloWorld()
        {
            return (BRDealerzone.HelloWorld());
        }
        /// <summary>
        /// Parameterless lookup lists, each returning the DOBaseCollection that BRDealerzone gives
        /// back, with no filtering or copying here.
        /// </summary>
        public DOBaseCollection GetCountries()
        {
            return (BRDealerzone.GetCountries());
        }
        public DOBaseCollection GetDealershipRegions()
        {
            return (BRDealerzone.GetDealershipRegions());
        }
        public DOBaseCollection GetRegionsForAdvancedSearch()
        {
            return (BRDealerzone.GetRegionsForAdvancedSearch());
        }
        public DOBaseCollection GetMakes()
        {
            return (BRDealerzone.GetMakes());
        }
        public DOBaseCollection GetBodyStyles()
        {
            return (BRDealerzone.GetBodyStyles());
        }
        public DOBaseCollection GetYears()
        {
            return (BRDealerzone.GetYears());
        }
        public DOBaseCollection GetPrices()
        {
            return (BRDealerzone.GetPrices());
        }

        /// <summary>
        /// Login takes no arguments, so its input can only come from state BRDealerzone already
        /// holds, such as the session it was built with.
        /// </summary>
        public void Login()
        {
            BRDealerzone.Login();
        }
        public DODealerzoneAccount GetDealerzoneAccount()
        {
            return (BRDealerzone.GetDealerzoneAccount());
        }
        /// <summary>
        /// Returns a DODealerzoneAccount of the type RegisterDealerzoneAccount below accepts; the
        /// facade does not link the two calls itself.
        /// </summary>
        public DODealerzoneAccount CreateDealerzoneAccount()
        {
            return (BRDealerzone.CreateDealerzoneAccount());
        }
        public void RegisterDealerzoneAccount(DODealerzoneAccount dzAccount)
        {
            BRDealerzone.RegisterDealerzoneAccount(dzAccount);
        }
        public string RegisterDorsaFenUser()
        {
            return (BRDealerzone.RegisterDorsaFenUser());
        }
        /// <summary>
        /// isNewUser is forwarded as is, and SaveUser returns a DOContactBase rather than a
        /// DODealerzoneUser.
        /// </summary>
        public DODealerzoneUser CreateUser(bool isNewUser)
        {
            return (BRDealerzone.CreateUser(isNewUser));
        }
        public DOContactBase SaveUser(DODealerzoneUser dzUser)
        {
            return (BRDealerzone.SaveUser(dzUser));
        }

        /// <summary>
        /// All filters are passed through without range checks. A yearFrom above yearTo or a
        /// priceFrom above priceTo reaches BRDealerzone unchanged, as do zero ids and an empty or
        /// null query.
        /// </summary>
        public DOBaseCollection GetVehicles(string query, int regionId, int makeId, int bodyStyleId, int yearFrom, int yearTo, decimal priceFrom, decimal priceTo)
        {
            return (BRDealerzone.GetVehicles(query, regionId, makeId, bodyStyleId, yearFrom, yearTo, priceFrom, priceTo));
        }
        public void BrowseVehicle(DODealerzoneVehicle dzVehicle)
        {
            BRDealerzone.BrowseVehicle(dzVehicle);
        }
        /// <summary>
        /// Both out values are whatever BRDealerzone assigns; the facade neither reads nor keeps
        /// them.
        /// </summary>
        public void GetAccountData(int customerNo, string username, string password, out string encryptionKey, out string connectionString)
        {
            BRDealerzone.GetAccountData(customerNo, username, password, out encryptionKey, out connectionString);
        }

        /// <summary>
        /// Three parameterless pricing lists, one for each check type named, returned unchanged.
        /// </summary>
        public DOBaseCollection GetVehicleCheckPricing()
        {
            return (BRDealerzone.GetVehicleCheckPricing());
        }
        public DOBaseCollection GetTraderAcquisitionPricing()
        {
            return (BRDealerzone.GetTraderAcquisitionPricing());
        }
        public DOBaseCollection GetBackgroundCheckPricing()
        {
            return (BRDealerzone.GetBackgroundCheckPricing());
        }

        public void BrowseCheck(DOVehicle vehicle)
        {
            BRDealerzone.BrowseCheck(vehicle);
        }
        /// <summary>
        /// The DOVehicle and plateOrVin overloads below are parallel entry points. Each forwards to
        /// the matching BRDealerzone overload, so a caller holding only a plateOrVin string need
        /// not build a DOVehicle.
        /// </summary>
        public DOLookupExternal GetBasicVehicleData(DOVehicle vehicle)
        {
            return (BRDealerzone.GetBasicVehicleData(vehicle));
        }
        public DOLookupExternal FindExistingCheck(DOVehicle vehicle)
        {
            return (BRDealerzone.FindExistingCheck(vehicle));
        }
        public DOLookupExternal FindExistingCheck(string plateOrVin)
        {
            return (BRDealerzone.FindExistingCheck(plateOrVin));
        }
        public DOLookupExternal FindExistingTraderAcquisition(DOVehicle vehicle)
        {
            return (BRDealerzone.FindExistingTraderAcquisition(vehicle));
        }
        public DOLookupExternal FindExistingTraderAcquisition(string plateOrVin)
        {
            return (BRDealerzone.FindExistingTraderAcquisition(plateOrVin));
        }
        /// <summary>
        /// Takes vehicleCheckFullMeta together with either the vehicle or a plateOrVin string and
        /// returns the report as a DOLookupExternal.
        /// </summary>
        public DOLookupExternal GenerateVehicleCheckReport(DOLookupExternal vehicleCheckFullMeta, DOVehicle vehicle)
        {
            return (BRDealerzone.GenerateVehicleCheckReport(vehicleCheckFullMeta, vehicle));
        }
        public DOLookupExternal GenerateVehicleCheckReport(DOLookupExternal vehicleCheckFullMeta, string plateOrVin)
        {
            return (BRDealerzone.GenerateVehicleCheckReport(vehicleCheckFullMeta, plateOrVin));
        }
        public DOBaseCollection GetTraderAcquisitionReversalTypes()
        {
            return (BRDealerzone.GetTraderAcquisitionReversalTypes());
        }
        /// <summary>
        /// reversalType is a plain int with no check here that it matches an entry
        /// GetTraderAcquisitionReversalTypes lists.
        /// </summary>
        public DOLookupExternal PerformTraderAcquisitionReversal(string traderAcquisitionReference, int reversalType, string reversalDescription)
        {
            return (BRDealerzone.PerformTraderAcquisitionReversal(traderAcquisitionReference, reversalType, reversalDescription));
        }
        /// <summary>
        /// The three overloads add the vehicle and then the populateBackgroundCheck flag. Each
        /// forwards to the BRDealerzone overload with the same parameters, so any defaults for
        /// omitted arguments are chosen there.
        /// </summary>
        public DOLookupExternal DownloadCheck(string reportReference)
        {
            return (BRDealerzone.DownloadCheck(reportReference));
        }
        public DOLookupExternal DownloadCheck(string reportReference, DOVehicle vehicle)
        {
            return (BRDealerzone.DownloadCheck(reportReference, vehicle));
        }
        public DOLookupExternal DownloadCheck(string reportReference, DOVehicle vehicle, bool populateBackgroundCheck)
        {
            return (BRDealerzone.DownloadCheck(reportReference, vehicle, populateBackgroundCheck));
        }
        /// <summary>
        /// suppressBackgroundInfoException is forwarded; any exception BRDealerzone lets out passes
        /// straight through this method.
        /// </summary>
        public void DownloadCheckBackgroundInformation(string reportReference, DOVehicle vehicle, bool suppressBackgroundInfoException)
        {
            BRDealerzone.DownloadCheckBackgroundInformation(reportReference, vehicle, suppressBackgroundInfoException);
        }
        public void CarcheckTrainingComplete()
        {
            BRDealerzone.CarcheckTrainingComplete();
        }
        public void LodgeVehicleBackgroundCheck(DOVehicle vehicle)
        {
            BRDealerzone.LodgeVehicleBackgroundCheck(vehicle);
        }

        // Products
        public string GetSaleProductDisclaimer(DOSaleProduct saleProduct)
        {
            // Each product method takes a DOSaleProduct, or a collection of them, and forwards it
            // with no change.
            return (BRDealerzone.GetSaleProductDisclaimer(saleProduct));
        }
        public List<string> GetSaleProductExclusions(DOSaleProduct saleProduct)
        {
            return (BRDealerzone.GetSaleProductExclusions(saleProduct));
        }
        /// <summary>
        /// Single and collection forms both return one DTIProductQuote, and both carry the caller's
        /// WorkflowAction through.
        /// </summary>
        public DTIProductQuote RegisterSaleProduct(DOSaleProduct saleProduct, WorkflowAction workflowAction)
        {
            return BRDealerzone.RegisterSaleProduct(saleProduct, workflowAction);
        }
        public DTIProductQuote RegisterSaleProducts(DOBaseCollection saleProducts, WorkflowAction workflowAction)
        {
            return BRDealerzone.RegisterSaleProducts(saleProducts, workflowAction);
        }
        /// <summary>
        /// A second GetValidationRequirements overload further down is keyed by ProductClass
        /// instead of a sale product and workflow action.
        /// </summary>
        public DOConfigForm GetValidationRequirements(DOSaleProduct saleProduct, WorkflowAction workflowAction)
        {
            return BRDealerzone.GetValidationRequirements(saleProduct, workflowAction);
        }
        public string GetSaleProductDocumentName(DOSaleProduct saleProduct)
        {
            return BRDealerzone.GetSaleProductDocumentName(saleProduct);
        }
        public string GetSaleProductsDocumentName(DOBaseCollection saleProducts, ProductOrderDocumentType docType)
        {
            // docType selects among ProductOrderDocumentType values for the collection form; the
            // single-product form above takes none.
            return BRDealerzone.GetSaleProductsDocumentName(saleProducts, docType);
        }
        /// <summary>
        /// Models take a make string, and variants take both make and model, each alongside the
        /// same sale product.
        /// </summary>
        public DOBaseCollection GetProductInsuranceCompanies(DOSaleProduct saleProduct)
        {
            return (BRDealerzone.GetProductInsuranceCompanies(saleProduct));
        }
        public DOBaseCollection GetProductFinanceCompanies(DOSaleProduct saleProduct)
        {
            return (BRDealerzone.GetProductFinanceCompanies(saleProduct));
        }
        public DOBaseCollection GetProductMakes(DOSaleProduct saleProduct)
        {
            return (BRDealerzone.GetProductMakes(saleProduct));
        }
        public DOBaseCollection GetProductModels(DOSaleProduct saleProduct, string make)
        {
            return (BRDealerzone.GetProductModels(saleProduct, make));
        }
        public DOBaseCollection GetProductVariants(DOSaleProduct saleProduct, string make, string model)
        {
            return (BRDealerzone.GetProductVariants(saleProduct, make, model));
        }

        /// <summary>
        /// A single decimal price with no inputs.
        /// </summary>
        public decimal GetSMSPrice()
        {
            return (BRDealerzone.GetSMSPrice());
        }

        // Total360
        public void PopulateVehicleTotal360(DOVehicle vehicle)
        {
            // Total360 methods take the vehicle, and all but PopulateVehicleTotal360 also take a
            // VehicleAttributeType choosing which file is uploaded, viewed or deleted.
            BRDealerzone.PopulateVehicleTotal360(vehicle);
        }
        public void UploadTotal360File(DOVehicle vehicle, VehicleAttributeType attribType, byte[] fileBytes)
        {
            // fileBytes holds the whole file in memory, and no size check happens before
            // forwarding.
            BRDealerzone.UploadTotal360File(vehicle, attribType, fileBytes);
        }
        public string GetTotal360ViewerUrl(DOVehicle vehicle, VehicleAttributeType attribType)
        {
            return(BRDealerzone.GetTotal360ViewerUrl(vehicle, attribType));
        }
        public void DeleteTotal360File(DOVehicle vehicle, VehicleAttributeType attribType)
        {
            BRDealerzone.DeleteTotal360File(vehicle, attribType);
        }

        // Insurance Products
        public string BuildAutosureLegacySupplierName()
        {
            return (this.BRDealerzone.BuildAutosureLegacySupplierName());
        }
        public DOContactBase GetInsuranceProductSupplier(ProductRefEnum productRefEnum)
        {
            // Supplier lookup is keyed by ProductRefEnum and returned as a contact.
            return (this.BRDealerzone.GetInsuranceProductSupplier(productRefEnum));
        }
        public void RefreshInsuranceProducts(DOContactBase salesPerson)
        {
            // Returns nothing; its effects are left entirely to BRDealerzone.
            this.BRDealerzone.RefreshInsuranceProducts(salesPerson);
        }
        public DOConfigForm GetValidationRequirements(ProductClass productClass)
        {
            return (this.BRDealerzone.GetValidationRequirements(productClass));
        }
        public string ValidateVehicle(DOVehicle vehicle, DOSale sale, DOConfigForm validationReqs)
        {
            // Returns a string rather than a bool; validationReqs is a DOConfigForm, the type both
            // GetValidationRequirements overloads return.
            return (this.BRDealerzone.ValidateVehicle(vehicle, sale, validationReqs));
        }
        public DOBaseCollection GetExistingProducts(bool includeInactive)
        {
            // includeInactive is forwarded, so whether inactive products are filtered out is
            // decided by BRDealerzone.
            return (this.BRDealerzone.GetExistingProducts(includeInactive));
        }
        public string GetInsurancePrefix()
        {
            return (this.BRDealerzone.GetInsurancePrefix());
        }
        public string GetInsuranceProductShortname(ProductClass productClass)
        {
            return (this.BRDealerzone.GetInsuranceProductShortname(productClass));
        }
        public string BuildInsuranceProductDescription(DOBaseCollection insuranceProducts)
        {
            // Builds one description string from a collection of insurance products.
            return (this.BRDealerzone.BuildInsuranceProductDescription(insuranceProducts));
        }
        public DOBaseCollection GetInsuranceProductLicenceTypes(ProductRefEnum productRef, DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle vehicle)
        {
            // This getter and the ones after it share the same five parameters, passed in the same
            // order, and the facade checks none of them for null.
            return (this.BRDealerzone.GetInsuranceProductLicenceTypes(productRef, sale, product, saleProduct, vehicle));
        }
        public DOBaseCollection GetInsuranceProductLicenceYears(ProductRefEnum productRef, DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle vehicle)
        {
            return (this.BRDealerzone.GetInsuranceProductLicenceYears(productRef, sale, product, saleProduct, vehicle));
        }
        public DOBaseCollection GetInsuranceProductGaragingAreas(ProductRefEnum productRef, DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle vehicle)
        {
            return (this.BRDealerzone.GetInsuranceProductGaragingAreas(productRef, sale, product, saleProduct, vehicle));
        }
        public DOBaseCollection GetInsuranceProductParkingTypes(ProductRefEnum productRef, DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle vehicle)
        {
            return (this.BRDealerzone.GetInsuranceProductParkingTypes(productRef, sale, product, saleProduct, vehicle));
        }
        public DOBaseCollection GetInsuranceProductVehicleIntendedUseTypes(ProductRefEnum productRef, DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle vehicle)
        {
            return (this.BRDealerzone.GetInsuranceProductVehicleIntendedUseTypes(productRef, sale, product, saleProduct, vehicle));
        }
        public DOBaseCollection GetInsuranceProductGeneralQuestions(ProductRefEnum productRef, DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle vehicle)
        {
            return (this.BRDealerzone.GetInsuranceProductGeneralQuestions(productRef, sale, product, saleProduct, vehicle));
        }
        public DOBaseCollection GetInsuranceProductGeneralAnswers(ProductRefEnum productRef, DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle vehicle)
        {
            return (this.BRDealerzone.GetInsuranceProductGeneralAnswers(productRef, sale, product, saleProduct, vehicle));
        }
        public DOBaseCollection GetInsuranceProductLicenceCountries(ProductRefEnum productRef, DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle vehicle)
        {
            return (this.BRDealerzone.GetInsuranceProductLicenceCountries(productRef, sale, product, saleProduct, vehicle));
        }
        public DOBaseCollection GetInsuranceProductIncidentNumberLast12Months(ProductRefEnum productRef, DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle vehicle)
        {
            return (this.BRDealerzone.GetInsuranceProductIncidentNumberLast12Months(productRef, sale, product, saleProduct, vehicle));
        }
        public DOBaseCollection GetInsuranceProductIncidentNumberLast5Years(ProductRefEnum productRef, DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle vehicle)
        {
            return (this.BRDealerzone.GetInsuranceProductIncidentNumberLast5Years(productRef, sale, product, saleProduct, vehicle));
        }
        public DOBaseCollection GetInsuranceProductGenders(ProductRefEnum productRef, DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle vehicle)
        {
            return (this.BRDealerzone.GetInsuranceProductGenders(productRef, sale, product, saleProduct, vehicle));
        }
        public DOBaseCollection GetInsuranceProductPaymentMethods(ProductRefEnum productRef, DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle vehicle)
        {
            return (this.BRDealerzone.GetInsuranceProductPaymentMethods(productRef, sale, product, saleProduct, vehicle));
        }
        public DOBaseCollection GetInsuranceProductPaymentPeriods(ProductRefEnum productRef, DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle vehicle)
        {
            return (this.BRDealerzone.GetInsuranceProductPaymentPeriods(productRef, sale, product, saleProduct, vehicle));
        }
        public DTIProductOrderDirectDebitOptions GetInsuranceProductDirectDebitOptions(ProductRefEnum productRef, DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle vehicle)
        {
            // Unlike the other getters in this set, which return DOBaseCollection, this one
            // returns a typed DTIProductOrderDirectDebitOptions.
            return (this.BRDealerzone.GetInsuranceProductDirectDebitOptions(productRef, sale, product, saleProduct, vehicle));
        }
    }
}
