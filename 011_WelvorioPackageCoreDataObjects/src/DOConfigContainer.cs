/*
 * Gathers application configuration into one in-memory object: a nested DOConfigGeneral, two
 * DOConfigCounter instances, two lazily created collections, and a long run of scalar settings,
 * credential strings and event script texts. The column-mapped data objects beside it mark
 * themselves dirty on change, but these properties carry no DatabaseField attributes and their
 * setters only assign the field, so changing a value here never calls SetPersistenceStatusDirty.
 * Custom field definitions live in CustomFields as DOLookupExternal items whose Code holds an
 * EntityType's integer value as text, and the lookup and CSV helpers all filter on that code.
 * ConfigSaleFinanceProfitMode is treated as a bit set, read and written flag by flag through the
 * SaleFinanceProfitMode methods and two private mask helpers.
 */
using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// Data object wrapper class
	/// </summary>
	[Serializable, DatabaseTable("")]
	public sealed class DOConfigContainer : DOBaseCustom
	{
		/// <summary>
		/// The parameterless constructor always initialises, passing true down the chain.
		/// </summary>
		public DOConfigContainer() : this(true) { }

        /// <summary>
        /// The init flag goes to the base constructor first and only then to Initialize, so base
        /// set-up has run before Initialize is called.
        /// </summary>
        public DOConfigContainer(bool init)
            : base(init)
        {
            Initialize(init);
        }

        #region " Id "

        /// <summary>
        /// Id is fixed: the getter returns Guid.Empty whatever was assigned, and the setter
        /// discards its value, so every instance reports the same Id.
        /// </summary>
        public override Guid Id { get { return Guid.Empty; } set { } }

        #endregion

        #region "ConfigGeneral"
		/// <summary>
		/// No code in this class assigns this field, and unlike the two collections below, the
		/// getter does not create a value when it is null.
		/// </summary>
		private DOConfigGeneral configGeneral;
		/// <summary>
		/// The copy hint is set on this property, the two counters and both collections, but not on
		/// any scalar setting.
		/// </summary>
		[ReflectionHint(Copy=true)]
		public DOConfigGeneral ConfigGeneral 
		{
			get { return this.configGeneral; } 
			set { this.configGeneral = value; }
		}
		#endregion

		#region "CounterVehicleStockNo"
		/// <summary>
		/// Each counter is a separate DOConfigCounter data object with its own id and dirty
		/// tracking; this container only stores the reference.
		/// </summary>
		private DOConfigCounter counterVehicleStockNo;
		[ReflectionHint(Copy=true)]
		public DOConfigCounter CounterVehicleStockNo 
		{
			get { return this.counterVehicleStockNo; } 
			set { this.counterVehicleStockNo = value; }
		}
		#endregion

		#region "CounterVehicleSaleNo"
		private DOConfigCounter counterVehicleSaleNo;
		[ReflectionHint(Copy=true)]
		public DOConfigCounter CounterVehicleSaleNo 
		{
			get { return this.counterVehicleSaleNo; } 
			set { this.counterVehicleSaleNo = value; }
		}
		#endregion

		#region "AccExportCategories"
		private DOBaseCollection accountingExportCategories;
		[ReflectionHint(Copy=true)]
		public DOBaseCollection AccExportCategories 
		{
			// Creates an empty collection on the first read, and again whenever the field has been
			// set to null, so this getter never returns null.
			get { if (this.accountingExportCategories == null) { this.accountingExportCategories = new DOBaseCollection();} return this.accountingExportCategories; } 
			set { this.accountingExportCategories = value; }
		}
		#endregion

		#region "VehicleDefaultIncludeExport"
		/// <summary>
		/// Like every scalar setting below, this is a plain field: the setter neither compares old
		/// and new values nor marks the object dirty, and a bool starts as false.
		/// </summary>
		private bool vehicleDefaultIncludeExport;
		public bool VehicleDefaultIncludeExport 
		{
			get { return this.vehicleDefaultIncludeExport; } 
			set { this.vehicleDefaultIncludeExport = value; }
		}
		#endregion

		#region "VehicleDefaultAutoCalcImportTax"
		private bool vehicleDefaultAutoCalcImportTax;
		public bool VehicleDefaultAutoCalcImportTax 
		{
            get { return this.vehicleDefaultAutoCalcImportTax; }
			set { this.vehicleDefaultAutoCalcImportTax = value; }
		}
		#endregion

		#region "VehicleProfitIncludeORC"
		private bool vehicleProfitIncludeORC;
		public bool VehicleProfitIncludeORC 
		{
			get { return this.vehicleProfitIncludeORC; } 
			set { this.vehicleProfitIncludeORC = value; }
		}
		#endregion

		#region "VehicleExpenseDuplicateDetectionMethod"
		/// <summary>
		/// Enum-typed settings start at the enum's zero value until assigned, and nothing stops an
		/// undefined numeric value from being cast in and stored.
		/// </summary>
		private VehicleExpenseDuplicateDetectionMethod vehicleExpenseDuplicateDetectionMethod;
		public VehicleExpenseDuplicateDetectionMethod VehicleExpenseDuplicateDetectionMethod 
		{
			get { return this.vehicleExpenseDuplicateDetectionMethod; } 
			set { this.vehicleExpenseDuplicateDetectionMethod = value; }
		}
		#endregion

		#region "VehicleAgeingMethod"
		private VehicleAgeingMethod vehicleAgeingMethod;
		public VehicleAgeingMethod VehicleAgeingMethod 
		{
			get { return this.vehicleAgeingMethod; } 
			set { this.vehicleAgeingMethod = value; }
		}
		#endregion

		#region "VehicleTradeDefaultAppraiser"
		/// <summary>
		/// Held as an enum value only; this class does not act on it.
		/// </summary>
		private VehicleTradeDefaultAppraiser vehicleTradeDefaultAppraiser;
		public VehicleTradeDefaultAppraiser VehicleTradeDefaultAppraiser 
		{
			get { return this.vehicleTradeDefaultAppraiser; } 
			set { this.vehicleTradeDefaultAppraiser = value; }
		}
		#endregion

		#region "VehicleLockdownCondition"
		private VehicleLockdownCondition vehicleLockdownCondition;
		public VehicleLockdownCondition VehicleLockdownCondition 
		{
			get { return this.vehicleLockdownCondition; } 
			set { this.vehicleLockdownCondition = value; }
		}
		#endregion

		#region "VehicleDuplicateDetectionMethod"
		private VehicleDuplicateDetectionMethod vehicleDuplicateDetectionMethod;
		public VehicleDuplicateDetectionMethod VehicleDuplicateDetectionMethod 
		{
			get { return this.vehicleDuplicateDetectionMethod; } 
			set { this.vehicleDuplicateDetectionMethod = value; }
		}
		#endregion

		#region "ContactEmailValidationMode"
		private ContactEmailValidationMode contactEmailValidationMode;
		public ContactEmailValidationMode ContactEmailValidationMode 
		{
			get { return this.contactEmailValidationMode; } 
			set { this.contactEmailValidationMode = value; }
		}
		#endregion

		#region "ConfigSaleSettlementGraceDays"
		/// <summary>
		/// A count of days stored as given; no bound is enforced, so zero or negative values pass
		/// through unchanged.
		/// </summary>
		private int configSaleSettlementGraceDays;
		public int ConfigSaleSettlementGraceDays 
		{
			get { return this.configSaleSettlementGraceDays; } 
			set { this.configSaleSettlementGraceDays = value; }
		}
		#endregion

		#region "ConfigSaleFinanceProfitMode"
		/// <summary>
		/// A bit set of SaleFinanceProfitMode flags rather than a single mode;
		/// GetSaleFinanceProfitMode and SetSaleFinanceProfitMode test or change one flag without
		/// disturbing the others.
		/// </summary>
		private int configSaleFinanceProfitMode;
		public int ConfigSaleFinanceProfitMode 
		{
			get { return this.configSaleFinanceProfitMode; } 
			set { this.configSaleFinanceProfitMode = value; }
		}
		#endregion

		#region "SaleLockdownCondition"
		private SaleLockdownCondition saleLockdownCondition;
		public SaleLockdownCondition SaleLockdownCondition 
		{
			get { return this.saleLockdownCondition; } 
			set { this.saleLockdownCondition = value; }
		}
		#endregion

		#region "OpportAutoLostOnInactiveDays"
		/// <summary>
		/// Stored as given; this class attaches no meaning to zero or negative values.
		/// </summary>
		private int opportAutoLostOnInactiveDays;
		public int OpportAutoLostOnInactiveDays 
		{
			get { return this.opportAutoLostOnInactiveDays; } 
			set { this.opportAutoLostOnInactiveDays = value; }
		}
		#endregion

		#region "OpportAutoLostClosedReasonId"
		/// <summary>
		/// A bare identifier; the container does not load or check the record it points to.
		/// </summary>
		private Guid opportAutoLostClosedReasonId;
		public Guid OpportAutoLostClosedReasonId 
		{
			get { return this.opportAutoLostClosedReasonId; } 
			set { this.opportAutoLostClosedReasonId = value; }
		}
		#endregion

		#region "OpportAutoWonOnSaleCreated"
		private bool opportAutoWonOnSaleCreated;
		public bool OpportAutoWonOnSaleCreated 
		{
			get { return this.opportAutoWonOnSaleCreated; } 
			set { this.opportAutoWonOnSaleCreated = value; }
		}
		#endregion

		#region "OpportWebAssignmentScheme"
		private OpportunityAssignmentScheme opportWebAssignmentScheme;
		public OpportunityAssignmentScheme OpportWebAssignmentScheme 
		{
			get { return this.opportWebAssignmentScheme; } 
			set { this.opportWebAssignmentScheme = value; }
		}
		#endregion

		#region "OpportWebDefaultSalespersonId"
		private Guid opportWebDefaultSalespersonId;
		public Guid OpportWebDefaultSalespersonId 
		{
			get { return this.opportWebDefaultSalespersonId; } 
			set { this.opportWebDefaultSalespersonId = value; }
		}
		#endregion

		#region "OpportTestDriveInsExcess"
		/// <summary>
		/// A decimal amount kept exactly as assigned, with no rounding or sign check.
		/// </summary>
		private decimal opportTestDriveInsExcess;
		public decimal OpportTestDriveInsExcess 
		{
			get { return this.opportTestDriveInsExcess; } 
			set { this.opportTestDriveInsExcess = value; }
		}
		#endregion

		#region "OpportTestDriveDurationMins"
		/// <summary>
		/// Minutes as a plain int, with no range check in the setter.
		/// </summary>
		private int opportTestDriveDurationMins;
		public int OpportTestDriveDurationMins 
		{
			get { return this.opportTestDriveDurationMins; } 
			set { this.opportTestDriveDurationMins = value; }
		}
		#endregion

		#region "AccPurchaseOrderDefaultStatus"
		private PurchaseOrderStatus accPurchaseOrderDefaultStatus;
		public PurchaseOrderStatus AccPurchaseOrderDefaultStatus 
		{
			get { return this.accPurchaseOrderDefaultStatus; } 
			set { this.accPurchaseOrderDefaultStatus = value; }
		}
		#endregion

		#region "AccVehicleTradeExportMode"
		private VehicleTradeExportMode accVehicleTradeExportMode;
		public VehicleTradeExportMode AccVehicleTradeExportMode 
		{
			get { return this.accVehicleTradeExportMode; } 
			set { this.accVehicleTradeExportMode = value; }
		}
		#endregion

		#region "AccFinanceFeeExportMode"
		private FinanceFeeExportMode accFinanceFeeExportMode;
		public FinanceFeeExportMode AccFinanceFeeExportMode 
		{
			get { return this.accFinanceFeeExportMode; } 
			set { this.accFinanceFeeExportMode = value; }
		}
		#endregion

		#region "AccPurchaseInvoicesDueDate"
		private PurchaseInvoicesDueDate accPurchaseInvoicesDueDate;
		public PurchaseInvoicesDueDate AccPurchaseInvoicesDueDate 
		{
			get { return this.accPurchaseInvoicesDueDate; } 
			set { this.accPurchaseInvoicesDueDate = value; }
		}
		#endregion

		#region "AccPurchaseInvoicesSplitMode"
		private PurchaseInvoicesSplitMode accPurchaseInvoicesSplitMode;
		public PurchaseInvoicesSplitMode AccPurchaseInvoicesSplitMode 
		{
			get { return this.accPurchaseInvoicesSplitMode; } 
			set { this.accPurchaseInvoicesSplitMode = value; }
		}
		#endregion

		#region "AccPeriodOpenStart"
		/// <summary>
		/// The two period bounds are independent fields that both start at DateTime.MinValue;
		/// nothing here requires the start to fall before the end.
		/// </summary>
		private DateTime accPeriodOpenStart;
		public DateTime AccPeriodOpenStart 
		{
			get { return this.accPeriodOpenStart; } 
			set { this.accPeriodOpenStart = value; }
		}
		#endregion

		#region "AccPeriodOpenEnd"
		private DateTime accPeriodOpenEnd;
		public DateTime AccPeriodOpenEnd 
		{
			get { return this.accPeriodOpenEnd; } 
			set { this.accPeriodOpenEnd = value; }
		}
		#endregion

		#region "AccScriptPostSelectItemsPendingExport"
		/// <summary>
		/// Script text kept as an opaque string; this class neither parses nor runs it.
		/// </summary>
		private string accScriptPostSelectItemsPendingExport;
		public string AccScriptPostSelectItemsPendingExport 
		{
			get { return this.accScriptPostSelectItemsPendingExport; } 
			set { this.accScriptPostSelectItemsPendingExport = value; }
		}
		#endregion

		#region "AccPartAllocationTransactions"
		private PartAllocationTransactions accPartAllocationTransactions;
		public PartAllocationTransactions AccPartAllocationTransactions 
		{
			get { return this.accPartAllocationTransactions; } 
			set { this.accPartAllocationTransactions = value; }
		}
		#endregion

		#region "DefaultVehicleInsuranceId"
		/// <summary>
		/// The Default...Id settings from here on hold bare identifiers; this class neither loads
		/// nor checks the records they name.
		/// </summary>
		private Guid defaultVehicleInsuranceId;
		public Guid DefaultVehicleInsuranceId 
		{
			get { return this.defaultVehicleInsuranceId; } 
			set { this.defaultVehicleInsuranceId = value; }
		}
		#endregion

		#region "DefaultBreakdownInsuranceId"
		private Guid defaultBreakdownInsuranceId;
		public Guid DefaultBreakdownInsuranceId 
		{
			get { return this.defaultBreakdownInsuranceId; } 
			set { this.defaultBreakdownInsuranceId = value; }
		}
		#endregion

		#region "DefaultVehicleServicePlanId"
		private Guid defaultVehicleServicePlanId;
		public Guid DefaultVehicleServicePlanId 
		{
			get { return this.defaultVehicleServicePlanId; } 
			set { this.defaultVehicleServicePlanId = value; }
		}
		#endregion

		#region "DefaultEquityInsuranceId"
		private Guid defaultEquityInsuranceId;
		public Guid DefaultEquityInsuranceId 
		{
			get { return this.defaultEquityInsuranceId; } 
			set { this.defaultEquityInsuranceId = value; }
		}
		#endregion

		#region "DefaultPaymentInsuranceId"
		private Guid defaultPaymentInsuranceId;
		public Guid DefaultPaymentInsuranceId 
		{
			get { return this.defaultPaymentInsuranceId; } 
			set { this.defaultPaymentInsuranceId = value; }
		}
		#endregion

		#region "DefaultPaymentInsuranceBenefitValue"
		/// <summary>
		/// Held as an int, so it cannot carry a fractional part.
		/// </summary>
		private int defaultPaymentInsuranceBenefitValue;
		public int DefaultPaymentInsuranceBenefitValue 
		{
			get { return this.defaultPaymentInsuranceBenefitValue; } 
			set { this.defaultPaymentInsuranceBenefitValue = value; }
		}
		#endregion

		#region "DefaultPaymentInsuranceIsJoint"
		private bool defaultPaymentInsuranceIsJoint;
		public bool DefaultPaymentInsuranceIsJoint 
		{
			get { return this.defaultPaymentInsuranceIsJoint; } 
			set { this.defaultPaymentInsuranceIsJoint = value; }
		}
		#endregion

		#region "AccPurchaseOrderReplyToEmailOverride"
		/// <summary>
		/// No format check is made on this address here; null, empty and any text are stored alike.
		/// </summary>
		private string accPurchaseOrderReplyToEmailOverride;
		public string AccPurchaseOrderReplyToEmailOverride 
		{
			get { return this.accPurchaseOrderReplyToEmailOverride; } 
			set { this.accPurchaseOrderReplyToEmailOverride = value; }
		}
		#endregion

		#region "DefaultTyreStewardshipFeeId"
		private Guid defaultTyreStewardshipFeeId;
		public Guid DefaultTyreStewardshipFeeId 
		{
			get { return this.defaultTyreStewardshipFeeId; } 
			set { this.defaultTyreStewardshipFeeId = value; }
		}
		#endregion

		#region "AccessKeyAutoPortal"
		/// <summary>
		/// The AccessKey, AccessUsername and AccessPassword strings from here on are plain fields
		/// returned exactly as assigned; this class applies no transformation to them and does not
		/// track changes.
		/// </summary>
		private string accessKeyAutoPortal;
		public string AccessKeyAutoPortal 
		{
			get { return this.accessKeyAutoPortal; } 
			set { this.accessKeyAutoPortal = value; }
		}
		#endregion

		#region "AccessKeyEnhanceAuto"
		private string accessKeyEnhanceAuto;
		public string AccessKeyEnhanceAuto 
		{
			get { return this.accessKeyEnhanceAuto; } 
			set { this.accessKeyEnhanceAuto = value; }
		}
		#endregion

		#region "AccessKeyHeiwaAuto"
		private string accessKeyHeiwaAuto;
		public string AccessKeyHeiwaAuto 
		{
			get { return this.accessKeyHeiwaAuto; } 
			set { this.accessKeyHeiwaAuto = value; }
		}
		#endregion

		#region "AccessKeyNihonCars"
		private string accessKeyNihonCars;
		public string AccessKeyNihonCars 
		{
			get { return this.accessKeyNihonCars; } 
			set { this.accessKeyNihonCars = value; }
		}
		#endregion

		#region "AccessKeyObriRio"
		private string accessKeyObriRio;
		public string AccessKeyObriRio 
		{
			get { return this.accessKeyObriRio; } 
			set { this.accessKeyObriRio = value; }
		}
		#endregion

		#region "AccessKeyNichiboJapan"
		private string accessKeyNichiboJapan;
		public string AccessKeyNichiboJapan 
		{
			get { return this.accessKeyNichiboJapan; } 
			set { this.accessKeyNichiboJapan = value; }
		}
		#endregion

		#region "AccessUsernameWorldNavi"
		private string accessUsernameWorldNavi;
		public string AccessUsernameWorldNavi 
		{
			get { return this.accessUsernameWorldNavi; } 
			set { this.accessUsernameWorldNavi = value; }
		}
		#endregion

		#region "AccessPasswordWorldNavi"
		private string accessPasswordWorldNavi;
		public string AccessPasswordWorldNavi 
		{
			get { return this.accessPasswordWorldNavi; } 
			set { this.accessPasswordWorldNavi = value; }
		}
		#endregion

		#region "AccessKeyDaveyJapan"
		private string accessKeyDaveyJapan;
		public string AccessKeyDaveyJapan 
		{
			get { return this.accessKeyDaveyJapan; } 
			set { this.accessKeyDaveyJapan = value; }
		}
		#endregion

		#region "AccessKeyPhoto360ClientId"
		private string accessKeyPhoto360ClientId;
		public string AccessKeyPhoto360ClientId 
		{
			get { return this.accessKeyPhoto360ClientId; } 
			set { this.accessKeyPhoto360ClientId = value; }
		}
		#endregion

		#region "AccessKeyPhoto360ClientSecret"
		private string accessKeyPhoto360ClientSecret;
		public string AccessKeyPhoto360ClientSecret 
		{
			get { return this.accessKeyPhoto360ClientSecret; } 
			set { this.accessKeyPhoto360ClientSecret = value; }
		}
		#endregion

		#region "AccessKeyAddressClientId"
		private string accessKeyAddressClientId;
		public string AccessKeyAddressClientId 
		{
			get { return this.accessKeyAddressClientId; } 
			set { this.accessKeyAddressClientId = value; }
		}
		#endregion

		#region "AccessKeyAddressUrl"
		/// <summary>
		/// A plain string; nothing here parses or checks it as a URL.
		/// </summary>
		private string accessKeyAddressUrl;
		public string AccessKeyAddressUrl 
		{
			get { return this.accessKeyAddressUrl; } 
			set { this.accessKeyAddressUrl = value; }
		}
		#endregion

		#region "AccessKeyCompanyClientId"
		private string accessKeyCompanyClientId;
		public string AccessKeyCompanyClientId 
		{
			get { return this.accessKeyCompanyClientId; } 
			set { this.accessKeyCompanyClientId = value; }
		}
		#endregion

		#region "AccessKeyDZXeroIntegrationId"
		private string accessKeyDZXeroIntegrationId;
		public string AccessKeyDZXeroIntegrationId 
		{
			get { return this.accessKeyDZXeroIntegrationId; } 
			set { this.accessKeyDZXeroIntegrationId = value; }
		}
		#endregion

		#region "AccessKeyDZXeroEncryptionKey"
		private string accessKeyDZXeroEncryptionKey;
		public string AccessKeyDZXeroEncryptionKey 
		{
			get { return this.accessKeyDZXeroEncryptionKey; } 
			set { this.accessKeyDZXeroEncryptionKey = value; }
		}
		#endregion

		#region "AccessKeyComputerVisionSubscriptionKey"
		private string accessKeyComputerVisionSubscriptionKey;
		public string AccessKeyComputerVisionSubscriptionKey 
		{
			get { return this.accessKeyComputerVisionSubscriptionKey; } 
			set { this.accessKeyComputerVisionSubscriptionKey = value; }
		}
		#endregion

		#region "AccessKeyComputerVisionEndpoint"
		private string accessKeyComputerVisionEndpoint;
		public string AccessKeyComputerVisionEndpoint 
		{
			get { return this.accessKeyComputerVisionEndpoint; } 
			set { this.accessKeyComputerVisionEndpoint = value; }
		}
		#endregion

		#region "AccessKeyTelvaRexClientId"
		private string accessKeyTelvaRexClientId;
		public string AccessKeyTelvaRexClientId 
		{
			get { return this.accessKeyTelvaRexClientId; } 
			set { this.accessKeyTelvaRexClientId = value; }
		}
		#endregion

		#region "AccessKeyTelvaRexClientSecret"
		private string accessKeyTelvaRexClientSecret;
		public string AccessKeyTelvaRexClientSecret 
		{
			get { return this.accessKeyTelvaRexClientSecret; } 
			set { this.accessKeyTelvaRexClientSecret = value; }
		}
		#endregion

		#region "AccessKeyTelvaRexClientToken"
		private string accessKeyTelvaRexClientToken;
		public string AccessKeyTelvaRexClientToken 
		{
			get { return this.accessKeyTelvaRexClientToken; } 
			set { this.accessKeyTelvaRexClientToken = value; }
		}
		#endregion

		#region "AccessKeyPribeLiaClientId"
		private string accessKeyPribeLiaClientId;
		public string AccessKeyPribeLiaClientId 
		{
			get { return this.accessKeyPribeLiaClientId; } 
			set { this.accessKeyPribeLiaClientId = value; }
		}
		#endregion

		#region "AccessKeyPribeLiaClientSecret"
		private string accessKeyPribeLiaClientSecret;
		public string AccessKeyPribeLiaClientSecret 
		{
			get { return this.accessKeyPribeLiaClientSecret; } 
			set { this.accessKeyPribeLiaClientSecret = value; }
		}
		#endregion

		#region "AccessKeyDorsaFenClientId"
		private string accessKeyDorsaFenClientId;
		public string AccessKeyDorsaFenClientId 
		{
			get { return this.accessKeyDorsaFenClientId; } 
			set { this.accessKeyDorsaFenClientId = value; }
		}
		#endregion

		#region "AccessKeyDorsaFenClientSecret"
		private string accessKeyDorsaFenClientSecret;
		public string AccessKeyDorsaFenClientSecret 
		{
			get { return this.accessKeyDorsaFenClientSecret; } 
			set { this.accessKeyDorsaFenClientSecret = value; }
		}
		#endregion

		#region "DisableAddressAutocomplete"
		/// <summary>
		/// Both Disable flags are false until assigned.
		/// </summary>
		private bool disableAddressAutocomplete;
		public bool DisableAddressAutocomplete 
		{
			get { return this.disableAddressAutocomplete; } 
			set { this.disableAddressAutocomplete = value; }
		}
		#endregion

		#region "DisableCompanyAutocomplete"
		private bool disableCompanyAutocomplete;
		public bool DisableCompanyAutocomplete 
		{
			get { return this.disableCompanyAutocomplete; } 
			set { this.disableCompanyAutocomplete = value; }
		}
		#endregion

		#region "EventScriptOnContactCreated"
		/// <summary>
		/// The EventScriptOn strings hold script text for each entity and event stage (Created,
		/// Saving, Saved); they are stored untouched and nothing in this class runs them. The
		/// sale-vehicle entry at the end has only a Created variant.
		/// </summary>
		private string eventScriptOnContactCreated;
		public string EventScriptOnContactCreated 
		{
			get { return this.eventScriptOnContactCreated; } 
			set { this.eventScriptOnContactCreated = value; }
		}
		#endregion

		#region "EventScriptOnContactSaving"
		private string eventScriptOnContactSaving;
		public string EventScriptOnContactSaving 
		{
			get { return this.eventScriptOnContactSaving; } 
			set { this.eventScriptOnContactSaving = value; }
		}
		#endregion

		#region "EventScriptOnContactSaved"
		private string eventScriptOnContactSaved;
		public string EventScriptOnContactSaved 
		{
			get { return this.eventScriptOnContactSaved; } 
			set { this.eventScriptOnContactSaved = value; }
		}
		#endregion

		#region "EventScriptOnVehicleCreated"
		private string eventScriptOnVehicleCreated;
		public string EventScriptOnVehicleCreated 
		{
			get { return this.eventScriptOnVehicleCreated; } 
			set { this.eventScriptOnVehicleCreated = value; }
		}
		#endregion

		#region "EventScriptOnVehicleSaving"
		private string eventScriptOnVehicleSaving;
		public string EventScriptOnVehicleSaving 
		{
			get { return this.eventScriptOnVehicleSaving; } 
			set { this.eventScriptOnVehicleSaving = value; }
		}
		#endregion

		#region "EventScriptOnVehicleSaved"
		private string eventScriptOnVehicleSaved;
		public string EventScriptOnVehicleSaved 
		{
			get { return this.eventScriptOnVehicleSaved; } 
			set { this.eventScriptOnVehicleSaved = value; }
		}
		#endregion

		#region "EventScriptOnSaleCreated"
		private string eventScriptOnSaleCreated;
		public string EventScriptOnSaleCreated 
		{
			get { return this.eventScriptOnSaleCreated; } 
			set { this.eventScriptOnSaleCreated = value; }
		}
		#endregion

		#region "EventScriptOnSaleSaving"
		private string eventScriptOnSaleSaving;
		public string EventScriptOnSaleSaving 
		{
			get { return this.eventScriptOnSaleSaving; } 
			set { this.eventScriptOnSaleSaving = value; }
		}
		#endregion

		#region "EventScriptOnSaleSaved"
		private string eventScriptOnSaleSaved;
		public string EventScriptOnSaleSaved 
		{
			get { return this.eventScriptOnSaleSaved; } 
			set { this.eventScriptOnSaleSaved = value; }
		}
		#endregion

		#region "EventScriptOnOpportunityCreated"
		private string eventScriptOnOpportunityCreated;
		public string EventScriptOnOpportunityCreated 
		{
			get { return this.eventScriptOnOpportunityCreated; } 
			set { this.eventScriptOnOpportunityCreated = value; }
		}
		#endregion

		#region "EventScriptOnOpportunitySaving"
		private string eventScriptOnOpportunitySaving;
		public string EventScriptOnOpportunitySaving 
		{
			get { return this.eventScriptOnOpportunitySaving; } 
			set { this.eventScriptOnOpportunitySaving = value; }
		}
		#endregion

		#region "EventScriptOnOpportunitySaved"
		private string eventScriptOnOpportunitySaved;
		public string EventScriptOnOpportunitySaved 
		{
			get { return this.eventScriptOnOpportunitySaved; } 
			set { this.eventScriptOnOpportunitySaved = value; }
		}
		#endregion

		#region "EventScriptOnActivityCreated"
		private string eventScriptOnActivityCreated;
		public string EventScriptOnActivityCreated 
		{
			get { return this.eventScriptOnActivityCreated; } 
			set { this.eventScriptOnActivityCreated = value; }
		}
		#endregion

		#region "EventScriptOnActivitySaving"
		private string eventScriptOnActivitySaving;
		public string EventScriptOnActivitySaving 
		{
			get { return this.eventScriptOnActivitySaving; } 
			set { this.eventScriptOnActivitySaving = value; }
		}
		#endregion

		#region "EventScriptOnActivitySaved"
		private string eventScriptOnActivitySaved;
		public string EventScriptOnActivitySaved 
		{
			get { return this.eventScriptOnActivitySaved; } 
			set { this.eventScriptOnActivitySaved = value; }
		}
		#endregion

		#region "EventScriptOnSaleVehicleCreated"
		private string eventScriptOnSaleVehicleCreated;
		public string EventScriptOnSaleVehicleCreated 
		{
			get { return this.eventScriptOnSaleVehicleCreated; } 
			set { this.eventScriptOnSaleVehicleCreated = value; }
		}
		#endregion

		#region "CustomFields"
		/// <summary>
		/// Definitions for every entity type share this one collection, and the helpers below pick
		/// out one type by matching Code.
		/// </summary>
		private DOBaseCollection customFields;
		[ReflectionHint(Copy=true)]
		public DOBaseCollection CustomFields 
		{
			// Uses the same lazy creation as AccExportCategories, so the helper methods can call
			// CustomFields.GetItems without a null check.
			get { if (this.customFields == null) { this.customFields = new DOBaseCollection();} return this.customFields; } 
			set { this.customFields = value; }
		}
		#endregion

		/// <summary>
		/// Returns every item, active or not, whose Code equals the entity type's integer value
		/// written as text; for an EntityType whose value is 3 that code is "3". The CSV helpers
		/// also filter on Active and CustomField2, but this method does not.
		/// </summary>
		public DOBaseCollection GetCustomFields(EntityType customFieldEntityType)
		{
			return CustomFields.GetItems<DOLookupExternal>(v => (v).Code == ((int)customFieldEntityType).ToString());
		}

		/// <summary>
		/// Narrows the same Code match to one Name; the comparison uses string ==, so it is ordinal
		/// and case-sensitive.
		/// </summary>
		public DOLookupExternal GetCustomField(EntityType customFieldEntityType, string customFieldName)
		{
			return CustomFields.GetFirstItem<DOLookupExternal>(v => (v).Code == ((int)customFieldEntityType).ToString() && (v).Name == customFieldName);
		}

		/// <summary>
		/// Builds CSV header text from the active custom fields of one entity type whose
		/// CustomField2 is exactly bool.TrueString ("True"), compared case-sensitively. Each field
		/// adds a leading delimiter, so a non-empty result starts with a delimiter and can be
		/// appended after existing columns. With no matching fields the result is the empty string.
		/// </summary>
		public string GetCustomFieldColumnHeader(EntityType customFieldEntityType)
		{
			var result = string.Empty;
			// The code string is computed once here rather than inside the predicate, where the
			// conversion would repeat for every item.
			var entityTypeCode = ((int)customFieldEntityType).ToString();
			foreach (var customField in CustomFields.GetItems<DOLookupExternal>(v => (v).Code == entityTypeCode && (v).Active && (v).CustomField2 == bool.TrueString))
			{
				// Delimiter characters inside a field name are replaced so the name cannot split
				// into extra columns, which requires Name to be non-null. Two fields named A and B
				// give delimiter, A, delimiter, B.
				result = result + Constants.CsvColumnDelimiter + customField.Name.Replace(Constants.CsvColumnDelimiter, Constants.CsvColumnDelimiterReplacement);
			}
			return result;
		}

		/// <summary>
		/// Produces the matching row template with the same filter as the header, so it emits one
		/// placeholder per header column.
		/// </summary>
		public string GetCustomFieldColumnBody(EntityType customFieldEntityType)
		{
			var result = string.Empty;
			var entityTypeCode = ((int)customFieldEntityType).ToString();
			foreach (var customField in CustomFields.GetItems<DOLookupExternal>(v => (v).Code == entityTypeCode && (v).Active && (v).CustomField2 == bool.TrueString))
			{
				// Placeholders are one-based, so a field with Sequence 0 becomes $CUSTOM1. The
				// parentheses make the addition happen before the string concatenation; without
				// them Sequence 0 would give $CUSTOM01.
				result = result + Constants.CsvColumnDelimiter + "$CUSTOM" + (customField.Sequence + 1);
			}
			return result;
		}

		/// <summary>
		/// True only when every bit of mask is set in mode. Mode 5 (binary 101) with mask 4 gives
		/// true; with mask 6 (110) the AND gives 4, not 6, so false. A mask of 0 always yields
		/// true.
		/// </summary>
		private bool GetMask(int mode, int mask)
		{
			return (mode & mask) == mask;
		}

		/// <summary>
		/// Returns a new value and leaves mode alone, so the caller must store the result.
		/// </summary>
		private int SetMask(int mode, int mask, bool value)
		{
			if (value)
			{
				// Sets the mask bits and keeps the rest: mode 5 with mask 2 gives 7.
				return mode | mask;
			}
			else
			{
				// Clears only the mask bits: mode 5 with mask 4 gives 1.
				return mode & ~mask;
			}
		}

		/// <summary>
		/// The enum member's integer value is the bit mask, so each SaleFinanceProfitMode member is
		/// expected to be a distinct power of two for the flags to stay independent.
		/// </summary>
		public bool GetSaleFinanceProfitMode(SaleFinanceProfitMode saleFinanceProfitMode)
		{
			return GetMask(ConfigSaleFinanceProfitMode, (int)saleFinanceProfitMode);
		}

		/// <summary>
		/// Reads the current bit set, changes one flag and writes the result back through the
		/// property in a single statement; the other flags keep their values.
		/// </summary>
		public void SetSaleFinanceProfitMode(SaleFinanceProfitMode saleFinanceProfitMode, bool value)
		{
			ConfigSaleFinanceProfitMode = SetMask(ConfigSaleFinanceProfitMode, (int)saleFinanceProfitMode, value);
		}
	}
}
