using System;
using System.Linq;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;
using System.Data.Common;
using GarveRo.Core.Common;
using GarveRo.Core.DataAccess;
using Welvorio.Utilities.Common.Exceptions;
using System.Net.Http;
using Newtonsoft.Json;
using Google.Apis.Http;
using Welvorio.Utilities.Common;
using Google.Apis.Analytics.v3;
using Welvorio.Utilities.Common.Events;
using static GarveRo.Core.BusinessRules.BRBase;

namespace Welvorio.Package.Core.BusinessRules
{
	public partial class BREnvironment : BRBase
	{
		#region Enumerators

		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Passes no connection adapter. Use the two-argument form to supply one.
		/// </summary>
		public BREnvironment(UserSessionContextBase userSession)
			: this(userSession, null)
		{
			;
		}

		public BREnvironment(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter)
			: base(userSession, connectionAdapter)
		{
			;
		}

		#endregion

		#region db Properties

		private DAEnvironment db;

		/// <summary>
		/// Created on first use with the base time zone from the general configuration. If reading
		/// that configuration throws for any reason, the data access is still created, with a null
		/// time zone.
		/// </summary>
		private DAEnvironment Dbe
		{
			get
			{
				if (this.db == null)
				{
					try
					{
						this.db = new DAEnvironment(this.CurrentUserSession, this.CurrentConnectionAdapter, this.SelectConfigGeneral().BaseTimeZoneInfo);
					}
					catch
					{
						this.db = new DAEnvironment(this.CurrentUserSession, this.CurrentConnectionAdapter, null);
					}
				}

				return this.db;
			}
		}

		private DAEnvironment DataAccess => this.Dbe;

		#endregion

		#region bizComponent Properties

		private BRCompany company;

		/// <summary>
		/// The helper copies CacheMode and OperatingMode only when it is first created. Changing
		/// this instance's modes afterwards does not reach a helper that already exists. The same
		/// holds for the other helper properties below.
		/// </summary>
		private BRCompany Company
		{
			get
			{
				if (this.company == null)
				{
					this.company = new BRCompany(this.CurrentUserSession, this.CurrentConnectionAdapter);
					this.company.CacheMode = this.CacheMode;
					this.company.OperatingMode = this.OperatingMode;
				}
				return this.company;
			}
		}

		private BRVehicle vehicle;

		private BRVehicle Vehicle
		{
			get
			{
				if (this.vehicle == null)
				{
					this.vehicle = new BRVehicle(this.CurrentUserSession, this.CurrentConnectionAdapter);
					this.vehicle.CacheMode = this.CacheMode;
					this.vehicle.OperatingMode = this.OperatingMode;
				}
				return this.vehicle;
			}
		}
		private BRReportContext report;

		private BRReportContext Report
		{
			get
			{
				if (this.report == null)
				{
					this.report = new BRReportContext(this.CurrentUserSession, this.CurrentConnectionAdapter);
					this.report.CacheMode = this.CacheMode;
					this.report.OperatingMode = this.OperatingMode;
				}
				return this.report;
			}
		}
		private BRTrade trade;

		private BRTrade Trade
		{
			get
			{
				if (this.trade == null)
				{
					this.trade = new BRTrade(this.CurrentUserSession, this.CurrentConnectionAdapter);
					this.trade.CacheMode = this.CacheMode;
					this.trade.OperatingMode = this.OperatingMode;
				}
				return this.trade;
			}
		}

		private BRInterface bizInterface;

		private BRInterface Interface
		{
			get
			{
				if (this.bizInterface == null)
				{
					this.bizInterface = new BRInterface(this.CurrentUserSession, this.CurrentConnectionAdapter);
					this.bizInterface.CacheMode = this.CacheMode;
					this.bizInterface.OperatingMode = this.OperatingMode;
				}
				return this.bizInterface;
			}
		}

		private BRLicensing licensing;

		private BRLicensing Licensing
		{
			get
			{
				if (this.licensing == null)
				{
					this.licensing = new BRLicensing(this.CurrentUserSession, this.CurrentConnectionAdapter);
					this.licensing.CacheMode = this.CacheMode;
					this.licensing.OperatingMode = this.OperatingMode;
				}
				return this.licensing;
			}
		}

		private BRWorkflow workflow;

		private BRWorkflow Workflow
		{
			get
			{
				if (this.workflow == null)
				{
					this.workflow = new BRWorkflow(this.CurrentUserSession, this.CurrentConnectionAdapter);
					this.workflow.CacheMode = this.CacheMode;
					this.workflow.OperatingMode = this.OperatingMode;
				}
				return this.workflow;
			}
		}

		private BRScriptContext script;

		private BRScriptContext Script
		{
			get
			{
				if (this.script == null)
				{
					this.script = new BRScriptContext(this.CurrentUserSession, this.CurrentConnectionAdapter);
					this.script.CacheMode = this.CacheMode;
					this.script.OperatingMode = this.OperatingMode;
				}
				return this.script;
			}
		}

		private BRDealerzone dzone;

		private BRDealerzone Dzone
		{
			get
			{
				if (this.dzone == null)
				{
					this.dzone = new BRDealerzone(this.CurrentUserSession, this.CurrentConnectionAdapter);
					this.dzone.CacheMode = this.CacheMode;
					this.dzone.OperatingMode = this.OperatingMode;
				}
				return this.dzone;
			}
		}
		#endregion

		#region Delegates

		/// <summary>
		/// These caches are static on BRBase, so clearing them affects every instance and session
		/// in the process, not only this one.
		/// </summary>
		public void InvalidateCache()
		{
			BRBase.EnvironmentCache.Invalidate();
			BRBase.VehicleCache.Invalidate();
			BRBase.FinanceCache.Invalidate();
			BRBase.CompanyCache.Invalidate();
			BRBase.InterfaceCache.Invalidate();
			BRBase.CMSCache.Invalidate();
			BRBase.LicenceCache.Invalidate();
			BRBase.DealerzoneCache.Invalidate();
		}

		/// <summary>
		/// Clears every shared cache first, then reloads the listed items so later callers start
		/// warm. The total of 7 passed to each progress report must match the number of steps here.
		/// Progress is reported before each load, so the 100% report arrives before the last load
		/// has run.
		/// </summary>
		public void RebuildInitialCache(ProgressEventHandler progressEventHandler)
		{
			InvalidateCache();

			int result = 1;

			ReportProgress(progressEventHandler, 7, result++, Caching.VehicleClass); SelectCountriesAdmin();
			ReportProgress(progressEventHandler, 7, result++, Caching.Currency); SelectCurrenciesAdmin();
			ReportProgress(progressEventHandler, 7, result++, Caching.ReportSpec); SelectReportSpecs(Guid.Empty, false);
			ReportProgress(progressEventHandler, 7, result++, Caching.LookupInternal); SelectLookupInternalCollectionAdmin(LookupInternalCollection.TabletColorSchemes);
			ReportProgress(progressEventHandler, 7, result++, Caching.LookupInternal); SelectLookupExternalCollectionAdmin(VehicleClass.None, LookupExternalCollection.VehiclePartsSupplierBranches);
			ReportProgress(progressEventHandler, 7, result++, Caching.ExportSpec); Interface.SelectExportSpecs(Guid.Empty);
			ReportProgress(progressEventHandler, 7, result++, Caching.VehicleTemplate); Vehicle.SelectVehicleTemplatesAdmin();
		}

		private void ReportProgress(ProgressEventHandler progressEventHandler, int totalItems, int itemNo, string item)
		{
			// With no handler attached, the reload still runs but reports nothing.
			if (progressEventHandler != null)
			{
				// A total of zero or less reports 0 instead of dividing by zero. The percentage is
				// truncated, so item 1 of 7 gives 14 and item 2 of 7 gives 28.
				int perc = totalItems > 0 ? (int)((double)itemNo / totalItems * 100) : 0;
				progressEventHandler(this, new ProgressEventArgs(perc, string.Format(Caching.RebuildingCachedItem, item, itemNo, totalItems)));
			}
		}

		/// <summary>
		/// Keeps a marker in the environment cache whose ModifiedDate holds the time the shared
		/// caches are due to expire. While the marker is present and unexpired, the call does
		/// nothing. Once it has expired, every shared cache is cleared and a new marker is written.
		/// With no marker at all, which is the case on the first call or after any InvalidateCache,
		/// nothing is cleared and only a new window starts. For example, minutes = 30 called at
		/// 10:00 sets expiry 10:30, calls up to 10:30 return at once, and the first call after
		/// 10:30 clears everything and starts a new window.
		/// </summary>
		public void EnforceCacheExpiry(int minutes)
		{
			string key = this.GetKey(Caching.CacheExpiry);

			DOLookupExternal cache = BRBase.EnvironmentCache.GetObject(key) as DOLookupExternal;

			DateTime now = DateTime.Now;

			if (cache != null)
			{
				if (now <= cache.ModifiedDate)
				{
					return;
				}
				else
				{
					// This also removes the marker itself, because it lives in EnvironmentCache,
					// so a fresh marker is always written below.
					this.InvalidateCache();
				}
			}

			// Zero or a negative value gives an expiry at or before now, so the next later call
			// clears the caches again.
			DateTime expiry = now.AddMinutes(minutes);
			cache = new DOLookupExternal { CreatedDate = now, ModifiedDate = expiry };
			BRBase.EnvironmentCache.SetObject(key, cache, now);
		}

		#endregion

		#region Constants

		private const char C_IMPORT_SUMMARY_SEPARATOR = ';';
		private const char C_IMPORT_SUMMARY_ROW_SEPARATOR = ',';
		private const char C_SCRIPT_MESSAGE_ARGS_SEPARATOR = ',';

		#endregion

		#region Business Methods

		#region SelectDOConfigContainer

		/// <summary>
		/// Without recursion, the counters and accounting export categories are not filled in.
		/// </summary>
		public DOConfigContainer SelectConfigContainer()
		{
			return SelectConfigContainer(false);
		}

		private string GetConfigContainerKey()
		{
			return this.GetKey(Caching.ConfigSettingsContainer);
		}

		/// <summary>
		/// This lock is static, so container reads and rebuilds are serialized across all instances
		/// in the process, not just this one.
		/// </summary>
		static object mutexCacheUpdate = new object();

		private object instanceLock = new object();

		public DOConfigContainer SelectConfigContainer(bool recursive)
		{
			string key = this.GetConfigContainerKey();

			bool getFromDb = false;

			if (this.CacheMode != CacheMode.DebugCacheHit)
			{
				// A cached container older than CacheSecondsConfig is rebuilt. For example, with
				// 300 seconds and a cache created at 10:00:00, a call at 10:05:01 reloads from the
				// database. In DebugCacheHit mode age is ignored, and only a missing container
				// triggers a load.
				if (BRBase.EnvironmentCache.GetCacheCreation(key).AddSeconds(this.CacheSecondsConfig) < DateTime.Now)
				{
					getFromDb = true;
				}
			}

			DOConfigContainer container = null;

			lock (mutexCacheUpdate)
			{
				container = BRBase.EnvironmentCache.GetObject(key) as DOConfigContainer;

				if (container == null || getFromDb)
				{
					// A new container is built on each reload rather than updating the previously
					// cached one.
					container = new DOConfigContainer();
					container.ConfigGeneral = this.SelectConfigGeneral();

					// The dropdown lookup is fetched once and passed to every SelectSystemSetting
					// call below, instead of being read again for each setting.
					DOBaseCollection ddls = SelectLookupExternalCollectionAdmin(VehicleClass.None, LookupExternalCollection.SystemSettingsDropdowns);

					container.VehicleDefaultIncludeExport = this.SelectSystemSetting(SystemSettings.VehicleDefaultIncludeExport, ddls).GetSystemSettingBooleanValue();
					container.VehicleDefaultAutoCalcImportTax = this.SelectSystemSetting(SystemSettings.VehicleDefaultAutoCalcImportTax, ddls).GetSystemSettingBooleanValue();
					container.VehicleProfitIncludeORC = this.SelectSystemSetting(SystemSettings.VehicleProfitIncludeORC, ddls).GetSystemSettingBooleanValue();
					// A cast from int to an enum does not validate, so a stored number with no
					// matching member is kept as that raw value.
					container.VehicleExpenseDuplicateDetectionMethod = (VehicleExpenseDuplicateDetectionMethod)this.SelectSystemSetting(SystemSettings.VehicleExpenseDuplicateDetectionMethod, ddls).GetSystemSettingIntValue();
					container.VehicleAgeingMethod = (VehicleAgeingMethod)this.SelectSystemSetting(SystemSettings.VehicleAgeingMethod, ddls).GetSystemSettingIntValue();
					container.VehicleTradeDefaultAppraiser = (VehicleTradeDefaultAppraiser)this.SelectSystemSetting(SystemSettings.VehicleTradeDefaultAppraiser, ddls).GetSystemSettingIntValue();
					container.VehicleLockdownCondition = (VehicleLockdownCondition)this.SelectSystemSetting(SystemSettings.VehicleLockdownCondition, ddls).GetSystemSettingIntValue();
					container.VehicleDuplicateDetectionMethod = (VehicleDuplicateDetectionMethod)this.SelectSystemSetting(SystemSettings.VehicleDuplicateDetectionMethod, ddls).GetSystemSettingIntValue();
					container.ContactEmailValidationMode = (ContactEmailValidationMode)this.SelectSystemSetting(SystemSettings.ContactEmailValidationMode, ddls).GetSystemSettingIntValue();

					container.ConfigSaleSettlementGraceDays = this.SelectSystemSetting(SystemSettings.ConfigSaleSettlementGraceDays, ddls).GetSystemSettingIntValue();
					container.ConfigSaleFinanceProfitMode = this.SelectSystemSetting(SystemSettings.ConfigSaleFinanceProfitMode, ddls).GetSystemSettingIntValue();
					container.SaleLockdownCondition = (SaleLockdownCondition)this.SelectSystemSetting(SystemSettings.SaleLockdownCondition, ddls).GetSystemSettingIntValue();

					container.OpportAutoLostOnInactiveDays = this.SelectSystemSetting(SystemSettings.OpportAutoLostOnInactiveDays, ddls).GetSystemSettingIntValue();
					container.OpportAutoLostClosedReasonId = this.SelectSystemSetting(SystemSettings.OpportAutoLostClosedReasonId, ddls).GetSystemSettingGuidValue();
					container.OpportAutoWonOnSaleCreated = this.SelectSystemSetting(SystemSettings.OpportAutoWonOnSaleCreated, ddls).GetSystemSettingBooleanValue();
					container.OpportWebAssignmentScheme = (OpportunityAssignmentScheme)this.SelectSystemSetting(SystemSettings.OpportWebAssignmentScheme, ddls).GetSystemSettingIntValue();
					container.OpportWebDefaultSalespersonId = this.SelectSystemSetting(SystemSettings.OpportWebDefaultSalespersonId, ddls).GetSystemSettingGuidValue();
					container.OpportTestDriveInsExcess = this.SelectSystemSetting(SystemSettings.OpportTestDriveInsExcess, ddls).GetSystemSettingDecimalValue();
					container.OpportTestDriveDurationMins = this.SelectSystemSetting(SystemSettings.OpportTestDriveDurationMins, ddls).GetSystemSettingIntValue();

					container.AccPurchaseOrderDefaultStatus = (PurchaseOrderStatus)this.SelectSystemSetting(SystemSettings.AccPurchaseOrderDefaultStatus, ddls).GetSystemSettingIntValue();
					container.AccVehicleTradeExportMode = (VehicleTradeExportMode)this.SelectSystemSetting(SystemSettings.AccVehicleTradeExportMode, ddls).GetSystemSettingIntValue();
					container.AccFinanceFeeExportMode = (FinanceFeeExportMode)this.SelectSystemSetting(SystemSettings.AccFinanceFeeExportMode, ddls).GetSystemSettingIntValue();
					container.AccPurchaseInvoicesDueDate = (PurchaseInvoicesDueDate)this.SelectSystemSetting(SystemSettings.AccPurchaseInvoicesDueDate, ddls).GetSystemSettingIntValue();
					container.AccPurchaseInvoicesSplitMode = (PurchaseInvoicesSplitMode)this.SelectSystemSetting(SystemSettings.AccPurchaseInvoicesSplitMode, ddls).GetSystemSettingIntValue();
					container.AccPeriodOpenStart = this.SelectSystemSetting(SystemSettings.AccPeriodOpenStart, ddls).GetSystemSettingDateTimeValue();
					container.AccPeriodOpenEnd = this.SelectSystemSetting(SystemSettings.AccPeriodOpenEnd, ddls).GetSystemSettingDateTimeValue();
					container.AccScriptPostSelectItemsPendingExport = this.SelectSystemSetting(SystemSettings.AccScriptPostSelectItemsPendingExport, ddls).GetSystemSettingStringValue();
					container.AccPartAllocationTransactions = (PartAllocationTransactions)this.SelectSystemSetting(SystemSettings.AccPartAllocationTransactions, ddls).GetSystemSettingIntValue();
					container.AccPurchaseOrderReplyToEmailOverride = this.SelectSystemSetting(SystemSettings.AccPurchaseOrderReplyToEmailOverride, ddls).GetSystemSettingStringValue();

					container.DefaultVehicleInsuranceId = this.SelectSystemSetting(SystemSettings.DefaultVehicleInsuranceId, ddls).GetSystemSettingGuidValue();
					container.DefaultBreakdownInsuranceId = this.SelectSystemSetting(SystemSettings.DefaultBreakdownInsuranceId, ddls).GetSystemSettingGuidValue();
					container.DefaultVehicleServicePlanId = this.SelectSystemSetting(SystemSettings.DefaultVehicleServicePlanId, ddls).GetSystemSettingGuidValue();
					container.DefaultEquityInsuranceId = this.SelectSystemSetting(SystemSettings.DefaultEquityInsuranceId, ddls).GetSystemSettingGuidValue();
					container.DefaultPaymentInsuranceId = this.SelectSystemSetting(SystemSettings.DefaultPaymentInsuranceId, ddls).GetSystemSettingGuidValue();
					container.DefaultPaymentInsuranceBenefitValue = this.SelectSystemSetting(SystemSettings.DefaultPaymentInsuranceBenefitValue, ddls).GetSystemSettingIntValue();
					container.DefaultPaymentInsuranceIsJoint = this.SelectSystemSetting(SystemSettings.DefaultPaymentInsuranceIsJoint, ddls).GetSystemSettingBooleanValue();
					container.DefaultTyreStewardshipFeeId = this.SelectSystemSetting(SystemSettings.DefaultTyreStewardshipFeeId, ddls).GetSystemSettingGuidValue();

					container.AccessKeyAutoPortal = this.SelectSystemSetting(SystemSettings.AccessKeyAutoPortal, ddls).GetSystemSettingStringValue();
					container.AccessKeyEnhanceAuto = this.SelectSystemSetting(SystemSettings.AccessKeyEnhanceAuto, ddls).GetSystemSettingStringValue();
					container.AccessKeyHeiwaAuto = this.SelectSystemSetting(SystemSettings.AccessKeyHeiwaAuto, ddls).GetSystemSettingStringValue();
					container.AccessKeyNihonCars = this.SelectSystemSetting(SystemSettings.AccessKeyNihonCars, ddls).GetSystemSettingStringValue();
					container.AccessKeyObriRio = this.SelectSystemSetting(SystemSettings.AccessKeyObriRio, ddls).GetSystemSettingStringValue();
					container.AccessKeyNichiboJapan = this.SelectSystemSetting(SystemSettings.AccessKeyNichiboJapan, ddls).GetSystemSettingStringValue();
					container.AccessUsernameWorldNavi = this.SelectSystemSetting(SystemSettings.AccessUsernameWorldNavi, ddls).GetSystemSettingStringValue();
					container.AccessPasswordWorldNavi = this.SelectSystemSetting(SystemSettings.AccessPasswordWorldNavi, ddls).GetSystemSettingStringValue();
					container.AccessKeyDaveyJapan = this.SelectSystemSetting(SystemSettings.AccessKeyDaveyJapan, ddls).GetSystemSettingStringValue();
					container.AccessKeyPhoto360ClientId = this.SelectSystemSetting(SystemSettings.AccessKeyPhoto360ClientId, ddls).GetSystemSettingStringValue();
					container.AccessKeyPhoto360ClientSecret = this.SelectSystemSetting(SystemSettings.AccessKeyPhoto360ClientSecret, ddls).GetSystemSettingStringValue();
					container.AccessKeyAddressClientId = this.SelectSystemSetting(SystemSettings.AccessKeyAddressClientId, ddls).GetSystemSettingStringValue();
					container.AccessKeyAddressUrl = this.SelectSystemSetting(SystemSettings.AccessKeyAddressUrl, ddls).GetSystemSettingStringValue();
					container.AccessKeyCompanyClientId = this.SelectSystemSetting(SystemSettings.AccessKeyCompanyClientId, ddls).GetSystemSettingStringValue();
					container.AccessKeyDZXeroIntegrationId = this.SelectSystemSetting(SystemSettings.AccessKeyDZXeroIntegrationId, ddls).GetSystemSettingStringValue();
					container.AccessKeyDZXeroEncryptionKey = this.SelectSystemSetting(SystemSettings.AccessKeyDZXeroEncryptionKey, ddls).GetSystemSettingStringValue();

					container.AccessKeyComputerVisionSubscriptionKey = this.SelectSystemSetting(SystemSettings.AccessKeyComputerVisionSubscriptionKey, ddls).GetSystemSettingStringValue();
					container.AccessKeyComputerVisionEndpoint = this.SelectSystemSetting(SystemSettings.AccessKeyComputerVisionEndpoint, ddls).GetSystemSettingStringValue();
					container.AccessKeyTelvaRexClientId = this.SelectSystemSetting(SystemSettings.AccessKeyTelvaRexClientId, ddls).GetSystemSettingStringValue();
					container.AccessKeyTelvaRexClientSecret = this.SelectSystemSetting(SystemSettings.AccessKeyTelvaRexClientSecret, ddls).GetSystemSettingStringValue();
					container.AccessKeyTelvaRexClientToken = this.SelectSystemSetting(SystemSettings.AccessKeyTelvaRexClientToken, ddls).GetSystemSettingStringValue();
					container.AccessKeyPribeLiaClientId = this.SelectSystemSetting(SystemSettings.AccessKeyPribeLiaClientId, ddls).GetSystemSettingStringValue();
					container.AccessKeyPribeLiaClientSecret = this.SelectSystemSetting(SystemSettings.AccessKeyPribeLiaClientSecret, ddls).GetSystemSettingStringValue();

					container.AccessKeyDorsaFenClientId = this.SelectSystemSetting(SystemSettings.AccessKeyDorsaFenClientId, ddls).GetSystemSettingStringValue();
					container.AccessKeyDorsaFenClientSecret = this.SelectSystemSetting(SystemSettings.AccessKeyDorsaFenClientSecret, ddls).GetSystemSettingStringValue();

					container.DisableAddressAutocomplete = this.SelectSystemSetting(SystemSettings.DisableAddressAutocomplete, ddls).GetSystemSettingBooleanValue();
					container.DisableCompanyAutocomplete = this.SelectSystemSetting(SystemSettings.DisableCompanyAutocomplete, ddls).GetSystemSettingBooleanValue();

					container.EventScriptOnContactCreated = this.SelectSystemSetting(SystemSettings.EventScriptOnContactCreated, ddls).GetSystemSettingStringValue();
					container.EventScriptOnContactSaving = this.SelectSystemSetting(SystemSettings.EventScriptOnContactSaving, ddls).GetSystemSettingStringValue();
					container.EventScriptOnContactSaved = this.SelectSystemSetting(SystemSettings.EventScriptOnContactSaved, ddls).GetSystemSettingStringValue();
					container.EventScriptOnVehicleCreated = this.SelectSystemSetting(SystemSettings.EventScriptOnVehicleCreated, ddls).GetSystemSettingStringValue();
					container.EventScriptOnVehicleSaving = this.SelectSystemSetting(SystemSettings.EventScriptOnVehicleSaving, ddls).GetSystemSettingStringValue();
					container.EventScriptOnVehicleSaved = this.SelectSystemSetting(SystemSettings.EventScriptOnVehicleSaved, ddls).GetSystemSettingStringValue();
					container.EventScriptOnSaleCreated = this.SelectSystemSetting(SystemSettings.EventScriptOnSaleCreated, ddls).GetSystemSettingStringValue();
					container.EventScriptOnSaleSaving = this.SelectSystemSetting(SystemSettings.EventScriptOnSaleSaving, ddls).GetSystemSettingStringValue();
					container.EventScriptOnSaleSaved = this.SelectSystemSetting(SystemSettings.EventScriptOnSaleSaved, ddls).GetSystemSettingStringValue();
					container.EventScriptOnOpportunityCreated = this.SelectSystemSetting(SystemSettings.EventScriptOnOpportunityCreated, ddls).GetSystemSettingStringValue();
					container.EventScriptOnOpportunitySaving = this.SelectSystemSetting(SystemSettings.EventScriptOnOpportunitySaving, ddls).GetSystemSettingStringValue();
					container.EventScriptOnOpportunitySaved = this.SelectSystemSetting(SystemSettings.EventScriptOnOpportunitySaved, ddls).GetSystemSettingStringValue();
					container.EventScriptOnActivityCreated = this.SelectSystemSetting(SystemSettings.EventScriptOnActivityCreated, ddls).GetSystemSettingStringValue();
					container.EventScriptOnActivitySaving = this.SelectSystemSetting(SystemSettings.EventScriptOnActivitySaving, ddls).GetSystemSettingStringValue();
					container.EventScriptOnActivitySaved = this.SelectSystemSetting(SystemSettings.EventScriptOnActivitySaved, ddls).GetSystemSettingStringValue();
					container.EventScriptOnSaleVehicleCreated = this.SelectSystemSetting(SystemSettings.EventScriptOnSaleVehicleCreated, ddls).GetSystemSettingStringValue();

					// Storing with the current time restarts the CacheSecondsConfig window checked
					// above.
					BRBase.EnvironmentCache.SetObject(key, container, DateTime.Now);
				}

				// Counters and accounting export categories are filled only on recursive calls.
				// They are set after the container is stored and on every recursive call, even on
				// a cache hit, so they reflect this call rather than the cache's age.
				if (recursive)
				{
					container.CounterVehicleStockNo = this.SelectConfigCounter(CounterType.VehicleStockNumber);
					container.CounterVehicleSaleNo = this.SelectConfigCounter(CounterType.SaleNumber);

					container.AccExportCategories.Set(SelectLookupExternalCollectionAdmin(VehicleClass.None, LookupExternalCollection.AccExportCategory));
					foreach (DOLookupExternal accExportPeriodComponent in container.AccExportCategories)
					{
						// Categories are matched by their Code text against the integer value of
						// FinancePeriodComponent. Only that category receives the arrears reason
						// lookups, which are read with VehicleClass.All rather than None.
						if (accExportPeriodComponent.Code == ((int)AccExportCategory.ProfitFinanceTerms).ToString())
						{
							accExportPeriodComponent.TempCollection.Set(SelectLookupExternalCollectionAdmin(VehicleClass.All, LookupExternalCollection.SaleVehicleArrearsReasonLookups));
						}
					}
				}

				// Custom fields are reloaded on every call, recursive or not and cache hit or not,
				// while still holding the lock.
				container.CustomFields.Set(SelectLookupExternalCollectionAdmin(VehicleClass.None, LookupExternalCollection.SystemSettingsCustomFields));
			}

			return container;
		}

		#endregion

		#endregion
	}
}
