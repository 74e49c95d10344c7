/*
 * Represents one finance calculation for an opportunity activity, stored as a row of the
 * OpportActivityFinCalc table through the DatabaseField attributes on its column properties. Every
 * column setter runs the same guard: it asks the inherited StopPersistence whether to skip the
 * change, and only otherwise stores the value and marks the object dirty. Add-on properties hold
 * related objects and figures filled in by callers, and have no DatabaseField attribute. The
 * Summary properties recompute deposit, purchase and finance totals from both groups on every
 * read, so InterestAmount and AdminFeeAmount must be set before the finance totals mean anything.
 */
using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	[Serializable]
	[DatabaseTable("OpportActivityFinCalc")]
	public sealed class DOOpportunityActivityFinanceCalc : DOBaseCustom
	{
		#region CONSTANTS

		/// <summary>
		/// Filter templates are completed with string.Format; FilterIds wraps its single argument
		/// in parentheses, so the caller supplies the comma-separated id list that goes inside
		/// them.
		/// </summary>
		public const string FilterIds = "OpportActivityFinCalcId in ({0})";
		public const string FilterSale = "Sale = {0}";
		/// <summary>
		/// The single placeholder appears twice, so one argument fills both lists:
		/// string.Format(FilterVehicles, "a,b") gives "Vehicle1Id in (a,b) or Vehicle2Id in (a,b)",
		/// which matches a vehicle in either slot.
		/// </summary>
		public const string FilterVehicles = "Vehicle1Id in ({0}) or Vehicle2Id in ({0})";

		#endregion

		#region FIELDS

		/// <summary>
		/// Each backing field below is assigned only inside its own property setter, which is where
		/// dirty marking happens; writing a field directly would skip that marking.
		/// </summary>
		private Guid     _opportActivityFinCalc;
		private Guid     _opportId;
		private Guid     _companyId;
		private Guid     _salesPersonId;
		private int      _activityNo;
		private Guid     _referralMethodId;
		private DateTime _startDate;
		private Guid     _vehicle1Id;
		private decimal  _vehicle1Amount;
		private Guid     _vehicle2Id;
		private decimal  _vehicle2Amount;
		private Guid     _app1CustomerId;
		private string   _app1Name;
		private Guid     _app2CustomerId;
		private string   _app2Name;
		private decimal  _costSecRegFee;
		private decimal  _costEstFee;
		private decimal  _costReferralFee;
		private decimal  _vehicleInsCost;
		private Guid     _vehicleInsId;
		private decimal  _breakdownInsCost;
		private Guid     _breakdownInsId;
		private decimal  _vehicleServicePlanCost;
		private Guid     _vehicleServicePlanId;
		private decimal  _equityInsCost;
		private Guid     _equityInsId;
		private decimal  _paymentInsCost;
		private Guid     _paymentInsId;
		/// <summary>
		/// Unlike the other amounts this benefit amount is an int, and it is not part of any
		/// Summary total.
		/// </summary>
		private int      _paymentInsBenefitAmount;
		private bool     _paymentInsIsJoint;
		private decimal  _costExtraAmount;
		private string   _costOther1Name;
		private decimal  _costOther1Amount;
		private string   _costOther2Name;
		private decimal  _costOther2Amount;
		private string   _costOther3Name;
		private decimal  _costOther3Amount;
		private decimal  _costCleanVehicleFee;
		private decimal  _vehicleTyreStewardshipFeeCost;
		private Guid     _vehicleTyreStewardshipFeeId;
		private decimal  _cashPaymentAmount;
		private decimal  _tradeInAmount;
		private decimal  _tradeInEncumbrance;
		private Guid     _finCompanyId;
		private int      _interestCount;
		private Guid     _interestPeriod;
		private decimal  _interestRate;
		private decimal  _adminFee;
		private Guid     _adminFeePeriodId;

		#endregion

		#region CONSTRUCTORS

		/// <summary>
		/// The parameterless constructor always passes true for the init flag.
		/// </summary>
		public DOOpportunityActivityFinanceCalc() : this(true) {}

		/// <summary>
		/// The same init flag goes to the base constructor first and then to Initialize, so the
		/// base part is set up before Initialize runs.
		/// </summary>
		public DOOpportunityActivityFinanceCalc(bool init) : base(init)
		{
			Initialize(init);
		}

		#endregion

		#region DATABASE FIELDS

		/// <summary>ID (Primary Key)</summary>
		[DatabaseField("OpportActivityFinCalcId", IsGuid = true)]
		public Guid OpportActivityFinCalc
		{
			get => _opportActivityFinCalc;
			set
			{
				// Shared setter pattern used by every column property: when StopPersistence
				// returns true for the current and proposed values, the setter returns early and
				// leaves both the field and the persistence status untouched.
				if(StopPersistence(_opportActivityFinCalc, value))
				{
					return;
				}

				_opportActivityFinCalc = value;
				// Only a change that passes the guard reaches SetPersistenceStatusDirty; without
				// this call the new value would be stored but the object would not be flagged as
				// changed.
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("OpportId")]
		public Guid OpportId
		{
			get => _opportId;
			set
			{
				if(StopPersistence(_opportId, value))
				{
					return;
				}

				_opportId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CompanyId")]
		public Guid CompanyId
		{
			get => _companyId;
			set
			{
				if(StopPersistence(_companyId, value))
				{
					return;
				}

				_companyId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SalesPersonId")]
		public Guid SalesPersonId
		{
			get => _salesPersonId;
			set
			{
				if(StopPersistence(_salesPersonId, value))
				{
					return;
				}

				_salesPersonId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("ActivityNo")]
		public int ActivityNo
		{
			get => _activityNo;
			set
			{
				if(StopPersistence(_activityNo, value))
				{
					return;
				}

				_activityNo = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("ReferralMethodId")]
		public Guid ReferralMethodId
		{
			get => _referralMethodId;
			set
			{
				if(StopPersistence(_referralMethodId, value))
				{
					return;
				}

				_referralMethodId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("StartDate")]
		public DateTime StartDate
		{
			get => _startDate;
			set
			{
				if(StopPersistence(_startDate, value))
				{
					return;
				}

				_startDate = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Vehicle1Id")]
		public Guid Vehicle1Id
		{
			get => _vehicle1Id;
			set
			{
				if(StopPersistence(_vehicle1Id, value))
				{
					return;
				}

				_vehicle1Id = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Vehicle1Amount")]
		public decimal Vehicle1Amount
		{
			get => _vehicle1Amount;
			set
			{
				if(StopPersistence(_vehicle1Amount, value))
				{
					return;
				}

				_vehicle1Amount = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Vehicle2Id")]
		public Guid Vehicle2Id
		{
			get => _vehicle2Id;
			set
			{
				if(StopPersistence(_vehicle2Id, value))
				{
					return;
				}

				_vehicle2Id = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Vehicle2Amount")]
		public decimal Vehicle2Amount
		{
			get => _vehicle2Amount;
			set
			{
				if(StopPersistence(_vehicle2Amount, value))
				{
					return;
				}

				_vehicle2Amount = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("App1CustomerId")]
		public Guid App1CustomerId
		{
			get => _app1CustomerId;
			set
			{
				if(StopPersistence(_app1CustomerId, value))
				{
					return;
				}

				_app1CustomerId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("App1Name")]
		public string App1Name
		{
			get => _app1Name;
			set
			{
				if(StopPersistence(_app1Name, value))
				{
					return;
				}

				_app1Name = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("App2CustomerId")]
		public Guid App2CustomerId
		{
			get => _app2CustomerId;
			set
			{
				if(StopPersistence(_app2CustomerId, value))
				{
					return;
				}

				_app2CustomerId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("App2Name")]
		public string App2Name
		{
			get => _app2Name;
			set
			{
				if(StopPersistence(_app2Name, value))
				{
					return;
				}

				_app2Name = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CostSecRegFee")]
		public decimal CostSecRegFee
		{
			get => _costSecRegFee;
			set
			{
				if(StopPersistence(_costSecRegFee, value))
				{
					return;
				}

				_costSecRegFee = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CostEstFee")]
		public decimal CostEstFee
		{
			get => _costEstFee;
			set
			{
				if(StopPersistence(_costEstFee, value))
				{
					return;
				}

				_costEstFee = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CostReferralFee")]
		public decimal CostReferralFee
		{
			get => _costReferralFee;
			set
			{
				if(StopPersistence(_costReferralFee, value))
				{
					return;
				}

				_costReferralFee = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("VehicleInsCost")]
		public decimal VehicleInsCost
		{
			get => _vehicleInsCost;
			set
			{
				if(StopPersistence(_vehicleInsCost, value))
				{
					return;
				}

				_vehicleInsCost = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("VehicleInsId")]
		public Guid VehicleInsId
		{
			get => _vehicleInsId;
			set
			{
				if(StopPersistence(_vehicleInsId, value))
				{
					return;
				}

				_vehicleInsId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("BreakdownInsCost")]
		public decimal BreakdownInsCost
		{
			get => _breakdownInsCost;
			set
			{
				if(StopPersistence(_breakdownInsCost, value))
				{
					return;
				}

				_breakdownInsCost = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("BreakdownInsId")]
		public Guid BreakdownInsId
		{
			get => _breakdownInsId;
			set
			{
				if(StopPersistence(_breakdownInsId, value))
				{
					return;
				}

				_breakdownInsId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("VehicleServicePlanCost")]
		public decimal VehicleServicePlanCost
		{
			get => _vehicleServicePlanCost;
			set
			{
				if(StopPersistence(_vehicleServicePlanCost, value))
				{
					return;
				}

				_vehicleServicePlanCost = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("VehicleServicePlanId")]
		public Guid VehicleServicePlanId
		{
			get => _vehicleServicePlanId;
			set
			{
				if(StopPersistence(_vehicleServicePlanId, value))
				{
					return;
				}

				_vehicleServicePlanId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("EquityInsCost")]
		public decimal EquityInsCost
		{
			get => _equityInsCost;
			set
			{
				if(StopPersistence(_equityInsCost, value))
				{
					return;
				}

				_equityInsCost = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("EquityInsId")]
		public Guid EquityInsId
		{
			get => _equityInsId;
			set
			{
				if(StopPersistence(_equityInsId, value))
				{
					return;
				}

				_equityInsId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("PaymentInsCost")]
		public decimal PaymentInsCost
		{
			get => _paymentInsCost;
			set
			{
				if(StopPersistence(_paymentInsCost, value))
				{
					return;
				}

				_paymentInsCost = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("PaymentInsId")]
		public Guid PaymentInsId
		{
			get => _paymentInsId;
			set
			{
				if(StopPersistence(_paymentInsId, value))
				{
					return;
				}

				_paymentInsId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("PaymentInsBenefitAmount")]
		public int PaymentInsBenefitAmount
		{
			get => _paymentInsBenefitAmount;
			set
			{
				if(StopPersistence(_paymentInsBenefitAmount, value))
				{
					return;
				}

				_paymentInsBenefitAmount = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("PaymentInsIsJoint")]
		public bool PaymentInsIsJoint
		{
			get => _paymentInsIsJoint;
			set
			{
				if(StopPersistence(_paymentInsIsJoint, value))
				{
					return;
				}

				_paymentInsIsJoint = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CostExtraAmount")]
		public decimal CostExtraAmount
		{
			get => _costExtraAmount;
			set
			{
				if(StopPersistence(_costExtraAmount, value))
				{
					return;
				}

				_costExtraAmount = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CostOther1Name")]
		public string CostOther1Name
		{
			get => _costOther1Name;
			set
			{
				if(StopPersistence(_costOther1Name, value))
				{
					return;
				}

				_costOther1Name = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CostOther1Amount")]
		public decimal CostOther1Amount
		{
			get => _costOther1Amount;
			set
			{
				if(StopPersistence(_costOther1Amount, value))
				{
					return;
				}

				_costOther1Amount = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CostOther2Name")]
		public string CostOther2Name
		{
			get => _costOther2Name;
			set
			{
				if(StopPersistence(_costOther2Name, value))
				{
					return;
				}

				_costOther2Name = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CostOther2Amount")]
		public decimal CostOther2Amount
		{
			get => _costOther2Amount;
			set
			{
				if(StopPersistence(_costOther2Amount, value))
				{
					return;
				}

				_costOther2Amount = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CostOther3Name")]
		public string CostOther3Name
		{
			get => _costOther3Name;
			set
			{
				if(StopPersistence(_costOther3Name, value))
				{
					return;
				}

				_costOther3Name = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CostOther3Amount")]
		public decimal CostOther3Amount
		{
			get => _costOther3Amount;
			set
			{
				if(StopPersistence(_costOther3Amount, value))
				{
					return;
				}

				_costOther3Amount = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CostCleanVehicleFee")]
		public decimal CostCleanVehicleFee
		{
			get => _costCleanVehicleFee;
			set
			{
				if(StopPersistence(_costCleanVehicleFee, value))
				{
					return;
				}

				_costCleanVehicleFee = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("VehicleTyreStewardshipFeeCost")]
		public decimal VehicleTyreStewardshipFeeCost
		{
			get => _vehicleTyreStewardshipFeeCost;
			set
			{
				if(StopPersistence(_vehicleTyreStewardshipFeeCost, value))
				{
					return;
				}

				_vehicleTyreStewardshipFeeCost = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("VehicleTyreStewardshipFeeId")]
		public Guid VehicleTyreStewardshipFeeId
		{
			get => _vehicleTyreStewardshipFeeId;
			set
			{
				if(StopPersistence(_vehicleTyreStewardshipFeeId, value))
				{
					return;
				}

				_vehicleTyreStewardshipFeeId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CashPaymentAmount")]
		public decimal CashPaymentAmount
		{
			get => _cashPaymentAmount;
			set
			{
				if(StopPersistence(_cashPaymentAmount, value))
				{
					return;
				}

				_cashPaymentAmount = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("TradeInAmount")]
		public decimal TradeInAmount
		{
			get => _tradeInAmount;
			set
			{
				if(StopPersistence(_tradeInAmount, value))
				{
					return;
				}

				_tradeInAmount = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("TradeInEncumbrance")]
		public decimal TradeInEncumbrance
		{
			get => _tradeInEncumbrance;
			set
			{
				if(StopPersistence(_tradeInEncumbrance, value))
				{
					return;
				}

				_tradeInEncumbrance = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("FinCompanyId")]
		public Guid FinCompanyId
		{
			get => _finCompanyId;
			set
			{
				if(StopPersistence(_finCompanyId, value))
				{
					return;
				}

				_finCompanyId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("InterestCount")]
		public int InterestCount
		{
			get => _interestCount;
			set
			{
				if(StopPersistence(_interestCount, value))
				{
					return;
				}

				_interestCount = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// The column and property are named InterestPeriodId while the backing field is
		/// _interestPeriod; the mapping follows the attribute and the property, not the field name.
		/// </summary>
		[DatabaseField("InterestPeriodId")]
		public Guid InterestPeriodId
		{
			get => _interestPeriod;
			set
			{
				if(StopPersistence(_interestPeriod, value))
				{
					return;
				}

				_interestPeriod = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("InterestRate")]
		public decimal InterestRate
		{
			get => _interestRate;
			set
			{
				if(StopPersistence(_interestRate, value))
				{
					return;
				}

				_interestRate = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("AdminFee")]
		public decimal AdminFee
		{
			get => _adminFee;
			set
			{
				if(StopPersistence(_adminFee, value))
				{
					return;
				}

				_adminFee = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("AdminFeePeriodId")]
		public Guid AdminFeePeriodId
		{
			get => _adminFeePeriodId;
			set
			{
				if(StopPersistence(_adminFeePeriodId, value))
				{
					return;
				}

				_adminFeePeriodId = value;
				SetPersistenceStatusDirty();
			}
		}

		#endregion
		#region ADD ON PROPERTIES

		/// <summary>
		/// Add-on properties are plain auto-properties with no DatabaseField attribute and no dirty
		/// marking, so setting them never changes PersistenceStatus.
		/// </summary>
		public bool IsChildActivity { get; set; }

		/// <summary>
		/// These related objects are independent of the matching id columns: assigning Vehicle1
		/// does not update Vehicle1Id, and changing Vehicle1Id does not clear Vehicle1, so callers
		/// have to keep each pair in step.
		/// </summary>
		public DOLookupExternal ReferralMethod { get; set; }
		public DOContact        SalesPerson    { get; set; }
		public DOVehicle        Vehicle1       { get; set; }
		public DOVehicle        Vehicle2       { get; set; }

		public DOContactBase App1Customer { get; set; }
		public DOContactBase App2Customer { get; set; }

		public DOContactBase FinCompany { get; set; }

		/// <summary>
		/// Typed as the base DOBase, so it can refer to an object of any data object type.
		/// </summary>
		public DOBase SourceEntity { get; set; }

		#endregion

		#region SUMMARY

		/// <summary>
		/// Sums every cost column except the two vehicle amounts, clamping each negative value to
		/// zero so it cannot reduce the total; for example CostSecRegFee 50, CostEstFee -20 and all
		/// others 0 give 50, not 30. AdminFee is not part of this sum.
		/// </summary>
		public decimal SummaryOtherCostTotal =>
			(CostSecRegFee >= 0.0m ? CostSecRegFee : 0.0m)
			+ (CostEstFee >= 0.0m ? CostEstFee : 0.0m)
			+ (PaymentInsCost >= 0.0m ? PaymentInsCost : 0.0m)
			+ (BreakdownInsCost >= 0.0m ? BreakdownInsCost : 0.0m)
			+ (VehicleServicePlanCost >= 0.0m ? VehicleServicePlanCost : 0.0m)
			+ (EquityInsCost >= 0.0m ? EquityInsCost : 0.0m)
			+ (VehicleInsCost >= 0.0m ? VehicleInsCost : 0.0m)
			+ (CostExtraAmount >= 0.0m ? CostExtraAmount : 0.0m)
			+ (CostOther1Amount >= 0.0m ? CostOther1Amount : 0.0m)
			+ (CostOther2Amount >= 0.0m ? CostOther2Amount : 0.0m)
			+ (CostOther3Amount >= 0.0m ? CostOther3Amount : 0.0m)
			+ (CostReferralFee >= 0.0m ? CostReferralFee : 0.0m)
			+ (CostCleanVehicleFee >= 0.0m ? CostCleanVehicleFee : 0.0m)
			+ (VehicleTyreStewardshipFeeCost >= 0.0m ? VehicleTyreStewardshipFeeCost : 0.0m);

		/// <summary>
		/// Adds the two vehicle amounts, each clamped at zero like the other costs; for example
		/// Vehicle1Amount 20000, Vehicle2Amount 0 and other costs of 500 give 20500.
		/// </summary>
		public decimal SummaryCostTotal =>
			(Vehicle1Amount >= 0.0m ? Vehicle1Amount : 0.0m)
			+ (Vehicle2Amount >= 0.0m ? Vehicle2Amount : 0.0m)
			+ SummaryOtherCostTotal;

		/// <summary>
		/// Unlike the cost totals nothing here is clamped, so an encumbrance larger than the
		/// trade-in lowers the deposit: cash 1000, trade-in 5000 and encumbrance 2000 give 4000,
		/// while cash 0, trade-in 1000 and encumbrance 3000 give -2000.
		/// </summary>
		public decimal SummaryDepositTotal => CashPaymentAmount + TradeInAmount - TradeInEncumbrance;

		/// <summary>
		/// The amount left to fund after the deposit; with cost 20500 and deposit 4000 it is 16500,
		/// and it turns negative when the deposit exceeds the cost.
		/// </summary>
		public decimal SummaryPurchaseAmount => SummaryCostTotal - SummaryDepositTotal;

		/// <summary>
		/// Interest and admin fee amounts are not derived from InterestRate, InterestCount,
		/// AdminFee or their period ids in this class; they stay 0 until a caller assigns them.
		/// </summary>
		public decimal InterestAmount { get; set; }

		public decimal AdminFeeAmount { get; set; }

		/// <summary>
		/// Reads the two assigned amounts on every access, so it reflects whatever was last stored
		/// in them.
		/// </summary>
		public decimal SummaryFinanceCost => InterestAmount + AdminFeeAmount;

		/// <summary>
		/// Recomputes the whole chain through SummaryPurchaseAmount, SummaryCostTotal and
		/// SummaryOtherCostTotal on each read: a purchase amount of 16500 plus interest 1200 and
		/// admin fee 300 gives 18000.
		/// </summary>
		public decimal SummaryFinanceAmount => SummaryPurchaseAmount + SummaryFinanceCost;

		/// <summary>
		/// The repayment figures are only stored; nothing in this class computes them from
		/// SummaryFinanceAmount or the interest fields.
		/// </summary>
		public decimal RepaymentWeek { get; set; }

		public decimal RepaymentWeek48 { get; set; }

		public decimal RepaymentFortnight { get; set; }

		public decimal RepaymentMonth { get; set; }

		#endregion
		#region BASE

		/// <summary>
		/// Routes the base Id through OpportActivityFinCalc, so setting Id passes the same
		/// StopPersistence guard and dirty marking as the primary key column.
		/// </summary>
		public override Guid Id
		{
			get => OpportActivityFinCalc;
			set => OpportActivityFinCalc = value;
		}

		/// <summary>
		/// Formats ActivityNo into the resource caption format, so the caption changes whenever
		/// ActivityNo does.
		/// </summary>
		public override string Caption => string.Format(Resx.OppActivityFormCaptionFormat, ActivityNo);

		public override string FormCaption
		{
			get
			{
				// Built in up to three steps: a new object gets Resx.NewString in front of
				// Caption, while a saved one gets Resx.IdDelimiter and ActivityNo appended; for a
				// saved object with ActivityNo 7 that is Caption, then the delimiter, then 7.
				var caption = string.Empty;

				if(PersistenceStatus == ObjectPersistenceStatus.New)
				{
					caption += Resx.NewString;
				}

				caption += Caption;

				// The two status checks are exclusive, so a caption carries either the new prefix
				// or the id suffix, never both.
				if(PersistenceStatus != ObjectPersistenceStatus.New)
				{
					caption = caption + Resx.IdDelimiter + ActivityNo;
				}

				return caption;
			}
		}

		#endregion
	}
}
