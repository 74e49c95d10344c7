/*
 * Compares the application version with the database version held in one DOConfigVersion record.
 * When the application is newer, it walks an ascending chain of version steps. Each step runs only
 * while the stored database version is below the step's own version. A step passes its SQL
 * statements to one lazily built DAUpgrade inside a single transaction, then writes its version
 * into the same config object and saves it, so the next step compares against the new value. After
 * the chain, a fixed tail of procedure scripts and follow-up statements runs with no version
 * check, and report-spec reference and comment values are realigned.
 */
using System;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common.Exceptions;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Events;
using Welvorio.Utilities.Common.Text;
using GarveRo.Core.Common.Session;
using GarveRo.Core.Common.Constants;
using Welvorio.Utilities.Common.Constants;
using System.Xml.Serialization;
using Welvorio.Utilities.Common.Cryptography;

namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Business-rule object that owns an upgrade run. Callers use DoUpgrade for the whole flow,
    /// IsUpgradeRequired to compare versions only, or UpdateProcedures to pass the utility
    /// procedure scripts on their own. Every helper it creates receives this object's session and
    /// connection adapter. Each helper is built on first use and then reused for the life of the
    /// instance, so all steps of one run share the same data-access and environment objects.
    /// </summary>
    public class BRUpgrade : BRBase
    {
        #region Constructor
        /// <summary>
        /// Delegates to the two-argument constructor with a null connection adapter. What a null
        /// adapter means is decided in BRBase, so this overload adds no behaviour of its own.
        /// </summary>
        public BRUpgrade(UserSessionContextBase userSession) : this(userSession, null) { }

        /// <summary>
        /// Passes session and adapter straight to BRBase. Every lazily built helper reads
        /// CurrentUserSession and CurrentConnectionAdapter back from the base. The adapter given
        /// here is therefore the one handed to the data-access object that receives the upgrade
        /// statements and to the environment object that saves the version record.
        /// </summary>
        public BRUpgrade(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter)
            : base(userSession, connectionAdapter)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Data-access object that receives every SQL statement of the upgrade and that begins,
        /// commits and rolls back each step's transaction. It is built on first read and cached in
        /// daUpgrade, so every step in one run uses the same instance. BeginTransaction and the
        /// matching commit or rollback therefore always land on one object.
        /// </summary>
        private DAUpgrade CurrentDAUpgrade
        {
            get
            {
                // The field is null only before the first successful construction. After that the
                // cached instance is returned and no further configuration read is made.
                if (this.daUpgrade == null)
                {
                    try
                    {
                        // Reading BaseTimeZoneInfo forces CurrentBREnvironment to be built and its
                        // general configuration to be selected. The first use of CurrentDAUpgrade
                        // therefore also costs a configuration read. Any exception from that read,
                        // or from the DAUpgrade constructor, lands in the catch below.
                        this.daUpgrade = new DAUpgrade(this.CurrentUserSession, this.CurrentConnectionAdapter, this.CurrentBREnvironment.SelectConfigGeneral().BaseTimeZoneInfo);
                    }
                    catch
                    {
                        // Fallback when the time-zone lookup or the first construction throws: the
                        // object is built again with a null time zone instead of letting the
                        // failure stop the upgrade. If this second construction also throws,
                        // nothing catches it here. The field then stays null, so the next read of
                        // the property tries both constructions again.
                        this.daUpgrade = new DAUpgrade(this.CurrentUserSession, this.CurrentConnectionAdapter, null);
                    }
                }
                return this.daUpgrade;
            }
        } private DAUpgrade daUpgrade = null;

        /// <summary>
        /// Environment rules object that supplies the version record (SelectConfigVersion,
        /// SaveConfigVersion), the general configuration used for the time zone, the report specs,
        /// the report-spec cache invalidation and the current date and time. It is built on first
        /// read and then cached.
        /// </summary>
        private BREnvironment CurrentBREnvironment
        {
            get
            {
                if (this.brEnvironment == null)
                {
                    // Built with this object's session and adapter, the same pair CurrentDAUpgrade
                    // receives, so the version saves in every step are issued through an object
                    // sharing the statements' adapter.
                    this.brEnvironment = new BREnvironment(this.CurrentUserSession, this.CurrentConnectionAdapter);
                    // CacheMode and OperatingMode are copied once, at creation. This getter does
                    // not copy them again, so a value set on this object after the first read is
                    // not passed on by it. Set both before anything touches CurrentBREnvironment
                    // or CurrentDAUpgrade, which reads it indirectly.
                    this.brEnvironment.CacheMode = this.CacheMode;
                    this.brEnvironment.OperatingMode = this.OperatingMode;
                }
                return this.brEnvironment;
            }
        } private BREnvironment brEnvironment = null;

        /// <summary>
        /// Company rules object, created lazily like CurrentBREnvironment: same session and
        /// adapter, same one-time copy of CacheMode and OperatingMode, then cached in brCompany.
        /// </summary>
        private BRCompany CurrentBRCompany
        {
            get
            {
                if (this.brCompany == null)
                {
                    this.brCompany = new BRCompany(this.CurrentUserSession, this.CurrentConnectionAdapter);
                    this.brCompany.CacheMode = this.CacheMode;
                    this.brCompany.OperatingMode = this.OperatingMode;
                }
                return this.brCompany;
            }
        } private BRCompany brCompany = null;

        /// <summary>
        /// Vehicle rules object, created on first read with this object's session, adapter,
        /// CacheMode and OperatingMode, and reused afterwards. A later change to those modes on
        /// this object is not passed on by this getter.
        /// </summary>
        private BRVehicle CurrentBRVehicle
        {
            get
            {
                if (this.brVehicle == null)
                {
                    this.brVehicle = new BRVehicle(this.CurrentUserSession, this.CurrentConnectionAdapter);
                    this.brVehicle.CacheMode = this.CacheMode;
                    this.brVehicle.OperatingMode = this.OperatingMode;
                }
                return this.brVehicle;
            }
        } private BRVehicle brVehicle = null;

        /// <summary>
        /// Trade rules object, built with the same lazy pattern: the session and adapter come from
        /// the base, the two modes are copied once, and the instance is cached in brTrade.
        /// </summary>
        private BRTrade CurrentBRTrade
        {
            get
            {
                if (this.brTrade == null)
                {
                    this.brTrade = new BRTrade(this.CurrentUserSession, this.CurrentConnectionAdapter);
                    this.brTrade.CacheMode = this.CacheMode;
                    this.brTrade.OperatingMode = this.OperatingMode;
                }
                return this.brTrade;
            }
        } private BRTrade brTrade = null;

        /// <summary>
        /// Interface rules object, created on first read and cached in brInterface. It receives the
        /// same session and adapter as every other helper here, plus a one-time copy of CacheMode
        /// and OperatingMode.
        /// </summary>
        private BRInterface CurrentBRInterface
        {
            get
            {
                if (this.brInterface == null)
                {
                    this.brInterface = new BRInterface(this.CurrentUserSession, this.CurrentConnectionAdapter);
                    this.brInterface.CacheMode = this.CacheMode;
                    this.brInterface.OperatingMode = this.OperatingMode;
                }
                return this.brInterface;
            }
        } private BRInterface brInterface = null;

        /// <summary>
        /// Licensing rules object, created lazily with the shared session and adapter and a
        /// one-time copy of the two modes. It is cached in brLicensing after the first read.
        /// </summary>
        private BRLicensing CurrentBRLicensing
        {
            get
            {
                if (this.brLicensing == null)
                {
                    this.brLicensing = new BRLicensing(this.CurrentUserSession, this.CurrentConnectionAdapter);
                    this.brLicensing.CacheMode = this.CacheMode;
                    this.brLicensing.OperatingMode = this.OperatingMode;
                }
                return this.brLicensing;
            }
        } private BRLicensing brLicensing = null;
        #endregion

        #region Methods
        /// <summary>
        /// Convenience overload that passes useCache = true, so the version record may come from a
        /// cache. DoUpgrade calls this overload, which means a cached record decides whether an
        /// upgrade starts at all.
        /// </summary>
        public bool IsUpgradeRequired()
        {
            return this.IsUpgradeRequired(true);
        }

        public bool IsUpgradeRequired(bool useCache)
        {
            // useCache is handed to SelectConfigVersion unchanged. Pass false to read the record
            // afresh when a cached copy could hold an older database version than the one stored.
            DOConfigVersion config = this.CurrentBREnvironment.SelectConfigVersion(useCache);

            int compare = config.ApplicationVersion.CompareTo(config.DatabaseVersion);
            if (compare == 0)
            {
                return false;
            }
            else if (compare > 0)
            {
                return true;
            }
            else
            {
                // No step in this class lowers a version, so a database ahead of the application
                // is reported by throwing rather than by a return value. Both versions go into the
                // formatted message and onto the exception's own properties. A caller can
                // therefore show them or branch on them without parsing the text.
                ProductUpdateException ex = new ProductUpdateException(String.Format(Constants.Upgrade_ApplicationDatabaseVersionMismatch, config.ApplicationVersion.ToString(), config.DatabaseVersion.ToString()));
                ex.ApplicationVersion = config.ApplicationVersion;
                ex.DatabaseVersion = config.DatabaseVersion;
                throw ex;
            }
        }

        /// <summary>
        /// Entry point for a full run. It checks the versions through the cached record and, only
        /// when the application is newer, selects the version record again and runs
        /// UpgradeDatabase. The handler is invoked directly during the run, so it must not be null
        /// once an upgrade is needed. If the database is ahead, the exception from
        /// IsUpgradeRequired propagates before any statement is passed.
        /// </summary>
        public void DoUpgrade(DOProgressMetaData progressMetaData, ProgressEventHandler progressEventHandler)
        {
            // The decision uses the cached record; the record the steps read and change is
            // selected separately on the next call.
            bool upgradeRequired = this.IsUpgradeRequired();
            if (upgradeRequired)
            {
                // That freshly selected record is the single config instance every step reads and
                // updates. Its DatabaseVersion decides, step by step, which version blocks still
                // run.
                this.UpgradeDatabase(this.CurrentBREnvironment.SelectConfigVersion(), progressEventHandler);
            }
        }
        #region "Encrypt License Dates";
        /// <summary>
        /// Produces the encrypted text form of a date for the licence-history statements. The date
        /// is first written with Constants.ShortDateFormat and then encrypted with the session's
        /// EncryptionKey. The steps from 3.2.3 onward concatenate the result between a prefix and a
        /// suffix constant, so changing the format constant changes the text those statements
        /// carry.
        /// </summary>
        private string EncryptLicenseDate(DateTime licenseDate)
        {
            // DateTime.ToString with a format string uses the current culture for any
            // culture-sensitive parts of that format, so the text that is encrypted follows the
            // culture of the running thread.
            return Hashing.Encrypt(licenseDate.ToString(Constants.ShortDateFormat), this.CurrentUserSession.EncryptionKey);
        }
        #endregion

        private void UpgradeDatabase(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            // Order is significant. Once a higher step has saved its version, any lower step
            // placed after it sees a database at or above its own version and skips itself. A new
            // step therefore belongs at the end of the chain, with a version above every existing
            // one.
            this.UpgradeDatabaseTo3010000(config, progressEventHandler);
            this.UpgradeDatabaseTo3010100(config, progressEventHandler);
            this.UpgradeDatabaseTo3010200(config, progressEventHandler);
            this.UpgradeDatabaseInternal(config, new Version(3, 1, 3, 0));
            this.UpgradeDatabaseTo3010400(config, progressEventHandler);
            this.UpgradeDatabaseTo3010500(config, progressEventHandler);
            this.UpgradeDatabaseTo3010600(config, progressEventHandler);
            this.UpgradeDatabaseTo3010700(config, progressEventHandler);
            this.UpgradeDatabaseTo3010800(config, progressEventHandler);
            this.UpgradeDatabaseInternal(config, new Version(3, 1, 9, 0));
            this.UpgradeDatabaseTo3011000(config, progressEventHandler);
            this.UpgradeDatabaseTo3011100(config, progressEventHandler);
            // Version-only bump to 3.1.12.0. The next entries in the chain are the 3.1.13 step and
            // then the 3.1.15 step.
            this.UpgradeDatabaseInternal(config, new Version(3, 1, 12, 0));
            this.UpgradeDatabaseTo3011300(config, progressEventHandler);
            this.UpgradeDatabaseTo3011500(config, progressEventHandler);
            this.UpgradeDatabaseTo3011600(config, progressEventHandler);
            this.UpgradeDatabaseTo3011700(config, progressEventHandler);
            this.UpgradeDatabaseTo3011800(config, progressEventHandler);
            this.UpgradeDatabaseTo3011900(config, progressEventHandler);
            this.UpgradeDatabaseTo3012000(config, progressEventHandler);
            this.UpgradeDatabaseTo3012100(config, progressEventHandler);
            this.UpgradeDatabaseTo3012200(config, progressEventHandler);
            this.UpgradeDatabaseTo3012300(config, progressEventHandler);
            this.UpgradeDatabaseTo3012400(config, progressEventHandler);
            this.UpgradeDatabaseTo3012500(config, progressEventHandler);
            this.UpgradeDatabaseTo3012600(config, progressEventHandler);
            this.UpgradeDatabaseTo3012700(config, progressEventHandler);
            this.UpgradeDatabaseTo3012800(config, progressEventHandler);
            this.UpgradeDatabaseTo3012900(config, progressEventHandler);
            this.UpgradeDatabaseTo3013000(config, progressEventHandler);
            this.UpgradeDatabaseTo3013100(config, progressEventHandler);
            this.UpgradeDatabaseTo3013200(config, progressEventHandler);
            this.UpgradeDatabaseTo3013300(config, progressEventHandler);
            this.UpgradeDatabaseTo3020000(config, progressEventHandler);
            this.UpgradeDatabaseTo3020100(config, progressEventHandler);
            this.UpgradeDatabaseTo3020200(config, progressEventHandler);
            this.UpgradeDatabaseTo3020300(config, progressEventHandler);
            this.UpgradeDatabaseTo3020400(config, progressEventHandler);
            this.UpgradeDatabaseTo3020500(config, progressEventHandler);
            this.UpgradeDatabaseTo3020600(config, progressEventHandler);
            this.UpgradeDatabaseTo3020700(config, progressEventHandler);
            this.UpgradeDatabaseTo3020800(config, progressEventHandler);
            this.UpgradeDatabaseTo3020900(config, progressEventHandler);
            this.UpgradeDatabaseTo3021000(config, progressEventHandler);
            this.UpgradeDatabaseTo3021100(config, progressEventHandler);
            this.UpgradeDatabaseTo3021200(config, progressEventHandler);
            this.UpgradeDatabaseTo3021300(config, progressEventHandler);
            this.UpgradeDatabaseTo3021400(config, progressEventHandler);
            this.UpgradeDatabaseTo3021500(config, progressEventHandler);
            this.UpgradeDatabaseTo3021600(config, progressEventHandler);
            // Nothing from here on checks the version: the procedure scripts, the Part2 and Part3
            // statements and the report-spec pass run on every call to UpgradeDatabase, which
            // DoUpgrade makes only when an upgrade is required. The progress handler is invoked
            // directly, so a null handler throws here even when every step above was skipped.
            // Progress restarts at 0 after the per-step numbers.
            progressEventHandler(this, new ProgressEventArgs(0, Constants.Upgrade_RunningStoredProcedureScripts));
            // Unlike the version steps, no BeginTransaction surrounds this call or the Part
            // statements below. If one throws, the exception leaves UpgradeDatabase with every
            // version step already committed. If the saved database version then equals the
            // application version, a later DoUpgrade returns at IsUpgradeRequired and never
            // reaches this point. UpdateProcedures is public and can be called directly in that
            // case.
            this.UpdateProcedures();
            // The tail reports fixed milestones, 0, 40, 60 and 100, all with the same message.
            // These numbers are not counts of statements.
            progressEventHandler(this, new ProgressEventArgs(40, Constants.Upgrade_RunningStoredProcedureScripts));
            // The Part statements are ordered by part, not by version: 3.1.28 Part2, 3.1.29 Part2,
            // 3.1.28 Part3, 3.1.29 Part3. They run after UpdateProcedures and regardless of the
            // database version, so they are passed again on every upgrade run.
            this.UpgradeDatabaseTo3012800_Part2();
            this.UpgradeDatabaseTo3012900_Part2();
            this.UpgradeDatabaseTo3012800_Part3();
            this.UpgradeDatabaseTo3012900_Part3();
            // The 60 milestone is raised once every Part statement has returned, before the report
            // specs are read.
            progressEventHandler(this, new ProgressEventArgs(60, Constants.Upgrade_RunningStoredProcedureScripts));

            // All report specs are selected once into one collection, and every UpdateReportSpec
            // call below looks its spec up by id inside it, so no further select is made per spec.
            // The collection is not re-read after the UPDATE statements, so it keeps the values
            // from before this pass.
            DOBaseCollection reportSpecs = this.CurrentBREnvironment.SelectReportSpecs(Guid.Empty, true);
            // Each call returns 1 when it passed an UPDATE and 0 otherwise, so the sum counts the
            // specs whose reference or comment had to change. With three specs out of line and the
            // rest already matching, the sum is 3. Every term is evaluated, because + does not
            // short-circuit. A spec id absent from the collection adds 0.
            int updateReportSpecCache = (this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_AccountantsStockList, Constants.ReportSpec_AccountantsStockList) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_AccPurchaseOrder, Constants.ReportSpec_AccPurchaseOrder) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_AccSaleInvoice, Constants.ReportSpec_AccSaleInvoice) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_AccSalePaymentReceipt, Constants.ReportSpec_AccSalePaymentReceipt) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_AdConnectPerformanceSummary, Constants.ReportSpec_AdConnectPerformanceSummary) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_AdConnectTransactions, Constants.ReportSpec_AdConnectTransactions) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_AdminExpiringCOF, Constants.ReportSpec_AdminExpiringCOF) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_AdminExpiringLicence, Constants.ReportSpec_AdminExpiringLicence) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_AdvertFourColumnLayout, Constants.ReportSpec_AdvertFourColumnLayout) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_AMPDTaskLog, Constants.ReportSpec_AMPDTaskLog) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_BuyAtGateAgreement, Constants.ReportSpec_BuyAtGateAgreement) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_TelvaRexDealershipReport, Constants.ReportSpec_TelvaRexDealershipReport) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_TelvaRexVehicleReport, Constants.ReportSpec_TelvaRexVehicleReport) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_CIN, Constants.ReportSpec_CIN) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_CIN_V2, Constants.ReportSpec_CIN_V2) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_CINTextOnly, Constants.ReportSpec_CINTextOnly) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_CommissionReport, Constants.ReportSpec_CommissionReport) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_CustomerMissingInformation, Constants.ReportSpec_CustomerMissingInformation) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_DeliveryChecklist, Constants.ReportSpec_DeliveryChecklist) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_OpportunityEnquiry, Constants.ReportSpec_OpportunityEnquiry) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_ExtraSalesTransactions, Constants.ReportSpec_ExtraSalesTransactions) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_OpportunityFeedback, Constants.ReportSpec_OpportunityFeedback) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_FinanceApplication, Constants.ReportSpec_FinanceApplication) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_FinanceAnnualPerformanceReport, Constants.ReportSpec_FinanceAnnualPerformanceReport) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_FinanceSalesLog, Constants.ReportSpec_FinanceSalesLog) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_FinanceQuote, Constants.ReportSpec_FinanceQuote) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_OpportunityFollowUp, Constants.ReportSpec_OpportunityFollowUp) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_FuelSaver, Constants.ReportSpec_FuelSaver) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_FuelAndSafetyLabel, Constants.ReportSpec_FuelAndSafetyLabel) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_InTransitStockList, Constants.ReportSpec_InTransitStockList) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_ListPrint, Constants.ReportSpec_ListPrint) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_ManagersSales, Constants.ReportSpec_ManagersSales) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_ManagersStockList, Constants.ReportSpec_ManagersStockList) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_MoneyOutstanding, Constants.ReportSpec_MoneyOutstanding) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_MR1BTextOnly, Constants.ReportSpec_MR1BTextOnly) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_MR13BTextOnly, Constants.ReportSpec_MR13BTextOnly) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_OnBehalfAgreement, Constants.ReportSpec_OnBehalfAgreement) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_OpenOpportunities, Constants.ReportSpec_OpenOpportunities) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_OpportunityIncomingEmail, Constants.ReportSpec_OpportunityIncomingEmail) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_OpportunityManagement, Constants.ReportSpec_OpportunityManagement) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_OpportunityNote, Constants.ReportSpec_OpportunityNote) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_OpportunityOutgoingEmail, Constants.ReportSpec_OpportunityOutgoingEmail) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_OpportunityVehicleWanted, Constants.ReportSpec_OpportunityVehicleWanted) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_PartInventory, Constants.ReportSpec_PartInventory) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_PhotoStockList, Constants.ReportSpec_PhotoStockList) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_PitStopAutoServicePlan, Constants.ReportSpec_PitStopAutoServicePlan) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_OpportunityPriceMyTrade, Constants.ReportSpec_OpportunityPriceMyTrade) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_ProductSales, Constants.ReportSpec_ProductSales) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_OpportunityQuote, Constants.ReportSpec_OpportunityQuote) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_ReferralMethodReport, Constants.ReportSpec_ReferralMethodReport) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_RichTextTemplate, Constants.ReportSpec_RichTextTemplate) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_VOSA, Constants.ReportSpec_VOSA) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_SaleCIN, Constants.ReportSpec_SaleCIN) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_SaleFollowUpReport, Constants.ReportSpec_SaleFollowUpReport) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_SaleFollowUpReportDateRange, Constants.ReportSpec_SaleFollowUpReportDateRange) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_SalespersonStockList, Constants.ReportSpec_SalespersonStockList) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_SalespersonStockListCompact, Constants.ReportSpec_SalespersonStockListCompact) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_SalePaymentReceipt, Constants.ReportSpec_SalePaymentReceipt) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_StatisticsNewZealand, Constants.ReportSpec_StatisticsNewZealand) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_StockPurchase, Constants.ReportSpec_StockPurchase) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_OpportunityTestDrive, Constants.ReportSpec_OpportunityTestDrive) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_VehicleSatusReport, Constants.ReportSpec_VehicleSatusReport) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_VehicleCostChart, Constants.ReportSpec_VehicleCostChart) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_VehicleExpensesReport, Constants.ReportSpec_VehicleExpensesReport) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_VehicleExpensePaymentsReport, Constants.ReportSpec_VehicleExpensePaymentsReport) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_VehicleFinancialDetails, Constants.ReportSpec_VehicleFinancialDetails) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_VehicleMissingInformation, Constants.ReportSpec_VehicleMissingInformation) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_VehicleSummarySheet, Constants.ReportSpec_VehicleSummarySheet) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_VehicleSummarySheet_V2, Constants.ReportSpec_VehicleSummarySheet_V2) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_VehicleTransferHistory, Constants.ReportSpec_VehicleTransferHistory) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_WholesaleInvoice, Constants.ReportSpec_WholesaleInvoice) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_VehicleStockIDCard, Constants.ReportSpec_VehicleStockIDCard) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_VehicleStocktakeReport, Constants.ReportSpec_VehicleStocktakeReport) +
                this.UpdateReportSpec(reportSpecs, ExternalConstants.ReportSpecId_HistoricalSalesTrends, Constants.ReportSpec_HistoricalSalesTrends));

            // One invalidation covers any number of changed specs. When the sum is 0, nothing was
            // written and the cache is left alone, so a repeat run with matching values costs only
            // the initial select.
            if (updateReportSpecCache > 0)
            {
                // Force a flush of the ReportSpec Cache so as to reflect the updated ReportSpecification
                this.CurrentBREnvironment.InvalidateReportSpecCache();
            }

            // The final 100 is raised after the cache invalidation, so when the listener sees it
            // the report-spec cache has already been flushed if anything changed.
            progressEventHandler(this, new ProgressEventArgs(100, Constants.Upgrade_RunningStoredProcedureScripts));
        }

        /// <summary>
        /// Public method that passes the 49 utility procedure scripts, each of _01 to _49 exactly
        /// once, with no version check, no transaction and no progress report. The order is not
        /// numeric: _41, _42, _22, _23, _43 and _20 come right after _04, _09 precedes _08, _19 and
        /// _18 precede _17, and _44 precedes _21. Changing the order changes which script is passed
        /// before which, so treat the sequence as fixed.
        /// </summary>
        public void UpdateProcedures()
        {
            this.UpdateProcedureDAUtility_01();
            this.UpdateProcedureDAUtility_02();
            this.UpdateProcedureDAUtility_03();
            this.UpdateProcedureDAUtility_04();
            // _41 and _42 are passed fifth and sixth, straight after the first four and well
            // before _05.
            this.UpdateProcedureDAUtility_41();
            this.UpdateProcedureDAUtility_42();
            this.UpdateProcedureDAUtility_22();
            this.UpdateProcedureDAUtility_23();
            this.UpdateProcedureDAUtility_43();
            // _20 is passed tenth, after _43; _05 to _07 only follow it.
            this.UpdateProcedureDAUtility_20();
            this.UpdateProcedureDAUtility_05();
            this.UpdateProcedureDAUtility_06();
            this.UpdateProcedureDAUtility_07();
            // _09 goes before _08, the only adjacent pair in this stretch that runs against its
            // numbering.
            this.UpdateProcedureDAUtility_09();
            this.UpdateProcedureDAUtility_08();
            this.UpdateProcedureDAUtility_10();
            this.UpdateProcedureDAUtility_11();
            this.UpdateProcedureDAUtility_12();
            this.UpdateProcedureDAUtility_13();
            this.UpdateProcedureDAUtility_14();
            this.UpdateProcedureDAUtility_15();
            this.UpdateProcedureDAUtility_16();
            // _19, _18 and _17 run in descending order, positions 23 to 25.
            this.UpdateProcedureDAUtility_19();
            this.UpdateProcedureDAUtility_18();
            this.UpdateProcedureDAUtility_17();
            // _44 sits at position 26, between _17 and _21. _24 to _40 then follow in numeric
            // order.
            this.UpdateProcedureDAUtility_44();
            this.UpdateProcedureDAUtility_21();
            this.UpdateProcedureDAUtility_24();
            this.UpdateProcedureDAUtility_25();
            this.UpdateProcedureDAUtility_26();
            this.UpdateProcedureDAUtility_27();
            this.UpdateProcedureDAUtility_28();
            this.UpdateProcedureDAUtility_29();
            this.UpdateProcedureDAUtility_30();
            this.UpdateProcedureDAUtility_31();
            this.UpdateProcedureDAUtility_32();
            this.UpdateProcedureDAUtility_33();
            this.UpdateProcedureDAUtility_34();
            this.UpdateProcedureDAUtility_35();
            this.UpdateProcedureDAUtility_36();
            this.UpdateProcedureDAUtility_37();
            this.UpdateProcedureDAUtility_38();
            this.UpdateProcedureDAUtility_39();
            this.UpdateProcedureDAUtility_40();
            // _45 to _49 close the sequence in numeric order; the 40 milestone in UpgradeDatabase
            // is raised after _49 returns.
            this.UpdateProcedureDAUtility_45();
            this.UpdateProcedureDAUtility_46();
            this.UpdateProcedureDAUtility_47();
            this.UpdateProcedureDAUtility_48();
            this.UpdateProcedureDAUtility_49();
        }

        /// <summary>
        /// Reports progress for one statement and then passes it to DiscoverySQLInjectLong. The
        /// report is raised before the statement, so a statement that fails has already been
        /// reported. callnumber is the zero-based position among the reported statements of the
        /// current step, and callTotal is the divisor for the percentage.
        /// </summary>
        private void UpdateProcedureExecutedCallback(ProgressEventHandler progressEventHandler, Version version, Int32 callnumber, int callTotal, string sql)
        {
            // The percentage is callnumber / callTotal * 100, computed in double and truncated by
            // the int cast. In the 3.1.0 step, with callTotal 2, call 0 gives 0 and call 1 gives
            // 50. In steps with callTotal 100 the percentage equals the call number, so call 13
            // reports 13. A callTotal of 0 or below reports 0 rather than dividing by zero.
            Int32 perc = (callTotal > 0) ? (int)(((double)callnumber / (double)callTotal) * 100) : 0;
            // The message comes from Upgrade_ProcedureProgress with the step version, the call
            // number and the total as format arguments 0, 1 and 2. A Version argument is written
            // in its dotted form, such as 3.1.2.0.
            progressEventHandler(this, new ProgressEventArgs(perc, String.Format(Constants.Upgrade_ProcedureProgress, version, callnumber, callTotal)));
            // Reported statements reach DiscoverySQLInjectLong, while unreported ones in the steps
            // go to DiscoverySQLInject directly. Moving a statement between the two forms changes
            // both the progress numbering and which data-access method receives it.
            this.CurrentDAUpgrade.DiscoverySQLInjectLong(sql);
        }

        /// <summary>
        /// Records a version without passing any statement, for versions that have no SQL of their
        /// own. It follows the same compare, transaction and save pattern as the scripted steps, so
        /// a database already at or above the version is left as it is.
        /// </summary>
        private void UpgradeDatabaseInternal(DOConfigVersion config, Version version)
        {
            int compare = version.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the Versio that requires the upgrade
            {
                // The flag returned by BeginTransaction is kept and handed back unchanged to
                // whichever of CommitTransaction or RollbackTransaction ends this block.
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    // The shared config is changed before the save, so the save writes the new
                    // version and the later steps in UpgradeDatabase compare against it without
                    // re-reading the record.
                    config.DatabaseVersion = version;
                    // The save runs between BeginTransaction and CommitTransaction, through the
                    // environment object built with the same adapter as CurrentDAUpgrade.
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    // The commit comes only after the save has returned; a failed save goes to the
                    // catch instead.
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    // Rollback, then rethrow: the exception stops UpgradeDatabase, so no higher
                    // step runs after a version that failed to save.
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }
        #endregion

        /// <summary>
        /// First step of the chain. Its two statements are reported with a divisor of 2, so
        /// progress reads 0 and then 50; every later scripted step uses 100 as the divisor. If the
        /// second statement throws, the rollback runs and the version stays below 3.1.0.0.
        /// </summary>
        private void UpgradeDatabaseTo3010000(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            // Here the divisor equals the number of reported statements, which is why this step
            // shows 0 and 50 instead of 0 and 1 as a divisor of 100 would give.
            Int32 callTotal = 2;
            // Used with post-increment, so the first statement is reported as call 0 and the
            // counter ends one past the last reported call.
            Int32 callnumber = 0;
            // Built from explicit components so the comparison is numeric. A database whose stored
            // version is null also runs this step, since CompareTo against null returns a positive
            // value.
            Version upgradeVersion = new Version(3, 1, 0, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                // Both statements and the version save are bracketed by this one transaction on
                // CurrentDAUpgrade.
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    // callnumber++ hands the current value to the call and then increments it, so
                    // Sql01 goes out as call 0 and Sql02 as call 1.
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure31Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure31Sql02);

                    // The version is set only after both statements have returned. If either
                    // throws, control jumps to the catch before this line and config keeps its
                    // earlier version.
                    config.DatabaseVersion = upgradeVersion;
                    // SaveConfigVersion is called on the environment object, which was built with
                    // the same connection adapter as CurrentDAUpgrade, and it sits between
                    // BeginTransaction and CommitTransaction like the statements.
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    // The commit comes last, after the version save, so the step counts as done
                    // only once its statements and its new version have all gone through.
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    // Any exception, including one from the save or from CommitTransaction itself,
                    // leads to the rollback call, and the bare throw rethrows it with its original
                    // stack trace.
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3010100(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 1, 1, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure32Sql01);
                    // Unreported statements do not advance callnumber, so progress stays at 0 for
                    // the rest of this step.
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure32Sql02);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure32Sql03);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure32Sql04);

                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3010200(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 1, 2, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure33Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure33Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure33Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure33Sql04);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure33Sql05);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure33Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure33Sql07);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure33Sql08);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure33Sql09);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure33Sql10);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure33Sql11);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure33Sql12);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure33Sql13);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure33Sql14);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure33Sql15);

                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3010400(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 1, 4, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure34Sql01);

                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3010500(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 1, 5, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure35Sql01);

                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3010600(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 1, 6, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure36Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure36Sql02);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure36Sql03);

                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3010700(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 1, 7, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure37Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure37Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure37Sql03);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure37Sql04);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure37Sql05);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure37Sql06);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure37Sql07);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure37Sql08);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure37Sql09);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure37Sql10);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure37Sql11);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure37Sql12);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure37Sql13);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure37Sql14);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure37Sql15);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure37Sql16);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure37Sql17);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure37Sql18);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure37Sql19);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure37Sql20);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure37Sql21);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure37Sql22);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure37Sql23);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure37Sql24);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure37Sql25);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure37Sql26);

                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3010800(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 1, 8, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure38Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure38Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure38Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure38Sql04);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure38Sql05);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure38Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure38Sql07);
                    // Sql08 is unreported, so Sql09 goes out as call 7, directly after Sql07 as
                    // call 6.
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql08);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure38Sql09);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure38Sql10);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure38Sql11);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure38Sql12);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure38Sql13);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure38Sql14);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql15);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql16);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql17);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure38Sql18);
                    // From here to Sql65 nothing is reported. All of these statements still sit
                    // inside the step's transaction, and the rollback call follows if any of them
                    // throws.
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql19);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql20);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql21);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql22);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql23);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql24);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql25);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql26);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql27);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql28);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql29);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql30);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql31);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql32);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql33);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql34);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql35);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql36);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql37);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql38);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql39);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql40);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql41);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql42);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql43);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql44);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql45);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql46);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql47);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql48);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql49);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql50);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql51);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql52);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql53);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql54);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql55);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql56);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql57);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql58);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql59);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql60);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql61);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql62);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql63);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql64);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure38Sql65);
                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }
        private void UpgradeDatabaseTo3011000(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 1, 10, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure39Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure39Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure39Sql03);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure39Sql04);
                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3011100(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 1, 11, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql04);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql05);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql07);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql08);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql09);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql10);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql11);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql12);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql13);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure40Sql14);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure40Sql15);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql16);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql17);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql18);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql19);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql20);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql21);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql22);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql23);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql24);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql25);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql26);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql27);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql28);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql29);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure40Sql30);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure40Sql31);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql32);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql33);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql34);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql35);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql36);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql37);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure40Sql38);
                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3011300(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 1, 13, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql01);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure41Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql03);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure41Sql04);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql05);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql07);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql08);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql09);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql10);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql11);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql12);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql13);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql14);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql15);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql16);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql17);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql18);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql19);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql20);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql21);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql22);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql23);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql24);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql25);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql26);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql27);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql28);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql29);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql30);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql31);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql32);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure41Sql33);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure41Sql34);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure41Sql35);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure41Sql36);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure41Sql37);

                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3011500(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 1, 15, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure42Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure42Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure42Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure42Sql04);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure42Sql05);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure42Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure42Sql07);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure42Sql08);

                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3011600(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 1, 16, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure43Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure43Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure43Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure43Sql04);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure43Sql05);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure43Sql06);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure43Sql07);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure43Sql08);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure43Sql09);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure43Sql10);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure43Sql11);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure43Sql12);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure43Sql13);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure43Sql14);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure43Sql15);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure43Sql16);

                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3011700(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 1, 17, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure44Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure44Sql02);

                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3011800(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 1, 18, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure45Sql01);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure45Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure45Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure45Sql04);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure45Sql05);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure45Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure45Sql07);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure45Sql08);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure45Sql09);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure45Sql10);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure45Sql11);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure45Sql12);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure45Sql13);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure45Sql14);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure45Sql15);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure45Sql16);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure45Sql17);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure45Sql18);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure45Sql19);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure45Sql20);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure45Sql21);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure45Sql22);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure45Sql23);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure45Sql24);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure45Sql25);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure45Sql26);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure45Sql27);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure45Sql28);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure45Sql29);
                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3011900(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 1, 19, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure46Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure46Sql02);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure46Sql03);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure46Sql04);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure46Sql05);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure46Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure46Sql07);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure46Sql08);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure46Sql09);
                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3012000(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 1, 20, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure47Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure47Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure47Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure47Sql04);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure47Sql05);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure47Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure47Sql07);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure47Sql08);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure47Sql09);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure47Sql10);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure47Sql11);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure47Sql12);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure47Sql13);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure47Sql14);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure47Sql15);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure47Sql16);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure47Sql17);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure47Sql18);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure47Sql19);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure47Sql20);

                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3012100(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 1, 21, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure48Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure48Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure48Sql03);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure48Sql04);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure48Sql05);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure48Sql06);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure48Sql07);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure48Sql08);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure48Sql09);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure48Sql10);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure48Sql11);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure48Sql12);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure48Sql13);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure48Sql14);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure48Sql15);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure48Sql16);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure48Sql17);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure48Sql18);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure48Sql19);
                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3012200(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 1, 22, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure49Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure49Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure49Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure49Sql04);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure49Sql05);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure49Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure49Sql07);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure49Sql08);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure49Sql09);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure49Sql10);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure49Sql11);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure49Sql12);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure49Sql13);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure49Sql14);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure49Sql15);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure49Sql16);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure49Sql17);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure49Sql18);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure49Sql19);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure49Sql20);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure49Sql21);

                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3012300(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 1, 23, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure50Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure50Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure50Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure50Sql04);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure50Sql05);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure50Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure50Sql07);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure50Sql08);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure50Sql09);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure50Sql10);

                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3012400(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 1, 24, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure51Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure51Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure51Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure51Sql04);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure51Sql05);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure51Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure51Sql07);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure51Sql08);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure51Sql09);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure51Sql10);

                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3012500(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 1, 25, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure52Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure52Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure52Sql03);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure52Sql04);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure52Sql05);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure52Sql06);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure52Sql07);

                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3012600(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 1, 26, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure53Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure53Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure53Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure53Sql04);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure53Sql05);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure53Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure53Sql07);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure53Sql08);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure53Sql09);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure53Sql10);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure53Sql11);

                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3012700(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 1, 27, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure54Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure54Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure54Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure54Sql04);

                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3012800(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 1, 28, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure55Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure55Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure55Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure55Sql04);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure55Sql05);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure55Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure55Sql07);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure55Sql08);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure55Sql09);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure55Sql10);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure55Sql11);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure55Sql12);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure55Sql13);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure55Sql14);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure55Sql15);

                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        /// <summary>
        /// Second part of the 3.1.28 work: a single statement with no version test, no transaction
        /// and no progress report. UpgradeDatabase calls it after UpdateProcedures on every run, so
        /// it is passed again on each upgrade, even on databases that passed 3.1.28 long before.
        /// </summary>
        private void UpgradeDatabaseTo3012800_Part2()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure55Part2Sql);
        }

        /// <summary>
        /// Third part of the 3.1.28 work. It is called after the 3.1.29 Part2, not directly after
        /// the 3.1.28 Part2. Like Part2, it has no version gate and is passed on every upgrade run.
        /// </summary>
        private void UpgradeDatabaseTo3012800_Part3()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure55Part3Sql);
        }

        /// <summary>
        /// 3.1.29 reports thirteen scripts, calls 0 to 12, and runs five unreported. Its first
        /// script runs inside the transaction, like every other script of the step.
        /// </summary>
        private void UpgradeDatabaseTo3012900(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            // With the divisor of 100, the last report of this step, Sql17, shows 12 percent.
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 1, 29, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    // This script runs inside the step's transaction. If anything later in this
                    // step fails, the rollback undoes it together with the rest. It is reported as
                    // call 0, so 56Sql02 shows as call 1.
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure56Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure56Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure56Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure56Sql04);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure56Sql05);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure56Sql06);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure56Sql07);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure56Sql08);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure56Sql09);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure56Sql10);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure56Sql11);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure56Sql12);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure56Sql13);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure56Sql14);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure56Sql15);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure56Sql16);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure56Sql17);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure56Sql18);

                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        /// <summary>
        /// Second part of the 3.1.29 work, passed right after the 3.1.28 Part2 and before either
        /// Part3, with no version check, transaction or progress report.
        /// </summary>
        private void UpgradeDatabaseTo3012900_Part2()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure56Part2Sql);
        }

        /// <summary>
        /// Last statement before the report-spec pass; the 60 milestone is raised right after it
        /// returns.
        /// </summary>
        private void UpgradeDatabaseTo3012900_Part3()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure56Part3Sql);
        }

        private void UpgradeDatabaseTo3013000(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 1, 30, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure57Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure57Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure57Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure57Sql04);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure57Sql05);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure57Sql06);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure57Sql07);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure57Sql08);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure57Sql09);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure57Sql10);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure57Sql11);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure57Sql12);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure57Sql13);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure57Sql14);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure57Sql15);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure57Sql16);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure57Sql17);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure57Sql18);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure57Sql19);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure57Sql20);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure57Sql21);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure57Sql22);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure57Sql23);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure57Sql24);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure57Sql25);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure57Sql26);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure57Sql27);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure57Sql28);

                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3013100(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 1, 31, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure58Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure58Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure58Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure58Sql04);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure58Sql05);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure58Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure58Sql07);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure58Sql08);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure58Sql09);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure58Sql10);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure58Sql11);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure58Sql12);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure58Sql13);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure58Sql14);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure58Sql15);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure58Sql16);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure58Sql17);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure58Sql18);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure58Sql19);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure58Sql20);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure58Sql21);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure58Sql22);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure58Sql23);
                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3013200(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 1, 32, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure59Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure59Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure59Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure59Sql04);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure59Sql05);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure59Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure59Sql07);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure59Sql08);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure59Sql09);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure59Sql10);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure59Sql11);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure59Sql12);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure59Sql13);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure59Sql14);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure59Sql15);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure59Sql16);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure59Sql17);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure59Sql18);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure59Sql19);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure59Sql20);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure59Sql21);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure59Sql22);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure59Sql23);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure59Sql24);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure59Sql25);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure59Sql26);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure59Sql27);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure59Sql28);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure59Sql29);
                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3013300(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 1, 33, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure60Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure60Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure60Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure60Sql04);
                    config.DatabaseVersion = upgradeVersion;
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure60Sql05);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure60Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure60Sql07);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure60Sql08);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure60Sql09);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure60Sql10);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure60Sql11);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure60Sql12);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure60Sql13);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure60Sql14);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure60Sql15);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure60Sql16);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure60Sql17);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure60Sql18);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure60Sql19);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure60Sql20);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure60Sql21);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure60Sql22);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure60Sql23);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure60Sql24);
                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3020000(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 2, 0, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure61Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure61Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure61Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure61Sql04);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure61Sql05);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure61Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure61Sql07);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure61Sql08);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure61Sql09);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure61Sql10);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure61Sql11);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure61Sql12);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure61Sql13);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure61Sql14);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure61Sql15);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure61Sql16);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure61Sql17);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure61Sql18);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure61Sql19);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure61Sql20);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure61Sql21);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure61Sql22);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure61Sql23);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure61Sql24);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure61Sql25);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure61Sql26);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure61Sql27);

                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3020100(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 2, 1, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure62Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure62Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure62Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure62Sql04);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure62Sql05);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure62Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure62Sql07);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure62Sql08);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure62Sql09);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure62Sql10);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure62Sql11);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure62Sql12);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure62Sql13);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure62Sql14);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure62Sql15);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure62Sql16);

                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3020200(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 2, 2, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    // Because this statement is unreported, the listener sees nothing for this
                    // step until Sql02 is reported.
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure63Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure63Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure63Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure63Sql04);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure63Sql05);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure63Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure63Sql07);

                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3020300(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 2, 3, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    // The statement text is assembled by concatenation, with the encrypted date in
                    // the middle. That date is computed with the session's EncryptionKey, so it is
                    // the session in use during the upgrade that determines the middle of the
                    // text.
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_LicenceHistorySqlPrefix + this.EncryptLicenseDate(new DateTime(2021, 2, 9)) + Constants.Upgrade_LicenceHistorySqlSuffix);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure64Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure64Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure64Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure64Sql04);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure64Sql05);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure64Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure64Sql07);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure64Sql08);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure64Sql09);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure64Sql10);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure64Sql11);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure64Sql12);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure64Sql13);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure64Sql14);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure64Sql15);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure64Sql16);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure64Sql17);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure64Sql18);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure64Sql19);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure64Sql20);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure64Sql21);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure64Sql22);
                    config.DatabaseVersion = upgradeVersion;
                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3020400(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 2, 4, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    // Same prefix and Upgrade_LicenceHistorySqlSuffix as the 3.2.3 step; only the
                    // encrypted date in the middle differs between the two statements.
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_LicenceHistorySqlPrefix + this.EncryptLicenseDate(new DateTime(2021, 9, 10)) + Constants.Upgrade_LicenceHistorySqlSuffix);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure65Sql01);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure65Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure65Sql03);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure65Sql04);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure65Sql05);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure65Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure65Sql07);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure65Sql08);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure65Sql09);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure65Sql10);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure65Sql11);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure65Sql12);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure65Sql13);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure65Sql14);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure65Sql15);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure65Sql16);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure65Sql17);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure65Sql18);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure65Sql19);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure65Sql20);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure65Sql21);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure65Sql22);
                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3020500(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 2, 5, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_LicenceHistorySqlPrefix + this.EncryptLicenseDate(new DateTime(2021, 11, 10)) + Constants.Upgrade_LicenceHistorySqlSuffix);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure66Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure66Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure66Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure66Sql04);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure66Sql05);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure66Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure66Sql07);
                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3020600(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 2, 6, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_LicenceHistorySqlPrefix + this.EncryptLicenseDate(new DateTime(2022, 2, 9)) + Constants.Upgrade_LicenceHistorySqlSuffix);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure67Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure67Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure67Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure67Sql04);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure67Sql05);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure67Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure67Sql07);
                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3020700(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 2, 7, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_LicenceHistorySqlPrefix + this.EncryptLicenseDate(new DateTime(2022, 5, 4)) + Constants.Upgrade_LicenceHistorySqlSuffix);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure68Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure68Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure68Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure68Sql04);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure68Sql05);
                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3020800(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 2, 8, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_LicenceHistorySqlPrefix + this.EncryptLicenseDate(new DateTime(2022, 8, 9)) + Constants.Upgrade_LicenceHistorySqlSuffix);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure69Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure69Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure69Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure69Sql04);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure69Sql05);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure69Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure69Sql07);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure69Sql08);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure69Sql09);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure69Sql10);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure69Sql11);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure69Sql12);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure69Sql13);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure69Sql14);
                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3020900(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 2, 9, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    // This step closes the licence statement with Upgrade_LicenceHistorySqlSuffix2
                    // instead of the suffix used from 3.2.3 to 3.2.8; the prefix is unchanged.
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_LicenceHistorySqlPrefix + this.EncryptLicenseDate(new DateTime(2022, 3, 8)) + Constants.Upgrade_LicenceHistorySqlSuffix2);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure70Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure70Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure70Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure70Sql04);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure70Sql05);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure70Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure70Sql07);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure70Sql08);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure70Sql09);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure70Sql10);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure70Sql11);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure70Sql12);
                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        /// <summary>
        /// Step to 3.2.10.0. After the licence-history statement, thirty-five numbered constants
        /// form thirty-four statements, because Sql24 and Sql25 are joined around a timestamp.
        /// Eighteen statements are reported as calls 0 to 17. Sql29 and Sql31 are the last two
        /// reports, each placed between direct statements.
        /// </summary>
        private void UpgradeDatabaseTo3021000(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 2, 10, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    // From this step the licence statement ends with
                    // Upgrade_LicenceHistorySqlSuffix3. The 3.2.11 to 3.2.13 steps keep it, while
                    // 3.2.14 to 3.2.16 use the first suffix again.
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_LicenceHistorySqlPrefix + this.EncryptLicenseDate(new DateTime(2022, 7, 5)) + Constants.Upgrade_LicenceHistorySqlSuffix3);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure71Sql01);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure71Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure71Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure71Sql04);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure71Sql05);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure71Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure71Sql07);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure71Sql08);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure71Sql09);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure71Sql10);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure71Sql11);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure71Sql12);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure71Sql13);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure71Sql14);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure71Sql15);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure71Sql16);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure71Sql17);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure71Sql18);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure71Sql19);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure71Sql20);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure71Sql21);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure71Sql22);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure71Sql23);
                    // The only statement built from a value read at run time: the environment's
                    // current date and time, formatted with Upgrade_DateTimeFormat, goes between
                    // Sql24 and Sql25. The value reflects the moment this line runs, so a rerun
                    // after a rollback writes a different time.
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure71Sql24 + this.CurrentBREnvironment.GetCurrentDateTime().ToString(Constants.Upgrade_DateTimeFormat) + Constants.Upgrade_Procedure71Sql25);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure71Sql26);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure71Sql27);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure71Sql28);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure71Sql29);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure71Sql30);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure71Sql31);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure71Sql32);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure71Sql33);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure71Sql34);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure71Sql35);
                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3021100(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 2, 11, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_LicenceHistorySqlPrefix + this.EncryptLicenseDate(new DateTime(2022, 11, 8)) + Constants.Upgrade_LicenceHistorySqlSuffix3);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure72Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure72Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure72Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure72Sql04);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure72Sql05);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure72Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure72Sql07);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure72Sql08);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure72Sql09);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure72Sql10);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure72Sql11);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure72Sql12);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure72Sql13);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure72Sql14);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure72Sql15);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure72Sql16);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure72Sql17);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure72Sql18);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure72Sql19);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure72Sql20);
                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3021200(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 2, 12, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    // Prefix2 is paired here with Suffix3; every later step keeps Prefix2.
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_LicenceHistorySqlPrefix2 + this.EncryptLicenseDate(new DateTime(2023, 3, 8)) + Constants.Upgrade_LicenceHistorySqlSuffix3);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure73Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure73Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure73Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure73Sql04);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure73Sql05);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure73Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure73Sql07);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure73Sql08);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure73Sql09);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure73Sql10);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure73Sql11);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure73Sql12);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure72Sql15);
                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3021300(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 2, 13, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_LicenceHistorySqlPrefix2 + this.EncryptLicenseDate(new DateTime(2023, 5, 10)) + Constants.Upgrade_LicenceHistorySqlSuffix3);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure74Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure74Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure74Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure74Sql04);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure74Sql05);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure74Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure74Sql07);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure74Sql08);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure74Sql09);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure74Sql10);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure74Sql11);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure74Sql12);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure74Sql13);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure74Sql14);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure74Sql15);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure74Sql16);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure74Sql17);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure74Sql18);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure74Sql19);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure74Sql20);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure74Sql21);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure74Sql22);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure74Sql23);
                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        /// <summary>
        /// Step to 3.2.14.0. Unlike the earlier licence steps, here the licence-history statement
        /// goes through UpdateProcedureExecutedCallback, so it is reported as call 0 and handed to
        /// DiscoverySQLInjectLong. Sql01 to Sql31 follow as calls 1 to 31, all reported, which
        /// makes this the step with the most reports.
        /// </summary>
        private void UpgradeDatabaseTo3021400(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 2, 14, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    // Built with Prefix2 and the first suffix. Since it takes call 0, each
                    // numbered statement's call number equals its Sql index; Sql10, for example,
                    // shows as call 10.
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_LicenceHistorySqlPrefix2 + this.EncryptLicenseDate(new DateTime(2023, 11, 7)) + Constants.Upgrade_LicenceHistorySqlSuffix);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql04);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql05);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql07);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql08);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql09);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql10);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql11);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql12);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql13);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql14);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql15);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql16);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql17);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql18);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql19);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql20);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql21);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql22);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql23);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql24);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql25);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql26);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql27);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql28);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql29);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql30);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure75Sql31);
                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3021500(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 2, 15, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    // Same Prefix2 and first suffix as the 3.2.14 licence statement, with this
                    // step's own encrypted date between them.
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_LicenceHistorySqlPrefix2 + this.EncryptLicenseDate(new DateTime(2024, 3, 5)) + Constants.Upgrade_LicenceHistorySqlSuffix);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure76Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure76Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure76Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure76Sql04);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure76Sql05);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure76Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure76Sql07);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure76Sql08);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure76Sql09);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure76Sql10);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure76Sql11);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure76Sql12);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure76Sql13);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure76Sql14);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure76Sql15);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure76Sql16);
                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        private void UpgradeDatabaseTo3021600(DOConfigVersion config, ProgressEventHandler progressEventHandler)
        {
            Int32 callTotal = 100;
            Int32 callnumber = 0;
            Version upgradeVersion = new Version(3, 2, 16, 0);
            int compare = upgradeVersion.CompareTo(config.DatabaseVersion);
            if (compare > 0) // The Database is Lower than the version that requires the upgrade
            {
                bool transaction = this.CurrentDAUpgrade.BeginTransaction();
                try
                {
                    // Reported as call 0, like the licence statements of 3.2.14 and 3.2.15, and
                    // built with the same Prefix2 and first suffix.
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_LicenceHistorySqlPrefix2 + this.EncryptLicenseDate(new DateTime(2024, 5, 8)) + Constants.Upgrade_LicenceHistorySqlSuffix);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure77Sql01);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure77Sql02);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure77Sql03);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure77Sql04);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure77Sql05);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure76Sql16);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure77Sql06);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure77Sql07);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure77Sql08);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure77Sql09);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure77Sql10);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure77Sql11);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure77Sql12);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure77Sql13);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure77Sql14);
                    UpdateProcedureExecutedCallback(progressEventHandler, upgradeVersion, callnumber++, callTotal, Constants.Upgrade_Procedure77Sql15);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure77Sql16);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure77Sql17);
                    this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_Procedure77Sql18);
                    config.DatabaseVersion = upgradeVersion;
                    this.CurrentBREnvironment.SaveConfigVersion(null, config);
                    this.CurrentDAUpgrade.CommitTransaction(transaction);
                }
                catch
                {
                    this.CurrentDAUpgrade.RollbackTransaction(transaction);
                    throw;
                }
            }
        }

        #region Stored Procedures
        /// <summary>
        /// Each wrapper in this region passes one fixed procedure script to DiscoverySQLInject,
        /// with no version check, transaction or progress report. They are private and called only
        /// from UpdateProcedures, whose call order, not their numbering, decides the sequence.
        /// </summary>
        private void UpdateProcedureDAUtility_01()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility01);
        }

        private void UpdateProcedureDAUtility_02()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility02);
        }

        private void UpdateProcedureDAUtility_03()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility03);
        }

        private void UpdateProcedureDAUtility_04()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility04);
        }

        /// <summary>
        /// Passed eleventh, after _43 and _20, rather than straight after _04.
        /// </summary>
        private void UpdateProcedureDAUtility_05()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility05);
        }

        private void UpdateProcedureDAUtility_06()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility06);
        }

        private void UpdateProcedureDAUtility_07()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility07);
        }

        /// <summary>
        /// Passed after _09 in UpdateProcedures, so the _09 script goes first.
        /// </summary>
        private void UpdateProcedureDAUtility_08()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility08);
        }

        private void UpdateProcedureDAUtility_09()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility09);
        }

        private void UpdateProcedureDAUtility_10()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility10);
        }

        private void UpdateProcedureDAUtility_11()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility11);
        }

        private void UpdateProcedureDAUtility_12()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility12);
        }

        private void UpdateProcedureDAUtility_13()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility13);
        }

        private void UpdateProcedureDAUtility_14()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility14);
        }

        private void UpdateProcedureDAUtility_15()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility15);
        }

        private void UpdateProcedureDAUtility_16()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility16);
        }

        /// <summary>
        /// Passed after _19 and _18, the reverse of their numbering, and directly before _44.
        /// </summary>
        private void UpdateProcedureDAUtility_17()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility17);
        }

        private void UpdateProcedureDAUtility_18()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility18);
        }

        private void UpdateProcedureDAUtility_19()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility19);
        }

        /// <summary>
        /// Passed tenth, right after _43 and before _05.
        /// </summary>
        private void UpdateProcedureDAUtility_20()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility20);
        }

        /// <summary>
        /// Passed after _44 and before _24, not next to _20.
        /// </summary>
        private void UpdateProcedureDAUtility_21()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility21);
        }

        /// <summary>
        /// _22 and _23 are passed seventh and eighth, between _42 and _43, long before _21.
        /// </summary>
        private void UpdateProcedureDAUtility_22()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility22);
        }

        private void UpdateProcedureDAUtility_23()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility23);
        }

        private void UpdateProcedureDAUtility_24()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility24);
        }

        private void UpdateProcedureDAUtility_25()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility25);
        }

        private void UpdateProcedureDAUtility_26()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility26);
        }

        private void UpdateProcedureDAUtility_27()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility27);
        }

        private void UpdateProcedureDAUtility_28()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility28);
        }

        private void UpdateProcedureDAUtility_29()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility29);
        }

        private void UpdateProcedureDAUtility_30()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility30);
        }

        private void UpdateProcedureDAUtility_31()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility31);
        }

        private void UpdateProcedureDAUtility_32()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility32);
        }

        private void UpdateProcedureDAUtility_33()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility33);
        }

        private void UpdateProcedureDAUtility_34()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility34);
        }

        private void UpdateProcedureDAUtility_35()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility35);
        }

        private void UpdateProcedureDAUtility_36()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility36);
        }

        private void UpdateProcedureDAUtility_37()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility37);
        }

        private void UpdateProcedureDAUtility_38()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility38);
        }

        private void UpdateProcedureDAUtility_39()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility39);
        }

        private void UpdateProcedureDAUtility_40()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility40);
        }

        /// <summary>
        /// Fifth in UpdateProcedures, directly after _04. Together with _42, _22, _23, _43 and _20
        /// it forms the group passed before _05.
        /// </summary>
        private void UpdateProcedureDAUtility_41()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility41);
        }

        private void UpdateProcedureDAUtility_42()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility42);
        }

        private void UpdateProcedureDAUtility_43()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility43);
        }

        /// <summary>
        /// Passed twenty-sixth, between _17 and _21.
        /// </summary>
        private void UpdateProcedureDAUtility_44()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility44);
        }

        /// <summary>
        /// _45 to _49 close the sequence in numeric order, after _40.
        /// </summary>
        private void UpdateProcedureDAUtility_45()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility45);
        }

        private void UpdateProcedureDAUtility_46()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility46);
        }

        private void UpdateProcedureDAUtility_47()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility47);
        }

        private void UpdateProcedureDAUtility_48()
        {
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility48);
        }

        private void UpdateProcedureDAUtility_49()
        {
            // Last procedure script; the 40 milestone in UpgradeDatabase is raised right after it
            // returns.
            this.CurrentDAUpgrade.DiscoverySQLInject(Constants.Upgrade_ProcedureDAUtility49);
        }
        #endregion

        #region Migrate UsageTemplate to new ReportSpec
        /// <summary>
        /// Aligns one report spec's reference and comment with the expected values and reports
        /// whether it wrote anything. The expected comment is always the empty string, so a stored
        /// comment that is not empty causes an update even when the reference already matches.
        /// Returns 1 after an UPDATE, and 0 when the spec is absent from the collection or already
        /// matches.
        /// </summary>
        private int UpdateReportSpec(DOBaseCollection reportSpecs, Guid reportSpecId, string reference)
        {
            // Expected comment value. It is compared below and is also the value written into the
            // UPDATE.
            string comment = string.Empty;

            // Lookup by id in the collection selected once by UpgradeDatabase. The explicit cast
            // assumes the item is a DOReportSpec; an item of any other type throws
            // InvalidCastException, while a null result passes through the cast as null.
            DOReportSpec reportSpec = (DOReportSpec)reportSpecs.Get(reportSpecId);
            // A spec id that is not in the collection is skipped and returns 0; no row is created
            // for it.
            if (reportSpec != null)
            {
                // Either difference is enough. A stored reference equal to the expected one with a
                // non-empty stored comment gives true, and the UPDATE rewrites both columns.
                // String != is ordinal and case-sensitive, so a reference that differs only in
                // case is rewritten, and a null stored reference differs from any non-null
                // expected one.
                if (reportSpec.Comment != comment || reportSpec.Reference != reference)
                {
                    // The statement is built with string.Format, and the Guid is written in its
                    // default hyphenated form. Single quotes in the reference are doubled so an
                    // apostrophe stays inside the SQL string literal, and a null reference is
                    // written as an empty value. The reference and the comment are written with
                    // nothing added before them.
                    this.CurrentDAUpgrade.DiscoverySQLInject(string.Format(@"UPDATE [dbo].[ReportSpec] SET [ReportSpecReference] = '{1}', [ReportSpecComment] = '{2}' WHERE [ReportSpecId] = '{0}'",
                        reportSpecId, (reference ?? string.Empty).Replace("'", "''"), comment));
                    // One per written spec; UpgradeDatabase sums these to decide on cache
                    // invalidation. The in-memory DOReportSpec keeps its old values, so a second
                    // call with the same id in the same pass would write again and return 1 again.
                    return 1;
                }
            }
            // Reached both for a spec absent from the collection and for one that already matches;
            // neither writes anything or adds to the invalidation count.
            return 0;
        }
        #endregion
    }
}
