namespace Welvorio.Package.Core.DataObjects
{
	using System;
	using GarveRo.Core.DataObjects;
	
	/// <summary>
	/// Finance details of a sale
	/// </summary>
	[Serializable()]
	[DatabaseTable("SaleFinance")]
	public class DOSaleFinance : DOBaseCustom
	{
		#region Constant Fields
		/// <summary>
		/// Filter based on SaleFinanceId
		/// </summary>
		public const string FilterIds = "SaleFinanceId in ({0})";

		/// <summary>
		/// Filter based on SaleId
		/// </summary>
		public const string FilterSale = "SaleId = {0}";

		/// <summary>
		/// Filter based on SaleId
		/// </summary>
		public const string FilterSaleIds = "SaleId in ({0})";

		/// <summary>
		/// Filter for finance invoice items pending export,
		/// finance sales with a sales status of invoiced prior to a specific date and without a corresponding accexportitem
		/// </summary>
		public const string FilterInvoiceItemsPendingExport = "SaleId in (select SaleId from Sale where RecordType = 0 and SaleStatusEnum = 1 and (case AccDate when '1900-01-01' then SaleDate else AccDate end) < {0} and SaleId not in (select SaleId from AccExportItem))";

		#endregion
		
		#region Private Fields
		private Guid _saleFinanceId;
		private Guid _saleId;
		private Guid _finCompanyId;
		private decimal _finAmount;
		private FinanceAppType _finAppType;
		private decimal _lateInterestRate;
		private FinanceDealMode _finDealMode;
		private string _finContractRef;
		private DateTime _finStartDate;
		private int _finTermCount;
		private Guid _finTermPeriodId;
		private decimal _finTermRate;
		private Guid _adminFeePeriodId;
		private decimal _adminFee;
		private TaxStatusEnum _adminTaxStatusEnum;
		private decimal _adminTaxRate;
		private decimal _adminTaxAmount;
		private decimal _costSecRegFee;
		private TaxStatusEnum _costSecRegTaxStatusEnum;
		private decimal _costSecRegTaxRate;
		private decimal _costSecRegTaxAmount;
		private decimal _costEstFee;
		private TaxStatusEnum _costEstTaxStatusEnum;
		private decimal _costEstTaxRate;
		private decimal _costEstTaxAmount;
		private decimal _costReferralFee;
		private TaxStatusEnum _costReferralTaxStatusEnum;
		private decimal _costReferralTaxRate;
		private decimal _costReferralTaxAmount;
		private decimal _buyFinTermRate;
		private bool _profitFinTermOverride;
		private decimal _profitFinTermAmount;
		private TaxStatusEnum _profitFinTermTaxStatusEnum;
		private decimal _profitFinTermTaxRate;
		private decimal _profitFinTermTaxAmount;
		private decimal _buyAdminFee;
		private TaxStatusEnum _buyAdminTaxStatusEnum;
		private decimal _buyAdminTaxRate;
		private decimal _buyAdminTaxAmount;
		private bool _profitAdminFeeOverride;
		private decimal _profitAdminFee;
		private TaxStatusEnum _profitAdminTaxStatusEnum;
		private decimal _profitAdminTaxRate;
		private decimal _profitAdminTaxAmount;
		private decimal _buyCostSecRegFee;
		private TaxStatusEnum _buyCostSecRegTaxStatusEnum;
		private decimal _buyCostSecRegTaxRate;
		private decimal _buyCostSecRegTaxAmount;
		private decimal _buyCostEstFee;
		private TaxStatusEnum _buyCostEstTaxStatusEnum;
		private decimal _buyCostEstTaxRate;
		private decimal _buyCostEstTaxAmount;
		private decimal _buyCostReferralFee;
		private TaxStatusEnum _buyCostReferralTaxStatusEnum;
		private decimal _buyCostReferralTaxRate;
		private decimal _buyCostReferralTaxAmount;
		private decimal _profitTotalAmount;
		private TaxStatusEnum _profitTotalTaxStatusEnum;
		private decimal _profitTotalTaxAmount;
		private string _repaymentDesc;
		private Guid _app1ContactId;
		private Guid _app1CompanyId;
		private Salutation _app1Salutation;
		private string _app1FirstName;
		private string _app1MiddleName;
		private string _app1LastName;
		private DateTime _app1BirthDate;
		private Guid _app1MaritalStatusId;
		private int _app1DependentNo;
		private string _app1LicenseNo;
		private string _app1LicenseVer;
		private DriverLicenceType _app1LicenseType;
		private Gender _app1Gender;
		private string _app1Phone;
		private string _app1Mobile;
		private string _app1DirectDial;
		private string _app1PrimaryEmail;
		private string _app1Emp1Name;
		private string _app1Emp1Address;
		private string _app1Emp1Occupation;
		private int _app1Emp1Duration;
		private EmploymentStatus _app1EmpStatus;
		private EmploymentPermanence _app1EmpPermanency;
		private ResidencyStatus _app1ResidencyStatus;
		private string _app1Emp2Name;
		private string _app1Emp2Address;
		private string _app1Emp2Occupation;
		private int _app1Emp2Duration;
		private string _app1Phys1Address;
		private Guid _app1Phys1TenancyId;
		private string _app1Phys1TenancyOther;
		private int _app1Phys1Duration;
		private string _app1Phys2Address;
		private int _app1Phys2Duration;
		private string _app1BankName;
		private string _app1TaxNumber;
		private Guid _app2ContactId;
		private Guid _app2CompanyId;
		private Salutation _app2Salutation;
		private string _app2FirstName;
		private string _app2MiddleName;
		private string _app2LastName;
		private DateTime _app2BirthDate;
		private Guid _app2MaritalStatusId;
		private int _app2DependentNo;
		private string _app2LicenseNo;
		private string _app2LicenseVer;
		private DriverLicenceType _app2LicenseType;
		private Gender _app2Gender;
		private string _app2Phone;
		private string _app2Mobile;
		private string _app2DirectDial;
		private string _app2PrimaryEmail;
		private string _app2Emp1Name;
		private string _app2Emp1Address;
		private string _app2Emp1Occupation;
		private int _app2Emp1Duration;
		private EmploymentStatus _app2EmpStatus;
		private EmploymentPermanence _app2EmpPermanency;
		private ResidencyStatus _app2ResidencyStatus;
		private string _app2Emp2Name;
		private string _app2Emp2Address;
		private string _app2Emp2Occupation;
		private int _app2Emp2Duration;
		private string _app2Phys1Address;
		private Guid _app2Phys1TenancyId;
		private string _app2Phys1TenancyOther;
		private int _app2Phys1Duration;
		private string _app2Phys2Address;
		private int _app2Phys2Duration;
		private string _app2BankName;
		private string _app2TaxNumber;
		private Guid _kin1ContactId;
		private Guid _kin1CompanyId;
		private string _kin1FirstName;
		private string _kin1LastName;
		private string _kin1Relation;
		private string _kin1LicenseNo;
		private string _kin1LicenseVer;
		private string _kin1Phone;
		private string _kin1Mobile;
		private string _kin1DirectDial;
		private string _kin1PrimaryEmail;
		private string _kin1Phys1Address;
		private Guid _con1ContactId;
		private Guid _con1CompanyId;
		private string _con1FirstName;
		private string _con1LastName;
		private string _con1Relation;
		private string _con1LicenseNo;
		private string _con1LicenseVer;
		private string _con1Phone;
		private string _con1Mobile;
		private string _con1DirectDial;
		private string _con1PrimaryEmail;
		private string _con1Phys1Address;
		private string _accReference1;
		private string _accReference2;
		private decimal _assetHome;
		private decimal _assetFurnish;
		private decimal _assetBank;
		private decimal _assetCar;
		private decimal _assetInvest;
		private decimal _assetOther1;
		private string _assetOther1Desc;
		private decimal _liabilityMortgage;
		private decimal _liabilityCreditCard;
		private decimal _liabilityHire;
		private decimal _liabilityBank;
		private decimal _liabilityOther1;
		private string _liabilityOther1Desc;
		private decimal _incomeAppPay;
		private TimePeriod _incomeAppPayFreq;
		private decimal _incomeSpousePay;
		private TimePeriod _incomeSpousePayFreq;
		private decimal _incomeOther1;
		private TimePeriod _incomeOther1Freq;
		private string _incomeOther1Desc;
		private decimal _incomeOther2;
		private TimePeriod _incomeOther2Freq;
		private string _incomeOther2Desc;
		private decimal _expenseMortgage;
		private decimal _expenseCreditCard;
		private decimal _expenseHire;
		private decimal _expenseUtility;
		private decimal _expenseOther1;
		private string _expenseOther1Desc;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the DOSaleFinance class.
		/// </summary>
		public DOSaleFinance()
			: this(true)
		{
		}

		/// <summary>
		/// Initializes a new instance of the DOSaleFinance class.
		/// </summary>
		/// <param name="init">Whether to initialize (load from persisted store) or not.</param>
		public DOSaleFinance(bool init)
			: base(init)
		{
			// The base constructor runs first with the same flag, then Initialize applies this
			// class's own setup for that flag.
			this.Initialize(init);
		}
		#endregion
		
		#region Public Properties
		/// <summary>
		/// Gets or sets the Id
		/// </summary>
		public override System.Guid Id
		{
			get
			{
				// Id is an alias for SaleFinanceId, so setting either one goes through the same
				// change check and dirty marking.
				return this.SaleFinanceId;
			}
			set
			{
				this.SaleFinanceId = value;
			}
		}

		/// <summary>
		/// Gets the caption.
		/// </summary>
		public override string Caption
		{
			get
			{
				string caption = SaleFinance.DataCaption;
				// Both first and last names must be non-null here, because Length is read on each.
				// The name part is appended when either name is non-empty.
				if ((this.App1FirstName.Length > 0) || (this.App1LastName.Length > 0))
				{
					// The names are formatted with SaleFinance.OperatorNameForContact and appended
					// to the base caption.
					caption += string.Format(
						SaleFinance.OperatorNameForContact,
						this.App1FirstName,
						this.App1LastName);
				}

				return caption;
			}
		}

		/// <summary>
		/// Gets or sets the SaleFinanceId
		/// </summary>
		[DatabaseField("SaleFinanceId", IsGuid = true)]
		public Guid SaleFinanceId
		{
			get
			{
				return this._saleFinanceId;
			}
			set
			{
				// When StopPersistence returns true, the setter leaves the field unchanged and
				// does not mark the record dirty. Every persisted setter in this class follows
				// this pattern.
				if (this.StopPersistence(this._saleFinanceId, value))
				{
					return;
				}

				this._saleFinanceId = value;
				// Marking the record dirty after storing the value flags it for saving. Skip this
				// step and a change made here would not be recognised as needing to be persisted.
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the SaleId
		/// </summary>
		[DatabaseField("SaleId")]
		public Guid SaleId
		{
			get
			{
				return this._saleId;
			}
			set
			{
				if (this.StopPersistence(this._saleId, value))
				{
					return;
				}

				this._saleId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the FinCompanyId
		/// </summary>
		[DatabaseField("FinCompanyId")]
		public Guid FinCompanyId
		{
			get
			{
				return this._finCompanyId;
			}
			set
			{
				if (this.StopPersistence(this._finCompanyId, value))
				{
					return;
				}

				this._finCompanyId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the FinAmount
		/// </summary>
		[DatabaseField("FinAmount")]
		public decimal FinAmount
		{
			get
			{
				return this._finAmount;
			}
			set
			{
				if (this.StopPersistence(this._finAmount, value))
				{
					return;
				}

				this._finAmount = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the FinAppType
		/// </summary>
		[DatabaseField("FinAppType")]
		public FinanceAppType FinAppType
		{
			get
			{
				return this._finAppType;
			}
			set
			{
				if (this.StopPersistence(this._finAppType, value))
				{
					return;
				}

				this._finAppType = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the LateInterestRate
		/// </summary>
		[DatabaseField("LateInterestRate")]
		public decimal LateInterestRate
		{
			get
			{
				return this._lateInterestRate;
			}
			set
			{
				if (this.StopPersistence(this._lateInterestRate, value))
				{
					return;
				}

				this._lateInterestRate = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the FinDealMode
		/// </summary>
		[DatabaseField("FinDealMode")]
		public FinanceDealMode FinDealMode
		{
			get
			{
				return this._finDealMode;
			}
			set
			{
				if (this.StopPersistence(this._finDealMode, value))
				{
					return;
				}

				this._finDealMode = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the FinContractRef
		/// </summary>
		[DatabaseField("FinContractRef")]
		public string FinContractRef
		{
			get
			{
				return this._finContractRef;
			}
			set
			{
				if (this.StopPersistence(this._finContractRef, value))
				{
					return;
				}

				this._finContractRef = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the FinStartDate
		/// </summary>
		[DatabaseField("FinStartDate")]
		public DateTime FinStartDate
		{
			get
			{
				return this._finStartDate;
			}
			set
			{
				if (this.StopPersistence(this._finStartDate, value))
				{
					return;
				}

				this._finStartDate = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the FinTermCount
		/// </summary>
		[DatabaseField("FinTermCount")]
		public int FinTermCount
		{
			get
			{
				return this._finTermCount;
			}
			set
			{
				if (this.StopPersistence(this._finTermCount, value))
				{
					return;
				}

				this._finTermCount = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the FinTermPeriodId
		/// </summary>
		[DatabaseField("FinTermPeriodId")]
		public Guid FinTermPeriodId
		{
			get
			{
				return this._finTermPeriodId;
			}
			set
			{
				if (this.StopPersistence(this._finTermPeriodId, value))
				{
					return;
				}

				this._finTermPeriodId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the FinTermRate
		/// </summary>
		[DatabaseField("FinTermRate")]
		public decimal FinTermRate
		{
			get
			{
				return this._finTermRate;
			}
			set
			{
				if (this.StopPersistence(this._finTermRate, value))
				{
					return;
				}

				this._finTermRate = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the AdminFeePeriodId
		/// </summary>
		[DatabaseField("AdminFeePeriodId")]
		public Guid AdminFeePeriodId
		{
			get
			{
				return this._adminFeePeriodId;
			}
			set
			{
				if (this.StopPersistence(this._adminFeePeriodId, value))
				{
					return;
				}

				this._adminFeePeriodId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the AdminFee
		/// </summary>
		[DatabaseField("AdminFee")]
		public decimal AdminFee
		{
			get
			{
				return this._adminFee;
			}
			set
			{
				if (this.StopPersistence(this._adminFee, value))
				{
					return;
				}

				this._adminFee = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the AdminTaxStatusEnum
		/// </summary>
		[DatabaseField("AdminTaxStatusEnum")]
		public TaxStatusEnum AdminTaxStatusEnum
		{
			get
			{
				return this._adminTaxStatusEnum;
			}
			set
			{
				if (this.StopPersistence(this._adminTaxStatusEnum, value))
				{
					return;
				}

				this._adminTaxStatusEnum = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the AdminTaxRate
		/// </summary>
		[DatabaseField("AdminTaxRate")]
		public decimal AdminTaxRate
		{
			get
			{
				return this._adminTaxRate;
			}
			set
			{
				if (this.StopPersistence(this._adminTaxRate, value))
				{
					return;
				}

				this._adminTaxRate = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the AdminTaxAmount
		/// </summary>
		[DatabaseField("AdminTaxAmount")]
		public decimal AdminTaxAmount
		{
			get
			{
				return this._adminTaxAmount;
			}
			set
			{
				if (this.StopPersistence(this._adminTaxAmount, value))
				{
					return;
				}

				this._adminTaxAmount = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the CostSecRegFee
		/// </summary>
		[DatabaseField("CostSecRegFee")]
		public decimal CostSecRegFee
		{
			get
			{
				return this._costSecRegFee;
			}
			set
			{
				if (this.StopPersistence(this._costSecRegFee, value))
				{
					return;
				}

				this._costSecRegFee = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the CostSecRegTaxStatusEnum
		/// </summary>
		[DatabaseField("CostSecRegTaxStatusEnum")]
		public TaxStatusEnum CostSecRegTaxStatusEnum
		{
			get
			{
				return this._costSecRegTaxStatusEnum;
			}
			set
			{
				if (this.StopPersistence(this._costSecRegTaxStatusEnum, value))
				{
					return;
				}

				this._costSecRegTaxStatusEnum = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the CostSecRegTaxRate
		/// </summary>
		[DatabaseField("CostSecRegTaxRate")]
		public decimal CostSecRegTaxRate
		{
			get
			{
				return this._costSecRegTaxRate;
			}
			set
			{
				if (this.StopPersistence(this._costSecRegTaxRate, value))
				{
					return;
				}

				this._costSecRegTaxRate = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the CostSecRegTaxAmount
		/// </summary>
		[DatabaseField("CostSecRegTaxAmount")]
		public decimal CostSecRegTaxAmount
		{
			get
			{
				return this._costSecRegTaxAmount;
			}
			set
			{
				if (this.StopPersistence(this._costSecRegTaxAmount, value))
				{
					return;
				}

				this._costSecRegTaxAmount = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the CostEstFee
		/// </summary>
		[DatabaseField("CostEstFee")]
		public decimal CostEstFee
		{
			get
			{
				return this._costEstFee;
			}
			set
			{
				if (this.StopPersistence(this._costEstFee, value))
				{
					return;
				}

				this._costEstFee = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the CostEstTaxStatusEnum
		/// </summary>
		[DatabaseField("CostEstTaxStatusEnum")]
		public TaxStatusEnum CostEstTaxStatusEnum
		{
			get
			{
				return this._costEstTaxStatusEnum;
			}
			set
			{
				if (this.StopPersistence(this._costEstTaxStatusEnum, value))
				{
					return;
				}

				this._costEstTaxStatusEnum = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the CostEstTaxRate
		/// </summary>
		[DatabaseField("CostEstTaxRate")]
		public decimal CostEstTaxRate
		{
			get
			{
				return this._costEstTaxRate;
			}
			set
			{
				if (this.StopPersistence(this._costEstTaxRate, value))
				{
					return;
				}

				this._costEstTaxRate = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the CostEstTaxAmount
		/// </summary>
		[DatabaseField("CostEstTaxAmount")]
		public decimal CostEstTaxAmount
		{
			get
			{
				return this._costEstTaxAmount;
			}
			set
			{
				if (this.StopPersistence(this._costEstTaxAmount, value))
				{
					return;
				}

				this._costEstTaxAmount = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the CostReferralFee
		/// </summary>
		[DatabaseField("CostReferralFee")]
		public decimal CostReferralFee
		{
			get
			{
				return this._costReferralFee;
			}
			set
			{
				if (this.StopPersistence(this._costReferralFee, value))
				{
					return;
				}

				this._costReferralFee = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the CostReferralTaxStatusEnum
		/// </summary>
		[DatabaseField("CostReferralTaxStatusEnum")]
		public TaxStatusEnum CostReferralTaxStatusEnum
		{
			get
			{
				return this._costReferralTaxStatusEnum;
			}
			set
			{
				if (this.StopPersistence(this._costReferralTaxStatusEnum, value))
				{
					return;
				}

				this._costReferralTaxStatusEnum = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the CostReferralTaxRate
		/// </summary>
		[DatabaseField("CostReferralTaxRate")]
		public decimal CostReferralTaxRate
		{
			get
			{
				return this._costReferralTaxRate;
			}
			set
			{
				if (this.StopPersistence(this._costReferralTaxRate, value))
				{
					return;
				}

				this._costReferralTaxRate = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the CostReferralTaxAmount
		/// </summary>
		[DatabaseField("CostReferralTaxAmount")]
		public decimal CostReferralTaxAmount
		{
			get
			{
				return this._costReferralTaxAmount;
			}
			set
			{
				if (this.StopPersistence(this._costReferralTaxAmount, value))
				{
					return;
				}

				this._costReferralTaxAmount = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the BuyFinTermRate
		/// </summary>
		[DatabaseField("BuyFinTermRate")]
		public decimal BuyFinTermRate
		{
			get
			{
				return this._buyFinTermRate;
			}
			set
			{
				if (this.StopPersistence(this._buyFinTermRate, value))
				{
					return;
				}

				this._buyFinTermRate = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the ProfitFinTermOverride
		/// </summary>
		[DatabaseField("ProfitFinTermOverride")]
		public bool ProfitFinTermOverride
		{
			get
			{
				return this._profitFinTermOverride;
			}
			set
			{
				if (this.StopPersistence(this._profitFinTermOverride, value))
				{
					return;
				}

				this._profitFinTermOverride = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the ProfitFinTermAmount
		/// </summary>
		[DatabaseField("ProfitFinTermAmount")]
		public decimal ProfitFinTermAmount
		{
			get
			{
				return this._profitFinTermAmount;
			}
			set
			{
				if (this.StopPersistence(this._profitFinTermAmount, value))
				{
					return;
				}

				this._profitFinTermAmount = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the ProfitFinTermTaxStatusEnum
		/// </summary>
		[DatabaseField("ProfitFinTermTaxStatusEnum")]
		public TaxStatusEnum ProfitFinTermTaxStatusEnum
		{
			get
			{
				return this._profitFinTermTaxStatusEnum;
			}
			set
			{
				if (this.StopPersistence(this._profitFinTermTaxStatusEnum, value))
				{
					return;
				}

				this._profitFinTermTaxStatusEnum = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the ProfitFinTermTaxRate
		/// </summary>
		[DatabaseField("ProfitFinTermTaxRate")]
		public decimal ProfitFinTermTaxRate
		{
			get
			{
				return this._profitFinTermTaxRate;
			}
			set
			{
				if (this.StopPersistence(this._profitFinTermTaxRate, value))
				{
					return;
				}

				this._profitFinTermTaxRate = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the ProfitFinTermTaxAmount
		/// </summary>
		[DatabaseField("ProfitFinTermTaxAmount")]
		public decimal ProfitFinTermTaxAmount
		{
			get
			{
				return this._profitFinTermTaxAmount;
			}
			set
			{
				if (this.StopPersistence(this._profitFinTermTaxAmount, value))
				{
					return;
				}

				this._profitFinTermTaxAmount = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the BuyAdminFee
		/// </summary>
		[DatabaseField("BuyAdminFee")]
		public decimal BuyAdminFee
		{
			get
			{
				return this._buyAdminFee;
			}
			set
			{
				if (this.StopPersistence(this._buyAdminFee, value))
				{
					return;
				}

				this._buyAdminFee = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the BuyAdminTaxStatusEnum
		/// </summary>
		[DatabaseField("BuyAdminTaxStatusEnum")]
		public TaxStatusEnum BuyAdminTaxStatusEnum
		{
			get
			{
				return this._buyAdminTaxStatusEnum;
			}
			set
			{
				if (this.StopPersistence(this._buyAdminTaxStatusEnum, value))
				{
					return;
				}

				this._buyAdminTaxStatusEnum = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the BuyAdminTaxRate
		/// </summary>
		[DatabaseField("BuyAdminTaxRate")]
		public decimal BuyAdminTaxRate
		{
			get
			{
				return this._buyAdminTaxRate;
			}
			set
			{
				if (this.StopPersistence(this._buyAdminTaxRate, value))
				{
					return;
				}

				this._buyAdminTaxRate = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the BuyAdminTaxAmount
		/// </summary>
		[DatabaseField("BuyAdminTaxAmount")]
		public decimal BuyAdminTaxAmount
		{
			get
			{
				return this._buyAdminTaxAmount;
			}
			set
			{
				if (this.StopPersistence(this._buyAdminTaxAmount, value))
				{
					return;
				}

				this._buyAdminTaxAmount = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the ProfitAdminFeeOverride
		/// </summary>
		[DatabaseField("ProfitAdminFeeOverride")]
		public bool ProfitAdminFeeOverride
		{
			get
			{
				return this._profitAdminFeeOverride;
			}
			set
			{
				if (this.StopPersistence(this._profitAdminFeeOverride, value))
				{
					return;
				}

				this._profitAdminFeeOverride = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the ProfitAdminFee
		/// </summary>
		[DatabaseField("ProfitAdminFee")]
		public decimal ProfitAdminFee
		{
			get
			{
				return this._profitAdminFee;
			}
			set
			{
				if (this.StopPersistence(this._profitAdminFee, value))
				{
					return;
				}

				this._profitAdminFee = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the ProfitAdminTaxStatusEnum
		/// </summary>
		[DatabaseField("ProfitAdminTaxStatusEnum")]
		public TaxStatusEnum ProfitAdminTaxStatusEnum
		{
			get
			{
				return this._profitAdminTaxStatusEnum;
			}
			set
			{
				if (this.StopPersistence(this._profitAdminTaxStatusEnum, value))
				{
					return;
				}

				this._profitAdminTaxStatusEnum = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the ProfitAdminTaxRate
		/// </summary>
		[DatabaseField("ProfitAdminTaxRate")]
		public decimal ProfitAdminTaxRate
		{
			get
			{
				return this._profitAdminTaxRate;
			}
			set
			{
				if (this.StopPersistence(this._profitAdminTaxRate, value))
				{
					return;
				}

				this._profitAdminTaxRate = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the ProfitAdminTaxAmount
		/// </summary>
		[DatabaseField("ProfitAdminTaxAmount")]
		public decimal ProfitAdminTaxAmount
		{
			get
			{
				return this._profitAdminTaxAmount;
			}
			set
			{
				if (this.StopPersistence(this._profitAdminTaxAmount, value))
				{
					return;
				}

				this._profitAdminTaxAmount = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the BuyCostSecRegFee
		/// </summary>
		[DatabaseField("BuyCostSecRegFee")]
		public decimal BuyCostSecRegFee
		{
			get
			{
				return this._buyCostSecRegFee;
			}
			set
			{
				if (this.StopPersistence(this._buyCostSecRegFee, value))
				{
					return;
				}

				this._buyCostSecRegFee = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the BuyCostSecRegTaxStatusEnum
		/// </summary>
		[DatabaseField("BuyCostSecRegTaxStatusEnum")]
		public TaxStatusEnum BuyCostSecRegTaxStatusEnum
		{
			get
			{
				return this._buyCostSecRegTaxStatusEnum;
			}
			set
			{
				if (this.StopPersistence(this._buyCostSecRegTaxStatusEnum, value))
				{
					return;
				}

				this._buyCostSecRegTaxStatusEnum = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the BuyCostSecRegTaxRate
		/// </summary>
		[DatabaseField("BuyCostSecRegTaxRate")]
		public decimal BuyCostSecRegTaxRate
		{
			get
			{
				return this._buyCostSecRegTaxRate;
			}
			set
			{
				if (this.StopPersistence(this._buyCostSecRegTaxRate, value))
				{
					return;
				}

				this._buyCostSecRegTaxRate = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the BuyCostSecRegTaxAmount
		/// </summary>
		[DatabaseField("BuyCostSecRegTaxAmount")]
		public decimal BuyCostSecRegTaxAmount
		{
			get
			{
				return this._buyCostSecRegTaxAmount;
			}
			set
			{
				if (this.StopPersistence(this._buyCostSecRegTaxAmount, value))
				{
					return;
				}

				this._buyCostSecRegTaxAmount = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the BuyCostEstFee
		/// </summary>
		[DatabaseField("BuyCostEstFee")]
		public decimal BuyCostEstFee
		{
			get
			{
				return this._buyCostEstFee;
			}
			set
			{
				if (this.StopPersistence(this._buyCostEstFee, value))
				{
					return;
				}

				this._buyCostEstFee = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the BuyCostEstTaxStatusEnum
		/// </summary>
		[DatabaseField("BuyCostEstTaxStatusEnum")]
		public TaxStatusEnum BuyCostEstTaxStatusEnum
		{
			get
			{
				return this._buyCostEstTaxStatusEnum;
			}
			set
			{
				if (this.StopPersistence(this._buyCostEstTaxStatusEnum, value))
				{
					return;
				}

				this._buyCostEstTaxStatusEnum = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the BuyCostEstTaxRate
		/// </summary>
		[DatabaseField("BuyCostEstTaxRate")]
		public decimal BuyCostEstTaxRate
		{
			get
			{
				return this._buyCostEstTaxRate;
			}
			set
			{
				if (this.StopPersistence(this._buyCostEstTaxRate, value))
				{
					return;
				}

				this._buyCostEstTaxRate = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the BuyCostEstTaxAmount
		/// </summary>
		[DatabaseField("BuyCostEstTaxAmount")]
		public decimal BuyCostEstTaxAmount
		{
			get
			{
				return this._buyCostEstTaxAmount;
			}
			set
			{
				if (this.StopPersistence(this._buyCostEstTaxAmount, value))
				{
					return;
				}

				this._buyCostEstTaxAmount = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the BuyCostReferralFee
		/// </summary>
		[DatabaseField("BuyCostReferralFee")]
		public decimal BuyCostReferralFee
		{
			get
			{
				return this._buyCostReferralFee;
			}
			set
			{
				if (this.StopPersistence(this._buyCostReferralFee, value))
				{
					return;
				}

				this._buyCostReferralFee = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the BuyCostReferralTaxStatusEnum
		/// </summary>
		[DatabaseField("BuyCostReferralTaxStatusEnum")]
		public TaxStatusEnum BuyCostReferralTaxStatusEnum
		{
			get
			{
				return this._buyCostReferralTaxStatusEnum;
			}
			set
			{
				if (this.StopPersistence(this._buyCostReferralTaxStatusEnum, value))
				{
					return;
				}

				this._buyCostReferralTaxStatusEnum = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the BuyCostReferralTaxRate
		/// </summary>
		[DatabaseField("BuyCostReferralTaxRate")]
		public decimal BuyCostReferralTaxRate
		{
			get
			{
				return this._buyCostReferralTaxRate;
			}
			set
			{
				if (this.StopPersistence(this._buyCostReferralTaxRate, value))
				{
					return;
				}

				this._buyCostReferralTaxRate = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the BuyCostReferralTaxAmount
		/// </summary>
		[DatabaseField("BuyCostReferralTaxAmount")]
		public decimal BuyCostReferralTaxAmount
		{
			get
			{
				return this._buyCostReferralTaxAmount;
			}
			set
			{
				if (this.StopPersistence(this._buyCostReferralTaxAmount, value))
				{
					return;
				}

				this._buyCostReferralTaxAmount = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the ProfitTotalAmount
		/// </summary>
		[DatabaseField("ProfitTotalAmount")]
		public decimal ProfitTotalAmount
		{
			get
			{
				return this._profitTotalAmount;
			}
			set
			{
				if (this.StopPersistence(this._profitTotalAmount, value))
				{
					return;
				}

				this._profitTotalAmount = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the ProfitTotalTaxStatusEnum
		/// </summary>
		[DatabaseField("ProfitTotalTaxStatusEnum")]
		public TaxStatusEnum ProfitTotalTaxStatusEnum
		{
			get
			{
				return this._profitTotalTaxStatusEnum;
			}
			set
			{
				if (this.StopPersistence(this._profitTotalTaxStatusEnum, value))
				{
					return;
				}

				this._profitTotalTaxStatusEnum = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the ProfitTotalTaxAmount
		/// </summary>
		[DatabaseField("ProfitTotalTaxAmount")]
		public decimal ProfitTotalTaxAmount
		{
			get
			{
				return this._profitTotalTaxAmount;
			}
			set
			{
				if (this.StopPersistence(this._profitTotalTaxAmount, value))
				{
					return;
				}

				this._profitTotalTaxAmount = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the RepaymentDesc
		/// </summary>
		[DatabaseField("RepaymentDesc")]
		public string RepaymentDesc
		{
			get
			{
				return this._repaymentDesc;
			}
			set
			{
				if (this.StopPersistence(this._repaymentDesc, value))
				{
					return;
				}

				this._repaymentDesc = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1ContactId
		/// </summary>
		[DatabaseField("App1ContactId")]
		public Guid App1ContactId
		{
			get
			{
				return this._app1ContactId;
			}
			set
			{
				if (this.StopPersistence(this._app1ContactId, value))
				{
					return;
				}

				this._app1ContactId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1CompanyId
		/// </summary>
		[DatabaseField("App1CompanyId")]
		public Guid App1CompanyId
		{
			get
			{
				return this._app1CompanyId;
			}
			set
			{
				if (this.StopPersistence(this._app1CompanyId, value))
				{
					return;
				}

				this._app1CompanyId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1Salutation
		/// </summary>
		[DatabaseField("App1Salutation")]
		public Salutation App1Salutation
		{
			get
			{
				return this._app1Salutation;
			}
			set
			{
				if (this.StopPersistence(this._app1Salutation, value))
				{
					return;
				}

				this._app1Salutation = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1FirstName
		/// </summary>
		[DatabaseField("App1FirstName")]
		public string App1FirstName
		{
			get
			{
				return this._app1FirstName;
			}
			set
			{
				if (this.StopPersistence(this._app1FirstName, value))
				{
					return;
				}

				this._app1FirstName = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1MiddleName
		/// </summary>
		[DatabaseField("App1MiddleName")]
		public string App1MiddleName
		{
			get
			{
				return this._app1MiddleName;
			}
			set
			{
				if (this.StopPersistence(this._app1MiddleName, value))
				{
					return;
				}

				this._app1MiddleName = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1LastName
		/// </summary>
		[DatabaseField("App1LastName")]
		public string App1LastName
		{
			get
			{
				return this._app1LastName;
			}
			set
			{
				if (this.StopPersistence(this._app1LastName, value))
				{
					return;
				}

				this._app1LastName = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1BirthDate
		/// </summary>
		[DatabaseField("App1BirthDate")]
		public DateTime App1BirthDate
		{
			get
			{
				return this._app1BirthDate;
			}
			set
			{
				if (this.StopPersistence(this._app1BirthDate, value))
				{
					return;
				}

				this._app1BirthDate = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1MaritalStatusId
		/// </summary>
		[DatabaseField("App1MaritalStatusId")]
		public Guid App1MaritalStatusId
		{
			get
			{
				return this._app1MaritalStatusId;
			}
			set
			{
				if (this.StopPersistence(this._app1MaritalStatusId, value))
				{
					return;
				}

				this._app1MaritalStatusId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1DependentNo
		/// </summary>
		[DatabaseField("App1DependentNo")]
		public int App1DependentNo
		{
			get
			{
				return this._app1DependentNo;
			}
			set
			{
				if (this.StopPersistence(this._app1DependentNo, value))
				{
					return;
				}

				this._app1DependentNo = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1LicenseNo
		/// </summary>
		[DatabaseField("App1LicenseNo")]
		public string App1LicenseNo
		{
			get
			{
				return this._app1LicenseNo;
			}
			set
			{
				if (this.StopPersistence(this._app1LicenseNo, value))
				{
					return;
				}

				this._app1LicenseNo = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1LicenseVer
		/// </summary>
		[DatabaseField("App1LicenseVer")]
		public string App1LicenseVer
		{
			get
			{
				return this._app1LicenseVer;
			}
			set
			{
				if (this.StopPersistence(this._app1LicenseVer, value))
				{
					return;
				}

				this._app1LicenseVer = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1LicenseType
		/// </summary>
		[DatabaseField("App1LicenseType")]
		public DriverLicenceType App1LicenseType
		{
			get
			{
				return this._app1LicenseType;
			}
			set
			{
				if (this.StopPersistence(this._app1LicenseType, value))
				{
					return;
				}

				this._app1LicenseType = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1Gender
		/// </summary>
		[DatabaseField("App1Gender")]
		public Gender App1Gender
		{
			get
			{
				return this._app1Gender;
			}
			set
			{
				if (this.StopPersistence(this._app1Gender, value))
				{
					return;
				}

				this._app1Gender = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1Phone
		/// </summary>
		[DatabaseField("App1Phone")]
		public string App1Phone
		{
			get
			{
				return this._app1Phone;
			}
			set
			{
				if (this.StopPersistence(this._app1Phone, value))
				{
					return;
				}

				this._app1Phone = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1Mobile
		/// </summary>
		[DatabaseField("App1Mobile")]
		public string App1Mobile
		{
			get
			{
				return this._app1Mobile;
			}
			set
			{
				if (this.StopPersistence(this._app1Mobile, value))
				{
					return;
				}

				this._app1Mobile = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1DirectDial
		/// </summary>
		[DatabaseField("App1DirectDial")]
		public string App1DirectDial
		{
			get
			{
				return this._app1DirectDial;
			}
			set
			{
				if (this.StopPersistence(this._app1DirectDial, value))
				{
					return;
				}

				this._app1DirectDial = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1PrimaryEmail
		/// </summary>
		[DatabaseField("App1PrimaryEmail")]
		public string App1PrimaryEmail
		{
			get
			{
				return this._app1PrimaryEmail;
			}
			set
			{
				if (this.StopPersistence(this._app1PrimaryEmail, value))
				{
					return;
				}

				this._app1PrimaryEmail = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1Emp1Name
		/// </summary>
		[DatabaseField("App1Emp1Name")]
		public string App1Emp1Name
		{
			get
			{
				return this._app1Emp1Name;
			}
			set
			{
				if (this.StopPersistence(this._app1Emp1Name, value))
				{
					return;
				}

				this._app1Emp1Name = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1Emp1Address
		/// </summary>
		[DatabaseField("App1Emp1Address")]
		public string App1Emp1Address
		{
			get
			{
				return this._app1Emp1Address;
			}
			set
			{
				if (this.StopPersistence(this._app1Emp1Address, value))
				{
					return;
				}

				this._app1Emp1Address = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1Emp1Occupation
		/// </summary>
		[DatabaseField("App1Emp1Occupation")]
		public string App1Emp1Occupation
		{
			get
			{
				return this._app1Emp1Occupation;
			}
			set
			{
				if (this.StopPersistence(this._app1Emp1Occupation, value))
				{
					return;
				}

				this._app1Emp1Occupation = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1Emp1Duration
		/// </summary>
		[DatabaseField("App1Emp1Duration")]
		public int App1Emp1Duration
		{
			get
			{
				return this._app1Emp1Duration;
			}
			set
			{
				if (this.StopPersistence(this._app1Emp1Duration, value))
				{
					return;
				}

				this._app1Emp1Duration = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1EmpStatus
		/// </summary>
		[DatabaseField("App1EmpStatus")]
		public EmploymentStatus App1EmpStatus
		{
			get
			{
				return this._app1EmpStatus;
			}
			set
			{
				if (this.StopPersistence(this._app1EmpStatus, value))
				{
					return;
				}

				this._app1EmpStatus = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1EmpPermanency
		/// </summary>
		[DatabaseField("App1EmpPermanency")]
		public EmploymentPermanence App1EmpPermanency
		{
			get
			{
				return this._app1EmpPermanency;
			}
			set
			{
				if (this.StopPersistence(this._app1EmpPermanency, value))
				{
					return;
				}

				this._app1EmpPermanency = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1ResidencyStatus
		/// </summary>
		[DatabaseField("App1ResidencyStatus")]
		public ResidencyStatus App1ResidencyStatus
		{
			get
			{
				return this._app1ResidencyStatus;
			}
			set
			{
				if (this.StopPersistence(this._app1ResidencyStatus, value))
				{
					return;
				}

				this._app1ResidencyStatus = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1Emp2Name
		/// </summary>
		[DatabaseField("App1Emp2Name")]
		public string App1Emp2Name
		{
			get
			{
				return this._app1Emp2Name;
			}
			set
			{
				if (this.StopPersistence(this._app1Emp2Name, value))
				{
					return;
				}

				this._app1Emp2Name = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1Emp2Address
		/// </summary>
		[DatabaseField("App1Emp2Address")]
		public string App1Emp2Address
		{
			get
			{
				return this._app1Emp2Address;
			}
			set
			{
				if (this.StopPersistence(this._app1Emp2Address, value))
				{
					return;
				}

				this._app1Emp2Address = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1Emp2Occupation
		/// </summary>
		[DatabaseField("App1Emp2Occupation")]
		public string App1Emp2Occupation
		{
			get
			{
				return this._app1Emp2Occupation;
			}
			set
			{
				if (this.StopPersistence(this._app1Emp2Occupation, value))
				{
					return;
				}

				this._app1Emp2Occupation = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1Emp2Duration
		/// </summary>
		[DatabaseField("App1Emp2Duration")]
		public int App1Emp2Duration
		{
			get
			{
				return this._app1Emp2Duration;
			}
			set
			{
				if (this.StopPersistence(this._app1Emp2Duration, value))
				{
					return;
				}

				this._app1Emp2Duration = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1Phys1Address
		/// </summary>
		[DatabaseField("App1Phys1Address")]
		public string App1Phys1Address
		{
			get
			{
				return this._app1Phys1Address;
			}
			set
			{
				if (this.StopPersistence(this._app1Phys1Address, value))
				{
					return;
				}

				this._app1Phys1Address = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1Phys1TenancyId
		/// </summary>
		[DatabaseField("App1Phys1TenancyId")]
		public Guid App1Phys1TenancyId
		{
			get
			{
				return this._app1Phys1TenancyId;
			}
			set
			{
				if (this.StopPersistence(this._app1Phys1TenancyId, value))
				{
					return;
				}

				this._app1Phys1TenancyId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1Phys1TenancyOther
		/// </summary>
		[DatabaseField("App1Phys1TenancyOther")]
		public string App1Phys1TenancyOther
		{
			get
			{
				return this._app1Phys1TenancyOther;
			}
			set
			{
				if (this.StopPersistence(this._app1Phys1TenancyOther, value))
				{
					return;
				}

				this._app1Phys1TenancyOther = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1Phys1Duration
		/// </summary>
		[DatabaseField("App1Phys1Duration")]
		public int App1Phys1Duration
		{
			get
			{
				return this._app1Phys1Duration;
			}
			set
			{
				if (this.StopPersistence(this._app1Phys1Duration, value))
				{
					return;
				}

				this._app1Phys1Duration = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1Phys2Address
		/// </summary>
		[DatabaseField("App1Phys2Address")]
		public string App1Phys2Address
		{
			get
			{
				return this._app1Phys2Address;
			}
			set
			{
				if (this.StopPersistence(this._app1Phys2Address, value))
				{
					return;
				}

				this._app1Phys2Address = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1Phys2Duration
		/// </summary>
		[DatabaseField("App1Phys2Duration")]
		public int App1Phys2Duration
		{
			get
			{
				return this._app1Phys2Duration;
			}
			set
			{
				if (this.StopPersistence(this._app1Phys2Duration, value))
				{
					return;
				}

				this._app1Phys2Duration = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1BankName
		/// </summary>
		[DatabaseField("App1BankName")]
		public string App1BankName
		{
			get
			{
				return this._app1BankName;
			}
			set
			{
				if (this.StopPersistence(this._app1BankName, value))
				{
					return;
				}

				this._app1BankName = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App1TaxNumber
		/// </summary>
		[DatabaseField("App1TaxNumber")]
		public string App1TaxNumber
		{
			get
			{
				return this._app1TaxNumber;
			}
			set
			{
				if (this.StopPersistence(this._app1TaxNumber, value))
				{
					return;
				}

				this._app1TaxNumber = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2ContactId
		/// </summary>
		[DatabaseField("App2ContactId")]
		public Guid App2ContactId
		{
			get
			{
				return this._app2ContactId;
			}
			set
			{
				if (this.StopPersistence(this._app2ContactId, value))
				{
					return;
				}

				this._app2ContactId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2CompanyId
		/// </summary>
		[DatabaseField("App2CompanyId")]
		public Guid App2CompanyId
		{
			get
			{
				return this._app2CompanyId;
			}
			set
			{
				if (this.StopPersistence(this._app2CompanyId, value))
				{
					return;
				}

				this._app2CompanyId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2Salutation
		/// </summary>
		[DatabaseField("App2Salutation")]
		public Salutation App2Salutation
		{
			get
			{
				return this._app2Salutation;
			}
			set
			{
				if (this.StopPersistence(this._app2Salutation, value))
				{
					return;
				}

				this._app2Salutation = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2FirstName
		/// </summary>
		[DatabaseField("App2FirstName")]
		public string App2FirstName
		{
			get
			{
				return this._app2FirstName;
			}
			set
			{
				if (this.StopPersistence(this._app2FirstName, value))
				{
					return;
				}

				this._app2FirstName = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2MiddleName
		/// </summary>
		[DatabaseField("App2MiddleName")]
		public string App2MiddleName
		{
			get
			{
				return this._app2MiddleName;
			}
			set
			{
				if (this.StopPersistence(this._app2MiddleName, value))
				{
					return;
				}

				this._app2MiddleName = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2LastName
		/// </summary>
		[DatabaseField("App2LastName")]
		public string App2LastName
		{
			get
			{
				return this._app2LastName;
			}
			set
			{
				if (this.StopPersistence(this._app2LastName, value))
				{
					return;
				}

				this._app2LastName = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2BirthDate
		/// </summary>
		[DatabaseField("App2BirthDate")]
		public DateTime App2BirthDate
		{
			get
			{
				return this._app2BirthDate;
			}
			set
			{
				if (this.StopPersistence(this._app2BirthDate, value))
				{
					return;
				}

				this._app2BirthDate = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2MaritalStatusId
		/// </summary>
		[DatabaseField("App2MaritalStatusId")]
		public Guid App2MaritalStatusId
		{
			get
			{
				return this._app2MaritalStatusId;
			}
			set
			{
				if (this.StopPersistence(this._app2MaritalStatusId, value))
				{
					return;
				}

				this._app2MaritalStatusId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2DependentNo
		/// </summary>
		[DatabaseField("App2DependentNo")]
		public int App2DependentNo
		{
			get
			{
				return this._app2DependentNo;
			}
			set
			{
				if (this.StopPersistence(this._app2DependentNo, value))
				{
					return;
				}

				this._app2DependentNo = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2LicenseNo
		/// </summary>
		[DatabaseField("App2LicenseNo")]
		public string App2LicenseNo
		{
			get
			{
				return this._app2LicenseNo;
			}
			set
			{
				if (this.StopPersistence(this._app2LicenseNo, value))
				{
					return;
				}

				this._app2LicenseNo = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2LicenseVer
		/// </summary>
		[DatabaseField("App2LicenseVer")]
		public string App2LicenseVer
		{
			get
			{
				return this._app2LicenseVer;
			}
			set
			{
				if (this.StopPersistence(this._app2LicenseVer, value))
				{
					return;
				}

				this._app2LicenseVer = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2LicenseType
		/// </summary>
		[DatabaseField("App2LicenseType")]
		public DriverLicenceType App2LicenseType
		{
			get
			{
				return this._app2LicenseType;
			}
			set
			{
				if (this.StopPersistence(this._app2LicenseType, value))
				{
					return;
				}

				this._app2LicenseType = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2Gender
		/// </summary>
		[DatabaseField("App2Gender")]
		public Gender App2Gender
		{
			get
			{
				return this._app2Gender;
			}
			set
			{
				if (this.StopPersistence(this._app2Gender, value))
				{
					return;
				}

				this._app2Gender = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2Phone
		/// </summary>
		[DatabaseField("App2Phone")]
		public string App2Phone
		{
			get
			{
				return this._app2Phone;
			}
			set
			{
				if (this.StopPersistence(this._app2Phone, value))
				{
					return;
				}

				this._app2Phone = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2Mobile
		/// </summary>
		[DatabaseField("App2Mobile")]
		public string App2Mobile
		{
			get
			{
				return this._app2Mobile;
			}
			set
			{
				if (this.StopPersistence(this._app2Mobile, value))
				{
					return;
				}

				this._app2Mobile = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2DirectDial
		/// </summary>
		[DatabaseField("App2DirectDial")]
		public string App2DirectDial
		{
			get
			{
				return this._app2DirectDial;
			}
			set
			{
				if (this.StopPersistence(this._app2DirectDial, value))
				{
					return;
				}

				this._app2DirectDial = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2PrimaryEmail
		/// </summary>
		[DatabaseField("App2PrimaryEmail")]
		public string App2PrimaryEmail
		{
			get
			{
				return this._app2PrimaryEmail;
			}
			set
			{
				if (this.StopPersistence(this._app2PrimaryEmail, value))
				{
					return;
				}

				this._app2PrimaryEmail = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2Emp1Name
		/// </summary>
		[DatabaseField("App2Emp1Name")]
		public string App2Emp1Name
		{
			get
			{
				return this._app2Emp1Name;
			}
			set
			{
				if (this.StopPersistence(this._app2Emp1Name, value))
				{
					return;
				}

				this._app2Emp1Name = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2Emp1Address
		/// </summary>
		[DatabaseField("App2Emp1Address")]
		public string App2Emp1Address
		{
			get
			{
				return this._app2Emp1Address;
			}
			set
			{
				if (this.StopPersistence(this._app2Emp1Address, value))
				{
					return;
				}

				this._app2Emp1Address = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2Emp1Occupation
		/// </summary>
		[DatabaseField("App2Emp1Occupation")]
		public string App2Emp1Occupation
		{
			get
			{
				return this._app2Emp1Occupation;
			}
			set
			{
				if (this.StopPersistence(this._app2Emp1Occupation, value))
				{
					return;
				}

				this._app2Emp1Occupation = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2Emp1Duration
		/// </summary>
		[DatabaseField("App2Emp1Duration")]
		public int App2Emp1Duration
		{
			get
			{
				return this._app2Emp1Duration;
			}
			set
			{
				if (this.StopPersistence(this._app2Emp1Duration, value))
				{
					return;
				}

				this._app2Emp1Duration = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2EmpStatus
		/// </summary>
		[DatabaseField("App2EmpStatus")]
		public EmploymentStatus App2EmpStatus
		{
			get
			{
				return this._app2EmpStatus;
			}
			set
			{
				if (this.StopPersistence(this._app2EmpStatus, value))
				{
					return;
				}

				this._app2EmpStatus = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2EmpPermanency
		/// </summary>
		[DatabaseField("App2EmpPermanency")]
		public EmploymentPermanence App2EmpPermanency
		{
			get
			{
				return this._app2EmpPermanency;
			}
			set
			{
				if (this.StopPersistence(this._app2EmpPermanency, value))
				{
					return;
				}

				this._app2EmpPermanency = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2ResidencyStatus
		/// </summary>
		[DatabaseField("App2ResidencyStatus")]
		public ResidencyStatus App2ResidencyStatus
		{
			get
			{
				return this._app2ResidencyStatus;
			}
			set
			{
				if (this.StopPersistence(this._app2ResidencyStatus, value))
				{
					return;
				}

				this._app2ResidencyStatus = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2Emp2Name
		/// </summary>
		[DatabaseField("App2Emp2Name")]
		public string App2Emp2Name
		{
			get
			{
				return this._app2Emp2Name;
			}
			set
			{
				if (this.StopPersistence(this._app2Emp2Name, value))
				{
					return;
				}

				this._app2Emp2Name = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2Emp2Address
		/// </summary>
		[DatabaseField("App2Emp2Address")]
		public string App2Emp2Address
		{
			get
			{
				return this._app2Emp2Address;
			}
			set
			{
				if (this.StopPersistence(this._app2Emp2Address, value))
				{
					return;
				}

				this._app2Emp2Address = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2Emp2Occupation
		/// </summary>
		[DatabaseField("App2Emp2Occupation")]
		public string App2Emp2Occupation
		{
			get
			{
				return this._app2Emp2Occupation;
			}
			set
			{
				if (this.StopPersistence(this._app2Emp2Occupation, value))
				{
					return;
				}

				this._app2Emp2Occupation = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2Emp2Duration
		/// </summary>
		[DatabaseField("App2Emp2Duration")]
		public int App2Emp2Duration
		{
			get
			{
				return this._app2Emp2Duration;
			}
			set
			{
				if (this.StopPersistence(this._app2Emp2Duration, value))
				{
					return;
				}

				this._app2Emp2Duration = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2Phys1Address
		/// </summary>
		[DatabaseField("App2Phys1Address")]
		public string App2Phys1Address
		{
			get
			{
				return this._app2Phys1Address;
			}
			set
			{
				if (this.StopPersistence(this._app2Phys1Address, value))
				{
					return;
				}

				this._app2Phys1Address = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2Phys1TenancyId
		/// </summary>
		[DatabaseField("App2Phys1TenancyId")]
		public Guid App2Phys1TenancyId
		{
			get
			{
				return this._app2Phys1TenancyId;
			}
			set
			{
				if (this.StopPersistence(this._app2Phys1TenancyId, value))
				{
					return;
				}

				this._app2Phys1TenancyId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2Phys1TenancyOther
		/// </summary>
		[DatabaseField("App2Phys1TenancyOther")]
		public string App2Phys1TenancyOther
		{
			get
			{
				return this._app2Phys1TenancyOther;
			}
			set
			{
				if (this.StopPersistence(this._app2Phys1TenancyOther, value))
				{
					return;
				}

				this._app2Phys1TenancyOther = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2Phys1Duration
		/// </summary>
		[DatabaseField("App2Phys1Duration")]
		public int App2Phys1Duration
		{
			get
			{
				return this._app2Phys1Duration;
			}
			set
			{
				if (this.StopPersistence(this._app2Phys1Duration, value))
				{
					return;
				}

				this._app2Phys1Duration = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2Phys2Address
		/// </summary>
		[DatabaseField("App2Phys2Address")]
		public string App2Phys2Address
		{
			get
			{
				return this._app2Phys2Address;
			}
			set
			{
				if (this.StopPersistence(this._app2Phys2Address, value))
				{
					return;
				}

				this._app2Phys2Address = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2Phys2Duration
		/// </summary>
		[DatabaseField("App2Phys2Duration")]
		public int App2Phys2Duration
		{
			get
			{
				return this._app2Phys2Duration;
			}
			set
			{
				if (this.StopPersistence(this._app2Phys2Duration, value))
				{
					return;
				}

				this._app2Phys2Duration = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2BankName
		/// </summary>
		[DatabaseField("App2BankName")]
		public string App2BankName
		{
			get
			{
				return this._app2BankName;
			}
			set
			{
				if (this.StopPersistence(this._app2BankName, value))
				{
					return;
				}

				this._app2BankName = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the App2TaxNumber
		/// </summary>
		[DatabaseField("App2TaxNumber")]
		public string App2TaxNumber
		{
			get
			{
				return this._app2TaxNumber;
			}
			set
			{
				if (this.StopPersistence(this._app2TaxNumber, value))
				{
					return;
				}

				this._app2TaxNumber = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Kin1ContactId
		/// </summary>
		[DatabaseField("Kin1ContactId")]
		public Guid Kin1ContactId
		{
			get
			{
				return this._kin1ContactId;
			}
			set
			{
				if (this.StopPersistence(this._kin1ContactId, value))
				{
					return;
				}

				this._kin1ContactId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Kin1CompanyId
		/// </summary>
		[DatabaseField("Kin1CompanyId")]
		public Guid Kin1CompanyId
		{
			get
			{
				return this._kin1CompanyId;
			}
			set
			{
				if (this.StopPersistence(this._kin1CompanyId, value))
				{
					return;
				}

				this._kin1CompanyId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Kin1FirstName
		/// </summary>
		[DatabaseField("Kin1FirstName")]
		public string Kin1FirstName
		{
			get
			{
				return this._kin1FirstName;
			}
			set
			{
				if (this.StopPersistence(this._kin1FirstName, value))
				{
					return;
				}

				this._kin1FirstName = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Kin1LastName
		/// </summary>
		[DatabaseField("Kin1LastName")]
		public string Kin1LastName
		{
			get
			{
				return this._kin1LastName;
			}
			set
			{
				if (this.StopPersistence(this._kin1LastName, value))
				{
					return;
				}

				this._kin1LastName = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Kin1Relation
		/// </summary>
		[DatabaseField("Kin1Relation")]
		public string Kin1Relation
		{
			get
			{
				return this._kin1Relation;
			}
			set
			{
				if (this.StopPersistence(this._kin1Relation, value))
				{
					return;
				}

				this._kin1Relation = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Kin1LicenseNo
		/// </summary>
		[DatabaseField("Kin1LicenseNo")]
		public string Kin1LicenseNo
		{
			get
			{
				return this._kin1LicenseNo;
			}
			set
			{
				if (this.StopPersistence(this._kin1LicenseNo, value))
				{
					return;
				}

				this._kin1LicenseNo = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Kin1LicenseVer
		/// </summary>
		[DatabaseField("Kin1LicenseVer")]
		public string Kin1LicenseVer
		{
			get
			{
				return this._kin1LicenseVer;
			}
			set
			{
				if (this.StopPersistence(this._kin1LicenseVer, value))
				{
					return;
				}

				this._kin1LicenseVer = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Kin1Phone
		/// </summary>
		[DatabaseField("Kin1Phone")]
		public string Kin1Phone
		{
			get
			{
				return this._kin1Phone;
			}
			set
			{
				if (this.StopPersistence(this._kin1Phone, value))
				{
					return;
				}

				this._kin1Phone = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Kin1Mobile
		/// </summary>
		[DatabaseField("Kin1Mobile")]
		public string Kin1Mobile
		{
			get
			{
				return this._kin1Mobile;
			}
			set
			{
				if (this.StopPersistence(this._kin1Mobile, value))
				{
					return;
				}

				this._kin1Mobile = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Kin1DirectDial
		/// </summary>
		[DatabaseField("Kin1DirectDial")]
		public string Kin1DirectDial
		{
			get
			{
				return this._kin1DirectDial;
			}
			set
			{
				if (this.StopPersistence(this._kin1DirectDial, value))
				{
					return;
				}

				this._kin1DirectDial = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Kin1PrimaryEmail
		/// </summary>
		[DatabaseField("Kin1PrimaryEmail")]
		public string Kin1PrimaryEmail
		{
			get
			{
				return this._kin1PrimaryEmail;
			}
			set
			{
				if (this.StopPersistence(this._kin1PrimaryEmail, value))
				{
					return;
				}

				this._kin1PrimaryEmail = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Kin1Phys1Address
		/// </summary>
		[DatabaseField("Kin1Phys1Address")]
		public string Kin1Phys1Address
		{
			get
			{
				return this._kin1Phys1Address;
			}
			set
			{
				if (this.StopPersistence(this._kin1Phys1Address, value))
				{
					return;
				}

				this._kin1Phys1Address = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Con1ContactId
		/// </summary>
		[DatabaseField("Con1ContactId")]
		public Guid Con1ContactId
		{
			get
			{
				return this._con1ContactId;
			}
			set
			{
				if (this.StopPersistence(this._con1ContactId, value))
				{
					return;
				}

				this._con1ContactId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Con1CompanyId
		/// </summary>
		[DatabaseField("Con1CompanyId")]
		public Guid Con1CompanyId
		{
			get
			{
				return this._con1CompanyId;
			}
			set
			{
				if (this.StopPersistence(this._con1CompanyId, value))
				{
					return;
				}

				this._con1CompanyId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Con1FirstName
		/// </summary>
		[DatabaseField("Con1FirstName")]
		public string Con1FirstName
		{
			get
			{
				return this._con1FirstName;
			}
			set
			{
				if (this.StopPersistence(this._con1FirstName, value))
				{
					return;
				}

				this._con1FirstName = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Con1LastName
		/// </summary>
		[DatabaseField("Con1LastName")]
		public string Con1LastName
		{
			get
			{
				return this._con1LastName;
			}
			set
			{
				if (this.StopPersistence(this._con1LastName, value))
				{
					return;
				}

				this._con1LastName = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Con1Relation
		/// </summary>
		[DatabaseField("Con1Relation")]
		public string Con1Relation
		{
			get
			{
				return this._con1Relation;
			}
			set
			{
				if (this.StopPersistence(this._con1Relation, value))
				{
					return;
				}

				this._con1Relation = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Con1LicenseNo
		/// </summary>
		[DatabaseField("Con1LicenseNo")]
		public string Con1LicenseNo
		{
			get
			{
				return this._con1LicenseNo;
			}
			set
			{
				if (this.StopPersistence(this._con1LicenseNo, value))
				{
					return;
				}

				this._con1LicenseNo = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Con1LicenseVer
		/// </summary>
		[DatabaseField("Con1LicenseVer")]
		public string Con1LicenseVer
		{
			get
			{
				return this._con1LicenseVer;
			}
			set
			{
				if (this.StopPersistence(this._con1LicenseVer, value))
				{
					return;
				}

				this._con1LicenseVer = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Con1Phone
		/// </summary>
		[DatabaseField("Con1Phone")]
		public string Con1Phone
		{
			get
			{
				return this._con1Phone;
			}
			set
			{
				if (this.StopPersistence(this._con1Phone, value))
				{
					return;
				}

				this._con1Phone = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Con1Mobile
		/// </summary>
		[DatabaseField("Con1Mobile")]
		public string Con1Mobile
		{
			get
			{
				return this._con1Mobile;
			}
			set
			{
				if (this.StopPersistence(this._con1Mobile, value))
				{
					return;
				}

				this._con1Mobile = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Con1DirectDial
		/// </summary>
		[DatabaseField("Con1DirectDial")]
		public string Con1DirectDial
		{
			get
			{
				return this._con1DirectDial;
			}
			set
			{
				if (this.StopPersistence(this._con1DirectDial, value))
				{
					return;
				}

				this._con1DirectDial = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Con1PrimaryEmail
		/// </summary>
		[DatabaseField("Con1PrimaryEmail")]
		public string Con1PrimaryEmail
		{
			get
			{
				return this._con1PrimaryEmail;
			}
			set
			{
				if (this.StopPersistence(this._con1PrimaryEmail, value))
				{
					return;
				}

				this._con1PrimaryEmail = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Con1Phys1Address
		/// </summary>
		[DatabaseField("Con1Phys1Address")]
		public string Con1Phys1Address
		{
			get
			{
				return this._con1Phys1Address;
			}
			set
			{
				if (this.StopPersistence(this._con1Phys1Address, value))
				{
					return;
				}

				this._con1Phys1Address = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the AccReference1
		/// </summary>
		[DatabaseField("AccReference1")]
		public string AccReference1
		{
			get
			{
				return this._accReference1;
			}
			set
			{
				if (this.StopPersistence(this._accReference1, value))
				{
					return;
				}

				this._accReference1 = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the AccReference2
		/// </summary>
		[DatabaseField("AccReference2")]
		public string AccReference2
		{
			get
			{
				return this._accReference2;
			}
			set
			{
				if (this.StopPersistence(this._accReference2, value))
				{
					return;
				}

				this._accReference2 = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the AssetHome
		/// </summary>
		[DatabaseField("AssetHome")]
		public decimal AssetHome
		{
			get
			{
				return this._assetHome;
			}
			set
			{
				if (this.StopPersistence(this._assetHome, value))
				{
					return;
				}

				this._assetHome = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the AssetFurnish
		/// </summary>
		[DatabaseField("AssetFurnish")]
		public decimal AssetFurnish
		{
			get
			{
				return this._assetFurnish;
			}
			set
			{
				if (this.StopPersistence(this._assetFurnish, value))
				{
					return;
				}

				this._assetFurnish = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the AssetBank
		/// </summary>
		[DatabaseField("AssetBank")]
		public decimal AssetBank
		{
			get
			{
				return this._assetBank;
			}
			set
			{
				if (this.StopPersistence(this._assetBank, value))
				{
					return;
				}

				this._assetBank = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the AssetCar
		/// </summary>
		[DatabaseField("AssetCar")]
		public decimal AssetCar
		{
			get
			{
				return this._assetCar;
			}
			set
			{
				if (this.StopPersistence(this._assetCar, value))
				{
					return;
				}

				this._assetCar = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the AssetInvest
		/// </summary>
		[DatabaseField("AssetInvest")]
		public decimal AssetInvest
		{
			get
			{
				return this._assetInvest;
			}
			set
			{
				if (this.StopPersistence(this._assetInvest, value))
				{
					return;
				}

				this._assetInvest = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the AssetOther1
		/// </summary>
		[DatabaseField("AssetOther1")]
		public decimal AssetOther1
		{
			get
			{
				return this._assetOther1;
			}
			set
			{
				if (this.StopPersistence(this._assetOther1, value))
				{
					return;
				}

				this._assetOther1 = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the AssetOther1Desc
		/// </summary>
		[DatabaseField("AssetOther1Desc")]
		public string AssetOther1Desc
		{
			get
			{
				return this._assetOther1Desc;
			}
			set
			{
				if (this.StopPersistence(this._assetOther1Desc, value))
				{
					return;
				}

				this._assetOther1Desc = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the LiabilityMortgage
		/// </summary>
		[DatabaseField("LiabilityMortgage")]
		public decimal LiabilityMortgage
		{
			get
			{
				return this._liabilityMortgage;
			}
			set
			{
				if (this.StopPersistence(this._liabilityMortgage, value))
				{
					return;
				}

				this._liabilityMortgage = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the LiabilityCreditCard
		/// </summary>
		[DatabaseField("LiabilityCreditCard")]
		public decimal LiabilityCreditCard
		{
			get
			{
				return this._liabilityCreditCard;
			}
			set
			{
				if (this.StopPersistence(this._liabilityCreditCard, value))
				{
					return;
				}

				this._liabilityCreditCard = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the LiabilityHire
		/// </summary>
		[DatabaseField("LiabilityHire")]
		public decimal LiabilityHire
		{
			get
			{
				return this._liabilityHire;
			}
			set
			{
				if (this.StopPersistence(this._liabilityHire, value))
				{
					return;
				}

				this._liabilityHire = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the LiabilityBank
		/// </summary>
		[DatabaseField("LiabilityBank")]
		public decimal LiabilityBank
		{
			get
			{
				return this._liabilityBank;
			}
			set
			{
				if (this.StopPersistence(this._liabilityBank, value))
				{
					return;
				}

				this._liabilityBank = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the LiabilityOther1
		/// </summary>
		[DatabaseField("LiabilityOther1")]
		public decimal LiabilityOther1
		{
			get
			{
				return this._liabilityOther1;
			}
			set
			{
				if (this.StopPersistence(this._liabilityOther1, value))
				{
					return;
				}

				this._liabilityOther1 = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the LiabilityOther1Desc
		/// </summary>
		[DatabaseField("LiabilityOther1Desc")]
		public string LiabilityOther1Desc
		{
			get
			{
				return this._liabilityOther1Desc;
			}
			set
			{
				if (this.StopPersistence(this._liabilityOther1Desc, value))
				{
					return;
				}

				this._liabilityOther1Desc = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the IncomeAppPay
		/// </summary>
		[DatabaseField("IncomeAppPay")]
		public decimal IncomeAppPay
		{
			get
			{
				return this._incomeAppPay;
			}
			set
			{
				if (this.StopPersistence(this._incomeAppPay, value))
				{
					return;
				}

				this._incomeAppPay = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the IncomeAppPayFreq
		/// </summary>
		[DatabaseField("IncomeAppPayFreq")]
		public TimePeriod IncomeAppPayFreq
		{
			get
			{
				return this._incomeAppPayFreq;
			}
			set
			{
				if (this.StopPersistence(this._incomeAppPayFreq, value))
				{
					return;
				}

				this._incomeAppPayFreq = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the IncomeSpousePay
		/// </summary>
		[DatabaseField("IncomeSpousePay")]
		public decimal IncomeSpousePay
		{
			get
			{
				return this._incomeSpousePay;
			}
			set
			{
				if (this.StopPersistence(this._incomeSpousePay, value))
				{
					return;
				}

				this._incomeSpousePay = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the IncomeSpousePayFreq
		/// </summary>
		[DatabaseField("IncomeSpousePayFreq")]
		public TimePeriod IncomeSpousePayFreq
		{
			get
			{
				return this._incomeSpousePayFreq;
			}
			set
			{
				if (this.StopPersistence(this._incomeSpousePayFreq, value))
				{
					return;
				}

				this._incomeSpousePayFreq = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the IncomeOther1
		/// </summary>
		[DatabaseField("IncomeOther1")]
		public decimal IncomeOther1
		{
			get
			{
				return this._incomeOther1;
			}
			set
			{
				if (this.StopPersistence(this._incomeOther1, value))
				{
					return;
				}

				this._incomeOther1 = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the IncomeOther1Freq
		/// </summary>
		[DatabaseField("IncomeOther1Freq")]
		public TimePeriod IncomeOther1Freq
		{
			get
			{
				return this._incomeOther1Freq;
			}
			set
			{
				if (this.StopPersistence(this._incomeOther1Freq, value))
				{
					return;
				}

				this._incomeOther1Freq = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the IncomeOther1Desc
		/// </summary>
		[DatabaseField("IncomeOther1Desc")]
		public string IncomeOther1Desc
		{
			get
			{
				return this._incomeOther1Desc;
			}
			set
			{
				if (this.StopPersistence(this._incomeOther1Desc, value))
				{
					return;
				}

				this._incomeOther1Desc = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the IncomeOther2
		/// </summary>
		[DatabaseField("IncomeOther2")]
		public decimal IncomeOther2
		{
			get
			{
				return this._incomeOther2;
			}
			set
			{
				if (this.StopPersistence(this._incomeOther2, value))
				{
					return;
				}

				this._incomeOther2 = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the IncomeOther2Freq
		/// </summary>
		[DatabaseField("IncomeOther2Freq")]
		public TimePeriod IncomeOther2Freq
		{
			get
			{
				return this._incomeOther2Freq;
			}
			set
			{
				if (this.StopPersistence(this._incomeOther2Freq, value))
				{
					return;
				}

				this._incomeOther2Freq = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the IncomeOther2Desc
		/// </summary>
		[DatabaseField("IncomeOther2Desc")]
		public string IncomeOther2Desc
		{
			get
			{
				return this._incomeOther2Desc;
			}
			set
			{
				if (this.StopPersistence(this._incomeOther2Desc, value))
				{
					return;
				}

				this._incomeOther2Desc = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the ExpenseMortgage
		/// </summary>
		[DatabaseField("ExpenseMortgage")]
		public decimal ExpenseMortgage
		{
			get
			{
				return this._expenseMortgage;
			}
			set
			{
				if (this.StopPersistence(this._expenseMortgage, value))
				{
					return;
				}

				this._expenseMortgage = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the ExpenseCreditCard
		/// </summary>
		[DatabaseField("ExpenseCreditCard")]
		public decimal ExpenseCreditCard
		{
			get
			{
				return this._expenseCreditCard;
			}
			set
			{
				if (this.StopPersistence(this._expenseCreditCard, value))
				{
					return;
				}

				this._expenseCreditCard = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the ExpenseHire
		/// </summary>
		[DatabaseField("ExpenseHire")]
		public decimal ExpenseHire
		{
			get
			{
				return this._expenseHire;
			}
			set
			{
				if (this.StopPersistence(this._expenseHire, value))
				{
					return;
				}

				this._expenseHire = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the ExpenseUtility
		/// </summary>
		[DatabaseField("ExpenseUtility")]
		public decimal ExpenseUtility
		{
			get
			{
				return this._expenseUtility;
			}
			set
			{
				if (this.StopPersistence(this._expenseUtility, value))
				{
					return;
				}

				this._expenseUtility = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the ExpenseOther1
		/// </summary>
		[DatabaseField("ExpenseOther1")]
		public decimal ExpenseOther1
		{
			get
			{
				return this._expenseOther1;
			}
			set
			{
				if (this.StopPersistence(this._expenseOther1, value))
				{
					return;
				}

				this._expenseOther1 = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the ExpenseOther1Desc
		/// </summary>
		[DatabaseField("ExpenseOther1Desc")]
		public string ExpenseOther1Desc
		{
			get
			{
				return this._expenseOther1Desc;
			}
			set
			{
				if (this.StopPersistence(this._expenseOther1Desc, value))
				{
					return;
				}

				this._expenseOther1Desc = value;
				this.SetPersistenceStatusDirty();
			}
		}

		#endregion
		
		#region Other Properties

		/// <summary>
		/// Gets or sets Sale
		/// </summary>
		public DOSale Sale { get; set; }

		/// <summary>
		/// Gets or sets FinTermPeriod
		/// </summary>
		public DOLookupInternal FinTermPeriod { get; set; }

		/// <summary>
		/// Gets or sets FinCompany
		/// </summary>
		public DOContactBase FinCompany { get; set; }

		/// <summary>
		/// Gets or sets the profit cost est fee.
		/// </summary>
		public decimal ProfitCostEstFee { get; set; }

		/// <summary>
		/// Gets or sets the profit cost est tax status enum.
		/// </summary>
		public TaxStatusEnum ProfitCostEstTaxStatusEnum { get; set; }

		/// <summary>
		/// Gets or sets the profit cost est tax rate.
		/// </summary>
		public decimal ProfitCostEstTaxRate { get; set; }

		/// <summary>
		/// Gets or sets the profit cost est tax amount.
		/// </summary>
		public decimal ProfitCostEstTaxAmount { get; set; }

		/// <summary>
		/// Gets or sets the profit cost sec reg fee.
		/// </summary>
		public decimal ProfitCostSecRegFee { get; set; }

		/// <summary>
		/// Gets or sets the profit cost sec reg tax status enum.
		/// </summary>
		public TaxStatusEnum ProfitCostSecRegTaxStatusEnum { get; set; }

		/// <summary>
		/// Gets or sets the profit cost sec reg tax rate.
		/// </summary>
		public decimal ProfitCostSecRegTaxRate { get; set; }

		/// <summary>
		/// Gets or sets the profit cost sec reg tax amount.
		/// </summary>
		public decimal ProfitCostSecRegTaxAmount { get; set; }

		/// <summary>
		/// Gets or sets the profit cost referral fee.
		/// </summary>
		public decimal ProfitCostReferralFee { get; set; }

		/// <summary>
		/// Gets or sets the profit cost referral fee tax status enum.
		/// </summary>
		public TaxStatusEnum ProfitCostReferralFeeTaxStatusEnum { get; set; }

		/// <summary>
		/// Gets or sets the profit cost referral fee tax rate.
		/// </summary>
		public decimal ProfitCostReferralFeeTaxRate { get; set; }

		/// <summary>
		/// Gets or sets the profit cost referral fee tax amount.
		/// </summary>
		public decimal ProfitCostReferralFeeTaxAmount { get; set; }
		#endregion

		#region Calculated Properties
		/// <summary>
		/// Gets the next of kin driver license caption.
		/// </summary>
		public string Kin1LicenceCaption
		{
			get
			{
				// The licence number must be non-null, as must the version, since Length is read
				// on both. The number forms the start of the caption even when it is empty.
				string licenceCaption = this.Kin1LicenseNo;

				// The separator is added only when both a number and a version are present. With
				// only one of them, the caption has no stray separator.
				if (this.Kin1LicenseNo.Length > 0 && this.Kin1LicenseVer.Length > 0)
				{
					licenceCaption += Term.OperatorLicenseVersionSeparator;
				}

				if (this.Kin1LicenseVer.Length > 0)
				{
					// The version is prefixed with Term.LicenseVersion, so a version alone still
					// shows a label.
					licenceCaption += Term.LicenseVersion + this.Kin1LicenseVer;
				}

				return licenceCaption;
			}
		}

		/// <summary>
		/// Gets the contact driver license caption.
		/// </summary>
		public string Con1LicenceCaption
		{
			get
			{
				// Builds the caption the same way as Kin1LicenceCaption, using the contact's
				// number and version. Both must be non-null.
				string licenceCaption = this.Con1LicenseNo;

				if (this.Con1LicenseNo.Length > 0 && this.Con1LicenseVer.Length > 0)
				{
					licenceCaption += Term.OperatorLicenseVersionSeparator;
				}

				if (this.Con1LicenseVer.Length > 0)
				{
					licenceCaption += Term.LicenseVersion + this.Con1LicenseVer;
				}

				return licenceCaption;
			}
		}

		/// <summary>
		/// Gets the total asset.
		/// </summary>
		public decimal TotalAsset
		{
			get
			{
				// Unset assets, those at or below int.MinValue, contribute nothing. If all are
				// unset, the total is 0.
				return this.AddNullableValues(
					this.AssetHome,
					this.AssetFurnish,
					this.AssetBank,
					this.AssetCar,
					this.AssetInvest,
					this.AssetOther1);
			}
		}

		/// <summary>
		/// Gets the total liability.
		/// </summary>
		public decimal TotalLiability
		{
			get
			{
				// Unset liabilities contribute nothing. If all are unset, the total is 0.
				return this.AddNullableValues(
					this.LiabilityMortgage,
					this.LiabilityCreditCard,
					this.LiabilityHire,
					this.LiabilityBank,
					this.LiabilityOther1);
			}
		}

		/// <summary>
		/// Gets the total net worth.
		/// </summary>
		public decimal TotalNetWorth
		{
			get
			{
				// Both totals have already skipped unset values, so this is simply assets minus
				// liabilities. It may be negative. For example, 50000 in assets and 70000 in
				// liabilities gives -20000.
				return this.TotalAsset - this.TotalLiability;
			}
		}

		/// <summary>
		/// Gets the total income monthly.
		/// </summary>
		public decimal TotalIncomeMonthly
		{
			get
			{
				// Each income is scaled to a monthly amount before adding, so the sum is only in
				// months when each frequency is Week, Fortnight or Month. For example, 120 a week
				// plus 1000 a month gives 520 + 1000 = 1520.
				return this.AddNullableValues(
					this.ConvertToMonthly(this.IncomeAppPay, this.IncomeAppPayFreq),
					this.ConvertToMonthly(this.IncomeSpousePay, this.IncomeSpousePayFreq),
					this.ConvertToMonthly(this.IncomeOther1, this.IncomeOther1Freq),
					this.ConvertToMonthly(this.IncomeOther2, this.IncomeOther2Freq));
			}
		}

		/// <summary>
		/// Gets the total expenses.
		/// </summary>
		public decimal TotalExpenses
		{
			get
			{
				// Expenses are added as stored, with no frequency scaling, and unset values are
				// skipped.
				return this.AddNullableValues(
					this.ExpenseMortgage,
					this.ExpenseCreditCard,
					this.ExpenseHire,
					this.ExpenseUtility,
					this.ExpenseOther1);
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Converts the specified income value to monthly.
		/// </summary>
		/// <param name="incomeValue">The income value.</param>
		/// <param name="timePeriod">The time period.</param>
		private decimal ConvertToMonthly(decimal incomeValue, TimePeriod timePeriod)
		{
			// A value at or below int.MinValue counts as unset and is passed back unchanged, with
			// no conversion. This lets AddNullableValues skip it afterwards.
			if (incomeValue > int.MinValue)
			{
				switch (timePeriod)
				{
					case TimePeriod.Week:
						// A weekly amount becomes 52 weeks over 12 months. For example, 120 a week
						// gives 120 * 52 / 12 = 520 a month. The multiply comes before the divide,
						// so the decimal result keeps its precision, giving 520 rather than a
						// rounded per-week step.
						return (incomeValue * 52) / 12;
					case TimePeriod.Fortnight:
						// A fortnightly amount becomes 26 fortnights over 12 months. For example,
						// 240 a fortnight gives 240 * 26 / 12 = 520 a month, the same as 120 a
						// week.
						return (incomeValue * 26) / 12;
					case TimePeriod.Month:
						// A monthly amount is already in the target unit.
						return incomeValue;
				}
			}

			// Any other period, and any unset value, comes back as given. Such an amount is added
			// to the monthly total without scaling.
			return incomeValue;
		}

		/// <summary>
		/// Adds the nullable values.
		/// </summary>
		/// <param name="vals">The vals.</param>
		private decimal AddNullableValues(params decimal[] vals)
		{
			// The sum starts at zero, so a call where every value is unset yields 0 rather than
			// the sentinel.
			decimal val = 0;

			foreach (decimal innerVal in vals)
			{
				// Values at or below int.MinValue are the unset marker and are left out of the
				// sum. Only set values count towards the totals.
				if (innerVal > int.MinValue)
				{
					val += innerVal;
				}
			}

			return val;
		}

		/// <summary>
		/// Gets the duration years.
		/// </summary>
		/// <param name="duration">The duration.</param>
		private int GetDurationYears(int duration)
		{
			// Stored durations are whole months. Integer division gives the full years. For
			// example, 30 months gives 2. A duration of -1 gives 0, because C# division truncates
			// toward zero.
			return duration / 12;
		}

		/// <summary>
		/// Gets the duration months.
		/// </summary>
		/// <param name="duration">The duration.</param>
		private int GetDurationMonths(int duration)
		{
			// The remainder gives the months left over after full years. For example, 30 months
			// gives 6. In C# the remainder takes the sign of the dividend, so -1 gives -1.
			return duration % 12;
		}

		/// <summary>
		/// Gets the duration.
		/// </summary>
		/// <param name="years">The years.</param>
		/// <param name="months">The months.</param>
		private int GetDuration(int years, int months)
		{
			// A months value of -1 alongside a non-zero year count is read as "no months given"
			// and taken as zero. For example, 2 years and -1 months stores 24, not 23.
			if (years != 0 && months == -1)
			{
				months = 0;
			}

			// Years and months are folded into a single month count. For example, 3 years and 4
			// months gives 40.
			int duration = (years * 12) + months;

			// Any negative total, such as 0 years and -1 months, is stored as -1. So -1 is the
			// only negative duration this method ever produces.
			if (duration < 0)
			{
				duration = -1;
			}

			return duration;
		}

		/// <summary>
		/// Gets the app1 emp1 duration years.
		/// </summary>
		public int GetApp1Emp1DurationYears()
		{
			// Reads back the years part of a value stored by SetApp1Emp1Duration. For example, a
			// stored value of 40 gives 3.
			return this.GetDurationYears(this.App1Emp1Duration);
		}

		/// <summary>
		/// Gets the app1 emp1 duration months.
		/// </summary>
		public int GetApp1Emp1DurationMonths()
		{
			// Reads back the months part. For example, a stored value of 40 gives 4, and a stored
			// value of -1 gives -1.
			return this.GetDurationMonths(this.App1Emp1Duration);
		}

		/// <summary>
		/// Sets the app1 emp1 duration.
		/// </summary>
		/// <param name="years">The years.</param>
		/// <param name="months">The months.</param>
		public void SetApp1Emp1Duration(int years, int months)
		{
			// Years and months are combined through GetDuration, so the stored value follows its
			// rules for -1 months and for negative totals. The same applies to every Set*Duration
			// method below.
			this.App1Emp1Duration = this.GetDuration(years, months);
		}
		
		/// <summary>
		/// Gets the app2 emp1 duration years.
		/// </summary>
		public int GetApp2Emp1DurationYears()
		{
			// Reads back the years part of a value stored by SetApp2Emp1Duration.
			return this.GetDurationYears(this.App2Emp1Duration);
		}

		/// <summary>
		/// Gets the app2 emp1 duration months.
		/// </summary>
		public int GetApp2Emp1DurationMonths()
		{
			// Reads back the months part of a value stored by SetApp2Emp1Duration.
			return this.GetDurationMonths(this.App2Emp1Duration);
		}

		/// <summary>
		/// Sets the app2 emp1 duration.
		/// </summary>
		/// <param name="years">The years.</param>
		/// <param name="months">The months.</param>
		public void SetApp2Emp1Duration(int years, int months)
		{
			this.App2Emp1Duration = this.GetDuration(years, months);
		}

		/// <summary>
		/// Gets the app1 emp2 duration years.
		/// </summary>
		public int GetApp1Emp2DurationYears()
		{
			// Reads back the years part of a value stored by SetApp1Emp2Duration.
			return this.GetDurationYears(this.App1Emp2Duration);
		}

		/// <summary>
		/// Gets the app1 emp2 duration months.
		/// </summary>
		public int GetApp1Emp2DurationMonths()
		{
			// Reads back the months part of a value stored by SetApp1Emp2Duration.
			return this.GetDurationMonths(this.App1Emp2Duration);
		}

		/// <summary>
		/// Sets the app1 emp2 duration.
		/// </summary>
		/// <param name="years">The years.</param>
		/// <param name="months">The months.</param>
		public void SetApp1Emp2Duration(int years, int months)
		{
			this.App1Emp2Duration = this.GetDuration(years, months);
		}

		/// <summary>
		/// Gets the app2 emp2 duration years.
		/// </summary>
		public int GetApp2Emp2DurationYears()
		{
			// Reads back the years part of a value stored by SetApp2Emp2Duration.
			return this.GetDurationYears(this.App2Emp2Duration);
		}

		/// <summary>
		/// Gets the app2 emp2 duration months.
		/// </summary>
		public int GetApp2Emp2DurationMonths()
		{
			// Reads back the months part of a value stored by SetApp2Emp2Duration.
			return this.GetDurationMonths(this.App2Emp2Duration);
		}

		/// <summary>
		/// Sets the app2 emp2 duration.
		/// </summary>
		/// <param name="years">The years.</param>
		/// <param name="months">The months.</param>
		public void SetApp2Emp2Duration(int years, int months)
		{
			this.App2Emp2Duration = this.GetDuration(years, months);
		}

		/// <summary>
		/// Gets the app1 phys1 duration years.
		/// </summary>
		public int GetApp1Phys1DurationYears()
		{
			// Reads back the years part of a value stored by SetApp1Phys1Duration.
			return this.GetDurationYears(this.App1Phys1Duration);
		}

		/// <summary>
		/// Gets the app1 phys1 duration months.
		/// </summary>
		public int GetApp1Phys1DurationMonths()
		{
			// Reads back the months part of a value stored by SetApp1Phys1Duration.
			return this.GetDurationMonths(this.App1Phys1Duration);
		}

		/// <summary>
		/// Sets the app1 phys1 duration.
		/// </summary>
		/// <param name="years">The years.</param>
		/// <param name="months">The months.</param>
		public void SetApp1Phys1Duration(int years, int months)
		{
			this.App1Phys1Duration = this.GetDuration(years, months);
		}

		/// <summary>
		/// Gets the app2 phys1 duration years.
		/// </summary>
		public int GetApp2Phys1DurationYears()
		{
			// Reads back the years part of a value stored by SetApp2Phys1Duration.
			return this.GetDurationYears(this.App2Phys1Duration);
		}

		/// <summary>
		/// Gets the app2 phys1 duration months.
		/// </summary>
		public int GetApp2Phys1DurationMonths()
		{
			// Reads back the months part of a value stored by SetApp2Phys1Duration.
			return this.GetDurationMonths(this.App2Phys1Duration);
		}

		/// <summary>
		/// Sets the app2 phys1 duration.
		/// </summary>
		/// <param name="years">The years.</param>
		/// <param name="months">The months.</param>
		public void SetApp2Phys1Duration(int years, int months)
		{
			this.App2Phys1Duration = this.GetDuration(years, months);
		}

		/// <summary>
		/// Gets the app1 phys2 duration years.
		/// </summary>
		public int GetApp1Phys2DurationYears()
		{
			// Reads back the years part of a value stored by SetApp1Phys2Duration.
			return this.GetDurationYears(this.App1Phys2Duration);
		}

		/// <summary>
		/// Gets the app1 phys2 duration months.
		/// </summary>
		public int GetApp1Phys2DurationMonths()
		{
			// Reads back the months part of a value stored by SetApp1Phys2Duration.
			return this.GetDurationMonths(this.App1Phys2Duration);
		}

		/// <summary>
		/// Sets the app1 phys2 duration.
		/// </summary>
		/// <param name="years">The years.</param>
		/// <param name="months">The months.</param>
		public void SetApp1Phys2Duration(int years, int months)
		{
			this.App1Phys2Duration = this.GetDuration(years, months);
		}

		/// <summary>
		/// Gets the app2 phys2 duration years.
		/// </summary>
		public int GetApp2Phys2DurationYears()
		{
			// Reads back the years part of a value stored by SetApp2Phys2Duration.
			return this.GetDurationYears(this.App2Phys2Duration);
		}

		/// <summary>
		/// Gets the app2 phys2 duration months.
		/// </summary>
		public int GetApp2Phys2DurationMonths()
		{
			// Reads back the months part of a value stored by SetApp2Phys2Duration.
			return this.GetDurationMonths(this.App2Phys2Duration);
		}

		/// <summary>
		/// Sets the app2 phys2 duration.
		/// </summary>
		/// <param name="years">The years.</param>
		/// <param name="months">The months.</param>
		public void SetApp2Phys2Duration(int years, int months)
		{
			this.App2Phys2Duration = this.GetDuration(years, months);
		}
		#endregion
    }
}
