/*
 * Represents one sales-opportunity activity for reporting, mapped column by column through
 * DatabaseField attributes to the OpportActivity table. Each mapped setter first passes the old
 * and new values to StopPersistence and returns if it says so; otherwise it stores the value and
 * marks the object dirty. That means changes made through the typed aliases that write the Custom
 * slots are tracked too. The logical region reuses the generic CustomInt, CustomDec, CustomStr and
 * CustomDate slots under names for each activity type, so a slot's meaning depends on
 * ActivityType. Linked objects such as Customer, Vehicle and SalesPerson are plain in-memory
 * references kept apart from their id columns.
 */
using System;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.Common;
namespace Welvorio.Package.Core.DataObjects
{
	[Serializable()]
	[DatabaseTable("OpportActivity")]
	public class DOOpportunityActivityReporting : DOBaseCustom
	{
		/// <summary>
		/// Filter template with three placeholders: {0} and {1} bound the StartDate range, and {2}
		/// is placed inside the parentheses after "in", so whatever fills it becomes the contents
		/// of that list of activity types.
		/// </summary>
		public const string FilterStartDateBetweenAndActivityTypeAllCompanies = "StartDate between {0} and {1} and ActivityType in ({2})";
		/// <summary>
		/// Delegates to the bool constructor with init set to true.
		/// </summary>
		public DOOpportunityActivityReporting()
			: this(true)
		{
		}

		/// <summary>
		/// The base constructor runs with the same flag before Initialize is called here, so the
		/// base part is set up before this class's own initialisation.
		/// </summary>
		public DOOpportunityActivityReporting(bool init)
			: base(init)
		{
			Initialize(init);
		}
		/// <summary>
		/// Alias for OpportActivityId, so setting Id goes through that property's StopPersistence
		/// check and dirty marking.
		/// </summary>
		public override Guid Id
		{
			get
			{
				return OpportActivityId;
			}
			set
			{
				OpportActivityId = value;
			}
		}
		/// <summary>
		/// Built from the localised type name, an optional name snippet and the activity number.
		/// For example, a Note named "Call back about finance options" with ActivityNo 12 gives the
		/// note text, then ", Call back about fina, 12". A type that ActivityTypeName does not list
		/// starts with an empty name, giving ", 12".
		/// </summary>
		public override String Caption
		{
			get
			{
				String retValue = ActivityTypeName;
				switch (ActivityType)
				{
					case OpportunityActivityType.Note:
					case OpportunityActivityType.OutgoingEmail:
					case OpportunityActivityType.IncomingEmail:
						// Only notes and emails include the name, and only its first 20
						// characters; a shorter name is taken whole through Math.Min.
						if (Name.Length > 0)
						{
							retValue += ", " + Name.Substring(0, Math.Min(20, Name.Length));
						}

						break;
				}

				// The activity number is appended for every type, whether or not a name snippet
				// was added.
				retValue += ", " + ActivityNo.ToString();

				return retValue;
			}
		}
		/// <summary>
		/// Heading for a form showing this activity, built on top of Caption.
		/// </summary>
		public override String FormCaption
		{
			get
			{
				string retValue = string.Empty;

				// The "New " prefix appears only while the persistence status is New.
				if (PersistenceStatus == ObjectPersistenceStatus.New)
				{
					retValue += "New ";
				}

				retValue += Caption;

				// For any status other than New, ", " and the activity number are appended after
				// the caption.
				if (PersistenceStatus != ObjectPersistenceStatus.New)
				{
					retValue += ", " + ActivityNo.ToString();
				}

				return retValue;
			}
		}

        #region data properties


        /// <summary>
        /// _foreignkey backs OpportActivityId, which Id also reads and writes. This is the only
        /// column whose attribute sets IsGuid.
        /// </summary>
        private Guid _foreignkey;
        [DatabaseField("OpportActivityId", IsGuid = true)]
        public Guid OpportActivityId
        {
            get { return _foreignkey; }
            set
            {
                // When StopPersistence returns true the setter leaves both the field and the
                // persistence status untouched. Otherwise it stores the value and calls
                // SetPersistenceStatusDirty. Every mapped property below repeats this order.
                if (StopPersistence(_foreignkey, value)) return;

                _foreignkey = value;
                SetPersistenceStatusDirty();
            }
        }

        private Guid _opportid;
        [DatabaseField("OpportId")]
        public Guid OpportId
        {
            get { return _opportid; }
            set
            {
                if (StopPersistence(_opportid, value)) return;

                _opportid = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// _branchid backs the CompanyId column.
        /// </summary>
        private Guid _branchid;
        [DatabaseField("CompanyId")]
        public Guid CompanyId
        {
            get { return _branchid; }
            set
            {
                if (StopPersistence(_branchid, value)) return;

                _branchid = value;
                SetPersistenceStatusDirty();
            }
        }
        /// <summary>
        /// Company is not mapped and its setter does not mark the object dirty. Assigning it does
        /// not change CompanyId, and setting CompanyId does not load or clear Company.
        /// </summary>
        private DOContactBase _company;
        public DOContactBase Company
        {
            get
            {
                return _company;
            }
            set
            {
                _company = value;
            }
        }


        private Guid _salespersonid;
        [DatabaseField("SalesPersonId")]
        public Guid SalesPersonId
        {
            get { return _salespersonid; }
            set
            {
                if (StopPersistence(_salespersonid, value)) return;

                _salespersonid = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Chooses the text in ActivityTypeName and Caption, and decides which of the aliases below
        /// gives the Custom slots their meaning.
        /// </summary>
        private OpportunityActivityType _activitytype;
        [DatabaseField("ActivityType")]
        public OpportunityActivityType ActivityType
        {
            get { return _activitytype; }
            set
            {
                if (StopPersistence(_activitytype, value)) return;

                _activitytype = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Appears at the end of Caption and, for objects that are not New, also in FormCaption.
        /// </summary>
        private Int32 _activityno;
        [DatabaseField("ActivityNo")]
        public Int32 ActivityNo
        {
            get { return _activityno; }
            set
            {
                if (StopPersistence(_activityno, value)) return;

                _activityno = value;
                SetPersistenceStatusDirty();
            }
        }

        private Guid _referralmethodid;
        [DatabaseField("ReferralMethodId")]
        public Guid ReferralMethodId
        {
            get { return _referralmethodid; }
            set
            {
                if (StopPersistence(_referralmethodid, value)) return;

                _referralmethodid = value;
                SetPersistenceStatusDirty();
            }
        }

        private Guid _customerid;
        [DatabaseField("CustomerId")]
        public Guid CustomerId
        {
            get { return _customerid; }
            set
            {
                if (StopPersistence(_customerid, value)) return;

                _customerid = value;
                SetPersistenceStatusDirty();
            }
        }

        private Guid _vehicleid;
        [DatabaseField("VehicleId")]
        public Guid VehicleId
        {
            get { return _vehicleid; }
            set
            {
                if (StopPersistence(_vehicleid, value)) return;

                _vehicleid = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// The column that the filter template bounds with its {0} and {1} placeholders.
        /// </summary>
        private DateTime _startdate;
        [DatabaseField("StartDate")]
        public DateTime StartDate
        {
            get { return _startdate; }
            set
            {
                if (StopPersistence(_startdate, value)) return;

                _startdate = value;
                SetPersistenceStatusDirty();
            }
        }

        private DateTime _enddate;
        [DatabaseField("EndDate")]
        public DateTime EndDate
        {
            get { return _enddate; }
            set
            {
                if (StopPersistence(_enddate, value)) return;

                _enddate = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Shared slot: TestDriveComplete stores 1 or 0 here, PriceMyTradeYear a year and
        /// VehicleWantedYearFrom a lower year bound.
        /// </summary>
        private Int32 _customint1;
        [DatabaseField("CustomInt1")]
        public Int32 CustomInt1
        {
            get { return _customint1; }
            set
            {
                if (StopPersistence(_customint1, value)) return;

                _customint1 = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Shared slot: TestDriveAccompanied stores 1 or 0 here, PriceMyTradeOdometer a reading and
        /// VehicleWantedYearTo an upper year bound.
        /// </summary>
        private Int32 _customint2;
        [DatabaseField("CustomInt2")]
        public Int32 CustomInt2
        {
            get { return _customint2; }
            set
            {
                if (StopPersistence(_customint2, value)) return;

                _customint2 = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Shared by PriceMyTradeEngineSize and VehicleWantedEngineSizeFrom.
        /// </summary>
        private Int32 _customint3;
        [DatabaseField("CustomInt3")]
        public Int32 CustomInt3
        {
            get { return _customint3; }
            set
            {
                if (StopPersistence(_customint3, value)) return;

                _customint3 = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Read and written as VehicleWantedEngineSizeTo.
        /// </summary>
        private Int32 _customint4;
        [DatabaseField("CustomInt4")]
        public Int32 CustomInt4
        {
            get { return _customint4; }
            set
            {
                if (StopPersistence(_customint4, value)) return;

                _customint4 = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Read and written as VehicleWantedOdoFrom; CustomInt6 holds the matching upper bound.
        /// </summary>
        private Int32 _customint5;
        [DatabaseField("CustomInt5")]
        public Int32 CustomInt5
        {
            get { return _customint5; }
            set
            {
                if (StopPersistence(_customint5, value)) return;

                _customint5 = value;
                SetPersistenceStatusDirty();
            }
        }

        private Int32 _customint6;
        [DatabaseField("CustomInt6")]
        public Int32 CustomInt6
        {
            get { return _customint6; }
            set
            {
                if (StopPersistence(_customint6, value)) return;

                _customint6 = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Read and written as VehicleWantedSeatCount.
        /// </summary>
        private Int32 _customint7;
        [DatabaseField("CustomInt7")]
        public Int32 CustomInt7
        {
            get { return _customint7; }
            set
            {
                if (StopPersistence(_customint7, value)) return;

                _customint7 = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Holds the integer form of VehicleWantedPriceFromTaxStatusEnum.
        /// </summary>
        private Int32 _customint8;
        [DatabaseField("CustomInt8")]
        public Int32 CustomInt8
        {
            get { return _customint8; }
            set
            {
                if (StopPersistence(_customint8, value)) return;

                _customint8 = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Holds the integer form of VehicleWantedPriceToTaxStatusEnum.
        /// </summary>
        private Int32 _customint9;
        [DatabaseField("CustomInt9")]
        public Int32 CustomInt9
        {
            get { return _customint9; }
            set
            {
                if (StopPersistence(_customint9, value)) return;

                _customint9 = value;
                SetPersistenceStatusDirty();
            }
        }

        private Int32 _customint10;
        [DatabaseField("CustomInt10")]
        public Int32 CustomInt10
        {
            get { return _customint10; }
            set
            {
                if (StopPersistence(_customint10, value)) return;

                _customint10 = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Shared by PriceMyTradeValuation and VehicleWantedPriceFrom.
        /// </summary>
        private decimal _customdec1;
        [DatabaseField("CustomDec1")]
        public decimal CustomDec1
        {
            get { return _customdec1; }
            set
            {
                if (StopPersistence(_customdec1, value)) return;

                _customdec1 = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Read and written as VehicleWantedPriceTo.
        /// </summary>
        private decimal _customdec2;
        [DatabaseField("CustomDec2")]
        public decimal CustomDec2
        {
            get { return _customdec2; }
            set
            {
                if (StopPersistence(_customdec2, value)) return;

                _customdec2 = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// CustomDec3 to CustomDec6 hold the tax rate and tax amount for the from and to prices of
        /// a vehicle-wanted activity.
        /// </summary>
        private decimal _customdec3;
        [DatabaseField("CustomDec3")]
        public decimal CustomDec3
        {
            get { return _customdec3; }
            set
            {
                if (StopPersistence(_customdec3, value)) return;

                _customdec3 = value;
                SetPersistenceStatusDirty();
            }
        }

        private decimal _customdec4;
        [DatabaseField("CustomDec4")]
        public decimal CustomDec4
        {
            get { return _customdec4; }
            set
            {
                if (StopPersistence(_customdec4, value)) return;

                _customdec4 = value;
                SetPersistenceStatusDirty();
            }
        }

        private decimal _customdec5;
        [DatabaseField("CustomDec5")]
        public decimal CustomDec5
        {
            get { return _customdec5; }
            set
            {
                if (StopPersistence(_customdec5, value)) return;

                _customdec5 = value;
                SetPersistenceStatusDirty();
            }
        }

        private decimal _customdec6;
        [DatabaseField("CustomDec6")]
        public decimal CustomDec6
        {
            get { return _customdec6; }
            set
            {
                if (StopPersistence(_customdec6, value)) return;

                _customdec6 = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Shared slot: the test-drive signature name, the trade-in make or the wanted make,
        /// depending on ActivityType.
        /// </summary>
        private string _customstr1;
        [DatabaseField("CustomStr1")]
        public string CustomStr1
        {
            get { return _customstr1; }
            set
            {
                if (StopPersistence(_customstr1, value)) return;

                _customstr1 = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Shared slot: the test-drive signature timestamp as text, the trade-in model or the
        /// wanted model.
        /// </summary>
        private string _customstr2;
        [DatabaseField("CustomStr2")]
        public string CustomStr2
        {
            get { return _customstr2; }
            set
            {
                if (StopPersistence(_customstr2, value)) return;

                _customstr2 = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Shared by PriceMyTradeVariant and VehicleWantedVariant.
        /// </summary>
        private string _customstr3;
        [DatabaseField("CustomStr3")]
        public string CustomStr3
        {
            get { return _customstr3; }
            set
            {
                if (StopPersistence(_customstr3, value)) return;

                _customstr3 = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Shared by PriceMyTradeTransmission and VehicleWantedBodyStyle.
        /// </summary>
        private string _customstr4;
        [DatabaseField("CustomStr4")]
        public string CustomStr4
        {
            get { return _customstr4; }
            set
            {
                if (StopPersistence(_customstr4, value)) return;

                _customstr4 = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Shared by PriceMyTradeExtColor and VehicleWantedColour.
        /// </summary>
        private string _customstr5;
        [DatabaseField("CustomStr5")]
        public string CustomStr5
        {
            get { return _customstr5; }
            set
            {
                if (StopPersistence(_customstr5, value)) return;

                _customstr5 = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Shared by PriceMyTradeRegNo and VehicleWantedTransmission.
        /// </summary>
        private string _customstr6;
        [DatabaseField("CustomStr6")]
        public string CustomStr6
        {
            get { return _customstr6; }
            set
            {
                if (StopPersistence(_customstr6, value)) return;

                _customstr6 = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Read and written as VehicleWantedFuelType.
        /// </summary>
        private string _customstr7;
        [DatabaseField("CustomStr7")]
        public string CustomStr7
        {
            get { return _customstr7; }
            set
            {
                if (StopPersistence(_customstr7, value)) return;

                _customstr7 = value;
                SetPersistenceStatusDirty();
            }
        }

        private string _customstr8;
        [DatabaseField("CustomStr8")]
        public string CustomStr8
        {
            get { return _customstr8; }
            set
            {
                if (StopPersistence(_customstr8, value)) return;

                _customstr8 = value;
                SetPersistenceStatusDirty();
            }
        }

        private string _customstr9;
        [DatabaseField("CustomStr9")]
        public string CustomStr9
        {
            get { return _customstr9; }
            set
            {
                if (StopPersistence(_customstr9, value)) return;

                _customstr9 = value;
                SetPersistenceStatusDirty();
            }
        }

        private string _customstr10;
        [DatabaseField("CustomStr10")]
        public string CustomStr10
        {
            get { return _customstr10; }
            set
            {
                if (StopPersistence(_customstr10, value)) return;

                _customstr10 = value;
                SetPersistenceStatusDirty();
            }
        }

        private string _customstr11;
        [DatabaseField("CustomStr11")]
        public string CustomStr11
        {
            get { return _customstr11; }
            set
            {
                if (StopPersistence(_customstr11, value)) return;

                _customstr11 = value;
                SetPersistenceStatusDirty();
            }
        }

        private string _customstr12;
        [DatabaseField("CustomStr12")]
        public string CustomStr12
        {
            get { return _customstr12; }
            set
            {
                if (StopPersistence(_customstr12, value)) return;

                _customstr12 = value;
                SetPersistenceStatusDirty();
            }
        }

        private string _customstr13;
        [DatabaseField("CustomStr13")]
        public string CustomStr13
        {
            get { return _customstr13; }
            set
            {
                if (StopPersistence(_customstr13, value)) return;

                _customstr13 = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Read and written as TestDriveCompleteTimestamp.
        /// </summary>
        private DateTime _customdate1;
        [DatabaseField("CustomDate1")]
        public DateTime CustomDate1
        {
            get { return _customdate1; }
            set
            {
                if (StopPersistence(_customdate1, value)) return;

                _customdate1 = value;
                SetPersistenceStatusDirty();
            }
        }

        private DateTime _customdate2;
        [DatabaseField("CustomDate2")]
        public DateTime CustomDate2
        {
            get { return _customdate2; }
            set
            {
                if (StopPersistence(_customdate2, value)) return;

                _customdate2 = value;
                SetPersistenceStatusDirty();
            }
        }

        private DateTime _customdate3;
        [DatabaseField("CustomDate3")]
        public DateTime CustomDate3
        {
            get { return _customdate3; }
            set
            {
                if (StopPersistence(_customdate3, value)) return;

                _customdate3 = value;
                SetPersistenceStatusDirty();
            }
        }

        private Guid _customid1;
        [DatabaseField("CustomId1")]
        public Guid CustomId1
        {
            get { return _customid1; }
            set
            {
                if (StopPersistence(_customid1, value)) return;

                _customid1 = value;
                SetPersistenceStatusDirty();
            }
        }
        #endregion

        #region logical fields

        /// <summary>
        /// In-memory flag only: it has no DatabaseField attribute and its setter does not mark the
        /// object dirty.
        /// </summary>
        public bool IsChildActivity
        {
            get { return _ischildactivity; }
            set { _ischildactivity = value; }
        }
        private bool _ischildactivity;

        /// <summary>
        /// Loaded object for ReferralMethodId; the two are not kept in step by this class.
        /// </summary>
        public DOLookupExternal ReferralMethod
        {
            get { return _referralmethod; }
            set { _referralmethod = value; }
        }
        private DOLookupExternal _referralmethod = null;

        /// <summary>
        /// Returns an empty string when no referral method object is attached, even if
        /// ReferralMethodId is set.
        /// </summary>
        public String ReferralMethodCaption
        {
            get
            {
                if (ReferralMethod == null)
                    return string.Empty;
                else
                    return ReferralMethod.Caption;
            }
        }

        /// <summary>
        /// Customer and Vehicle are plain references; setting them does not touch CustomerId or
        /// VehicleId or the persistence status.
        /// </summary>
        public DOContactBase Customer
        {
            get { return _customer; }
            set { _customer = value; }
        }
        private DOContactBase _customer = null;

        public DOVehicle Vehicle
        {
            get { return _vehicle; }
            set { _vehicle = value; }
        }
        private DOVehicle _vehicle = null;

        private DOContactBase _salesperson;
        public DOContactBase SalesPerson
        {
            get
            {
                return _salesperson;
            }
            set
            {
                _salesperson = value;
            }
        }

        /// <summary>
        /// Returns an empty string when SalesPerson is null; otherwise it returns that contact's
        /// own Caption.
        /// </summary>
        public String SalesPersonCaption
        {
            get
            {
                if (SalesPerson == null)
                    return string.Empty;
                else
                    return SalesPerson.Caption;
            }
        }

        /// <summary>
        /// Maps each listed activity type to text from the current language resources, so the
        /// result follows the active language at the time of reading.
        /// </summary>
        public string ActivityTypeName
        {
            get
            {
                switch (ActivityType)
                {
                    case OpportunityActivityType.TestDrive: return GarveRo.Resources.WMLanguage.Current.TestDriveText;
                    case OpportunityActivityType.PriceMyTrade: return GarveRo.Resources.WMLanguage.Current.PriceMyTradeText;
                    case OpportunityActivityType.Enquiry: return GarveRo.Resources.WMLanguage.Current.EnquiryText;
                    case OpportunityActivityType.Feedback: return GarveRo.Resources.WMLanguage.Current.FeedbackText;
                    case OpportunityActivityType.FollowUp: return GarveRo.Resources.WMLanguage.Current.FollowUpText;
                    case OpportunityActivityType.Sale: return GarveRo.Resources.WMLanguage.Current.SaleText;
                    case OpportunityActivityType.Quote: return GarveRo.Resources.WMLanguage.Current.QuoteText;
                    case OpportunityActivityType.FinanceApp: return GarveRo.Resources.WMLanguage.Current.FinanceAppText;
                    case OpportunityActivityType.FinanceCalc: return GarveRo.Resources.WMLanguage.Current.FinanceCalcText;
                    case OpportunityActivityType.Note: return GarveRo.Resources.WMLanguage.Current.NoteText;
                    case OpportunityActivityType.OutgoingEmail: return GarveRo.Resources.WMLanguage.Current.OutgoingEmailText;
                    case OpportunityActivityType.IncomingEmail: return GarveRo.Resources.WMLanguage.Current.IncomingEmailText;
                    case OpportunityActivityType.OutgoingSMS: return GarveRo.Resources.WMLanguage.Current.OutgoingSMSText;
                    case OpportunityActivityType.IncomingSMS: return GarveRo.Resources.WMLanguage.Current.IncomingSMSText;
                    case OpportunityActivityType.VehicleWanted: return GarveRo.Resources.WMLanguage.Current.VehicleWantedText;
                    // Any activity type not listed above yields an empty string rather than an
                    // exception.
                    default: return string.Empty;
                }
            }
        }

        /// <summary>
        /// Test-drive signature name kept in CustomStr1, the slot PriceMyTradeMake and
        /// VehicleWantedMake also use.
        /// </summary>
        public String TestDriveSignatureName
        {
            get
            {
                return CustomStr1;
            }
            set
            {
                CustomStr1 = value;
            }
        }

        /// <summary>
        /// Stored as text in CustomStr2, not as a DateTime, so it is not parsed or checked here.
        /// </summary>
        public String TestDriveSignatureTimestamp
        {
            get
            {
                return CustomStr2;
            }
            set
            {
                CustomStr2 = value;
            }
        }

        /// <summary>
        /// Only a stored 1 reads as true; 0, 2 or any other value reads as false.
        /// </summary>
        public bool TestDriveComplete
        {
            get
            {
                return CustomInt1 == 1;
            }
            set
            {
                // Writes exactly 1 or 0, so a value set here reads back unchanged.
                CustomInt1 = value == true ? 1 : 0;
            }
        }

        /// <summary>
        /// Kept in CustomDate1, the only Custom date slot with an alias.
        /// </summary>
        public DateTime TestDriveCompleteTimestamp
        {
            get
            {
                return CustomDate1;
            }
            set
            {
                CustomDate1 = value;
            }
        }

        /// <summary>
        /// Same 1-or-0 encoding as TestDriveComplete, but in CustomInt2.
        /// </summary>
        public bool TestDriveAccompanied
        {
            get
            {
                return CustomInt2 == 1;
            }
            set
            {
                CustomInt2 = value == true ? 1 : 0;
            }
        }
        /// <summary>
        /// Shares CustomInt1 with TestDriveComplete, so on a price-my-trade activity a year such as
        /// 2015 would read as false through TestDriveComplete.
        /// </summary>
        public int PriceMyTradeYear
        {
            get
            {
                return CustomInt1;
            }
            set
            {
                CustomInt1 = value;
            }
        }
        /// <summary>
        /// Zero or negative years show as an empty string; for example 0 gives "" and 2015 gives
        /// "2015".
        /// </summary>
        public String PriceMyTradeYearCaption
        {
            get
            {
                if (PriceMyTradeYear > 0)
                    return PriceMyTradeYear.ToString();
                else
                    return string.Empty;
            }
        }
        public String PriceMyTradeMake
        {
            get
            {
                return CustomStr1;
            }
            set
            {
                CustomStr1 = value;
            }
        }

        public String PriceMyTradeModel
        {
            get
            {
                return CustomStr2;
            }
            set
            {
                CustomStr2 = value;
            }
        }

        public String PriceMyTradeVariant
        {
            get
            {
                return CustomStr3;
            }
            set
            {
                CustomStr3 = value;
            }
        }
        /// <summary>
        /// Trade-in odometer in CustomInt2, shown through PriceMyTradeOdometerCaption only when it
        /// is above zero.
        /// </summary>
        public int PriceMyTradeOdometer
        {
            get
            {
                return CustomInt2;
            }
            set
            {
                CustomInt2 = value;
            }
        }
        public String PriceMyTradeOdometerCaption
        {
            get
            {
                if (PriceMyTradeOdometer > 0)
                    return PriceMyTradeOdometer.ToString();
                else
                    return string.Empty;
            }
        }
        public String PriceMyTradeTransmission
        {
            get
            {
                return CustomStr4;
            }
            set
            {
                CustomStr4 = value;
            }
        }
        /// <summary>
        /// Engine size in CustomInt3; the caption below hides values of zero or less.
        /// </summary>
        public int PriceMyTradeEngineSize
        {
            get
            {
                return CustomInt3;
            }
            set
            {
                CustomInt3 = value;
            }
        }
        public String PriceMyTradeEngineSizeCaption
        {
            get
            {
                if (PriceMyTradeEngineSize > 0)
                    return PriceMyTradeEngineSize.ToString();
                else
                    return string.Empty;
            }
        }
        public String PriceMyTradeExtColor
        {
            get
            {
                return CustomStr5;
            }
            set
            {
                CustomStr5 = value;
            }
        }

        public String PriceMyTradeRegNo
        {
            get
            {
                return CustomStr6;
            }
            set
            {
                CustomStr6 = value;
            }
        }

        /// <summary>
        /// Uses the inherited Comment property rather than a Custom slot.
        /// </summary>
        public String PriceMyTradeSellerComment
        {
            get
            {
                return Comment;
            }
            set
            {
                Comment = value;
            }
        }
        /// <summary>
        /// Trade-in valuation in CustomDec1, which VehicleWantedPriceFrom also uses.
        /// </summary>
        public decimal PriceMyTradeValuation
        {
            get
            {
                return CustomDec1;
            }
            set
            {
                CustomDec1 = value;
            }
        }
        /// <summary>
        /// Uses the inherited Description property rather than a Custom slot.
        /// </summary>
        public String PriceMyTradeValuerComment
        {
            get
            {
                return Description;
            }
            set
            {
                Description = value;
            }
        }

        /// <summary>
        /// Joins year, make, model and variant with single spaces, skipping a year of zero or less
        /// and null or empty strings. For example, year 2015, make "Toyota", no model and variant
        /// "GX" gives "2015 Toyota GX"; nothing set gives "".
        /// </summary>
        public String PriceMyTradeVehicleCaption
        {
            get
            {
                String retValue = String.Empty;

                if (PriceMyTradeYear > 0)
                    retValue += PriceMyTradeYear.ToString();
                if (!String.IsNullOrEmpty(PriceMyTradeMake))
                {
                    // A space is added only when something has already been written, so the result
                    // never starts with a space or holds two spaces in a row.
                    if (retValue.Length > 0)
                        retValue += " ";
                    retValue += PriceMyTradeMake;
                }
                if (!String.IsNullOrEmpty(PriceMyTradeModel))
                {
                    if (retValue.Length > 0)
                        retValue += " ";
                    retValue += PriceMyTradeModel;
                }
                if (!String.IsNullOrEmpty(PriceMyTradeVariant))
                {
                    if (retValue.Length > 0)
                        retValue += " ";
                    retValue += PriceMyTradeVariant;
                }

                return retValue;
            }
        }


        /// <summary>
        /// The vehicle-wanted aliases map search criteria onto CustomStr1 to CustomStr7, CustomInt1
        /// to CustomInt9 and CustomDec1 to CustomDec6, overlapping the test-drive and
        /// price-my-trade slots.
        /// </summary>
        public String VehicleWantedMake
        {
            get
            {
                return CustomStr1;
            }
            set
            {
                CustomStr1 = value;
            }
        }
        public String VehicleWantedModel
        {
            get
            {
                return CustomStr2;
            }
            set
            {
                CustomStr2 = value;
            }
        }
        public String VehicleWantedVariant
        {
            get
            {
                return CustomStr3;
            }
            set
            {
                CustomStr3 = value;
            }
        }
        public String VehicleWantedBodyStyle
        {
            get
            {
                return CustomStr4;
            }
            set
            {
                CustomStr4 = value;
            }
        }
        public String VehicleWantedColour
        {
            get
            {
                return CustomStr5;
            }
            set
            {
                CustomStr5 = value;
            }
        }
        public String VehicleWantedTransmission
        {
            get
            {
                return CustomStr6;
            }
            set
            {
                CustomStr6 = value;
            }
        }
        public String VehicleWantedFuelType
        {
            get
            {
                return CustomStr7;
            }
            set
            {
                CustomStr7 = value;
            }
        }
        /// <summary>
        /// Year, engine size and odometer are stored as from/to pairs in neighbouring CustomInt
        /// slots; nothing here checks that from is not above to.
        /// </summary>
        public int VehicleWantedYearFrom
        {
            get
            {
                return CustomInt1;
            }
            set
            {
                CustomInt1 = value;
            }
        }
        public int VehicleWantedYearTo
        {
            get
            {
                return CustomInt2;
            }
            set
            {
                CustomInt2 = value;
            }
        }
        public int VehicleWantedEngineSizeFrom
        {
            get
            {
                return CustomInt3;
            }
            set
            {
                CustomInt3 = value;
            }
        }
        public int VehicleWantedEngineSizeTo
        {
            get
            {
                return CustomInt4;
            }
            set
            {
                CustomInt4 = value;
            }
        }
        public int VehicleWantedOdoFrom
        {
            get
            {
                return CustomInt5;
            }
            set
            {
                CustomInt5 = value;
            }
        }
        public int VehicleWantedOdoTo
        {
            get
            {
                return CustomInt6;
            }
            set
            {
                CustomInt6 = value;
            }
        }
        public int VehicleWantedSeatCount
        {
            get
            {
                return CustomInt7;
            }
            set
            {
                CustomInt7 = value;
            }
        }
        /// <summary>
        /// The price range uses CustomDec1 for the lower bound and CustomDec2 for the upper bound,
        /// each with its own tax rate, status and amount below.
        /// </summary>
        public decimal VehicleWantedPriceFrom
        {
            get
            {
                return CustomDec1;
            }
            set
            {
                CustomDec1 = value;
            }
        }

        public decimal VehicleWantedPriceTo
        {
            get
            {
                return CustomDec2;
            }
            set
            {
                CustomDec2 = value;
            }
        }

        public decimal VehicleWantedPriceFromTaxRate
        {
            get
            {
                return CustomDec3;
            }
            set
            {
                CustomDec3 = value;
            }
        }

        /// <summary>
        /// Plain cast from the stored integer, so a value with no matching member comes back as an
        /// unnamed enum value rather than failing.
        /// </summary>
        public TaxStatusEnum VehicleWantedPriceFromTaxStatusEnum
        {
            get
            {
                return (TaxStatusEnum)(CustomInt8);
            }
            set
            {
                // Stored as the enum's underlying integer so it fits a CustomInt column and passes
                // through the dirty-marking setter.
                CustomInt8 = (int)value;
            }
        }

        public decimal VehicleWantedPriceFromTaxAmount
        {
            get
            {
                return CustomDec4;
            }
            set
            {
                CustomDec4 = value;
            }
        }

        public decimal VehicleWantedPriceToTaxRate
        {
            get
            {
                return CustomDec5;
            }
            set
            {
                CustomDec5 = value;
            }
        }

        public TaxStatusEnum VehicleWantedPriceToTaxStatusEnum
        {
            get
            {
                return (TaxStatusEnum)(CustomInt9);
            }
            set
            {
                CustomInt9 = (int)value;
            }
        }

        public decimal VehicleWantedPriceToTaxAmount
        {
            get
            {
                return CustomDec6;
            }
            set
            {
                CustomDec6 = value;
            }
        }
        #endregion

	}
}
