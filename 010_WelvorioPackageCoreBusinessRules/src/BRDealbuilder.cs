/*
 * Links a dealership's deal-building setup to an external finance application service through the
 * DorsaFen SDK. Construction may swap the session to a server identity and sets the process proxy
 * from the export spec. Helper rule objects and the data access object are then built lazily on
 * first use and reused. Config and insurance methods read dealership settings and filter active
 * protection products by class and preferred supplier. The finance methods build a client from the
 * extension spec and encrypted access keys, then submit a sale as an application, push documents
 * and registration changes, withdraw it, and clear the sale's link fields so the sale and the
 * remote application stay paired.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using DorsaFen.Api.Sdk.v1;
using static DorsaFen.Api.Sdk.v1.DataObjects.General.Enums;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.Common.Cryptography;
using DorsaFenSdk = DorsaFen.Api.Sdk.v1;
using ExtenSpecKey = Welvorio.Package.Core.DataObjects.ExtenSpecKey;
using Salutation = Welvorio.Package.Core.DataObjects.Salutation;
using Gender = Welvorio.Package.Core.DataObjects.Gender;

namespace Welvorio.Package.Core.BusinessRules
{
    public partial class BRDealbuilder : BRBase
    {
        /// <summary>
        /// Delegates to the two-argument constructor with no connection adapter, so the server API
        /// session switch and proxy setup below still run.
        /// </summary>
        public BRDealbuilder(UserSessionContextBase userSession)
            : this(userSession, null)
        {
        }

        /// <summary>
        /// For server API sessions this replaces the caller's session before anything else runs.
        /// Every helper created afterwards works as the server user under a dealership id, not as
        /// the caller.
        /// </summary>
        public BRDealbuilder(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter)
            : base(userSession, connectionAdapter)
        {
            if (userSession != null && userSession.UserInterface == UserInterface.serverAPI)
            {
                // The new session keeps the encryption key and connection string of the incoming
                // one but uses the server user and server dealership ids; SelectUser then reads
                // the owner of this new session.
                base.CurrentUserSession = new UserSessionContextBase(GeneralConstants.ServerUserId, GeneralConstants.ServerDealershipId, CurrentUserSession.EncryptionKey, CurrentUserSession.ConnectionString, UserInterface.serverAPI);
                var dOContactBase = SelectBRCompany().SelectUser(CurrentUserSession.OwnerId);
                // If that owner has a different parent, the session is rebuilt once more under
                // that parent dealership id, still as the server user.
                if (dOContactBase.ParentId != GeneralConstants.ServerDealershipId)
                {
                    base.CurrentUserSession = new UserSessionContextBase(GeneralConstants.ServerUserId, dOContactBase.ParentId, CurrentUserSession.EncryptionKey, CurrentUserSession.ConnectionString, UserInterface.serverAPI);
                }

                // check and create dealerzone user
                try
                {
                    // Runs only when the Dealbuilder extension spec has a non-empty account key.
                    // The owner is then read again, and a Dealerzone user is created when either
                    // stored credential is empty.
                    var dOExtenSpec = SelectBRInterface().SelectExtensionSpec(ExtenSpecKey.Dealbuilder);
                    if (dOExtenSpec.VehListParamAccountKey != Guid.Empty)
                    {
                        var dOContactBase2 = SelectBRCompany().SelectUser(CurrentUserSession.OwnerId);
                        if (dOContactBase2.DZUsername.Length == 0 || dOContactBase2.DZPassword.Length == 0)
                        {
                            // The email gets the first 8 characters of one new Guid and the
                            // password the first 8 of another, so each created user gets distinct
                            // generated values. ConfirmPassword is copied so the save sees
                            // matching entries.
                            var dODealerzoneUser = SelectBRDealerzone().CreateUser(isNewUser: true);
                            dODealerzoneUser.FirstName = "Dealbuilder";
                            dODealerzoneUser.LastName = "User";
                            dODealerzoneUser.EmailAddress = string.Format("dealbuilder+{0}@dealers.example", Guid.NewGuid().ToString().Substring(0, 8));
                            dODealerzoneUser.Password = Guid.NewGuid().ToString().Substring(0, 8);
                            dODealerzoneUser.ConfirmPassword = dODealerzoneUser.Password;
                            SelectBRDealerzone().SaveUser(dODealerzoneUser);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            // Reached even when the Dealerzone user check above failed, because that block
            // swallows every exception, including a failing lookup or save.
            InitializeInternal(userSession, connectionAdapter, null);

        }

        /// <summary>
        /// Unlike the other constructors, this one skips the server API session switch and the
        /// Dealerzone user check and goes straight to the proxy setup.
        /// </summary>
        public BRDealbuilder(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter, string azureStorageToken)
           : base(userSession, connectionAdapter)
        {

            InitializeInternal(userSession, connectionAdapter, azureStorageToken);

        }

        /// <summary>
        /// Works only from base.CurrentUserSession, so for server API sessions it sees the replaced
        /// session rather than the one passed to the constructor.
        /// </summary>
        private void InitializeInternal(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter, string azureStorageToken)
        {
            var allowProxy = true;
            // With an empty connection string no export spec is read, and the process proxy is
            // left as it is.
            if (base.CurrentUserSession.ConnectionString.Length > 0)
            {
                var dOExportSpec = SelectBRInterface().SelectExportSpec(ExtenSpecKey.Dealbuilder);
                if (dOExportSpec.PersistTypeHTTPDoNotUseDefaultProxy)
                {
                    allowProxy = false;
                }
            }

            if (allowProxy == false)
            {
                // DefaultWebProxy is a process-wide static, so clearing it affects every later
                // WebRequest in the process, not only this object. Nothing here sets it back when
                // the flag is off.
                System.Net.WebRequest.DefaultWebProxy = null;
            }
        }


        #region "Lazy"

        private DADealbuilder _daDealbuilder;
        /// <summary>
        /// Read through this property rather than the field, so the lazy creation runs.
        /// </summary>
        private DADealbuilder daDealbuilder
        {
            get
            {
                if (_daDealbuilder == null)
                {
                    // Building it reads the general config through SelectBREnvironment, so the
                    // first data access also creates the environment helper and loads its base
                    // time zone.
                    _daDealbuilder = new DADealbuilder(CurrentUserSession, CurrentConnectionAdapter, SelectBREnvironment().SelectConfigGeneral().BaseTimeZoneInfo);
                }
                return _daDealbuilder;
            }
        }

        private BREnvironment _brEnvironment;
        /// <summary>
        /// Each Select helper in this region follows the same pattern. It is created once with the
        /// current session and connection adapter, and CacheMode and OperatingMode are copied at
        /// that moment. Later changes to this object's modes are not pushed to a helper that
        /// already exists.
        /// </summary>
        private BREnvironment SelectBREnvironment()
        {
            if (_brEnvironment == null)
            {
                _brEnvironment = new BREnvironment(CurrentUserSession, CurrentConnectionAdapter);
                _brEnvironment.CacheMode = this.CacheMode;
                _brEnvironment.OperatingMode = this.OperatingMode;
            }
            return _brEnvironment;
        }

        private BRDealerzone _brDealerzone;
        private BRDealerzone SelectBRDealerzone()
        {
            if (_brDealerzone == null)
            {
                _brDealerzone = new BRDealerzone(CurrentUserSession, CurrentConnectionAdapter);
                _brDealerzone.CacheMode = this.CacheMode;
                _brDealerzone.OperatingMode = this.OperatingMode;
            }
            return _brDealerzone;
        }

        private BRLicensing _brLicensing;
        private BRLicensing SelectBRLicensing()
        {
            if (_brLicensing == null)
            {
                _brLicensing = new BRLicensing(CurrentUserSession, CurrentConnectionAdapter);
                _brLicensing.CacheMode = this.CacheMode;
                _brLicensing.OperatingMode = this.OperatingMode;
            }
            return _brLicensing;
        }

        private BRInterface _brDatainterface;
        private BRInterface SelectBRInterface()
        {
            if ((_brDatainterface == null))
            {
                _brDatainterface = new BRInterface(base.CurrentUserSession, base.CurrentConnectionAdapter);
                _brDatainterface.CacheMode = base.CacheMode;
                _brDatainterface.OperatingMode = base.OperatingMode;
            }
            return _brDatainterface;
        }

        private BRCompany _brCompany;
        private BRCompany SelectBRCompany()
        {
            if ((_brCompany == null))
            {
                _brCompany = new BRCompany(base.CurrentUserSession, base.CurrentConnectionAdapter);
                _brCompany.CacheMode = base.CacheMode;
                _brCompany.OperatingMode = base.OperatingMode;
            }
            return _brCompany;
        }

        private BRVehicle _brVehicle;
        private BRVehicle SelectBRVehicle()
        {
            if ((_brVehicle == null))
            {
                _brVehicle = new BRVehicle(base.CurrentUserSession, base.CurrentConnectionAdapter);
                _brVehicle.CacheMode = base.CacheMode;
                _brVehicle.OperatingMode = base.OperatingMode;
            }
            return _brVehicle;
        }

        private BRTrade _brTrade;
        private BRTrade SelectBRTrade()
        {
            if ((_brTrade == null))
            {
                _brTrade = new BRTrade(base.CurrentUserSession, base.CurrentConnectionAdapter);
                _brTrade.CacheMode = base.CacheMode;
                _brTrade.OperatingMode = base.OperatingMode;
            }
            return _brTrade;
        }

        private BRReportContext _brReportContext;
        private BRReportContext SelectBRReportContext()
        {
            if ((_brReportContext == null))
            {
                _brReportContext = new BRReportContext(base.CurrentUserSession, base.CurrentConnectionAdapter);
                _brReportContext.CacheMode = base.CacheMode;
                _brReportContext.OperatingMode = base.OperatingMode;
            }
            return _brReportContext;
        }

        private BRPart _brPart;
        private BRPart SelectBRPart()
        {
            if ((_brPart == null))
            {
                _brPart = new BRPart(base.CurrentUserSession, base.CurrentConnectionAdapter);
                _brPart.CacheMode = base.CacheMode;
                _brPart.OperatingMode = base.OperatingMode;
            }
            return _brPart;
        }

        private BRAzure _brAzure;
        private BRAzure SelectBRAzure()
        {
            if ((_brAzure == null))
            {
                _brAzure = new BRAzure(base.CurrentUserSession, base.CurrentConnectionAdapter);
                _brAzure.CacheMode = base.CacheMode;
                _brAzure.OperatingMode = base.OperatingMode;
            }
            return _brAzure;
        }

        #endregion

        #region Config

        /// <summary>
        /// Looks up the config row for the dealership. When none exists, a fresh object carrying
        /// only the dealership id is used instead. In both cases the product and supplier
        /// references are resolved before returning.
        /// </summary>
        public DOConfigDealbuilder SelectConfigDealbuilder(Guid dealershipId)
        {
            DOConfigDealbuilder config = (DOConfigDealbuilder)daDealbuilder.SelectWhereSingleObject(typeof(DOConfigDealbuilder), DOConfigDealbuilder.FilterDealership, dealershipId);
            // A null result from the single-object select is the "no row for this dealership" case
            // and triggers the default.
            if (config == null)
            {
                config = getDefault(dealershipId);
            }

            // Population runs for the default object too, not only for stored rows.
            populateProperties(config);
            return config;
        }

        /// <summary>
        /// Turns stored ids into objects. Each extra product list is filled from the full admin
        /// product list (class NotSet) filtered by the stored ids, and each favourite is read
        /// singly. The three insurance suppliers are read as contact bases, with false passed as
        /// the second argument.
        /// </summary>
        private void populateProperties(DOConfigDealbuilder config)
        {
            config.ExtraAudioProducts.Set(SelectBRTrade().SelectProductsAdmin(ProductClass.NotSet).Get(config.ExtraAudioIds));
            config.ExtraAudioFavProduct = SelectBRTrade().SelectProduct(config.ExtraAudioFavId);
            config.ExtraCameraProducts.Set(SelectBRTrade().SelectProductsAdmin(ProductClass.NotSet).Get(config.ExtraCameraIds));
            config.ExtraCameraFavProduct = SelectBRTrade().SelectProduct(config.ExtraCameraFavId);
            config.ExtraPaintProducts.Set(SelectBRTrade().SelectProductsAdmin(ProductClass.NotSet).Get(config.ExtraPaintIds));
            config.ExtraPaintFavProduct = SelectBRTrade().SelectProduct(config.ExtraPaintFavId);
            config.ExtraTintProducts.Set(SelectBRTrade().SelectProductsAdmin(ProductClass.NotSet).Get(config.ExtraTintIds));
            config.ExtraTintFavProduct = SelectBRTrade().SelectProduct(config.ExtraTintFavId);
            config.ExtraTowbarProducts.Set(SelectBRTrade().SelectProductsAdmin(ProductClass.NotSet).Get(config.ExtraTowbarIds));
            config.ExtraTowbarFavProduct = SelectBRTrade().SelectProduct(config.ExtraTowbarFavId);
            config.InsBreakdownSupplier = SelectBRCompany().SelectContactBase(config.InsBreakdownSupId, false);
            config.InsPaymentSupplier = SelectBRCompany().SelectContactBase(config.InsPaymentSupId, false);
            config.InsEquitySupplier = SelectBRCompany().SelectContactBase(config.InsEquitySupId, false);
        }

        /// <summary>
        /// Returns an unsaved object. SelectConfigDealbuilder does not persist it, so a dealership
        /// without a row gets fresh defaults on every call until a save.
        /// </summary>
        private DOConfigDealbuilder getDefault(Guid dealershipId)
        {
            DOConfigDealbuilder config = new DOConfigDealbuilder();
            config.DealershipId = dealershipId;
            return config;
        }

        /// <summary>
        /// Save takes the old and new versions of the config. The flag from BeginTransaction is
        /// handed to both commit and rollback, and after a rollback the original exception is
        /// rethrown to the caller.
        /// </summary>
        public void SaveConfigDealbuilder(DOConfigDealbuilder oldObject, DOConfigDealbuilder newObject)
        {
            bool tranStarted = daDealbuilder.BeginTransaction();
            try
            {
                daDealbuilder.Save(oldObject, newObject);
                daDealbuilder.CommitTransaction(tranStarted);
            }
            catch
            {
                daDealbuilder.RollbackTransaction(tranStarted);
                throw;
            }
        }

        #endregion

        #region Insurance

        /// <summary>
        /// Collects only Active products of four protection classes, in this order: insurance,
        /// payment, equity, loan protection. No other class is ever included.
        /// </summary>
        public DOBaseCollection GetInsuranceProducts()
        {
            var products = new DOBaseCollection();

            products.Add(SelectBRTrade().SelectProductsAdmin(ProductClass.ProtectionInsurance).GetItems<DOProduct>(p => p.Active));
            products.Add(SelectBRTrade().SelectProductsAdmin(ProductClass.ProtectionPayment).GetItems<DOProduct>(p => p.Active));
            products.Add(SelectBRTrade().SelectProductsAdmin(ProductClass.ProtectionEquity).GetItems<DOProduct>(p => p.Active));
            products.Add(SelectBRTrade().SelectProductsAdmin(ProductClass.LoanProtection).GetItems<DOProduct>(p => p.Active));

            return products;
        }

        public DOBaseCollection GetInsuranceProductsByVehicle(DOVehicle vehicle, DOSale sale)
        {
            return GetInsuranceProductsByVehicle(vehicle, sale, null);
        }

        /// <summary>
        /// Splits the active products into three groups by class and, when a config is given,
        /// narrows each group to its configured preferred supplier. Only the first group is run
        /// through the Dealerzone vehicle and sale check.
        /// </summary>
        public DOBaseCollection GetInsuranceProductsByVehicle(DOVehicle vehicle, DOSale sale, DOConfigDealbuilder dealbuilderConfig)
        {

            // only activated products
            var allProducts = GetInsuranceProducts();

            // isInsuranceProduct keeps products whose ProductRefEnum name starts with the
            // Dealerzone insurance prefix; the three groups below are taken only from these.
            var allInsuranceProducts = allProducts.GetItems<DOProduct>(isInsuranceProduct);
            // By the code, the breakdown group holds ProtectionEquity and LoanProtection products,
            // the payment group holds ProtectionPayment, and the group named for equity holds
            // ProtectionInsurance products.
            var allBreakdownProducts = allInsuranceProducts.GetItems<DOProduct>(p => p.ProductClass == ProductClass.ProtectionEquity || p.ProductClass == ProductClass.LoanProtection);
            var allPaymentsProducts = allInsuranceProducts.GetItems<DOProduct>(p => p.ProductClass == ProductClass.ProtectionPayment);
            var allEquityProducts = allInsuranceProducts.GetItems<DOProduct>(p => p.ProductClass == ProductClass.ProtectionInsurance);

            // With a config, each group keeps only products whose PrefSupplierId equals the
            // matching config supplier id. For example, with InsPaymentSupId set to supplier A, a
            // payment product preferring supplier B is dropped. An empty supplier id keeps only
            // products with an empty PrefSupplierId.
            if (dealbuilderConfig != null)
            {
                Guid insBreakdownSupplierId = dealbuilderConfig.InsBreakdownSupId;
                Guid insEquitySupplierId = dealbuilderConfig.InsEquitySupId;
                Guid insPaymentSupplierId = dealbuilderConfig.InsPaymentSupId;

                allBreakdownProducts = allBreakdownProducts.GetItems<DOProduct>(delegate(DOProduct product) { return product.PrefSupplierId == insBreakdownSupplierId; });
                allPaymentsProducts = allPaymentsProducts.GetItems<DOProduct>(delegate(DOProduct product) { return product.PrefSupplierId == insPaymentSupplierId; });
                allEquityProducts = allEquityProducts.GetItems<DOProduct>(delegate(DOProduct product) { return product.PrefSupplierId == insEquitySupplierId; });
            }

            // Only the breakdown group is checked against the vehicle and sale; the payment group
            // and the ProtectionInsurance group pass through without that check.
            var validInsuranceProducts = SelectBRDealerzone().GetInsuranceProductsByVehicle(allBreakdownProducts, sale, vehicle);

            var approvedProducts = new DOBaseCollection { validInsuranceProducts, allPaymentsProducts, allEquityProducts };

            // Without a config, active products outside the insurance prefix are appended as well;
            // with a config they are left out.
            if (dealbuilderConfig == null)
            {
                approvedProducts.Add(allProducts.GetItems<DOProduct>(isNotInsuranceProduct));
            }

            return approvedProducts;
        }

        #endregion

        #region DorsaFen - Applications

        /// <summary>
        /// Returns sales whose external id is in the given array. With recursive set, their related
        /// data is also loaded through the trade rules before returning.
        /// </summary>
        public DOBaseCollection SelectSales(Guid[] externalSystemIds, bool recursive)
        {
            var sales = daDealbuilder.SelectWhere(typeof(DOSale), DOSale.FilterExternalIds, externalSystemIds);

            if (recursive)
            {
                // PopulateSales fills the same collection, which is then returned.
                SelectBRTrade().PopulateSales(sales);
            }
            return sales;
        }

        /// <summary>
        /// Shorthand that always saves the updated sale after submission.
        /// </summary>
        public void SubmitToFinanceProvider(DOSale sale, ExtenSpecKey finProvider)
        {
            SubmitToFinanceProvider(sale, finProvider, true);
        }

        /// <summary>
        /// Sends the sale to DorsaFen as a new pre-filled application: the customer, the primary
        /// sale vehicle, the active protection products (insurance as MVI, payment as PPI, equity as
        /// GAP, loan protection as LPI, incl. tax) and the finance amount and term. The sale is then
        /// linked to the application; with saveSale that link is saved, without it (the quick finance
        /// form) the sale's friendly id carries the application's address from DorsaFen's reply.
        /// </summary>
        public void SubmitToFinanceProvider(DOSale sale, ExtenSpecKey finProvider, bool saveSale)
        {
            // Only the DorsaFen key is supported. The provider check and the null-sale check both
            // run before any client or network work.
            if (finProvider != ExtenSpecKey.DorsaFen)
            {
                throw new NotImplementedException("External system is not DorsaFen");
            }

            if (sale == null)
            {
                throw new ArgumentNullException("Sale object is null");
            }

            // The client is built from the provider's extension spec and the stored access keys.
            // It throws if the URL or keys are missing, and in that case nothing on the sale
            // changes.
            var finCentralClient = createDorsaFenClient(SelectBRInterface().SelectExtensionSpec(finProvider));

            var primaryVehicle = sale.PrimarySaleVehicle;
            // The sale vehicle is the entry whose VehicleId matches the primary vehicle. With no
            // primary vehicle or no match, no vehicle is sent and IsVehicleSelected is false.
            var saleVehicle = primaryVehicle == null ? null : sale.SaleVehicles.GetFirstItem<DOSaleVehicle>(sv => sv.VehicleId == primaryVehicle.Id);
            // ExternalUniqueId carries the sale id. Amount and term are sent as null unless
            // positive: FinAmount 0 gives null and 25000 gives 25000, and FinTermCount 0 gives
            // null.
            var application = new DorsaFenSdk.DataObjects.Application.DTOApplicationPrePop
            {
                ExternalUniqueId = sale.Id.ToString(),
                IsVehicleSelected = saleVehicle != null,
                Vehicle = saleVehicle != null ? getFinanceVehicle(primaryVehicle, saleVehicle) : null,
                CustomerDetail = getFinanceCustomer(sale),
                TotalAmountRequested = sale.SaleFinance.FinAmount > 0 ? sale.SaleFinance.FinAmount : (decimal?)null,
                LoanTerm = sale.SaleFinance.FinTermCount > 0 ? sale.SaleFinance.FinTermCount : (int?)null,
                IsDealerApplication = true
            };

            // Each sale product goes to the slot for its class with cost = SaleAmount +
            // SaleTaxAmount, for example 100 + 15 = 115. If two products share a class, the later
            // one overwrites the earlier. Products of any other class are not sent.
            foreach (DOSaleProduct saleProduct in sale.SaleProducts)
            {
                var cost = saleProduct.SaleAmount + saleProduct.SaleTaxAmount;
                switch (saleProduct.ProductClass)
                {
                    case ProductClass.ProtectionInsurance:
                        application.MviProduct = (DorsaFenSdk.DataObjects.Application.DTOApplicationBase.DTOInsuranceDetailMvi)getInsuranceDetail(saleProduct, new DorsaFenSdk.DataObjects.Application.DTOApplicationBase.DTOInsuranceDetailMvi(), cost);
                        break;
                    case ProductClass.ProtectionPayment:
                        application.PpiProduct = (DorsaFenSdk.DataObjects.Application.DTOApplicationBase.DTOInsuranceDetailPpi)getInsuranceDetail(saleProduct, new DorsaFenSdk.DataObjects.Application.DTOApplicationBase.DTOInsuranceDetailPpi(), cost);
                        break;
                    case ProductClass.ProtectionEquity:
                        application.GapProduct = (DorsaFenSdk.DataObjects.Application.DTOApplicationBase.DTOInsuranceDetailGap)getInsuranceDetail(saleProduct, new DorsaFenSdk.DataObjects.Application.DTOApplicationBase.DTOInsuranceDetailGap(), cost);
                        break;
                    case ProductClass.LoanProtection:
                        application.LpiProduct = (DorsaFenSdk.DataObjects.Application.DTOApplicationBase.DTOInsuranceDetailLpi)getInsuranceDetail(saleProduct, new DorsaFenSdk.DataObjects.Application.DTOApplicationBase.DTOInsuranceDetailLpi(), cost);
                        break;
                }
            }

            // The remote save happens before the sale is touched, so a failed call leaves the sale
            // unchanged.
            var result = finCentralClient.SaveNewApplication(application);

            // The copy is taken before the link fields are set, so SaveSale receives the old and
            // new states as a pair.
            DOSale saleCopy = (DOSale)sale.Copy();
            sale.ExternalSystemId = result.ApplicationId;
            // When saving, the friendly id is the application id as text. Otherwise it holds the
            // application URL from the reply, and the sale is changed only in memory for the
            // caller to use.
            sale.FriendlyExternalSystemId = saveSale ? result.ApplicationId.ToString() : result.FinAppUrl;
            sale.ExternalSystemProviderType = finProvider;
            if (saveSale)
            {
                SelectBRTrade().SaveSale(saleCopy, sale);
            }
        }

        /// <summary>
        /// Fills the provider-specific insurance detail passed in by the caller and returns that
        /// same instance, so the caller's cast back to the concrete type holds.
        /// </summary>
        private DorsaFenSdk.DataObjects.Application.DTOApplicationBase.DTOInsuranceDetailBase getInsuranceDetail(DOSaleProduct saleProduct, DorsaFenSdk.DataObjects.Application.DTOApplicationBase.DTOInsuranceDetailBase insuranceDetail, decimal productCost)
        {
            insuranceDetail.Cost = productCost;
            // ProductName takes the product's Reference and ProductCode takes its Name, as mapped
            // here.
            insuranceDetail.ProductName = saleProduct.Product.Reference;
            insuranceDetail.ProductCode = saleProduct.Product.Name;
            // The option is the variant when it has text, otherwise the product name.
            // ProductCategory is then copied from the option, so the two always match.
            insuranceDetail.ProductOption = !string.IsNullOrWhiteSpace(saleProduct.Product.ProductVariant) ? saleProduct.Product.ProductVariant : saleProduct.Product.Name;
            insuranceDetail.Provider = saleProduct.Product.PrefSupplierCaption;
            insuranceDetail.Term = saleProduct.Product.PeriodCount;
            insuranceDetail.TaxStatus = TaxStatusEnum.GST.ToString(); // all insurance products must be taxStatus = GST
            insuranceDetail.IsDorsaFenProvider = saleProduct.Product.IsDorsaFenProduct;
            // BenefitAmount is always sent as 0 from here.
            insuranceDetail.BenefitAmount = 0;
            insuranceDetail.ProductCategory = insuranceDetail.ProductOption;
            // The product's claim limit goes through an explicit int cast before it is sent.
            insuranceDetail.ClaimLimit = (int)saleProduct.Product.ClaimLimit;
            return insuranceDetail;
        }

        /// <summary>
        /// Maps zero and negative values to null, so an unfilled numeric field is sent as absent
        /// rather than as 0. For example, 0 gives null and 1500 gives 1500.
        /// </summary>
        private int? translateToNullableSingleInt(int value)
        {
            int? result = null;
            if (value > 0)
            {
                result = value;
            }
            return result;
        }

        /// <summary>
        /// Returns null for a null vehicle. Price comes from the sale vehicle and everything else
        /// from the vehicle, so the caller must pass a matching non-null sale vehicle.
        /// </summary>
        private DorsaFenSdk.DataObjects.Vehicle.DTOVehicle getFinanceVehicle(DOVehicle vehicle, DOSaleVehicle saleVehicle)
        {
            if (vehicle != null)
            {
                // Modification flags use the three-state mapping, so an unanswered question is
                // sent as null. HasModifications is the exception: it is forced to false.
                // VehicleClass is cast by numeric value between the two enums, so their members
                // must share numbers.
                var finVehicle = new DorsaFenSdk.DataObjects.Vehicle.DTOVehicle
                {
                    CylinderNumber = translateToNullableSingleInt(vehicle.CylinderNo),
                    EngineSizeCc = translateToNullableSingleInt(vehicle.EngineSize),
                    ExteriorColor = !string.IsNullOrWhiteSpace(vehicle.ExtColor1?.Caption) ? vehicle.ExtColor1.Caption : string.Empty,
                    HasBlowoffValveModification = questionResultToBoolean(vehicle.InsuranceFlagsHasBlowoffValve),
                    HasCertifiedSuspensionModification = questionResultToBoolean(vehicle.InsuranceFlagsHasCertifiedSuspension),
                    HasExhaustWithSensorsAndCatConverterIntactModification = questionResultToBoolean(vehicle.InsuranceFlagsHasExhaustModsSensorsIntact),
                    HasIntercoolerUpgradeModification = questionResultToBoolean(vehicle.InsuranceFlagsHasIntercoolerUpgrade),
                    HasModifications = questionResultToBooleanForced(vehicle.InsuranceFlagsHasModifications),
                    HasModifiedAirOrPodFilter = questionResultToBoolean(vehicle.InsuranceFlagsHasExternalVentedAfterMarketAirFilterPod),
                    HasPerformanceEnhancingComputerChipUpgradeModification = questionResultToBoolean(vehicle.InsuranceFlagsHasPerformanceEnhancingComputerOrChipUpgrade),
                    Make = vehicle.ManuCaption,
                    Model = vehicle.ModelCaption,
                    ModificationsDescription = vehicle.ModifiedDesc,
                    ModificationsValue = vehicle.ModifiedValue,
                    Odometer = translateToNullableSingleInt(vehicle.OdoReading),
                    Price = saleVehicle.SalePriceAmount,
                    Registration = vehicle.RegNo,
                    StockNo = vehicle.StockNo,
                    Variant = vehicle.VariantCaption,
                    Vin = vehicle.VIN,
                    Year = translateToNullableSingleInt(vehicle.ManuYear),
                    VehicleClass = (DorsaFen.Api.Sdk.v1.DataObjects.General.Enums.VehicleClass)vehicle.VehicleClass
                };

                // Engine, fuel, transmission and drive lookups store an enum number in Code, and
                // Int32.Parse throws if a set lookup's Code is not an integer. The engine type is
                // sent as the enum member name.
                if (vehicle.EngineType1Id != Guid.Empty)
                {
                    finVehicle.EngineType = ((VehicleEngineType)Int32.Parse(vehicle.EngineType1.Code)).ToString();
                }

                if (vehicle.FuelType1Id != Guid.Empty)
                {
                    // The listed fuel types are sent as their enum name and Petrol as a caption;
                    // any other value leaves FuelType unset.
                    switch ((VehicleFuelType)Int32.Parse(vehicle.FuelType1.Code))
                    {
                        case VehicleFuelType.ElectricEngine:
                        case VehicleFuelType.Diesel:
                        case VehicleFuelType.Ethanol:
                        case VehicleFuelType.LPG:
                        case VehicleFuelType.NotApplicable:
                            {
                                finVehicle.FuelType = ((VehicleFuelType)Int32.Parse(vehicle.FuelType1.Code)).ToString();
                            }
                            break;
                        case VehicleFuelType.Petrol:
                            {
                                finVehicle.FuelType = DataObjectCaptions.DorsaFenVehicle_FuelType_Petrol;
                            }
                            break;
                    }
                }


                // When the lookup's Member is 10, the origin is the fixed built caption.
                // Otherwise, including a missing lookup, it is the caption of the country matching
                // PrevCountryId, and it stays unset if no country matches.
                var vehicleCountryId = SelectBREnvironment().SelectLookupInternal(vehicle.PrevOwnerTypeId);
                if (vehicleCountryId != null && vehicleCountryId.Member == 10)
                {
                    finVehicle.VehicleOrigin = DataObjectCaptions.DorsaFenVehicle_VehicleOrigin_NewZealandBuilt;
                }
                else
                {
                    // import
                    var countries = SelectBREnvironment().SelectCountries(Guid.Empty, false);
                    // The country list is searched for the first item whose id equals the
                    // vehicle's PrevCountryId.
                    var country = countries.GetFirstItem<DOCountry>(delegate (DOCountry item) { return item.Id == vehicle.PrevCountryId; });
                    if (country != null)
                    {
                        finVehicle.VehicleOrigin = country.Caption;
                    }
                }

                if (vehicle.TransmissionId != Guid.Empty)
                {
                    // NotSet and Other leave Transmission unset, and so does any unlisted value.
                    // Manual and MultipleGear both map to the manual caption.
                    switch ((VehicleTransmissionType)Int32.Parse(vehicle.Transmission.Code))
                    {
                        case VehicleTransmissionType.NotSet:
                        case VehicleTransmissionType.Other:
                            {
                                // do nothing
                            }
                            break;
                        case VehicleTransmissionType.Automatic:
                            finVehicle.Transmission = DataObjectCaptions.DorsaFenVehicle_Transmission_Automatic;
                            break;
                        case VehicleTransmissionType.Manual:
                        case VehicleTransmissionType.MultipleGear:
                            {
                                finVehicle.Transmission = DataObjectCaptions.DorsaFenVehicle_Transmission_Manual;
                            }
                            break;
                    }
                }


                // Turbo is three-state. A blank caption gives null, the exact No caption gives
                // false, and any other caption gives true.
                finVehicle.IsTurboOrSuperCharged = null;
                if (!string.IsNullOrWhiteSpace(vehicle.Turbo?.Caption))
                {
                    if (vehicle.Turbo?.Caption == DataObjectCaptions.DorsaFenVehicle_Turbo_No)
                    {
                        finVehicle.IsTurboOrSuperCharged = false;
                    }
                    else
                    {
                        finVehicle.IsTurboOrSuperCharged = true;
                    }
                }

                // Four-wheel and all-wheel give true, and two-wheel and six-wheel give false. Any
                // other code, or no drive system at all, gives null.
                if (vehicle.DriveSystemId != Guid.Empty)
                {
                    switch ((VehicleDriveSystem)Int32.Parse(vehicle.DriveSystem.Code))
                    {
                        case VehicleDriveSystem.FourWheel:
                        case VehicleDriveSystem.Allwheel:
                            {
                                finVehicle.IsFourWheelDriveOrAllWheelDrive = true;
                            }
                            break;
                        case VehicleDriveSystem.Twowheel:
                        case VehicleDriveSystem.SixWheel:
                            {
                                finVehicle.IsFourWheelDriveOrAllWheelDrive = false;
                            }
                            break;
                        default:
                            {
                                finVehicle.IsFourWheelDriveOrAllWheelDrive = null;
                            }
                            break;
                    }
                }
                else
                {
                    finVehicle.IsFourWheelDriveOrAllWheelDrive = null;
                }

                return finVehicle;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Two-state mapping, used only for HasModifications. Only Yes gives true; No, NotSet and
        /// any other value give false.
        /// </summary>
        private bool questionResultToBooleanForced(QuestionResult value)
        {
            bool returnValue = false;
            switch (value)
            {
                case QuestionResult.Yes:
                    returnValue = true;
                    break;
                case QuestionResult.No:
                    returnValue = false;
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// Three-state mapping: Yes gives true and No gives false, while NotSet and any unlisted
        /// value give null.
        /// </summary>
        private bool? questionResultToBoolean(QuestionResult value)
        {
            bool? returnValue = null;
            switch (value)
            {
                case QuestionResult.NotSet:
                    returnValue = null;
                    break;
                case QuestionResult.Yes:
                    returnValue = true;
                    break;
                case QuestionResult.No:
                    returnValue = false;
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// Builds the applicant from the primary sale customer plus the first-applicant fields of
        /// the sale finance record. The primary customer must be set, because Customer is read from
        /// it directly.
        /// </summary>
        private DorsaFenSdk.DataObjects.Application.DTOApplicationBase.DTOApplicationCustomer getFinanceCustomer(DOSale sale)
        {
            var applicant = sale.PrimarySaleCustomer.Customer;
            var finCustomer = new DorsaFenSdk.DataObjects.Application.DTOApplicationBase.DTOApplicationCustomer
            {
                AddressCurrent = new DorsaFenSdk.DataObjects.Application.DTOApplicationBase.DTOApplicationAddress
                {
                    StreetName = (string)applicant.EffectivePostalAddress1,
                    Suburb = (string)applicant.EffectivePostalAddress2,
                    Town = applicant.EffectivePostalCityCaption
                },
                BirthDate = applicant.BirthDate,
                DependentsNumber = sale.SaleFinance.App1DependentNo,
                EmailAddress = applicant.PrimaryEmail,
                EmployerName = sale.SaleFinance.App1Emp1Name,
                EmploymentRole = sale.SaleFinance.App1Emp1Occupation
            };

            // Only the Contract permanence sets an employment status; every other value leaves it
            // unset.
            if (sale.SaleFinance.App1EmpPermanency == EmploymentPermanence.Contract)
            {
                finCustomer.EmploymentStatus = DataObjectCaptions.EmploymentPermanence_Contractor_Contractor;
            }

            finCustomer.FirstName = applicant.FirstName;
            finCustomer.MiddleName = applicant.MiddleName;

            // The last name comes from the customer's Name.
            finCustomer.LastName = applicant.Name;

            // Tenancy and marital status are sent as lookup captions, and each is looked up only
            // when its id is set.
            if (sale.SaleFinance.App1Phys1TenancyId != System.Guid.Empty)
            {
                var caption = SelectBREnvironment().SelectLookupInternal(sale.SaleFinance.App1Phys1TenancyId);
                finCustomer.LivingSituation = caption.Caption;
            }

            if (sale.SaleFinance.App1MaritalStatusId != Guid.Empty)
            {
                var caption = SelectBREnvironment().SelectLookupInternal(sale.SaleFinance.App1MaritalStatusId);
                finCustomer.MaritalStatus = caption.Caption;
            }

            finCustomer.MobileNumber = applicant.Mobile;
            // Title and gender are sent as enum member names, with NotSet sent as an empty string.
            finCustomer.Title = sale.SaleFinance.App1Salutation != Salutation.NotSet ? sale.SaleFinance.App1Salutation.ToString() : string.Empty;
            finCustomer.IdentificationNumber = sale.SaleFinance.App1LicenseNo;
            // The identification type is always the licence caption; the number and version come
            // from the finance record.
            finCustomer.IdentificationType = DataObjectCaptions.DorsaFenSale_IdentificationType_License;
            finCustomer.IdentificationVersion = sale.SaleFinance.App1LicenseVer;
            finCustomer.Gender = applicant.Gender != Gender.NotSet ? applicant.Gender.ToString() : string.Empty;
            // Residency maps NotSet to null, Yes to true and No to false; any other value leaves
            // the field untouched.
            switch (sale.SaleFinance.App1ResidencyStatus)
            {
                case ResidencyStatus.NotSet:
                    finCustomer.IsNzResident = null;
                    break;
                case ResidencyStatus.Yes:
                    finCustomer.IsNzResident = true;
                    break;
                case ResidencyStatus.No:
                    finCustomer.IsNzResident = false;
                    break;
                default:
                    break;
            }

            // Business numbers are sent only when the applicant is a company.
            if (applicant is DOCompany)
            {
                finCustomer.NZBusinessNumber = applicant.NZBN;
                finCustomer.CompanyNumber = applicant.CompanyNo;
            }
            return finCustomer;
        }

        /// <summary>
        /// The checks run in order. First the URL from Param1Val must have text. Then the client id
        /// and secret are decrypted with the session's encryption key, and both must have text.
        /// Either failure throws before a client exists.
        /// </summary>
        private DorsaFenClient createDorsaFenClient(DOExtenSpec dorsaFenExtensionSpec)
        {
            var clientUrl = dorsaFenExtensionSpec.Param1Val;
            if (string.IsNullOrWhiteSpace(clientUrl))
            {
                throw new Exception(@"The Client URL cannot be empty");
            }
            var dorsaFenAccessKeys = SelectBREnvironment().SelectConfigContainer(false);
            string clientId = Hashing.Decrypt(dorsaFenAccessKeys.AccessKeyDorsaFenClientId, CurrentUserSession.EncryptionKey);
            string clientSecret = Hashing.Decrypt(dorsaFenAccessKeys.AccessKeyDorsaFenClientSecret, CurrentUserSession.EncryptionKey);

            DorsaFenClient finCentralClient = null;

            if (!string.IsNullOrWhiteSpace(clientId) && !string.IsNullOrWhiteSpace(clientSecret))
            {
                finCentralClient = new DorsaFenClient(clientId, clientSecret, clientUrl);

                var exportSpec = SelectBRInterface().SelectExportSpec(ExtenSpecKey.Dealbuilder);
                // The default proxy is attached unless the Dealbuilder export spec says not to use
                // it, the same flag that InitializeInternal reads.
                if (exportSpec.PersistTypeHTTPDoNotUseDefaultProxy == false)
                {
                    finCentralClient.Proxy = base.GetDefaultProxy();
                }
            }
            else
            {
                throw new Exception("DorsaFen Access Keys are missing");
            }

            // A non-blank API URL on the spec replaces the base URL that was given to the
            // constructor from Param1Val.
            if (string.IsNullOrWhiteSpace(dorsaFenExtensionSpec.FinSupFinCentralApiUrl) == false)
            {
                finCentralClient.BaseUrl = dorsaFenExtensionSpec.FinSupFinCentralApiUrl;
            }

            return finCentralClient;
        }

        /// <summary>
        /// Does nothing unless the DorsaFen extension is active. Only sales linked to this
        /// vehicle under that provider key are considered.
        /// </summary>
        public void SyncVehicleRegistrationNo(DOVehicle vehicle)
        {
            // The DorsaFen spec's ExtenKey is used as the provider filter when selecting this
            // vehicle's sales.
            DOExtenSpec dorsaFenExtensionSpec = SelectBRInterface().SelectExtensionSpec(ExtenSpecKey.DorsaFen);
            if (dorsaFenExtensionSpec.Active)
            {
                var saleOutCollection = daDealbuilder.SelectWhere(typeof(DOSale), DOSale.FilterFinanceProviderVehicleIds, vehicle.Id, (int)dorsaFenExtensionSpec.ExtenKey);
                // PopulateSales fills the selected sales before the loop reads them.
                SelectBRTrade().PopulateSales(saleOutCollection);

                DorsaFenClient finCentralClient = null;
                foreach (DOSale sale in saleOutCollection)
                {
                    // Withdrawn, Submitted, NotSet and VehicleListing sales are skipped. Any other
                    // status pushes the registration, provided the vehicle has one.
                    DorsaFenApplicationStatusType currentStatus = (DorsaFenApplicationStatusType)SelectBREnvironment().SelectLookupExternalEnum(sale.ExternalSystemStatusId);
                    switch (currentStatus)
                    {
                        case DorsaFenApplicationStatusType.Withdrawn:
                        case DorsaFenApplicationStatusType.Submitted:
                        case DorsaFenApplicationStatusType.NotSet:
                        case DorsaFenApplicationStatusType.VehicleListing:
                            break;
                        default:
                            {
                                if (string.IsNullOrWhiteSpace(vehicle.RegNo) == false)
                                {
                                    try
                                    {
                                        // The client is created on first need and reused for later
                                        // sales. Creation sits inside the try, so if it throws,
                                        // the error is logged for that sale and creation is tried
                                        // again for the next one.
                                        if (finCentralClient == null)
                                        {
                                            finCentralClient = createDorsaFenClient(dorsaFenExtensionSpec);
                                        }

                                        // Each sale is updated and logged on its own. Success
                                        // writes a SyncCompleted event with the sale description.
                                        // A failure writes a SyncError event with the exception
                                        // message and moves on, so one failing sale does not stop
                                        // the rest.
                                        finCentralClient.UpdateVehicleRegistration(sale.ExternalSystemId, vehicle.RegNo);

                                        //Add Completed System Log 
                                        var saleDescription = SelectBRTrade().GetSaleFullDescription(sale);
                                        SelectBREnvironment().SaveSystemEvent(SystemEventType.SyncCompleted, SystemEventCategory.DorsaFenApplication, sale.SaleNo.ToString(), string.Format("Sale {0}", sale.SaleNo), string.Format("{0}{1}", "Vehicle Registration No. Sync Successful, new Reg No.: \'" + vehicle.RegNo + "\'", saleDescription));
                                    }
                                    catch (Exception ex)
                                    {
                                        //Add Error System Log 
                                        SelectBREnvironment().SaveSystemEvent(SystemEventType.SyncError, SystemEventCategory.DorsaFenApplication, sale.SaleNo.ToString(), string.Format("Sale {0}", sale.SaleNo), string.Format("{0} Failure reason: {1}", "Vehicle Registration No. Sync Error while trying to set new Reg No.: \'" + vehicle.RegNo + "\'", ex.Message));
                                    }
                                }
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Only sales linked to DorsaFen are handled. For any other provider this method does
        /// nothing.
        /// </summary>
        public void AddApplicationDocuments(DOSale sale)
        {
            // The client is created up front, so a missing URL or missing keys throw before any
            // document is read.
            if (sale.ExternalSystemProviderType == ExtenSpecKey.DorsaFen)
            {
                DOExtenSpec dorsaFenExtensionSpec = SelectBRInterface().SelectExtensionSpec(sale.ExternalSystemProviderType);
                DorsaFenClient finCentralClient = createDorsaFenClient(dorsaFenExtensionSpec);

                // Collects one caption per posted document for the final log entry. Captions can
                // repeat; for example, two separately posted warranty documents add the warranty
                // caption twice.
                var postedDocuments = new List<string>();

                // do we have a signing request with contracts?
                var currentSigningRequest = SelectBRTrade().GetCurrentActiveSigningRequest(sale, true);
                // Stored contracts are used only when an active signing request exists with a
                // Complete workflow; otherwise the two reports are generated instead.
                if (currentSigningRequest != null && currentSigningRequest.Active && currentSigningRequest.WorkflowStatus == DocumentSignatureWorkflowStatus.Complete)
                {
                    // all contracts of sale are in one storage directory
                    var directoryReference = SelectBRAzure().GetDirectoryReference(currentSigningRequest);

                    var contracts = SelectBRAzure().ListDocuments(directoryReference);
                    foreach (var contract in contracts)
                    {
                        var storedContract = SelectBRAzure().DownloadDocument(directoryReference, contract.BlobFilePath);
                        // The file name is the last segment of the blob path, so "a/b/c.pdf" gives
                        // "c.pdf". Names containing the quote proposal prefix are sent as a credit
                        // application and all others as a vehicle finance assessment report.
                        var paths = contract.BlobFilePath.Split('/');
                        var fileName = paths.Last();

                        if (fileName.Contains(DataObjectCaptions.DOTrade_DorsaFen_QuoteProposal_Prefix))
                        {
                            finCentralClient.AddApplicationDocument(sale.ExternalSystemId, new DorsaFenSdk.DataObjects.Application.DTOApplicationDocument
                            {
                                FileBytes = storedContract.FileContent,
                                FileName = fileName,
                                ApplicationDocumentType = ApplicationDocumentType.CreditApplication
                            });
                            postedDocuments.Add(DataObjectCaptions.DOTrade_DorsaFen_QuoteProposal_Caption_CreditApplication);
                        }
                        else
                        {
                            finCentralClient.AddApplicationDocument(sale.ExternalSystemId, new DorsaFenSdk.DataObjects.Application.DTOApplicationDocument
                            {
                                FileBytes = storedContract.FileContent,
                                FileName = fileName,
                                ApplicationDocumentType = ApplicationDocumentType.VehicleFinanceAssessmentReport
                            });
                            postedDocuments.Add(DataObjectCaptions.DOTrade_DorsaFen_QuoteProposal_Caption_CINVOSA);
                        }
                    }
                }
                else
                {
                    //If the sale doesn't have a signing request, generate VOSA & CIN, otherwise contracts are generated through signing request
                    var vosaReport = SelectBREnvironment().SelectReportSpec(ExternalConstants.ReportSpecId_CIN);
                    // The spec from ReportSpecId_VOSA is run with VOSA parameters built from the
                    // sale and posted as a credit application. The spec from ReportSpecId_CIN is
                    // run with CIN parameters from the primary sale vehicle and posted as an
                    // assessment report.
                    var vehicleValuationReport = SelectBREnvironment().SelectReportSpec(ExternalConstants.ReportSpecId_VOSA);

                    // VOSA
                    var vosaParameters = SelectBRReportContext().BuildReportParameters_Vosa(vehicleValuationReport, sale);
                    var vosaPdf = SelectBRReportContext().RunReportPdf(vehicleValuationReport, vosaParameters);
                    finCentralClient.AddApplicationDocument(sale.ExternalSystemId, new DorsaFenSdk.DataObjects.Application.DTOApplicationDocument
                    {
                        FileBytes = vosaPdf,
                        FileName = string.Format("Sale {0} VOSA Verified Vehicle Report.pdf", sale.SaleNo),
                        ApplicationDocumentType = ApplicationDocumentType.CreditApplication
                    });

                    postedDocuments.Add(DataObjectCaptions.DOTrade_DorsaFen_QuoteProposal_Caption_CreditApplication);

                    // CIN
                    var cinParameters = SelectBRReportContext().BuildReportParameters_Cin(vosaReport, sale.PrimarySaleVehicle);
                    // The CIN file name is the CIN caption followed by the primary sale vehicle
                    // caption and ".pdf", so the primary vehicle must be set.
                    var cinPdf = SelectBRReportContext().RunReportPdf(vosaReport, cinParameters);
                    finCentralClient.AddApplicationDocument(sale.ExternalSystemId, new DorsaFenSdk.DataObjects.Application.DTOApplicationDocument
                    {
                        FileBytes = cinPdf,
                        FileName = DataObjectCaptions.DOTrade_DorsaFen_QuoteProposal_Caption_CIN + sale.PrimarySaleVehicle.Caption + ".pdf",
                        ApplicationDocumentType = ApplicationDocumentType.VehicleFinanceAssessmentReport
                    });

                    postedDocuments.Add(DataObjectCaptions.DOTrade_DorsaFen_QuoteProposal_Caption_CINVOSA);
                }

                // quote product warranty information
                var saleProducts = sale.SaleProducts.GetItems<DOSaleProduct>(isbyWorkflowEnabled);
                // Only products the trade rules report as workflow-enabled are considered.
                // ProtectionService products are excluded, and the rest are grouped by insurance
                // contract reference.
                var allSaleProductsWithContract = from saleProduct in saleProducts.Cast<DOSaleProduct>()
                                                  where (saleProduct.ProductClass != ProductClass.ProtectionService)
                                                  group saleProduct by saleProduct.InsContractRef into saleProductGroup
                                                  select saleProductGroup;

                foreach (var currentSaleProducts in allSaleProductsWithContract)
                {
                    // do not group null insurance contracts
                    if (currentSaleProducts.Key != string.Empty && currentSaleProducts.Count() > 1)
                    {
                        // A group that shares one non-empty reference and holds more than one
                        // product gets a single combined confirmation document. Dealerzone names
                        // it, and it is read from the sale's storage directory.
                        var mSaleProductCollection = new DOBaseCollection();

                        foreach (var saleProduct in currentSaleProducts)
                        {
                            mSaleProductCollection.Add(saleProduct);
                        }

                        var stampName = SelectBRDealerzone().GetSaleProductsDocumentName(mSaleProductCollection, ProductOrderDocumentType.ConfirmationDocument);
                        var directoryReference = SelectBRAzure().GetDirectoryReference(sale);
                        var storedContract = SelectBRAzure().DownloadDocument(directoryReference, stampName);

                        // A stored document that is not found is skipped without error and adds no
                        // caption.
                        if (storedContract != null)
                        {
                            finCentralClient.AddApplicationDocument(sale.ExternalSystemId, new DorsaFenSdk.DataObjects.Application.DTOApplicationDocument()
                            {
                                FileBytes = storedContract.FileContent,
                                FileName = stampName,
                                ApplicationDocumentType = ApplicationDocumentType.ProtectionProductWarrantyInformation
                            });

                            postedDocuments.Add(DataObjectCaptions.DOTrade_DorsaFen_QuoteProposal_Caption_PWI);
                        }
                    }
                    else
                    {
                        // Single-product groups, and groups whose key equals string.Empty, post
                        // one confirmation per product, read from the directory of that product's
                        // own sale.
                        foreach (var saleProduct in currentSaleProducts)
                        {
                            var stampName = SelectBRDealerzone().GetSaleProductDocumentName(saleProduct, ProductOrderDocumentType.ConfirmationDocument);
                            var directoryReference = SelectBRAzure().GetDirectoryReference(saleProduct.Sale);
                            var storedContract = SelectBRAzure().DownloadDocument(directoryReference, stampName);

                            if (storedContract != null)
                            {

                                finCentralClient.AddApplicationDocument(sale.ExternalSystemId, new DorsaFenSdk.DataObjects.Application.DTOApplicationDocument()
                                {
                                    FileBytes = storedContract.FileContent,
                                    FileName = stampName,
                                    ApplicationDocumentType = ApplicationDocumentType.ProtectionProductWarrantyInformation
                                });

                                postedDocuments.Add(DataObjectCaptions.DOTrade_DorsaFen_QuoteProposal_Caption_PWI);
                            }
                        }
                    }
                }

                // store
                var saleDescription = SelectBRTrade().GetSaleFullDescription(sale);
                // One SyncCompleted event lists every caption collected. It is written only if the
                // whole sequence reaches this point, since an exception from any post propagates
                // out.
                SelectBREnvironment().SaveSystemEvent(SystemEventType.SyncCompleted, SystemEventCategory.DorsaFenApplication, sale.SaleNo.ToString(), string.Format("Sale {0}", sale.SaleNo), string.Format("{0}{1}", "Migrate sale documents Successful, new documents: " + string.Join(", ", postedDocuments), saleDescription));
            }
        }

        /// <summary>
        /// Takes a copy first so SaveSale gets the old and new states. It then clears the external
        /// id, friendly id, provider type, status id and finance workflow status, so the sale no
        /// longer counts as linked to any provider.
        /// </summary>
        public void DisconnectSaleFinAppProvider(DOSale sale)
        {
            DOSale saleCopy = (DOSale)sale.Copy();

            sale.ExternalSystemId = Guid.Empty;
            sale.FriendlyExternalSystemId = string.Empty;
            sale.ExternalSystemProviderType = ExtenSpecKey.NotSet;
            sale.ExternalSystemStatusId = Guid.Empty;
            sale.FinanceWorkflowStatusEnum = WorkflowStatus.NotSet;
            SelectBRTrade().SaveSale(saleCopy, sale);
        }

        /// <summary>
        /// Runs the same provider and null checks as submission. The client is built even when the
        /// sale has no external id.
        /// </summary>
        public void WithdrawFinanceApplication(DOSale sale, ExtenSpecKey finProvider, String reason, String reasonOther)
        {
            if (finProvider != ExtenSpecKey.DorsaFen)
            {
                throw new NotImplementedException("External system is not DorsaFen");
            }

            if(sale == null)
            {
                throw new ArgumentNullException("Sale object is null");
            }

            var finCentralExtenSpec = SelectBRInterface().SelectExtensionSpec(finProvider);
            var finCentralApiClient = createDorsaFenClient(finCentralExtenSpec);

            // The remote withdraw is sent only for a linked sale, and the local link is then
            // cleared either way. If the withdraw call throws, the disconnect is not reached and
            // the sale stays linked.
            if (sale.ExternalSystemId != Guid.Empty)
            {
                finCentralApiClient.WithdrawApplication(sale.ExternalSystemId, new DorsaFenSdk.DataObjects.Application.DTOApplicationWithdrawRequest 
                { 
                    Reason = reason, 
                    ReasonOther = reasonOther 
                });
            }

            // nuke reference
            DisconnectSaleFinAppProvider(sale);
        }

        /// <summary>
        /// Returns an empty collection for an unlinked sale or for any error from the service. Only
        /// missing config or keys throw, because the client is created outside the try.
        /// </summary>
        public DOBaseCollection GetWithdrawReasons(DOSale sale, ExtenSpecKey finProvider)
        {
            if (finProvider != ExtenSpecKey.DorsaFen)
            {
                throw new NotImplementedException("External system is not DorsaFen");
            }

            if (sale == null)
            {
                throw new ArgumentNullException("Sale object is null");
            }

            var finCentralExtenSpec = SelectBRInterface().SelectExtensionSpec(finProvider);
            var finCentralApiClient = createDorsaFenClient(finCentralExtenSpec);

            var withdrawReasons = new DOBaseCollection();

            if (sale.ExternalSystemId != Guid.Empty)
            {
                try
                {
                    var reasons = finCentralApiClient.GetWithdrawReasons(sale.ExternalSystemId);

                    if (reasons.Count > 0)
                    {
                        // With at least one reason, a placeholder with an empty id is put first,
                        // so three reasons from the service give four items. TemporaryFieldBool1
                        // carries whether a reason needs free text, and reason items keep a
                        // default id.
                        withdrawReasons.Add(new DOLookupExternal { Id = Guid.Empty, Name = "- Select Reason -", TemporaryFieldBool1 = false });

                        foreach (var reason in reasons)
                        {
                            withdrawReasons.Add(new DOLookupExternal { Name = reason.Reason, TemporaryFieldBool1 = reason.RequiresOtherReason });
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            return withdrawReasons;
        }

        /// <summary>
        /// Loads the DorsaFen spec when none is passed. The financier setting is checked with a
        /// case-sensitive Contains for the one literal shown; any other text, including empty,
        /// gives the fallback provider type.
        /// </summary>
        public FinCentralProviderType GetDefaultFinanceProvider(DOExtenSpec finCentralExtenSpec = null)
        {
            if (finCentralExtenSpec == null)
            {
                finCentralExtenSpec = SelectBRInterface().SelectExtensionSpec(ExtenSpecKey.DorsaFen);
            }

            if (finCentralExtenSpec.FinSupFinCentralDefaultFinancier.Contains("Marac"))
            {
                return FinCentralProviderType.Marac;
            }
            else
            {
                return FinCentralProviderType.Unity;
            }
        }

        /// <summary>
        /// Builds the portal address from the sale's friendly id, which holds the application id
        /// when the sale was saved on submission. For the matched provider, the spec's base URL is
        /// used as the prefix; for the fallback, a fixed address is used.
        /// </summary>
        public string GetDealerPortalUrl(DOSale sale)
        {
            var finCentralExtenSpec = SelectBRInterface().SelectExtensionSpec(ExtenSpecKey.DorsaFen);
            var defaultFinancier = GetDefaultFinanceProvider(finCentralExtenSpec);

            var result = string.Empty;
            switch (defaultFinancier)
            {
                case FinCentralProviderType.Unity:
                    result = "https://swdealer.unity.co.nz/NetLending/Applications/Edit.aspx?applicationid=" + sale.FriendlyExternalSystemId;
                    break;
                case FinCentralProviderType.Marac:
                    result = finCentralExtenSpec.FinSupFinCentralBaseUrl + "/app/applications/" + sale.FriendlyExternalSystemId;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Unlike the overload taking a sale, this asks the service for the portal address of the
        /// provider type chosen by the default financier setting. It throws if the client cannot be
        /// built.
        /// </summary>
        public string GetDealerPortalUrl()
        {
            var finCentralExtenSpec = SelectBRInterface().SelectExtensionSpec(ExtenSpecKey.DorsaFen);
            var defaultFinancier = GetDefaultFinanceProvider(finCentralExtenSpec);

            var result = string.Empty;
            var client = createDorsaFenClient(finCentralExtenSpec);
            if (defaultFinancier == FinCentralProviderType.Marac)
            {
                result = client.GetDealerPortalUrl(VehicleFinanceProviderTypes.MaracLife);
            }
            else
            {
                result = client.GetDealerPortalUrl(VehicleFinanceProviderTypes.Unity);
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Compares the enum member name of ProductRefEnum with the Dealerzone prefix, fetching the
        /// prefix again for each product tested. isNotInsuranceProduct below is its exact negation.
        /// </summary>
        private bool isInsuranceProduct(DOProduct product)
        {
            return product.ProductRefEnum.ToString().StartsWith(SelectBRDealerzone().GetInsurancePrefix());
        }

        private bool isNotInsuranceProduct(DOProduct product)
        {
            return !product.ProductRefEnum.ToString().StartsWith(SelectBRDealerzone().GetInsurancePrefix());
        }

        /// <summary>
        /// Used as the filter in AddApplicationDocuments; the decision itself is left to the trade
        /// rules.
        /// </summary>
        private bool isbyWorkflowEnabled(DOSaleProduct saleProduct)
        {
            return SelectBRTrade().IsWorkflowEnabled(saleProduct);
        }
    }
}
