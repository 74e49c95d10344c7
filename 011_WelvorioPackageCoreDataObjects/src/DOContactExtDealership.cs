namespace Welvorio.Package.Core.DataObjects {
#region Usings

using System;
using System.IO;
using System.Collections;
using System.Data.SqlClient;
using System.Drawing;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.Common;

#endregion

	/// <summary>
	/// Used for storing Contact Dealership record details that aren't stored in the general Contact record.
	/// </summary>
	[Serializable, DatabaseTable("ContactExtDealership")]
	public class DOContactExtDealership : DOBaseCustom {
		/// <summary>
		/// Constant used for passing in a single Contact Id to the Filter property.
		/// </summary>
		public const string FilterId = "ContactId = {0}";

		/// <summary>
		/// Constant used for passing in multiple Contact Id's to the Filter property.
		/// </summary>
		public const string FilterIds = "ContactId in ({0})";

#region Constructors

		/// <summary>
		/// Default constructor. Initializes the ID properties according to the default initialization behavior
		/// as set by the <see cref="DefaultNewRowInitialization">DefaultNewRowInitialization</see> property.
		/// </summary>
		public DOContactExtDealership()
			: this(true) {}

		/// <summary>
		/// Allows this object to initialize other properties to a default state if the argument is true.
		/// </summary>
		/// <param name="init">If true, it initializes the non-default properties.</param>
		public DOContactExtDealership(bool init)
			: base(init) {
			// Runs after the base constructor, so any defaults the base has set are already in
			// place when this object's own defaults are applied.
			this.Initialize(init);
		}

#endregion

#region Properties

		/// <summary>
		/// The physical, database primary key identifier of this object within the <see cref="DataCache">DataCache</see>.
		/// </summary>
		public override Guid Id {
			// Id and ContactExtDealershipId share one field, so setting either one changes the key
			// and goes through the same persistence guard.
			get { return this.ContactExtDealershipId; }
			set { this.ContactExtDealershipId = value; }
		}

		/// <summary>
		/// The caption of this object.
		/// </summary>
		public override string Caption {
			// The caption is a fixed package text and does not vary with this record's data.
			get { return CoreData.Package.DealerGroup(); }
		}

		/// <summary>
		/// References: ContactExtDealership(ContactExtDealershipId)
		/// </summary>
		private Guid _contactExtDealershipId;
		[DatabaseField("ContactExtDealershipId", IsGuid = true)]
		public Guid ContactExtDealershipId {
			get { return this._contactExtDealershipId; }
			set {
				// When StopPersistence returns true, the field keeps its old value and the record
				// is not marked dirty. Every mapped setter below follows this same pattern.
				if (StopPersistence(this._contactExtDealershipId, value)) return;
				this._contactExtDealershipId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// References: DOContact(ContactId)
		/// </summary>
		private Guid _contactId = System.Guid.Empty;
		[DatabaseField("ContactId")]
		public Guid ContactId {
			get{ return this._contactId; }
			set {
				// Same guard as the other mapped setters. This id links the row to its DOContact
				// record and starts out as Guid.Empty.
				if(StopPersistence(this._contactId,value)) return;
				this._contactId = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Indicates whether to use the General Configuration for accounting or this sites specific configuration.
		/// </summary>
		private SegmentAccountingConfigMode _accConfigMode;
		[DatabaseField("AccConfigMode")]
		public SegmentAccountingConfigMode AccConfigMode {
			get { return _accConfigMode; }
			set {
				if (StopPersistence(this._accConfigMode, value)) return;
				this._accConfigMode = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Custom Accounting Param1 Val
		/// </summary>
		private string _accParam1Val;
		[DatabaseField("AccParam1Val")]
		public string AccParam1Val {
			get { return _accParam1Val; }
			set {
				if (StopPersistence(this._accParam1Val, value)) return;
				this._accParam1Val = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Custom Accounting Param2 Val
		/// </summary>
		private string _accParam2Val;
		[DatabaseField("AccParam2Val")]
		public string AccParam2Val {
			get { return _accParam2Val; }
			set {
				if (StopPersistence(this._accParam2Val, value)) return;
				this._accParam2Val = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Custom Accounting Param3 Val
		/// </summary>
		private string _accParam3Val;
		[DatabaseField("AccParam3Val")]
		public string AccParam3Val {
			get { return _accParam3Val; }
			set {
				if (StopPersistence(this._accParam3Val, value)) return;
				this._accParam3Val = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Custom Accounting Param4 Val
		/// </summary>
		private string _accParam4Val;
		[DatabaseField("AccParam4Val")]
		public string AccParam4Val {
			get { return _accParam4Val; }
			set {
				if (StopPersistence(this._accParam4Val, value)) return;
				this._accParam4Val = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Custom Accounting Param5 Val
		/// </summary>
		private string _accParam5Val;
		[DatabaseField("AccParam5Val")]
		public string AccParam5Val {
			get { return _accParam5Val; }
			set {
				if (StopPersistence(this._accParam5Val, value)) return;
				this._accParam5Val = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Custom Accounting Param6 Val
		/// </summary>
		private string _accParam6Val;
		[DatabaseField("AccParam6Val")]
		public string AccParam6Val {
			get { return _accParam6Val; }
			set {
				if (StopPersistence(this._accParam6Val, value)) return;
				this._accParam6Val = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Interest (Finance) Count
		/// </summary>
		private int _interestCount;
		[DatabaseField("InterestCount")]
		public int InterestCount {
			get { return this._interestCount; }
			set {
				if (StopPersistence(this._interestCount, value)) return;
				this._interestCount = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Interest (Finance) Period Enum (Day, Month, Quarter, Year)
		/// </summary>
		private TimePeriod _interestPeriodEnum;
		[DatabaseField("InterestPeriodEnum")]
		public TimePeriod InterestPeriodEnum {
			get { return this._interestPeriodEnum; }
			set {
				if (StopPersistence(this._interestPeriodEnum, value)) return;
				this._interestPeriodEnum = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Interest (Finance) Rate
		/// </summary>
		private decimal _interestRate;
		[DatabaseField("InterestRate")]
		public decimal InterestRate {
			get { return this._interestRate; }
			set {
				if (StopPersistence(this._interestRate, value)) return;
				this._interestRate = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Estimated fee
		/// </summary>
		private decimal _estFee;
		[DatabaseField("EstFee")]
		public decimal EstFee {
			get { return this._estFee; }
			set {
				if (StopPersistence(this._estFee, value)) return;
				this._estFee = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Security Registraiton Fee
		/// </summary>
		private decimal _secRegFee;
		[DatabaseField("SecRegFee")]
		public decimal SecRegFee {
			get { return this._secRegFee; }
			set {
				if (StopPersistence(this._secRegFee, value)) return;
				this._secRegFee = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Admin Fee
		/// </summary>
		private decimal _adminFee;
		[DatabaseField("AdminFee")]
		public decimal AdminFee {
			get { return this._adminFee; }
			set {
				if (StopPersistence(this._adminFee, value)) return;
				this._adminFee = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Admin Fee Period Enum (Day, Month, Quarter, Year)
		/// </summary>
		private TimePeriod _adminFeePeriodEnum;
		[DatabaseField("AdminFeePeriodEnum")]
		public TimePeriod AdminFeePeriodEnum {
			get { return this._adminFeePeriodEnum; }
			set {
				if (StopPersistence(this._adminFeePeriodEnum, value)) return;
				this._adminFeePeriodEnum = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Deposit calculation rate method
		/// </summary>
		private RateMethod _depositRateMethodEnum;
		[DatabaseField("DepositRateMethodEnum")]
		public RateMethod DepositRateMethodEnum {
			get { return this._depositRateMethodEnum; }
			set {
				if (StopPersistence(this._depositRateMethodEnum, value)) return;
				this._depositRateMethodEnum = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Deposit Amount
		/// </summary>
		private decimal _depositAmount;
		[DatabaseField("DepositAmount")]
		public decimal DepositAmount {
			get { return this._depositAmount; }
			set {
				if (StopPersistence(this._depositAmount, value)) return;
				this._depositAmount = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Finance Footer Line 1
		/// </summary>
		private string _finLine1;
		[DatabaseField("FinLine1")]
		public string FinLine1 {
			get { return this._finLine1; }
			set {
				if (StopPersistence(this._finLine1, value)) return;
				this._finLine1 = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Finance Footer Line 2
		/// </summary>
		private string _finLine2;
		[DatabaseField("FinLine2")]
		public string FinLine2 {
			get { return this._finLine2; }
			set {
				if (StopPersistence(this._finLine2, value)) return;
				this._finLine2 = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Insurance Footer Line 1
		/// </summary>
		private string _insLine1;
		[DatabaseField("InsLine1")]
		public string InsLine1 {
			get { return this._insLine1; }
			set {
				if (StopPersistence(this._insLine1, value)) return;
				this._insLine1 = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Insurance Footer Line 2
		/// </summary>
		private string _insLine2;
		[DatabaseField("InsLine2")]
		public string InsLine2 {
			get { return this._insLine2; }
			set {
				if (StopPersistence(this._insLine2, value)) return;
				this._insLine2 = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Flag to state whether to use the Override Fin Repayable setting instead of the global settings.
		/// </summary>
		private bool _finRepayableOverride;
		[DatabaseField("FinRepayableOverride")]
		public bool FinRepayableOverride {
			get { return this._finRepayableOverride; }
			set {
				if (StopPersistence(this._finRepayableOverride, value)) return;
				this._finRepayableOverride = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Custom Finance Repayable Disclaimer
		/// </summary>
		private string _finRepayable;
		[DatabaseField("FinRepayable")]
		public string FinRepayable {
			get { return this._finRepayable; }
			set {
				if (StopPersistence(this._finRepayable, value)) return;
				this._finRepayable = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Flag to state whether to use the Override Fin Footer setting instead of the global settings.
		/// </summary>
		private bool _finFooterOverride;
		[DatabaseField("FinFooterOverride")]
		public bool FinFooterOverride {
			get { return this._finFooterOverride; }
			set {
				if (StopPersistence(this._finFooterOverride, value)) return;
				this._finFooterOverride = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Custom Finance Fotter
		/// </summary>
		private string _finFooter;
		[DatabaseField("FinFooter")]
		public string FinFooter {
			get { return this._finFooter; }
			set {
				if (StopPersistence(this._finFooter, value)) return;
				this._finFooter = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Finance Footer Image
		/// </summary>
		private byte[] _financeImage;
		[DatabaseField("FinanceImage")]
		public byte[] FinanceImage {
			get { return this._financeImage; }
			set {
				if (StopPersistence(this._financeImage, value)) return;
				this._financeImage = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Insurance Footer Image
		/// </summary>
		private byte[] _insuranceImage;
		[DatabaseField("InsuranceImage")]
		public byte[] InsuranceImage {
			get { return this._insuranceImage; }
			set {
				if (StopPersistence(this._insuranceImage, value)) return;
				this._insuranceImage = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Finance Registration Name
		/// </summary>
		private string _financeRegName;
		[DatabaseField("FinanceRegName")]
		public string FinanceRegName {
			get { return this._financeRegName; }
			set {
				if (StopPersistence(this._financeRegName, value)) return;
				this._financeRegName = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Finance Registration Number
		/// </summary>
		private string _financeRegNo;
		[DatabaseField("FinanceRegNo")]
		public string FinanceRegNo {
			get { return this._financeRegNo; }
			set {
				if (StopPersistence(this._financeRegNo, value)) return;
				this._financeRegNo = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Finance Dispute Scheme
		/// </summary>
		private string _financeDispScheme;
		[DatabaseField("FinanceDispScheme")]
		public string FinanceDispScheme {
			get { return this._financeDispScheme; }
			set {
				if (StopPersistence(this._financeDispScheme, value)) return;
				this._financeDispScheme = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Finance Dispute Phone Number
		/// </summary>
		private string _financeDispPhone;
		[DatabaseField("FinanceDispPhone")]
		public string FinanceDispPhone {
			get { return this._financeDispPhone; }
			set {
				if (StopPersistence(this._financeDispPhone, value)) return;
				this._financeDispPhone = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Finance Dispute Web site
		/// </summary>
		private string _financeDispWeb;
		[DatabaseField("FinanceDispWeb")]
		public string FinanceDispWeb {
			get { return this._financeDispWeb; }
			set {
				if (StopPersistence(this._financeDispWeb, value)) return;
				this._financeDispWeb = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Finance Bringing Complaints Relating To Finance Address
		/// </summary>
		private string _financeDispAddress;
		[DatabaseField("FinanceDispAddress")]
		public string FinanceDispAddress {
			get { return this._financeDispAddress; }
			set {
				if (StopPersistence(this._financeDispAddress, value)) return;
				this._financeDispAddress = value;
				this.SetPersistenceStatusDirty();
			}
		}


		/// <summary>
		/// Ad Connect Csv Location
		/// </summary>
		private string _adDemoCsvLocation;
		[DatabaseField("AdDemoCsvLocation")]
		public string AdDemoCsvLocation {
			get { return this._adDemoCsvLocation; }
			set {
				if (StopPersistence(this._adDemoCsvLocation, value)) return;
				this._adDemoCsvLocation = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Ad Connect Location Mode
		/// </summary>
		private AdvertSettingMode _adDemoLocationMode;
		[DatabaseField("AdDemoLocationMode")]
		public AdvertSettingMode AdDemoLocationMode {
			get { return this._adDemoLocationMode; }
			set {
				if (StopPersistence(this._adDemoLocationMode, value)) return;
				this._adDemoLocationMode = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Ad Connect Google Age Group
		/// </summary>
		private AdvertGoogleAgeGroup _adDemoAgeGroup;
		[DatabaseField("AdDemoAgeGroup")]
		public AdvertGoogleAgeGroup AdDemoAgeGroup {
			get { return this._adDemoAgeGroup; }
			set {
				if (StopPersistence(this._adDemoAgeGroup, value)) return;
				this._adDemoAgeGroup = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Ad Connect Google Age Group Mode
		/// </summary>
		private AdvertSettingMode _adDemoAgeGroupMode;
		[DatabaseField("AdDemoAgeGroupMode")]
		public AdvertSettingMode AdDemoAgeGroupMode {
			get { return this._adDemoAgeGroupMode; }
			set {
				if (StopPersistence(this._adDemoAgeGroupMode, value)) return;
				this._adDemoAgeGroupMode = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Ad Connect Google Gender
		/// </summary>
		private AdvertGoogleGender _adDemoGender;
		[DatabaseField("AdDemoGender")]
		public AdvertGoogleGender AdDemoGender {
			get { return this._adDemoGender; }
			set {
				if (StopPersistence(this._adDemoGender, value)) return;
				this._adDemoGender = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Ad Connect Google Gender Mode
		/// </summary>
		private AdvertSettingMode _adDemoGenderMode;
		[DatabaseField("AdDemoGenderMode")]
		public AdvertSettingMode AdDemoGenderMode {
			get { return this._adDemoGenderMode; }
			set {
				if (StopPersistence(this._adDemoGenderMode, value)) return;
				this._adDemoGenderMode = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Ad Connect Csv Interests
		/// </summary>
		private string _adDemoCsvInterests;
		[DatabaseField("AdDemoCsvInterests")]
		public string AdDemoCsvInterests {
			get { return this._adDemoCsvInterests; }
			set {
				if (StopPersistence(this._adDemoCsvInterests, value)) return;
				this._adDemoCsvInterests = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Ad Connect Interests Mode
		/// </summary>
		private AdvertSettingMode _adDemoInterestsMode;
		[DatabaseField("AdDemoInterestsMode")]
		public AdvertSettingMode AdDemoInterestsMode {
			get { return this._adDemoInterestsMode; }
			set {
				if (StopPersistence(this._adDemoInterestsMode, value)) return;
				this._adDemoInterestsMode = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Total Monthly Budget For Facebook
		/// </summary>
		private decimal _fbTotalMonthBudget;
		[DatabaseField("FBTotalMonthBudget")]
		public decimal FBTotalMonthBudget {
			get { return this._fbTotalMonthBudget; }
			set {
				if (StopPersistence(this._fbTotalMonthBudget, value)) return;
				this._fbTotalMonthBudget = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Total Monthly Budget Limit For Facebook (0 = no limited set)
		/// </summary>
		private decimal _fbTotalMonthLimit;
		[DatabaseField("FBTotalMonthLimit")]
		public decimal FBTotalMonthLimit {
			get { return this._fbTotalMonthLimit; }
			set {
				if (StopPersistence(this._fbTotalMonthLimit, value)) return;
				this._fbTotalMonthLimit = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// User Request Status For Facebook
		/// </summary>
		private AdvertActionType _fbUserRequestStatus;
		[DatabaseField("FBUserRequestStatus")]
		public AdvertActionType FBUserRequestStatus {
			get { return this._fbUserRequestStatus; }
			set {
				if (StopPersistence(this._fbUserRequestStatus, value)) return;
				this._fbUserRequestStatus = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Monthly Budget For Facebook.
		/// </summary>
		private decimal _fbMonthBudget;
		[DatabaseField("FBMonthBudget")]
		public decimal FBMonthBudget {
			get { return this._fbMonthBudget; }
			set {
				if (StopPersistence(this._fbMonthBudget, value)) return;
				this._fbMonthBudget = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// CPC Amount For Facebook.
		/// </summary>
		private decimal _fbCPCAmount;
		[DatabaseField("FBCPCAmount")]
		public decimal FBCPCAmount {
			get { return this._fbCPCAmount; }
			set {
				if (StopPersistence(this._fbCPCAmount, value)) return;
				this._fbCPCAmount = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Advert Publish Mode used for Facebook.
		/// </summary>
		private AdvertPublishVehicleMode _fbAdvertPublishVehicleMode;
		[DatabaseField("FBAdvertPublishVehicleMode")]
		public AdvertPublishVehicleMode FBAdvertPublishVehicleMode {
			get { return this._fbAdvertPublishVehicleMode; }
			set {
				if (StopPersistence(this._fbAdvertPublishVehicleMode, value)) return;
				this._fbAdvertPublishVehicleMode = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Advert Aged Stock Type used for Facebook.
		/// </summary>
		private AdvertAgedStockType _fbAdvertAgedStockType;
		[DatabaseField("FBAdvertAgedStockType")]
		public AdvertAgedStockType FBAdvertAgedStockType {
			get { return this._fbAdvertAgedStockType; }
			set {
				if (StopPersistence(this._fbAdvertAgedStockType, value)) return;
				this._fbAdvertAgedStockType = value;
				this.SetPersistenceStatusDirty();
			}
		}


		/// <summary>
		/// Total Monthly Budget For Google
		/// </summary>
		private decimal _googTotalMonthBudget;
		[DatabaseField("GoogTotalMonthBudget")]
		public decimal GoogTotalMonthBudget {
			get { return this._googTotalMonthBudget; }
			set {
				if (StopPersistence(this._googTotalMonthBudget, value)) return;
				this._googTotalMonthBudget = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Total Monthly Budget Limit For Google (0 = no limited set)
		/// </summary>
		private decimal _googTotalMonthLimit;
		[DatabaseField("GoogTotalMonthLimit")]
		public decimal GoogTotalMonthLimit {
			get { return this._googTotalMonthLimit; }
			set {
				if (StopPersistence(this._googTotalMonthLimit, value)) return;
				this._googTotalMonthLimit = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// User Request Status For Google
		/// </summary>
		private AdvertActionType _googUserRequestStatus;
		[DatabaseField("GoogUserRequestStatus")]
		public AdvertActionType GoogUserRequestStatus {
			get { return this._googUserRequestStatus; }
			set {
				if (StopPersistence(this._googUserRequestStatus, value)) return;
				this._googUserRequestStatus = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Monthly Budget For Google.
		/// </summary>
		private decimal _googMonthBudget;
		[DatabaseField("GoogMonthBudget")]
		public decimal GoogMonthBudget {
			get { return this._googMonthBudget; }
			set {
				if (StopPersistence(this._googMonthBudget, value)) return;
				this._googMonthBudget = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// CPC Amount For Google.
		/// </summary>
		private decimal _googCPCAmount;
		[DatabaseField("GoogCPCAmount")]
		public decimal GoogCPCAmount {
			get { return this._googCPCAmount; }
			set {
				if (StopPersistence(this._googCPCAmount, value)) return;
				this._googCPCAmount = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Advert Publish Mode used for Google.
		/// </summary>
		private AdvertPublishVehicleMode _googAdvertPublishVehicleMode;
		[DatabaseField("GoogAdvertPublishVehicleMode")]
		public AdvertPublishVehicleMode GoogAdvertPublishVehicleMode {
			get { return this._googAdvertPublishVehicleMode; }
			set {
				if (StopPersistence(this._googAdvertPublishVehicleMode, value)) return;
				this._googAdvertPublishVehicleMode = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Advert Aged Stock Type used for Google.
		/// </summary>
		private AdvertAgedStockType _googAdvertAgedStockType;
		[DatabaseField("GoogAdvertAgedStockType")]
		public AdvertAgedStockType GoogAdvertAgedStockType {
			get { return this._googAdvertAgedStockType; }
			set {
				if (StopPersistence(this._googAdvertAgedStockType, value)) return;
				this._googAdvertAgedStockType = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Workshop Name
		/// </summary>
		private string _workshopName;
		[DatabaseField("WorkshopName")]
		public string WorkshopName {
			get { return this._workshopName; }
			set {
				if (StopPersistence(this._workshopName, value)) return;
				this._workshopName = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Workshop Phone Number
		/// </summary>
		private string _workshopPhone;
		[DatabaseField("WorkshopPhone")]
		public string WorkshopPhone {
			get { return this._workshopPhone; }
			set {
				if (StopPersistence(this._workshopPhone, value)) return;
				this._workshopPhone = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Main Email Contact
		/// </summary>
		private string _workshopPrimaryEmail;
		[DatabaseField("WorkshopPrimaryEmail")]
		public string WorkshopPrimaryEmail {
			get { return this._workshopPrimaryEmail; }
			set {
				if (StopPersistence(this._workshopPrimaryEmail, value)) return;
				this._workshopPrimaryEmail = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Main Web Site
		/// </summary>
		private string _workshopWebsite;
		[DatabaseField("WorkshopWebsite")]
		public string WorkshopWebsite {
			get { return this._workshopWebsite; }
			set {
				if (StopPersistence(this._workshopWebsite, value)) return;
				this._workshopWebsite = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Workshop Physical Address 1
		/// </summary>
		protected string _workshopWorkshopPhysicalAddress1;
		[DatabaseField("WorkshopPhysicalAddress1")]
		public string WorkshopPhysicalAddress1 {
			get { return this._workshopWorkshopPhysicalAddress1; }
			set {
				if (StopPersistence(this._workshopWorkshopPhysicalAddress1, value)) return;
				this._workshopWorkshopPhysicalAddress1 = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Workshop Physical Address 2
		/// </summary>
		protected string _workshopWorkshopPhysicalAddress2;
		[DatabaseField("WorkshopPhysicalAddress2")]
		public string WorkshopPhysicalAddress2 {
			get { return this._workshopWorkshopPhysicalAddress2; }
			set {
				if (StopPersistence(this._workshopWorkshopPhysicalAddress2, value)) return;
				this._workshopWorkshopPhysicalAddress2 = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Workshop Physical Address 3
		/// </summary>
		protected string _workshopWorkshopPhysicalAddress3;
		[DatabaseField("WorkshopPhysicalAddress3")]
		public string WorkshopPhysicalAddress3 {
			get { return this._workshopWorkshopPhysicalAddress3; }
			set {
				if (StopPersistence(this._workshopWorkshopPhysicalAddress3, value)) return;
				this._workshopWorkshopPhysicalAddress3 = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Workshop Physical Suburb
		/// </summary>
		protected string _workshopWorkshopPhysicalSuburb;
		[DatabaseField("WorkshopPhysicalSuburb")]
		public string WorkshopPhysicalSuburb {
			get { return this._workshopWorkshopPhysicalSuburb; }
			set {
				if (StopPersistence(this._workshopWorkshopPhysicalSuburb, value)) return;
				this._workshopWorkshopPhysicalSuburb = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Workshop Physical City
		/// </summary>
		protected Guid _workshopWorkshopPhysicalCityId;
		[DatabaseField("WorkshopPhysicalCityId")]
		public Guid WorkshopPhysicalCityId {
			get { return this._workshopWorkshopPhysicalCityId; }
			set {
				if (StopPersistence(this._workshopWorkshopPhysicalCityId, value)) return;
				this._workshopWorkshopPhysicalCityId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Workshop Physical PostCode/Zip
		/// </summary>
		protected string _workshopWorkshopPhysicalPostCode;
		[DatabaseField("WorkshopPhysicalPostCode")]
		public string WorkshopPhysicalPostCode {
			get { return this._workshopWorkshopPhysicalPostCode; }
			set {
				if (StopPersistence(this._workshopWorkshopPhysicalPostCode, value)) return;
				this._workshopWorkshopPhysicalPostCode = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Workshop Physical Country
		/// </summary>
		protected Guid _workshopWorkshopPhysicalCountryId;
		[DatabaseField("WorkshopPhysicalCountryId")]
		public Guid WorkshopPhysicalCountryId {
			get { return this._workshopWorkshopPhysicalCountryId; }
			set {
				if (StopPersistence(this._workshopWorkshopPhysicalCountryId, value)) return;
				this._workshopWorkshopPhysicalCountryId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// The start of the delivery run range (DOContactExtDealershipDeliveryRates) used when
		/// determining the amount/costs of a delivery.
		/// </summary>
		protected int _deliveryFrom;
		[DatabaseField("DeliveryFrom")]
		public int DeliveryFrom {
			get { return this._deliveryFrom; }
			set {
				if (StopPersistence(this._deliveryFrom, value)) return;
				this._deliveryFrom = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// The end of the delivery run range (DOContactExtDealershipDeliveryRates) used when
		/// determining the amount/costs of a delivery.
		/// </summary>
		protected int _deliveryTo;
		[DatabaseField("DeliveryTo")]
		public int DeliveryTo {
			get { return this._deliveryTo; }
			set {
				if (StopPersistence(this._deliveryTo, value)) return;
				this._deliveryTo = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Pribelia username
		/// </summary>
		private string _tmUsername;
		[DatabaseField("TMUsername")]
		public string TMUsername {
			get { return this._tmUsername; }
			set {
				if (StopPersistence(this._tmUsername, value)) return;
				this._tmUsername = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Pribelia password
		/// </summary>
		private string _tmPassword;
		[DatabaseField("TMPassword")]
		public string TMPassword {
			get { return this._tmPassword; }
			set {
				if (StopPersistence(this._tmPassword, value)) return;
				this._tmPassword = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Pribelia package type
		/// </summary>
		private PribeLiaPackageType _tmPackageType;
		[DatabaseField("TMPackageType")]
		public PribeLiaPackageType TMPackageType {
			get { return this._tmPackageType; }
			set {
				if (StopPersistence(this._tmPackageType, value)) return;
				this._tmPackageType = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Pribelia package category
		/// </summary>
		private PribeLiaCategoryType _tmPackageCategory;
		[DatabaseField("TMPackageCategory")]
		public PribeLiaCategoryType TMPackageCategory {
			get { return this._tmPackageCategory; }
			set {
				if (StopPersistence(this._tmPackageCategory, value)) return;
				this._tmPackageCategory = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Pribelia package vehicle limit
		/// </summary>
		private int _tmVehicleLimit;
		[DatabaseField("TMVehicleLimit")]
		public int TMVehicleLimit {
			get { return this._tmVehicleLimit; }
			set {
				if (StopPersistence(this._tmVehicleLimit, value)) return;
				this._tmVehicleLimit = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Pribelia package featured limit
		/// </summary>
		private int _tmProductFeaturedLimit;
		[DatabaseField("TMProductFeaturedLimit")]
		public int TMProductFeaturedLimit {
			get { return this._tmProductFeaturedLimit; }
			set {
				if (StopPersistence(this._tmProductFeaturedLimit, value)) return;
				this._tmProductFeaturedLimit = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Pribelia package super featured limit
		/// </summary>
		private int _tmProductSuperFeaturedLimit;
		[DatabaseField("TMProductSuperFeaturedLimit")]
		public int TMProductSuperFeaturedLimit {
			get { return this._tmProductSuperFeaturedLimit; }
			set {
				if (StopPersistence(this._tmProductSuperFeaturedLimit, value)) return;
				this._tmProductSuperFeaturedLimit = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Pribelia package top picks limit
		/// </summary>
		private int _tmProductTopPicksLimit;
		[DatabaseField("TMProductTopPicksLimit")]
		public int TMProductTopPicksLimit {
			get { return this._tmProductTopPicksLimit; }
			set {
				if (StopPersistence(this._tmProductTopPicksLimit, value)) return;
				this._tmProductTopPicksLimit = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Flag to state whether Pribelia level api integration is enabled.
		/// </summary>
		private bool _tmEnableApiIntegration;
		[DatabaseField("TMEnableApiIntegration")]
		public bool TMEnableApiIntegration {
			get { return this._tmEnableApiIntegration; }
			set {
				if (StopPersistence(this._tmEnableApiIntegration, value)) return;
				this._tmEnableApiIntegration = value;
				this.SetPersistenceStatusDirty();
			}
		}
		/// <summary>
		/// Listing type used for the featured allowance, stored as an enum column.
		/// </summary>
		private PribeLiaListingType _tmFeatureListingType;
		[DatabaseField("TMFeatureListingType")]
		public PribeLiaListingType TMFeatureListingType {
			get { return this._tmFeatureListingType; }
			set {
				if (StopPersistence(this._tmFeatureListingType, value)) return;
				this._tmFeatureListingType = value;
				this.SetPersistenceStatusDirty();
			}
		}
		private PribeLiaListingMode _tmFeatureListingMode;
		[DatabaseField("TMFeatureListingMode")]
		public PribeLiaListingMode TMFeatureListingMode {
			get { return this._tmFeatureListingMode; }
			set {
				if (StopPersistence(this._tmFeatureListingMode, value)) return;
				this._tmFeatureListingMode = value;
				this.SetPersistenceStatusDirty();
			}
		}
		private PribeLiaListingType _tmSuperFeatureListingType;
		[DatabaseField("TMSuperFeatureListingType")]
		public PribeLiaListingType TMSuperFeatureListingType {
			get { return this._tmSuperFeatureListingType; }
			set {
				if (StopPersistence(this._tmSuperFeatureListingType, value)) return;
				this._tmSuperFeatureListingType = value;
				this.SetPersistenceStatusDirty();
			}
		}
		private PribeLiaListingMode _tmSuperFeatureListingMode;
		[DatabaseField("TMSuperFeatureListingMode")]
		public PribeLiaListingMode TMSuperFeatureListingMode {
			get { return this._tmSuperFeatureListingMode; }
			set {
				if (StopPersistence(this._tmSuperFeatureListingMode, value)) return;
				this._tmSuperFeatureListingMode = value;
				this.SetPersistenceStatusDirty();
			}
		}
		private PribeLiaListingType _tmTopPicksListingType;
		[DatabaseField("TMTopPicksListingType")]
		public PribeLiaListingType TMTopPicksListingType {
			get { return this._tmTopPicksListingType; }
			set {
				if (StopPersistence(this._tmTopPicksListingType, value)) return;
				this._tmTopPicksListingType = value;
				this.SetPersistenceStatusDirty();
			}
		}
		private PribeLiaListingMode _tmTopPicksListingMode;
		[DatabaseField("TMTopPicksListingMode")]
		public PribeLiaListingMode TMTopPicksListingMode {
			get { return this._tmTopPicksListingMode; }
			set {
				if (StopPersistence(this._tmTopPicksListingMode, value)) return;
				this._tmTopPicksListingMode = value;
				this.SetPersistenceStatusDirty();
			}
		}
		/// <summary>
		/// Stored as a plain flag. Its effect is decided by the code that reads it.
		/// </summary>
		private bool _tmDeallocateInvalidVehicles;
		[DatabaseField("TMDeallocateInvalidVehicles")]
		public bool TMDeallocateInvalidVehicles {
			get { return this._tmDeallocateInvalidVehicles; }
			set {
				if (StopPersistence(this._tmDeallocateInvalidVehicles, value)) return;
				this._tmDeallocateInvalidVehicles = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Signature Image
		/// </summary>
		private byte[] _signatureImage;
		[DatabaseField("SignatureImage")]
		public byte[] SignatureImage {
			get { return this._signatureImage; }
			set {
				if (StopPersistence(this._signatureImage, value)) return;
				this._signatureImage = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Bank account number.
		/// </summary>
		private string _BankAccount;
		[DatabaseField("BankAccount")]
		public string BankAccount {
			get { return this._BankAccount; }
			set {
				if (StopPersistence(this._BankAccount, value)) return;
				this._BankAccount = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Clean Car Preferred Supplier Id
		/// </summary>
		protected Guid _cleanCarPrefSupId;
		[DatabaseField("CleanCarPrefSupId")]
		public Guid CleanCarPrefSupId {
			get { return this._cleanCarPrefSupId; }
			set {
				if (StopPersistence(this._cleanCarPrefSupId, value)) return;
				this._cleanCarPrefSupId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Monday open hour type
		/// </summary>
		private OpenHoursType _monHoursType;
		[DatabaseField("MonHoursType")]
		public OpenHoursType MonHoursType {
			get { return this._monHoursType; }
			set {
				if (StopPersistence(this._monHoursType, value)) return;
				this._monHoursType = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Monday open hour from time
		/// </summary>
		private DateTime _monHoursFrom;
		[DatabaseField("MonHoursFrom")]
		public DateTime MonHoursFrom {
			get { return this._monHoursFrom; }
			set {
				if (StopPersistence(this._monHoursFrom, value)) return;
				this._monHoursFrom = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Monday open hour to time
		/// </summary>
		private DateTime _monHoursTo;
		[DatabaseField("MonHoursTo")]
		public DateTime MonHoursTo {
			get { return this._monHoursTo; }
			set {
				if (StopPersistence(this._monHoursTo, value)) return;
				this._monHoursTo = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Monday open hour alternate text
		/// </summary>
		private string _monHoursText;
		[DatabaseField("MonHoursText")]
		public string MonHoursText {
			get { return this._monHoursText; }
			set {
				if (StopPersistence(this._monHoursText, value)) return;
				this._monHoursText = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Tuesday open hour type
		/// </summary>
		private OpenHoursType _tuesHoursType;
		[DatabaseField("TuesHoursType")]
		public OpenHoursType TuesHoursType {
			get { return this._tuesHoursType; }
			set {
				if (StopPersistence(this._tuesHoursType, value)) return;
				this._tuesHoursType = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Tuesday open hour from time
		/// </summary>
		private DateTime _tuesHoursFrom;
		[DatabaseField("TuesHoursFrom")]
		public DateTime TuesHoursFrom {
			get { return this._tuesHoursFrom; }
			set {
				if (StopPersistence(this._tuesHoursFrom, value)) return;
				this._tuesHoursFrom = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Tuesday open hour to time
		/// </summary>
		private DateTime _tuesHoursTo;
		[DatabaseField("TuesHoursTo")]
		public DateTime TuesHoursTo {
			get { return this._tuesHoursTo; }
			set {
				if (StopPersistence(this._tuesHoursTo, value)) return;
				this._tuesHoursTo = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Tuesday open hour alternate text
		/// </summary>
		private string _tuesHoursText;
		[DatabaseField("TuesHoursText")]
		public string TuesHoursText {
			get { return this._tuesHoursText; }
			set {
				if (StopPersistence(this._tuesHoursText, value)) return;
				this._tuesHoursText = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Wednesday open hour type
		/// </summary>
		private OpenHoursType _wedHoursType;
		[DatabaseField("WedHoursType")]
		public OpenHoursType WedHoursType {
			get { return this._wedHoursType; }
			set {
				if (StopPersistence(this._wedHoursType, value)) return;
				this._wedHoursType = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Wednesday open hour from time
		/// </summary>
		private DateTime _wedHoursFrom;
		[DatabaseField("WedHoursFrom")]
		public DateTime WedHoursFrom {
			get { return this._wedHoursFrom; }
			set {
				if (StopPersistence(this._wedHoursFrom, value)) return;
				this._wedHoursFrom = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Wednesday open hour to time
		/// </summary>
		private DateTime _wedHoursTo;
		[DatabaseField("WedHoursTo")]
		public DateTime WedHoursTo {
			get { return this._wedHoursTo; }
			set {
				if (StopPersistence(this._wedHoursTo, value)) return;
				this._wedHoursTo = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Wednesday open hour alternate text
		/// </summary>
		private string _wedHoursText;
		[DatabaseField("WedHoursText")]
		public string WedHoursText {
			get { return this._wedHoursText; }
			set {
				if (StopPersistence(this._wedHoursText, value)) return;
				this._wedHoursText = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Thursday open hour type
		/// </summary>
		private OpenHoursType _thursHoursType;
		[DatabaseField("ThursHoursType")]
		public OpenHoursType ThursHoursType {
			get { return this._thursHoursType; }
			set {
				if (StopPersistence(this._thursHoursType, value)) return;
				this._thursHoursType = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Thursday open hour from time
		/// </summary>
		private DateTime _thursHoursFrom;
		[DatabaseField("ThursHoursFrom")]
		public DateTime ThursHoursFrom {
			get { return this._thursHoursFrom; }
			set {
				if (StopPersistence(this._thursHoursFrom, value)) return;
				this._thursHoursFrom = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Thursday open hour to time
		/// </summary>
		private DateTime _thursHoursTo;
		[DatabaseField("ThursHoursTo")]
		public DateTime ThursHoursTo {
			get { return this._thursHoursTo; }
			set {
				if (StopPersistence(this._thursHoursTo, value)) return;
				this._thursHoursTo = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Thursday open hour alternate text
		/// </summary>
		private string _thursHoursText;
		[DatabaseField("ThursHoursText")]
		public string ThursHoursText {
			get { return this._thursHoursText; }
			set {
				if (StopPersistence(this._thursHoursText, value)) return;
				this._thursHoursText = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Friday open hour type
		/// </summary>
		private OpenHoursType _friHoursType;
		[DatabaseField("FriHoursType")]
		public OpenHoursType FriHoursType {
			get { return this._friHoursType; }
			set {
				if (StopPersistence(this._friHoursType, value)) return;
				this._friHoursType = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Friday open hour from time
		/// </summary>
		private DateTime _friHoursFrom;
		[DatabaseField("FriHoursFrom")]
		public DateTime FriHoursFrom {
			get { return this._friHoursFrom; }
			set {
				if (StopPersistence(this._friHoursFrom, value)) return;
				this._friHoursFrom = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Friday open hour to time
		/// </summary>
		private DateTime _friHoursTo;
		[DatabaseField("FriHoursTo")]
		public DateTime FriHoursTo {
			get { return this._friHoursTo; }
			set {
				if (StopPersistence(this._friHoursTo, value)) return;
				this._friHoursTo = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Friday open hour alternate text
		/// </summary>
		private string _friHoursText;
		[DatabaseField("FriHoursText")]
		public string FriHoursText {
			get { return this._friHoursText; }
			set {
				if (StopPersistence(this._friHoursText, value)) return;
				this._friHoursText = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Saturday open hour type
		/// </summary>
		private OpenHoursType _satHoursType;
		[DatabaseField("SatHoursType")]
		public OpenHoursType SatHoursType {
			get { return this._satHoursType; }
			set {
				if (StopPersistence(this._satHoursType, value)) return;
				this._satHoursType = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Saturday open hour from time
		/// </summary>
		private DateTime _satHoursFrom;
		[DatabaseField("SatHoursFrom")]
		public DateTime SatHoursFrom {
			get { return this._satHoursFrom; }
			set {
				if (StopPersistence(this._satHoursFrom, value)) return;
				this._satHoursFrom = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Saturday open hour to time
		/// </summary>
		private DateTime _satHoursTo;
		[DatabaseField("SatHoursTo")]
		public DateTime SatHoursTo {
			get { return this._satHoursTo; }
			set {
				if (StopPersistence(this._satHoursTo, value)) return;
				this._satHoursTo = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Saturday open hour alternate text
		/// </summary>
		private string _satHoursText;
		[DatabaseField("SatHoursText")]
		public string SatHoursText {
			get { return this._satHoursText; }
			set {
				if (StopPersistence(this._satHoursText, value)) return;
				this._satHoursText = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Sunday open hour type
		/// </summary>
		private OpenHoursType _sunHoursType;
		[DatabaseField("SunHoursType")]
		public OpenHoursType SunHoursType {
			get { return this._sunHoursType; }
			set {
				if (StopPersistence(this._sunHoursType, value)) return;
				this._sunHoursType = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Sunday open hour from time
		/// </summary>
		private DateTime _sunHoursFrom;
		[DatabaseField("SunHoursFrom")]
		public DateTime SunHoursFrom {
			get { return this._sunHoursFrom; }
			set {
				if (StopPersistence(this._sunHoursFrom, value)) return;
				this._sunHoursFrom = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Sunday open hour to time
		/// </summary>
		private DateTime _sunHoursTo;
		[DatabaseField("SunHoursTo")]
		public DateTime SunHoursTo {
			get { return this._sunHoursTo; }
			set {
				if (StopPersistence(this._sunHoursTo, value)) return;
				this._sunHoursTo = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Sunday open hour alternate text
		/// </summary>
		private string _sunHoursText;
		[DatabaseField("SunHoursText")]
		public string SunHoursText {
			get { return this._sunHoursText; }
			set {
				if (StopPersistence(this._sunHoursText, value)) return;
				this._sunHoursText = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Footer open hour text
		/// </summary>
		private string _footerHoursText;
		[DatabaseField("FooterHoursText")]
		public string FooterHoursText {
			get { return this._footerHoursText; }
			set {
				if (StopPersistence(this._footerHoursText, value)) return;
				this._footerHoursText = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Email because of vehicle hyperlink text
		/// </summary>
		private string _emailQuestion;
		[DatabaseField("EmailQuestion")]
		public string EmailQuestion {
			get { return this._emailQuestion; }
			set {
				if (StopPersistence(this._emailQuestion, value)) return;
				this._emailQuestion = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Email because of vehicle hyperlink text
		/// </summary>
		private string _emailMakeOffer;
		[DatabaseField("EmailMakeOffer")]
		public string EmailMakeOffer {
			get { return this._emailMakeOffer; }
			set {
				if (StopPersistence(this._emailMakeOffer, value)) return;
				this._emailMakeOffer = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Email because of vehicle hyperlink text
		/// </summary>
		private string _emailClaimOffer;
		[DatabaseField("EmailClaimOffer")]
		public string EmailClaimOffer {
			get { return this._emailClaimOffer; }
			set {
				if (StopPersistence(this._emailClaimOffer, value)) return;
				this._emailClaimOffer = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Email because of vehicle hyperlink text
		/// </summary>
		private string _emailTestDrive;
		[DatabaseField("EmailTestDrive")]
		public string EmailTestDrive {
			get { return this._emailTestDrive; }
			set {
				if (StopPersistence(this._emailTestDrive, value)) return;
				this._emailTestDrive = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Email because of vehicle hyperlink text
		/// </summary>
		private string _emailFinApp;
		[DatabaseField("EmailFinApp")]
		public string EmailFinApp {
			get { return this._emailFinApp; }
			set {
				if (StopPersistence(this._emailFinApp, value)) return;
				this._emailFinApp = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Email because of vehicle hyperlink text
		/// </summary>
		private string _emailPriceTrade;
		[DatabaseField("EmailPriceTrade")]
		public string EmailPriceTrade {
			get { return this._emailPriceTrade; }
			set {
				if (StopPersistence(this._emailPriceTrade, value)) return;
				this._emailPriceTrade = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Email because of vehicle hyperlink text
		/// </summary>
		private string _emailBuyNow;
		[DatabaseField("EmailBuyNow")]
		public string EmailBuyNow {
			get { return this._emailBuyNow; }
			set {
				if (StopPersistence(this._emailBuyNow, value)) return;
				this._emailBuyNow = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Email because of vehicle hyperlink text
		/// </summary>
		private string _emailGeneral;
		[DatabaseField("EmailGeneral")]
		public string EmailGeneral {
			get { return this._emailGeneral; }
			set {
				if (StopPersistence(this._emailGeneral, value)) return;
				this._emailGeneral = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Flag to state whether the default email hyperlink texts are used.
		/// </summary>
		private bool _emailIsDefault;
		[DatabaseField("EmailIsDefault")]
		public bool EmailIsDefault {
			get { return this._emailIsDefault; }
			set {
				if (StopPersistence(this._emailIsDefault, value)) return;
				this._emailIsDefault = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Website Vehicle URL Format
		/// </summary>
		private string _websiteVehicleUrl;
		[DatabaseField("WebsiteVehicleUrl")]
		public string WebsiteVehicleUrlFormat {
			get { return this._websiteVehicleUrl; }
			set {
				if (StopPersistence(this._websiteVehicleUrl, value)) return;
				this._websiteVehicleUrl = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Determines whether the odometer reading is written back to Carcheck
		/// </summary>
		private CarcheckOdometerImportType _carCheckOdoImportType;
		[DatabaseField("CarcheckOdoImportType")]
		public CarcheckOdometerImportType CarcheckOdoImportType {
			get { return this._carCheckOdoImportType; }
			set {
				if (StopPersistence(this._carCheckOdoImportType, value)) return;
				this._carCheckOdoImportType = value;
				this.SetPersistenceStatusDirty();
			}
		}
		/// <summary>
		/// Stored enum column, persisted through the same guarded setter pattern as the fields
		/// above.
		/// </summary>
		private VehicleAiProvider _vehicleAiProvider;
		[DatabaseField("VehicleAiProvider")]
		public VehicleAiProvider VehicleAiProvider {
			get { return this._vehicleAiProvider; }
			set {
				if (StopPersistence(this._vehicleAiProvider, value)) return;
				this._vehicleAiProvider = value;
				this.SetPersistenceStatusDirty();
			}
		}
		private string _vehicleAiProviderUsername;
		[DatabaseField("VehicleAiProviderUsername")]
		public string VehicleAiProviderUsername {
			get { return this._vehicleAiProviderUsername; }
			set {
				if (StopPersistence(this._vehicleAiProviderUsername, value)) return;
				this._vehicleAiProviderUsername = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// An override to specify a telvarex quotient id (Carcheck) within the admin, when the account was not created within the app.
		/// </summary>
		private string _telvaRexPublicIdOverride;
		[DatabaseField("TelvaRexPublicIdOverride")]
		public string TelvaRexPublicIdOverride {
			get { return this._telvaRexPublicIdOverride; }
			set {
				if (StopPersistence(this._telvaRexPublicIdOverride, value)) return;
				this._telvaRexPublicIdOverride = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Parameter Xero API Certificate
		/// </summary>
		public string AccPacParamXeroAPICertificate {
			// An alias for the generic AccParam1Val column, so writing either property changes the
			// same stored value and marks the record dirty.
			get { return AccParam1Val; }
			set { AccParam1Val = value; }
		}

		/// <summary>
		/// Parameter Xero API Consumer Key
		/// </summary>
		public string AccPacParamXeroAPIConsumerKey {
			// An alias for AccParam2Val. Both names read and write the same column.
			get { return AccParam2Val; }
			set { AccParam2Val = value; }
		}

		/// <summary>
		/// Parameter Xero API Consumer Secret
		/// </summary>
		public string AccPacParamXeroAPIConsumerSecret {
			// An alias for AccParam3Val. Both names read and write the same column.
			get { return AccParam3Val; }
			set { AccParam3Val = value; }
		}

		/// <summary>
		/// Parameter Xero API 2 Tenant Id
		/// </summary>
		public Guid AccPacParamXeroAPI2TenantId {
			get {
				Guid guidVal;
				// Null, empty or malformed text in AccParam4Val all come back as Guid.Empty, so
				// callers can't tell a missing tenant from an unreadable one.
				if (Guid.TryParse(AccParam4Val, out guidVal)) return guidVal;
				return Guid.Empty;
			}
			// Stored with Guid.ToString() in the default hyphenated 36-character form, which
			// Guid.TryParse reads back. An empty Guid is stored as all zeros rather than as null.
			set { AccParam4Val = value.ToString(); }
		}

		/// <summary>
		/// Parameter Xero API 2 Tenant Name
		/// </summary>
		public string AccPacParamXeroAPI2TenantName {
			// An alias for AccParam5Val. Both names read and write the same column.
			get { return AccParam5Val; }
			set { AccParam5Val = value; }
		}

		/// <summary>
		/// Parameter Reply To Email Override
		/// </summary>
		public string AccPacParamReplyToEmailOverride {
			// An alias for AccParam6Val. Both names read and write the same column.
			get { return AccParam6Val; }
			set { AccParam6Val = value; }
		}

		/// <summary>
		/// A summarised value of the accounting configuration that is used for filtering accounting list records.
		/// Used so that the accounting list doesn't need to perform various checks against the config mode.
		/// </summary>
		public string AccountingConfigSummary {
			get {
				string accountingConfig = string.Empty;
				// Only CustomConfig yields the accounting-method caption. Every other mode,
				// including any added later, falls through to the none caption.
				if (AccConfigMode == SegmentAccountingConfigMode.CustomConfig) {
					accountingConfig = CoreData.Package.AccountingMethodXero();
				} else {
					accountingConfig = CoreData.Package.NoneCaption();
				}
				return accountingConfig;
			}
		}

		/// <summary>
		/// Display summary of the advert connect configuration settings.
		/// </summary>
		public string AdConnectConfigSummary {
			get {
				string resultText = string.Empty;
				// Only a positive combined budget counts as configured. A zero or negative total
				// shows as disabled. For example, 300 + (-300) = 0 shows disabled.
				if (AdConnectTotalMonthBudget > 0) {
					resultText = AdConnectTotalMonthBudgetCaption;
				} else {
					resultText = CoreData.Package.Disabled();
				}
				return resultText;
			}
		}

		/// <summary>
		/// The total monthly budget is a combined value for all of the Advert Connect media providers.
		/// </summary>
		public decimal AdConnectTotalMonthBudget { get { return FBTotalMonthBudget + GoogTotalMonthBudget; } }

		/// <summary>
		/// The total monthly budget caption is a combined value for all of the Advert Connect media providers.
		/// </summary>
		public string AdConnectTotalMonthBudgetCaption { get { return string.Format(CoreData.Package.AdConnectConfigMonthlyBudget(), AdConnectTotalMonthBudget); } }

		/// <summary>
		/// A numeric view of the comma-separated AdDemoCsvLocation setting.
		/// </summary>
		public int[] AdDemoCsvLocationArray {
			get {
				// Splits only on commas and drops empty entries, but keeps any entry that isn't a
				// number as 0 so positions still line up. For example "3,,x,7" gives [3, 0, 7]. A
				// null setting gives an empty array.
				string[] stringLocationArray = (this.AdDemoCsvLocation ?? string.Empty).Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
				int[] intLocationArray = new int[stringLocationArray.Length];
				for (int x = 0; x < stringLocationArray.Length; x++) {
					int myIntValue = 0;
					int.TryParse(stringLocationArray[x], out myIntValue);
					intLocationArray[x] = myIntValue;
				}
				return intLocationArray;
			}
			// The getter splits only on ',', so values written here read back as separate numbers
			// only when ArraySeparator produces commas between them.
			set { this.AdDemoCsvLocation = string.Join(CoreData.Package.ArraySeparator(), value); }
		}

		/// <summary>
		/// A numeric view of the comma-separated AdDemoCsvInterests setting.
		/// </summary>
		public int[] AdDemoCsvInterestsArray {
			get {
				// Same parsing rule as the location list: empty entries are dropped and entries
				// that aren't numbers become 0. For example "12,,ab,5" gives [12, 0, 5].
				string[] stringInterestsArray = (this.AdDemoCsvInterests ?? string.Empty).Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
				int[] intInterestsArray = new int[stringInterestsArray.Length];
				for (int x = 0; x < stringInterestsArray.Length; x++) {
					int myIntValue = 0;
					int.TryParse(stringInterestsArray[x], out myIntValue);
					intInterestsArray[x] = myIntValue;
				}
				return intInterestsArray;
			}
			// Written with ArraySeparator but read back by splitting on ','. The two must agree
			// for a round trip to keep each number separate.
			set { this.AdDemoCsvInterests = string.Join(CoreData.Package.ArraySeparator(), value); }
		}

		/// <summary>
		/// An object that encapsulates the configuration settings that instruct Advert Connect on how to promote a dealership and its cars
		/// to the consumer through various media.
		/// </summary>
		protected AdvertConfigSettings _adConnectConfigSettings;
		/// <summary>
		/// Has no DatabaseField attribute and the setter does not mark the record dirty, so
		/// assigning it is not saved with this record.
		/// </summary>
		public AdvertConfigSettings AdConnectConfigSettings {
			get { return this._adConnectConfigSettings; }
			set { this._adConnectConfigSettings = value; }
		}

		/// <summary>
		/// The delivery rates (DOContactExtDealershipDeliveryRates) used when
		/// determining the amount/costs of a delivery.
		/// </summary>
		protected DOBaseCollection _deliveryRates;
		/// <summary>
		/// Marked for copying when the object is copied by reflection, so a copy carries its own
		/// rates collection rather than losing the rates.
		/// </summary>
		[ReflectionHint(Copy = true)]
		public DOBaseCollection DeliveryRates {
			get {
				// Created on first read, so this getter never returns null, even after null has
				// been assigned through the setter.
				if (this._deliveryRates == null) this._deliveryRates = new DOBaseCollection();
				return this._deliveryRates;
			}
			set { this._deliveryRates = value; }
		}

		/// <summary>
		/// The Bitmap of the finance image, to be displayed as the footer on the PDF.
		/// </summary>
		public Bitmap FinanceImageBitmap {
			get {
				if (this.FinanceImage != null && this.FinanceImage.Length > 0) {
					MemoryStream stream = new MemoryStream();
					stream.Write(this.FinanceImage, 0, this.FinanceImage.Length);
					// The stream must be rewound after writing, or FromStream starts reading at
					// the end and finds no image data.
					stream.Position = 0;
					// The stream is left open because a GDI+ image built by FromStream needs its
					// source stream for as long as the image is in use.
					return (Bitmap)Bitmap.FromStream(stream);
				}
				// An absent or zero-length image gives null, so callers must check before drawing
				// the footer.
				return null;
			}
		}

		/// <summary>
		/// The Bitmap of the insurance image, to be displayed as the footer on the PDF.
		/// </summary>
		public Bitmap InsuranceImageBitmap {
			get {
				if (this.InsuranceImage != null && this.InsuranceImage.Length > 0) {
					MemoryStream stream = new MemoryStream();
					stream.Write(this.InsuranceImage, 0, this.InsuranceImage.Length);
					// Rewound for the same reason as the finance image: reading must start at the
					// first byte.
					stream.Position = 0;
					// The stream stays open for the life of the returned bitmap, as GDI+ requires.
					return (Bitmap)Bitmap.FromStream(stream);
				}
				return null;
			}
		}

		/// <summary>
		/// An object relating to the workshop physical country
		/// </summary>
		protected DOCountry _workshopPhysicalCountry;
		/// <summary>
		/// Not mapped to a column. The stored link is WorkshopPhysicalCountryId, and this object
		/// must be assigned separately for its caption to show.
		/// </summary>
		public DOCountry WorkshopPhysicalCountry {
			get { return this._workshopPhysicalCountry; }
			set { this._workshopPhysicalCountry = value; }
		}
		/// <summary>
		/// Gives an empty string rather than null when no country object has been attached, so it
		/// can be used directly in display text.
		/// </summary>
		public string WorkshopPhysicalCountryCaption {
			get {
				if (this.WorkshopPhysicalCountry == null) return string.Empty;
				return this.WorkshopPhysicalCountry.Caption;
			}
		}

		/// <summary>
		/// An object relating to the workshop physical city/suburb.
		/// </summary>
		protected DOLookupExternal _workshopPhysicalCity;
		/// <summary>
		/// Not mapped to a column. The stored link is WorkshopPhysicalCityId, and this object must
		/// be assigned separately.
		/// </summary>
		public DOLookupExternal WorkshopPhysicalCity {
			get { return this._workshopPhysicalCity; }
			set { this._workshopPhysicalCity = value; }
		}

		/// <summary>
		/// Display the workshop physical city/suburb name as the primary caption
		/// </summary>
		public string WorkshopPhysicalCityCaption {
			// Gives an empty string when no city object is attached. WorkshopPhysicalCityId alone
			// does not fill this caption.
			get {
				if (this.WorkshopPhysicalCity == null) return string.Empty;
				return this.WorkshopPhysicalCity.Caption;
			}
		}

		/// <summary>
		/// Display the workshop physical post/zip code in conjunction with the suburb/city.
		/// </summary>
		public string WorkshopPhysicalCityPostCode {
			get {
				string cityPostCode = string.Empty;
				// The city caption comes first and the post code follows. A space is added only
				// when both are present. For example "Hamilton" and "3204" give "Hamilton 3204",
				// while a missing city gives just "3204".
				if (this.WorkshopPhysicalCity != null) cityPostCode += this.WorkshopPhysicalCity.Caption;
				if (!String.IsNullOrEmpty(this.WorkshopPhysicalPostCode)) {
					if (!String.IsNullOrEmpty(cityPostCode)) cityPostCode += CoreData.Package.Space();
					cityPostCode += this.WorkshopPhysicalPostCode;
				}
				return cityPostCode;
			}
		}

		/// <summary>
		/// Returns the full workshop physical address as an array, suitable for displaying across multiple lines in an invoice.
		/// </summary>
		public String[] WorkshopPhysicalAddressArray {
			get {
				ArrayList addressLines = new ArrayList();
				// Each part is added only when it has text, so the result never holds blank lines.
				// For example Address1 "12 Main Rd" and a city/post code of "Hamilton 3204" give
				// two lines.
				if (!String.IsNullOrEmpty(this.WorkshopPhysicalAddress1)) addressLines.Add(this.WorkshopPhysicalAddress1);
				if (!String.IsNullOrEmpty(this.WorkshopPhysicalAddress2)) addressLines.Add(this.WorkshopPhysicalAddress2);
				if (!String.IsNullOrEmpty(this.WorkshopPhysicalAddress3)) addressLines.Add(this.WorkshopPhysicalAddress3);
				if (!String.IsNullOrEmpty(this.WorkshopPhysicalSuburb)) addressLines.Add(this.WorkshopPhysicalSuburb);
				if (!String.IsNullOrEmpty(this.WorkshopPhysicalCityPostCode)) addressLines.Add(this.WorkshopPhysicalCityPostCode);
				// The country is checked for null before its caption is read. A country with no
				// caption adds no line.
				if (this.WorkshopPhysicalCountry != null && !String.IsNullOrEmpty(this.WorkshopPhysicalCountry.Caption)) addressLines.Add(this.WorkshopPhysicalCountry.Caption);
				// ToArray is given typeof(String) so the cast to string[] is valid. Without it,
				// ToArray returns object[] and the cast throws.
				return (string[])addressLines.ToArray(typeof(String));
			}
		}

		/// <summary>
		/// Return a single-line string contatenation of the WorkshopPhysicalAddressArray
		/// </summary>
		public String WorkshopPhysicalAddressSingleLine { get { return String.Join(CoreData.Package.CommaSpace(), this.WorkshopPhysicalAddressArray); } }

		/// <summary>
		/// Return a multi-line string contatenation of the WorkshopPhysicalAddressArray
		/// </summary>
		public String WorkshopPhysicalAddressMultiline { get { return String.Join(Environment.NewLine, this.WorkshopPhysicalAddressArray); } }

		/// <summary>
		/// An object that encapsulates the PribeLia configuration for this dealer.
		/// </summary>
		protected PribeLiaConfigSettings _pribeLiaConfigSettings;
		/// <summary>
		/// Not mapped to a column, and assigning it does not mark the record dirty.
		/// </summary>
		public PribeLiaConfigSettings PribeLiaConfigSettings {
			get { return this._pribeLiaConfigSettings; }
			set { this._pribeLiaConfigSettings = value; }
		}

		/// <summary>
		/// The Bitmap of a workshop's signature image, typically for use within the invoice PDF.
		/// </summary>
		public Bitmap SignatureImageBitmap {
			get {
				if (this.SignatureImage != null && this.SignatureImage.Length > 0) {
					MemoryStream stream = new MemoryStream();
					stream.Write(this.SignatureImage, 0, this.SignatureImage.Length);
					// Rewinding is required before decoding, as with the footer images.
					stream.Position = 0;
					// The stream is kept open for the life of the returned bitmap.
					return (Bitmap)Bitmap.FromStream(stream);
				}
				return null;
			}
		}

		/// <summary>
		/// The Image of a workshop's signature image.
		/// </summary>
		public System.Drawing.Image SignatureImageImage {
			get {
				if (this.SignatureImage != null && this.SignatureImage.Length > 0) {
					// This MemoryStream wraps the stored array directly and starts at position 0,
					// so no rewind is needed. The stream must stay open while the image is used.
					return System.Drawing.Image.FromStream(new MemoryStream(this.SignatureImage));
				}
				return null;
			}
		}

		/// <summary>
		/// Has no DatabaseField attribute and does not mark the record dirty, so changes here are
		/// not persisted through this record.
		/// </summary>
		private VehicleAiDescriptionTextMode _vehicleAiDescriptionTextMode;
		public VehicleAiDescriptionTextMode VehicleAiDescriptionTextMode {
			get { return this._vehicleAiDescriptionTextMode; }
			set { this._vehicleAiDescriptionTextMode = value; }
		}

		/// <summary>
		/// Not mapped to a column. It can be null until assigned, so callers must check before
		/// iterating.
		/// </summary>
		private Guid[] _vehicleAiDescriptionVehicleStatuses;
		public Guid[] VehicleAiDescriptionVehicleStatuses {
			get { return this._vehicleAiDescriptionVehicleStatuses; }
			set { this._vehicleAiDescriptionVehicleStatuses = value; }
		}

#endregion

	}
}
