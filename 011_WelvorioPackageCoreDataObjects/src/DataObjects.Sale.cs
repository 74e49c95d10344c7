namespace Welvorio.Package.Core.DataObjects
{
	using System;
	using GarveRo.Core.DataObjects;
	using GarveRo.Core.Common.Constants;
	
	
	/// <summary>
	/// Data object that represents the Sale database table / collection.
	/// </summary>
	[Serializable()]
    [DatabaseTable("Sale")]
	public class DOSale : DOBaseCustom
	{

		#region Filter Expressions

		/// <summary>
		/// These filter strings use composite-format placeholders such as {0}. The caller formats
		/// them, and the substituted text becomes part of the SQL as written.
		/// </summary>
		public const string FilterSaleNo = "SaleNo = {0}";
		/// <summary>
		/// Picks the row holding the highest SaleNo across the whole table, with no company or
		/// record type restriction.
		/// </summary>
		public const string FilterLatestSaleNumber = "SaleNo = (select max(SaleNo) from Sale)";
		public const string FilterIds = "SaleId in ({0})";
        /// <summary>
        /// Restricts the result to RecordType 0 records with the given status.
        /// </summary>
        public const string FilterStatus = "RecordType = 0 and SaleStatusEnum = {0}";

        public const string FilterExternalIds = "ExternalSystemId in ({0})";

	    /// <summary>
	    /// {0} is a vehicle id and {1} is a provider type. A sale matches only if it has that
	    /// vehicle and was created by that provider.
	    /// </summary>
	    public const string FilterFinanceProviderVehicleIds = "SaleId in (" +
                                                                    "select s.saleid from sale s " +
                                                                    "inner join salevehicle sv on sv.saleid = s.saleid and sv.vehicleid = {0} " +
                                                                    "where ExternalSystemProviderType = {1})";

	    // used to calculate "recent activity" for sales people 
	    // retrieves sales since the specified date (filter using 9.00am in {0} i.e. 5 days ago at 9.00am, and again at 9.00am in {1}. 
        public const string FilterSaleDateBetween = "saleid in (select s.saleid from sale s inner join SaleVehicle sv on sv.saleid = s.saleid " +
                                                    "where s.RecordType=0 and s.SaleStatusEnum != 2 and sv.salevehicletype = 0 and s.SaleDate between {0} and {1} and s.CompanyId = {2} and s.SaleDate > {3})";

        // used to calculate "recent activity" for delivery people 
        // retrieves sales where delivery starts since the specified date (filter using 9.00am in {0} i.e. 5 days ago at 9.00am, and again at 9.00am in {1}. 
        public const string FilterDeliveryDateBetween = "saleid in (select s.saleid from sale s inner join SaleVehicle sv on sv.saleid = s.saleid " +
            "where s.RecordType=0 and s.SaleStatusEnum != 2 and sv.salevehicletype = 0 and s.DelStartDate between {0} and {1} and s.CompanyId = {2} and s.DelStartDate > {3})";

        // used to retrieve the data for the "Sales Prospect Matches"
        public const string FilterTop1SaleDateBetweenAndCustomer = @"SaleId in (select top 1 s1.saleId from Sale s1 where s1.SaleDate between {0} and {1} and s1.CompanyId = {2} and SaleId in (select s.SaleId from Sale s inner join SaleCustomer sc on s.SaleId = sc.SaleId where s.RecordType=0 and s.SaleStatusEnum != 2 and (sc.ContactId = '00000000-0000-0000-0000-000000000000' or sc.ContactId={3}) and (sc.CompanyId = '00000000-0000-0000-0000-000000000000' or sc.CompanyId={3})) and s1.RecordType=0 and s1.SaleStatusEnum != 2 order by s1.saledate desc)";

        // used to retrieve the data for the "Finance App/Quote Prospect Matches"
        public const string FilterTop1FinAppQuoteDateBetweenAndCustomer = @"SaleId in (
            select top 1 s1.saleId
            from Sale s1
            where s1.SaleDate between {0} and {1} and s1.CompanyId = {2} 
            and SaleId in 
            (select s.SaleId 
            from Sale s 
            inner join SaleCustomer sc on s.SaleId = sc.SaleId 
            where s.RecordType in (20,30)
            and (sc.ContactId = '00000000-0000-0000-0000-000000000000' or sc.ContactId={3}) and (sc.CompanyId = '00000000-0000-0000-0000-000000000000' or sc.CompanyId={3})) 
            and s1.RecordType in (20,30)
            order by s1.saledate desc)";

        // used to retrieve the data for the "Finance No Finance records"
        public const string FilterSaleDateBetweenNoFinance = @"saleId in (
            select s.saleid from Sale s 
            inner join salecustomer sc on sc.saleid = s.SaleId 
            inner join SaleFinance sf on sf.SaleId = s.SaleId 
            where s.RecordType=0 and s.SaleStatusEnum != 2 and sf.FinAmount=0 and s.SaleDate between {0} and {1} and  s.CompanyId = {2} and 
            (sc.ContactId='00000000-0000-0000-0000-000000000000' or sc.ContactId not in 
                (select sc2.ContactId from salecustomer sc2  
                inner join Sale s2 on s2.SaleId = sc2.SaleId 
                inner join SaleVehicle sv on sv.saleid = s2.SaleId 
                where s2.SaleDate > s.SaleDate and s2.RecordType=0 and sc2.ContactId=sc.ContactId and sv.SaleVehicleType=0
                )
            ) and 
            (sc.CompanyId='00000000-0000-0000-0000-000000000000' or sc.CompanyId not in 
                (select sc3.CompanyId from salecustomer sc3 
                inner join Sale s3 on s3.SaleId = sc3.SaleId 
                inner join SaleVehicle sv3 on sv3.saleid = s3.SaleId
                where s3.SaleDate > s.SaleDate and s3.RecordType=0 and sc3.CompanyId = sc.CompanyId and sv3.SaleVehicleType=0
                )
            ) and s.SaleDate > {3})";

        // used to retrieve the data for the "Finance Expiring Finance records"
        public const string FilterSaleDateBetweenExpiringFinance = @"saleId in (
            select s.saleid from Sale s 
            inner join salecustomer sc on sc.saleid = s.SaleId 
            inner join SaleFinance sf on sf.SaleId = s.SaleId 
            where s.RecordType=0 and s.SaleStatusEnum != 2 and sf.FinAmount> 0 and sf.FinTermCount>0 and sf.FinTermCount <=60 and
            (DATEADD(month,(
                case when sf.FinTermCount = 12 then 12
					when sf.FinTermCount = 24 then 18
					when sf.FinTermCount >= 36 then (sf.FinTermCount - 12)
					else cast(sf.FinTermCount / 1.2 as int)			
				end
            ),s.SaleDate) between DateAdd(month, -(sf.FinTermCount-cast(sf.FinTermCount / 1.2 as int)), {0}) and {1})      
            and s.CompanyId = {2} and 
            (sc.ContactId='00000000-0000-0000-0000-000000000000' or sc.ContactId not in 
                (select sc2.ContactId from salecustomer sc2 
                inner join Sale s2 on s2.SaleId = sc2.SaleId 
                inner join SaleVehicle sv on sv.saleid = s2.SaleId 
                where s2.SaleDate > s.SaleDate and s2.RecordType=0 and sc2.ContactId=sc.ContactId and sv.SaleVehicleType=0
                )
            ) and 
            (sc.CompanyId='00000000-0000-0000-0000-000000000000' or sc.CompanyId not in 
                (select sc3.CompanyId from salecustomer sc3 
                inner join Sale s3 on s3.SaleId = sc3.SaleId 
                inner join SaleVehicle sv3 on sv3.saleid = s3.SaleId 
                where s3.SaleDate > s.SaleDate and s3.RecordType=0 and sc3.CompanyId = sc.CompanyId and sv3.SaleVehicleType=0
                )
            ) and s.SaleDate > {3})";

        /// <summary>
        /// {0} and {1} bound DelStartDate. Sales that already have a Task of the given TaskTypeId
        /// are excluded, so each sale is scored at most once by that task type.
        /// </summary>
        public const string FilterTelvaRex = "SaleId in (select s.SaleId from Sale s inner join SaleVehicle sv on sv.SaleId = s.SaleId where s.RecordType = 0 and sv.SaleVehicleType = 0 and s.SaleStatusEnum != 2 and s.SaleTypeEnum != 1 and s.DelStartDate between {0} and {1}) and SaleId not in (select Sale1Id from Task where TaskTypeId = 'E6392D83-EA97-418A-BDC8-4403B70DA75C')";

        /// <summary>
        /// Keeps a quote or finance application only if its customer has no sale on the same day or
        /// later, and only if its own date is at least as late as the newest activity on its
        /// opportunity. In the customer check an all-zero ContactId is replaced by the CompanyId,
        /// and the result is compared with sc.contactid.
        /// </summary>
        public const string FilterFinAppQuoteLatestActivityNoSale = @"SaleId in (
	        select s.saleid from sale s 
	        inner join salecustomer sc on s.saleid = sc.saleid	
            inner join opport opp on opp.opportid = s.opportid
	        where s.saledate between {0} and {1} and opp.CompanyId = {2}
	        and s.saledate > {3} 
	        and s.recordtype in (10,20) -- quote/finapp
	        and sc.contactid not in 
		        (select 
			        (case when sc2.ContactId = '00000000-0000-0000-0000-000000000000' then sc2.CompanyId else sc2.ContactId end)
			        from SaleCustomer sc2 
			        inner join sale s2 on s2.saleid = sc2.SaleId 
			        where Convert(date,s2.SaleDate) >= Convert(date,s.SaleDate) and s2.RecordType=0
			        ) -- ensure contact does not have a later sale or a sale on the same day
	        and s.saleid in 
		        (select top 1 latestActivity.id
		        from (
			        select top 1 saleFinAppQuote.saleid [id], saleFinAppQuote.saledate [resultstartdate]			
			        from sale saleFinAppQuote 
			        where saleFinAppQuote.saleid = s.saleid
			        union
			        select oppAct.id, oppAct.[resultstartdate]
			        from (
				        select top 1 oa.OpportActivityId [id], oa.startdate [resultstartdate] 
				        from opportactivity oa 
				        where opportid = s.opportid
				        order by oa.startdate desc) oppAct
			        ) latestActivity
		        order by [resultstartdate] desc) --ensure the finapp/quote is the latest activity
        )";

        // used to retrieve the data for the "Finance Incomplete Sale Product records"
        public const string FilterIncompleteSaleProducts = "saleid IN (SELECT SaleProduct.SaleId from SaleProduct WHERE SaleProduct.ProductClass = {0} AND WFStatusEnum = 200)";


		#endregion //Filter Expressions

		#region Constructors

		/// <summary>
		/// The parameterless constructor always initialises, the same as calling DOSale(true).
		/// </summary>
		public DOSale() : this(true)
		{
		}

		public DOSale(bool init) : base(init)
		{
            // Runs after the base constructor with the same flag, so the base state is in place
            // before this class initialises.
            this.Initialize(init);
		}
		#endregion //Constructors

		#region Overrides

		/// <summary>
		/// This is the unique identifier in which the data store
		/// uses to identify unique objects.
		/// </summary>
		public override Guid Id
		{
			// Id is an alias for SaleId. Setting either one goes through the SaleId setter and its
			// dirty marking.
			get { return this.SaleId; }
			set { this.SaleId = value; }
		}

		/// <summary>
		/// This property is a conveneince property that returns a
		/// friendly 'caption' of this object.
		/// </summary>
		public override string Caption
		{
			get 
			{
			    // if no identifier then return the the default caption for new objects
                if (RecordType == SaleRecordType.Quote)
                {
                    // A record that has never been saved has no meaningful SaleNo yet, so it gets
                    // the "new" caption instead of a number.
                    if (PersistenceStatus != ObjectPersistenceStatus.New)
                    {
                        return string.Format(StringConstants.SalesModuleWordQuoteNumber, SaleNo);
                    }
                    
                    return StringConstants.SalesModuleWordNewQuote;
                } 
                
                if (RecordType == SaleRecordType.FinanceApp)
                {
                    if (PersistenceStatus != ObjectPersistenceStatus.New)
                    {
                        return string.Format(StringConstants.IntegrationWordFinAppNumber, SaleNo);
                    }
                    
                    return StringConstants.IntegrationWordNewFinApp;
                }
                
                if (PersistenceStatus != ObjectPersistenceStatus.New)
                {
				    return string.Format(StringConstants.SalesModuleWordSaleNumber, SaleNo);
                }
                
                return StringConstants.SalesModuleWordNewSale;
                
			}
		}
		#endregion //Overrides

		#region Database Fields


		private Guid saleId = Guid.Empty;
        /// <summary>
        /// This required property corresponds to the SaleId database field.
        /// </summary>
        [DatabaseField("SaleId", IsGuid=true)]
        public Guid SaleId
		{
			get { return this.saleId; }
			set 
			{
                // Returns early when StopPersistence reports that the assignment should not be
                // persisted. The field and the dirty state are then left as they were. Every
                // database-field setter below follows this pattern.
                if (this.StopPersistence(this.saleId, value))
                {
                    return;
                }

                this.saleId = value;
				// Marks the object dirty only after the new value has been stored.
				this.SetPersistenceStatusDirty();
			}
		}



		private int saleNo = 0;
        /// <summary>
        /// This required property corresponds to the SaleNo database field.
        /// </summary>
        [DatabaseField("SaleNo")]
        public int SaleNo
		{
			get { return this.saleNo; }
			set 
			{
                if (this.StopPersistence(this.saleNo, value))
                {
                    return;
                }

                this.saleNo = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private SaleRecordType recordType = SaleRecordType.Sale;
        /// <summary>
        /// This required property corresponds to the RecordType database field.
        /// </summary>
        [DatabaseField("RecordType")]
        public SaleRecordType RecordType
		{
			get { return this.recordType; }
			set 
			{
                if (this.StopPersistence(this.recordType, value))
                {
                    return;
                }

                this.recordType = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private SaleStatus saleStatusEnum = default(SaleStatus);
        /// <summary>
        /// This required property corresponds to the SaleStatusEnum database field.
        /// </summary>
        [DatabaseField("SaleStatusEnum")]
        public SaleStatus SaleStatusEnum
		{
			get { return this.saleStatusEnum; }
			set 
			{
                if (this.StopPersistence(this.saleStatusEnum, value))
                {
                    return;
                }

                this.saleStatusEnum = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private SaleType saleTypeEnum = default(SaleType);
        /// <summary>
        /// This required property corresponds to the SaleTypeEnum database field.
        /// </summary>
        [DatabaseField("SaleTypeEnum")]
        public SaleType SaleTypeEnum
		{
			get { return this.saleTypeEnum; }
			set 
			{
                if (this.StopPersistence(this.saleTypeEnum, value))
                {
                    return;
                }

                this.saleTypeEnum = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private Guid companyId = Guid.Empty;
        /// <summary>
        /// This required property corresponds to the CompanyId database field.
        /// </summary>
        [DatabaseField("CompanyId")]
        public Guid CompanyId
		{
			get { return this.companyId; }
			set 
			{
                if (this.StopPersistence(this.companyId, value))
                {
                    return;
                }

                this.companyId = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private Guid salesPersonId = Guid.Empty;
        /// <summary>
        /// This required property corresponds to the SalesPersonId database field.
        /// </summary>
        [DatabaseField("SalesPersonId")]
        public Guid SalesPersonId
		{
			get { return this.salesPersonId; }
			set 
			{
                if (this.StopPersistence(this.salesPersonId, value))
                {
                    return;
                }

                this.salesPersonId = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private Guid busManagerId = Guid.Empty;
        /// <summary>
        /// This required property corresponds to the BusManagerId database field.
        /// </summary>
        [DatabaseField("BusManagerId")]
        public Guid BusManagerId
		{
			get { return this.busManagerId; }
			set 
			{
                if (this.StopPersistence(this.busManagerId, value))
                {
                    return;
                }

                this.busManagerId = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private DateTime saleDate = DateTime.MinValue;
        /// <summary>
        /// This required property corresponds to the SaleDate database field.
        /// </summary>
        [DatabaseField("SaleDate")]
        public DateTime SaleDate
		{
			get { return this.saleDate; }
			set 
			{
                if (this.StopPersistence(this.saleDate, value))
                {
                    return;
                }

                this.saleDate = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private DateTime accDate = DateTime.MinValue;
        /// <summary>
        /// This required property corresponds to the AccDate database field.
        /// </summary>
        [DatabaseField("AccDate")]
        public DateTime AccDate
		{
			get { return this.accDate; }
			set 
			{
                if (this.StopPersistence(this.accDate, value))
                {
                    return;
                }

                this.accDate = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private Guid referralMethodId = Guid.Empty;
        /// <summary>
        /// This required property corresponds to the ReferralMethodId database field.
        /// </summary>
        [DatabaseField("ReferralMethodId")]
        public Guid ReferralMethodId
		{
			get { return this.referralMethodId; }
			set 
			{
                if (this.StopPersistence(this.referralMethodId, value))
                {
                    return;
                }

                this.referralMethodId = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private DateTime settleDate = DateTime.MinValue;
        /// <summary>
        /// This required property corresponds to the SettleDate database field.
        /// </summary>
        [DatabaseField("SettleDate")]
        public DateTime SettleDate
		{
			get { return this.settleDate; }
			set 
			{
                if (this.StopPersistence(this.settleDate, value))
                {
                    return;
                }

                this.settleDate = value;
				this.SetPersistenceStatusDirty();
			}
		}

        private int profitMode = 0;
        /// <summary>
        /// This required property corresponds to the ProfitMode database field.
        /// </summary>
        [DatabaseField("ProfitMode")]
        public int ProfitMode
        {
            get { return this.profitMode; }
            set
            {
                if (this.StopPersistence(this.profitMode, value))
                {
                    return;
                }

                this.profitMode = value;
                this.SetPersistenceStatusDirty();
            }
        }

        private int moneyOutMode = 0;
        /// <summary>
        /// This required property corresponds to the MoneyOutMode database field.
        /// </summary>
        [DatabaseField("MoneyOutMode")]
        public int MoneyOutMode
        {
            get { return this.moneyOutMode; }
            set
            {
                if (this.StopPersistence(this.moneyOutMode, value))
                {
                    return;
                }

                this.moneyOutMode = value;
                this.SetPersistenceStatusDirty();
            }
        }

        private Guid opportId = Guid.Empty;
        /// <summary>
        /// This required property corresponds to the OpportId database field.
        /// </summary>
        [DatabaseField("OpportId")]
        public Guid OpportId
		{
			get { return this.opportId; }
			set 
			{
                if (this.StopPersistence(this.opportId, value))
                {
                    return;
                }

                this.opportId = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private decimal comBonus = decimal.Zero;
        /// <summary>
        /// This required property corresponds to the ComBonus database field.
        /// </summary>
        [DatabaseField("ComBonus")]
        public decimal ComBonus
		{
			get { return this.comBonus; }
			set 
			{
                if (this.StopPersistence(this.comBonus, value))
                {
                    return;
                }

                this.comBonus = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private string vehicleCustomer = String.Empty;
        /// <summary>
        /// This required property corresponds to the VehicleCustomer database field.
        /// </summary>
        [DatabaseField("VehicleCustomer")]
        public string VehicleCustomer
		{
			get { return this.vehicleCustomer; }
			set 
			{
                if (this.StopPersistence(this.vehicleCustomer, value))
                {
                    return;
                }

                this.vehicleCustomer = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private string vehicleSale = String.Empty;
        /// <summary>
        /// This required property corresponds to the VehicleSale database field.
        /// </summary>
        [DatabaseField("VehicleSale")]
        public string VehicleSale
		{
			get { return this.vehicleSale; }
			set 
			{
                if (this.StopPersistence(this.vehicleSale, value))
                {
                    return;
                }

                this.vehicleSale = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private string vehiclePurchase = String.Empty;
        /// <summary>
        /// This required property corresponds to the VehiclePurchase database field.
        /// </summary>
        [DatabaseField("VehiclePurchase")]
        public string VehiclePurchase
		{
			get { return this.vehiclePurchase; }
			set 
			{
                if (this.StopPersistence(this.vehiclePurchase, value))
                {
                    return;
                }

                this.vehiclePurchase = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private bool insDealer = false;
        /// <summary>
        /// This required property corresponds to the InsDealer database field.
        /// </summary>
        [DatabaseField("InsDealer")]
        public bool InsDealer
		{
			get { return this.insDealer; }
			set 
			{
                if (this.StopPersistence(this.insDealer, value))
                {
                    return;
                }

                this.insDealer = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private Guid insCompanyId = Guid.Empty;
        /// <summary>
        /// This required property corresponds to the InsCompanyId database field.
        /// </summary>
        [DatabaseField("InsCompanyId")]
        public Guid InsCompanyId
		{
			get { return this.insCompanyId; }
			set 
			{
                if (this.StopPersistence(this.insCompanyId, value))
                {
                    return;
                }

                this.insCompanyId = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private string insBranch = String.Empty;
        /// <summary>
        /// This required property corresponds to the InsBranch database field.
        /// </summary>
        [DatabaseField("InsBranch")]
        public string InsBranch
		{
			get { return this.insBranch; }
			set 
			{
                if (this.StopPersistence(this.insBranch, value))
                {
                    return;
                }

                this.insBranch = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private string insPolicyDesc = String.Empty;
        /// <summary>
        /// This required property corresponds to the InsPolicyDesc database field.
        /// </summary>
        [DatabaseField("InsPolicyDesc")]
        public string InsPolicyDesc
		{
			get { return this.insPolicyDesc; }
			set 
			{
                if (this.StopPersistence(this.insPolicyDesc, value))
                {
                    return;
                }

                this.insPolicyDesc = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private string insCoverDesc = String.Empty;
        /// <summary>
        /// This required property corresponds to the InsCoverDesc database field.
        /// </summary>
        [DatabaseField("InsCoverDesc")]
        public string InsCoverDesc
		{
			get { return this.insCoverDesc; }
			set 
			{
                if (this.StopPersistence(this.insCoverDesc, value))
                {
                    return;
                }

                this.insCoverDesc = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private DateTime insExpiryDate = DateTime.MinValue;
        /// <summary>
        /// This required property corresponds to the InsExpiryDate database field.
        /// </summary>
        [DatabaseField("InsExpiryDate")]
        public DateTime InsExpiryDate
		{
			get { return this.insExpiryDate; }
			set 
			{
                if (this.StopPersistence(this.insExpiryDate, value))
                {
                    return;
                }

                this.insExpiryDate = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private decimal payment1Amount = decimal.Zero;
        /// <summary>
        /// This required property corresponds to the Payment1Amount database field.
        /// </summary>
        [DatabaseField("Payment1Amount")]
        public decimal Payment1Amount
		{
			get { return this.payment1Amount; }
			set 
			{
                if (this.StopPersistence(this.payment1Amount, value))
                {
                    return;
                }

                this.payment1Amount = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private decimal payment2Amount = decimal.Zero;
        /// <summary>
        /// This required property corresponds to the Payment2Amount database field.
        /// </summary>
        [DatabaseField("Payment2Amount")]
        public decimal Payment2Amount
		{
			get { return this.payment2Amount; }
			set 
			{
                if (this.StopPersistence(this.payment2Amount, value))
                {
                    return;
                }

                this.payment2Amount = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private decimal payment3Amount = decimal.Zero;
        /// <summary>
        /// This required property corresponds to the Payment3Amount database field.
        /// </summary>
        [DatabaseField("Payment3Amount")]
        public decimal Payment3Amount
		{
			get { return this.payment3Amount; }
			set 
			{
                if (this.StopPersistence(this.payment3Amount, value))
                {
                    return;
                }

                this.payment3Amount = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private decimal payment4Amount = decimal.Zero;
        /// <summary>
        /// This required property corresponds to the Payment4Amount database field.
        /// </summary>
        [DatabaseField("Payment4Amount")]
        public decimal Payment4Amount
		{
			get { return this.payment4Amount; }
			set 
			{
                if (this.StopPersistence(this.payment4Amount, value))
                {
                    return;
                }

                this.payment4Amount = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private SaleDeliveryStatus delStatusEnum = SaleDeliveryStatus.Undelivered;
        /// <summary>
        /// This required property corresponds to the DelStatusEnum database field.
        /// </summary>
        [DatabaseField("DelStatusEnum")]
        public SaleDeliveryStatus DelStatusEnum
		{
			get { return this.delStatusEnum; }
			set 
			{
                if (this.StopPersistence(this.delStatusEnum, value))
                {
                    return;
                }

                this.delStatusEnum = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private string delItems = String.Empty;
        /// <summary>
        /// This required property corresponds to the DelItems database field.
        /// </summary>
        [DatabaseField("DelItems")]
        public string DelItems
		{
			get { return this.delItems; }
			set 
			{
                if (this.StopPersistence(this.delItems, value))
                {
                    return;
                }

                this.delItems = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private string delComment = String.Empty;
        /// <summary>
        /// This required property corresponds to the DelComment database field.
        /// </summary>
        [DatabaseField("DelComment")]
        public string DelComment
		{
			get { return this.delComment; }
			set 
			{
                if (this.StopPersistence(this.delComment, value))
                {
                    return;
                }

                this.delComment = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private Guid delStartBy = Guid.Empty;
        /// <summary>
        /// This required property corresponds to the DelStartBy database field.
        /// </summary>
        [DatabaseField("DelStartBy")]
        public Guid DelStartBy
		{
			get { return this.delStartBy; }
			set 
			{
                if (this.StopPersistence(this.delStartBy, value))
                {
                    return;
                }

                this.delStartBy = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private DateTime delStartDate = DateTime.MinValue;
        /// <summary>
        /// This required property corresponds to the DelStartDate database field.
        /// </summary>
        [DatabaseField("DelStartDate")]
        public DateTime DelStartDate
		{
			get { return this.delStartDate; }
			set 
			{
                if (this.StopPersistence(this.delStartDate, value))
                {
                    return;
                }

                this.delStartDate = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private Guid delEndBy = Guid.Empty;
        /// <summary>
        /// This required property corresponds to the DelEndBy database field.
        /// </summary>
        [DatabaseField("DelEndBy")]
        public Guid DelEndBy
		{
			get { return this.delEndBy; }
			set 
			{
                if (this.StopPersistence(this.delEndBy, value))
                {
                    return;
                }

                this.delEndBy = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private DateTime delEndDate = DateTime.MinValue;
        /// <summary>
        /// This required property corresponds to the DelEndDate database field.
        /// </summary>
        [DatabaseField("DelEndDate")]
        public DateTime DelEndDate
		{
			get { return this.delEndDate; }
			set 
			{
                if (this.StopPersistence(this.delEndDate, value))
                {
                    return;
                }

                this.delEndDate = value;
				this.SetPersistenceStatusDirty();
			}
		}



		private bool uninvitedDirectSale = false;
        /// <summary>
        /// This required property corresponds to the UninvitedDirectSale database field.
        /// </summary>
        [DatabaseField("UninvitedDirectSale")]
        public bool UninvitedDirectSale
		{
			get { return this.uninvitedDirectSale; }
			set 
			{
                if (this.StopPersistence(this.uninvitedDirectSale, value))
                {
                    return;
                }

                this.uninvitedDirectSale = value;
				this.SetPersistenceStatusDirty();
			}
		}


		private WorkflowStatus workflowStatusEnum = WorkflowStatus.None;
		/// <summary>
		/// This required property corresponds to the WorkflowStatusEnum database field.
		/// </summary>
		[DatabaseField("WFStatusEnum")]
		public WorkflowStatus WorkflowStatusEnum
		{
			get { return this.workflowStatusEnum; }
			set 
			{
			    if (this.StopPersistence(this.workflowStatusEnum, value))
			    {
			        return;
			    }

			    this.workflowStatusEnum = value;
				this.SetPersistenceStatusDirty();
			}
		}

		private WorkflowStatus financeWorkflowStatusEnum = WorkflowStatus.None;
		/// <summary>
		/// This required property corresponds to the FinanceWFStatusEnum database field.
		/// </summary>
		[DatabaseField("FinanceWFStatusEnum")]
		public WorkflowStatus FinanceWorkflowStatusEnum
		{
			get { return this.financeWorkflowStatusEnum; }
			set 
			{
			    if (this.StopPersistence(this.financeWorkflowStatusEnum, value))
			    {
			        return;
			    }

			    this.financeWorkflowStatusEnum = value;
				this.SetPersistenceStatusDirty();
			}
		}
		
        private DocumentSignatureWorkflowStatus signingStatusEnum = DocumentSignatureWorkflowStatus.Unknown;
		/// <summary>
		/// This required property corresponds to the signingStatusEnum database field.
		/// </summary>
		[DatabaseField("SigningStatusEnum")]
		public DocumentSignatureWorkflowStatus SigningStatusEnum
		{
            get { return this.signingStatusEnum; }
			set 
			{
			    if (this.StopPersistence(this.signingStatusEnum, value))
			    {
			        return;
			    }

                this.signingStatusEnum = value;
				this.SetPersistenceStatusDirty();
			}
		}

		private string customField1 = String.Empty;
		/// <summary>
		/// This required property corresponds to the CustomField1 database field.
		/// </summary>
		[DatabaseField("CustomField1")]
		public string CustomField1
		{
			get { return this.customField1; }
			set 
			{
				if (this.StopPersistence(this.customField1, value))
				{
					return;
				}

			    this.customField1 = value;
				this.SetPersistenceStatusDirty();
			}
		}

		private string customField2 = String.Empty;
		/// <summary>
		/// This required property corresponds to the CustomField2 database field.
		/// </summary>
		[DatabaseField("CustomField2")]
		public string CustomField2
		{
			get { return this.customField2; }
			set 
			{
				if (this.StopPersistence(this.customField2, value))
				{
					return;
				}

			    this.customField2 = value;
				this.SetPersistenceStatusDirty();
			}
		}

		private string customField3 = String.Empty;
		/// <summary>
		/// This required property corresponds to the CustomField3 database field.
		/// </summary>
		[DatabaseField("CustomField3")]
		public string CustomField3
		{
			get { return this.customField3; }
			set 
			{
				if (this.StopPersistence(this.customField3, value))
				{
					return;
				}

			    this.customField3 = value;
				this.SetPersistenceStatusDirty();
			}
		}

		private string customField4 = String.Empty;
		/// <summary>
		/// This required property corresponds to the CustomField4 database field.
		/// </summary>
		[DatabaseField("CustomField4")]
		public string CustomField4
		{
			get { return this.customField4; }
			set 
			{
				if (this.StopPersistence(this.customField4, value))
				{
					return;
				}

			    this.customField4 = value;
				this.SetPersistenceStatusDirty();
			}
		}

		private string customField5 = String.Empty;
		/// <summary>
		/// This required property corresponds to the CustomField5 database field.
		/// </summary>
		[DatabaseField("CustomField5")]
		public string CustomField5
		{
			get { return this.customField5; }
			set 
			{
				if (this.StopPersistence(this.customField5, value))
				{
					return;
				}

			    this.customField5 = value;
				this.SetPersistenceStatusDirty();
			}
		}

		private string customField6 = String.Empty;
		/// <summary>
		/// This required property corresponds to the CustomField6 database field.
		/// </summary>
		[DatabaseField("CustomField6")]
		public string CustomField6
		{
			get { return this.customField6; }
			set 
			{
				if (this.StopPersistence(this.customField6, value))
				{
					return;
				}

			    this.customField6 = value;
				this.SetPersistenceStatusDirty();
			}
		}

		private string customField7 = String.Empty;
		/// <summary>
		/// This required property corresponds to the CustomField7 database field.
		/// </summary>
		[DatabaseField("CustomField7")]
		public string CustomField7
		{
			get { return this.customField7; }
			set 
			{
				if (this.StopPersistence(this.customField7, value))
				{
					return;
				}

			    this.customField7 = value;
				this.SetPersistenceStatusDirty();
			}
		}

		private string customField8 = String.Empty;
		/// <summary>
		/// This required property corresponds to the CustomField8 database field.
		/// </summary>
		[DatabaseField("CustomField8")]
		public string CustomField8
		{
			get { return this.customField8; }
			set 
			{
				if (this.StopPersistence(this.customField8, value))
				{
					return;
				}

			    this.customField8 = value;
				this.SetPersistenceStatusDirty();
			}
		}

		private string customField9 = String.Empty;
		/// <summary>
		/// This required property corresponds to the CustomField9 database field.
		/// </summary>
		[DatabaseField("CustomField9")]
		public string CustomField9
		{
			get { return this.customField9; }
			set 
			{
				if (this.StopPersistence(this.customField9, value))
				{
					return;
				}

			    this.customField9 = value;
				this.SetPersistenceStatusDirty();
			}
		}

		private string customField10 = String.Empty;
		/// <summary>
		/// This required property corresponds to the CustomField10 database field.
		/// </summary>
		[DatabaseField("CustomField10")]
		public string CustomField10
		{
			get { return this.customField10; }
			set 
			{
				if (this.StopPersistence(this.customField10, value))
				{
					return;
				}

			    this.customField10 = value;
				this.SetPersistenceStatusDirty();
			}
		}

		private string customField11 = String.Empty;
		/// <summary>
		/// This required property corresponds to the CustomField11 database field.
		/// </summary>
		[DatabaseField("CustomField11")]
		public string CustomField11
		{
			get { return this.customField11; }
			set 
			{
				if (this.StopPersistence(this.customField11, value))
				{
					return;
				}

			    this.customField11 = value;
				this.SetPersistenceStatusDirty();
			}
		}

		private string customField12 = String.Empty;
		/// <summary>
		/// This required property corresponds to the CustomField12 database field.
		/// </summary>
		[DatabaseField("CustomField12")]
		public string CustomField12
		{
			get { return this.customField12; }
			set 
			{
				if (this.StopPersistence(this.customField12, value))
				{
					return;
				}

			    this.customField12 = value;
				this.SetPersistenceStatusDirty();
			}
		}

		private Guid externalSystemId = Guid.Empty;
		/// <summary>
		/// This required property corresponds to the ExternalSystemId database field.
		/// </summary>
		[DatabaseField("ExternalSystemId")]
		public Guid ExternalSystemId
		{
			get { return this.externalSystemId; }
			set 
			{
				if (this.StopPersistence(this.externalSystemId, value))
				{
					return;
				}

			    this.externalSystemId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		private Guid externalSystemStatusId = Guid.Empty;
		/// <summary>
		/// This required property corresponds to the ExternalSystemStatusId database field.
		/// </summary>
		[DatabaseField("ExternalSystemStatusId")]
		public Guid ExternalSystemStatusId
		{
			get { return this.externalSystemStatusId; }
			set 
			{
				if (this.StopPersistence(this.externalSystemStatusId, value))
				{
					return;
				}

			    this.externalSystemStatusId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		private string friendlyExternalSystemId = String.Empty;
		/// <summary>
		/// This required property corresponds to the FriendlyExternalSystemId database field.
		/// </summary>
		[DatabaseField("FriendlyExternalSystemId")]
		public string FriendlyExternalSystemId
		{
			get { return this.friendlyExternalSystemId; }
			set 
			{
				if (this.StopPersistence(this.friendlyExternalSystemId, value))
				{
					return;
				}

			    this.friendlyExternalSystemId = value;
				this.SetPersistenceStatusDirty();
			}
		}

        private ExtenSpecKey externalSystemProviderType = ExtenSpecKey.Default;
        /// <summary>
        /// This required property corresponds to the ExternalSystemProviderType database field.
        /// </summary>
        [DatabaseField("ExternalSystemProviderType")]
        public ExtenSpecKey ExternalSystemProviderType
        {
            get { return this.externalSystemProviderType; }
            set
            {
                if (this.StopPersistence(this.externalSystemProviderType, value))
                {
                    return;
                }

                this.externalSystemProviderType = value;
                this.SetPersistenceStatusDirty();
            }
        }
		

		#endregion //Database Fields

		#region Helper Properties

        public DateTime SaleDay
        {
            // Drops the time part of SaleDate, so sales on the same calendar day compare equal.
            get { return this.SaleDate.Date; }
        }

		#endregion //Helper Properties

		#region Child Objects

		private DOContactBase company = null;
	    /// <summary>
	    /// Gets or sets the DOContact child object.
	    /// </summary>
		public DOContactBase Company
        {
            get { return this.company; }
            set { this.company = value; }
        }

        public string CompanyCaption
        {
            get { 
                // Empty when no company is loaded. The same null-to-empty rule applies to every
                // caption and reference property below.
                if (this.Company != null)
                {
                    return this.Company.Caption;
                }

                return string.Empty;
            }
        }

		private DOContact salesPerson = null;
	    /// <summary>
	    /// Gets or sets the DOContact child object.
	    /// </summary>
		public DOContact SalesPerson
        {
            get { return this.salesPerson; }
            set { this.salesPerson = value; }
        }

		public string SalesPersonCaption
        {
            get { 
                if (this.SalesPerson == null)
                {
                    return string.Empty;
                }

                return this.SalesPerson.Caption;
            }
        }

		public string SalesPersonReference
        {
            get { 
                if (this.SalesPerson == null)
                {
                    return string.Empty;
                }

                return this.SalesPerson.Reference;
            }
        }

		private DOContact busManager = null;
	    /// <summary>
	    /// Gets or sets the DOContact child object.
	    /// </summary>
		public DOContact BusManager
        {
            get { return this.busManager; }
            set { this.busManager = value; }
        }

		public string BusManagerCaption
        {
            get { 
                if (this.BusManager == null)
                {
                    return string.Empty;
                }

                return this.BusManager.Caption;
            }
        }

		private DOContactBase deliveryStartBy = null;
	    /// <summary>
	    /// Gets or sets the DOContact child object.
	    /// </summary>
		public DOContactBase DeliveryStartBy
        {
            get { return this.deliveryStartBy; }
            set { this.deliveryStartBy = value; }
        }

	    public string DeliveryStartByReference
	    {
	        get
	        {
	            if (this.DeliveryStartBy == null)
	            {
	                return string.Empty;
	            }

	            return DeliveryStartBy.Reference;
	        }
	    }

        public string DeliveryStartByCaption
        {
            get { 
                if (this.DeliveryStartBy == null)
                {
                    return string.Empty;
                }

                return this.DeliveryStartBy.Caption;
            }
        }

        private DOContactBase deliveryEndBy = null;
	    /// <summary>
	    /// Gets or sets the DOContact child object.
	    /// </summary>
		public DOContactBase DeliveryEndBy
        {
            get { return this.deliveryEndBy; }
            set { this.deliveryEndBy = value; }
        }

        public string DeliveryEndByReference
        {
            get
            {
                if (this.DeliveryEndBy == null)
                {
                    return string.Empty;
                }

                return this.DeliveryEndBy.Reference;
            }
        }

        public string DeliveryEndByCaption
        {
            get { 
                if (this.DeliveryEndBy == null)
                {
                    return string.Empty;
                }

                return this.DeliveryEndBy.Caption;
            }
        }

		/// <summary>
		/// The ReflectionHint Copy flag is set on the child collections and on SaleFinance, but not
		/// on the single lookup references such as Company or SaleStatus.
		/// </summary>
		private DOBaseCollection saleVehicles = null;
	    /// <summary>
	    /// Gets or sets the DOSaleVehicle child object.
	    /// </summary>
		[ReflectionHint(Copy=true)]
		public DOBaseCollection SaleVehicles
        {
            get 
            {
                // Created on first read, so callers never see null. Assigning null resets the
                // collection, and the next read creates an empty one.
                if (this.saleVehicles == null)
                {
                    this.saleVehicles = new DOBaseCollection();
                }

                return this.saleVehicles;
            }
            set { this.saleVehicles = value; }
        }

	    #region Sale Vehicle Helper Properties

        public bool SaleVehiclesContains(Guid vehicleId)
        {
            foreach (DOSaleVehicle saleVehicle in this.SaleVehicles)
            {
                if (saleVehicle.VehicleId == vehicleId)
                {
                    return true;
                }
            }
            return false;
        }

        public DOBaseCollection SaleVehicleSaleCol
        {
            get
            {
                // Builds a new filtered collection on every access. Adding to it does not add to
                // SaleVehicles, and repeated reads repeat the scan.
                DOBaseCollection saleVehicles = new DOBaseCollection();
                foreach (DOSaleVehicle saleVehicle in this.SaleVehicles)
                {
                    if (saleVehicle.SaleVehicleType == SaleVehicleType.Sale)
                    {
                        saleVehicles.Add(saleVehicle);
                    }
                }
                return saleVehicles;
            }
        }

        public DOVehicle PrimarySaleVehicle
        {
            get
            {
                // Entry 0 in the filtered sale-vehicle list is the primary vehicle, so the order
                // of SaleVehicles decides which vehicle is primary.
                if (this.SaleVehicleSaleCol.Count > 0)
                {
                    return ((DOSaleVehicle) SaleVehicleSaleCol[0]).Vehicle;
                }
                return null;
            }
        }

        public DOVehicle SecondarySaleVehicle
        {
            get
            {
                // Needs at least two sale-type vehicles; with one or none this returns null.
                if (this.SaleVehicleSaleCol.Count > 1)
                {
                    return ((DOSaleVehicle)SaleVehicleSaleCol[1]).Vehicle;
                }
                return null;
            }
        }

        public DOBaseCollection SaleVehiclePurchaseCol
        {
            get
            {
                DOBaseCollection saleVehicles = new DOBaseCollection();
                foreach (DOSaleVehicle saleVehicle in this.SaleVehicles)
                {
                    if (saleVehicle.SaleVehicleType == SaleVehicleType.Purchase)
                    {
                        saleVehicles.Add(saleVehicle);
                    }
                }
                return saleVehicles;
            }
        }

        #endregion

        private DOBaseCollection removedVehicles = null;
        /// <summary>
        /// There is no setter, so the list can only be filled through the returned collection. It
        /// is created empty on first read.
        /// </summary>
        public DOBaseCollection RemovedVehicles
        {
            get
            {
                if (this.removedVehicles == null)
                {
                    this.removedVehicles = new DOBaseCollection();
                }

                return this.removedVehicles;
            }
        }

		private DOBaseCollection saleCustomers = null;
	    /// <summary>
	    /// Gets or sets the DOSaleCustomer child object.
	    /// </summary>
		[ReflectionHint(Copy=true)]
		public DOBaseCollection SaleCustomers
        {
            get 
            {
                if (this.saleCustomers == null)
                {
                    this.saleCustomers = new DOBaseCollection();
                }

                return this.saleCustomers;
            }
            set { this.saleCustomers = value; }
        }
        
        #region Sale Customer Helper Properties

        public bool SaleCustomersContains(Guid customerId)
        {
            foreach (DOSaleCustomer saleCustomer in this.SaleCustomers)
            {
                // A single id is matched against both CompanyId and ContactId, so either kind of
                // customer is found.
                if (saleCustomer.CompanyId == customerId || saleCustomer.ContactId == customerId)
                {
                    return true;
                }
            }
            return false;
        }

        public DOSaleCustomer PrimarySaleCustomer
        {
            get
            {
                // The first SaleCustomers entry is the primary customer, so the collection order
                // matters.
                if (this.SaleCustomers.Count > 0)
                {
                    return ((DOSaleCustomer) SaleCustomers[0]);
                }
                return null;
            }
        }

        public DOContactBase PrimaryCustomer
        {
            get
            {
                if (this.PrimarySaleCustomer != null)
                {
                    return this.PrimarySaleCustomer.Customer;
                }
                return null;
            }
        }

        public DOSaleCustomer SecondarySaleCustomer
        {
            get
            {
                if (this.SaleCustomers.Count > 1)
                {
                    return ((DOSaleCustomer) SaleCustomers[1]);
                }
                return null;
            }
        }

        public DOContactBase SecondaryCustomer
        {
            get
            {
                if (this.SecondarySaleCustomer != null)
                {
                    return this.SecondarySaleCustomer.Customer;
                }
                return null;
            }
        }

        public string ExportCaption
        {
            // The word constant and the number are joined with no separator added here.
            get { return StringConstants.SalesModuleWordSale + this.SaleNo.ToString(); }
        }

        #endregion


		private DOLookupInternal saleStatus = null;
	    /// <summary>
	    /// Gets or sets the DOLookupInternal child object.
	    /// </summary>
		public DOLookupInternal SaleStatus
        {
            get { return this.saleStatus; }
            set { this.saleStatus = value; }
        }

        public string SaleStatusCaption
        {
            get { 
                if (this.SaleStatus == null)
                {
                    return string.Empty;
                }

                return this.SaleStatus.Caption;
            }
        }

		private DOLookupInternal saleType = null;
	    /// <summary>
	    /// Gets or sets the DOLookupInternal child object.
	    /// </summary>
		public DOLookupInternal SaleType
        {
            get { return this.saleType; }
            set { this.saleType = value; }
        }

        public string SaleTypeCaption
        {
            get { 
                if (this.SaleType == null)
                {
                    return string.Empty;
                }

                return this.SaleType.Caption;
            }
        }

		private DOLookupInternal deliveryStatus = null;
	    /// <summary>
	    /// Gets or sets the DOLookupInternal child object.
	    /// </summary>
		public DOLookupInternal DeliveryStatus
        {
            get { return this.deliveryStatus; }
            set { this.deliveryStatus = value; }
        }

        public string DeliveryStatusCaption
        {
            get { 
                if (this.DeliveryStatus == null)
                {
                    return string.Empty;
                }

                return this.DeliveryStatus.Caption;
            }
        }

		private DOLookupExternal referralMethod = null;
	    /// <summary>
	    /// Gets or sets the DOLookupExternal child object.
	    /// </summary>
		public DOLookupExternal ReferralMethod
        {
            get { return this.referralMethod; }
            set { this.referralMethod = value; }
        }

        public string ReferralMethodCaption
        {
            get { 
                if (this.ReferralMethod == null)
                {
                    return string.Empty;
                }

                return this.ReferralMethod.Caption;
            }
        }

		private DOLookupExternal externalSystemStatus = null;
	    /// <summary>
	    /// Gets or sets the DOLookupExternal child object.
	    /// </summary>
		public DOLookupExternal ExternalSystemStatus
        {
            get { return this.externalSystemStatus; }
            set { this.externalSystemStatus = value; }
        }

        public string ExternalSystemStatusCaption
        {
            get { 
                if (this.ExternalSystemStatus == null)
                {
                    return string.Empty;
                }

                return this.ExternalSystemStatus.Caption;
            }
        }

        private DOBaseCollection saleProducts = null;
	    /// <summary>
	    /// Gets or sets the DOSaleProduct child object.
	    /// </summary>
		[ReflectionHint(Copy=true)]
		public DOBaseCollection SaleProducts
        {
            get 
            {
                if (this.saleProducts == null)
                {
                    this.saleProducts = new DOBaseCollection();
                }

                return this.saleProducts;
            }
            set { this.saleProducts = value; }
        }

		/// <summary>
		/// The sale's most recently created product of the class, or null when it has none.
		/// </summary>
		public DOSaleProduct GetLatestSaleProduct(ProductClass productClass)
		{
			DOSaleProduct latest = null;
			foreach (DOSaleProduct saleProduct in this.SaleProducts)
			{
				if (saleProduct.ProductClass == productClass && (latest == null || saleProduct.CreatedDate > latest.CreatedDate))
					latest = saleProduct;
			}
			return latest;
		}

        #region Sale Product Helper Properties

        public DOSaleProduct GetSaleProduct(ProductClass productClass)
        {
            // Returns the first match only. Use GetSaleProducts when more than one product of a
            // class may exist.
            foreach (DOSaleProduct saleProduct in this.SaleProducts)
            {
                if (saleProduct.ProductClass == productClass)
                {
                    return saleProduct;
                }
            }
            return null;
        }

        /// <summary>
        /// A vehicle-specific lookup; products are matched on both class and VehicleId.
        /// </summary>
        public DOSaleProduct GetSaleProduct(ProductClass productClass, Guid vehicleId)
        {
            foreach (DOSaleProduct saleProduct in this.SaleProducts)
            {
                if ((saleProduct.ProductClass == productClass) && (saleProduct.VehicleId == vehicleId))
                {
                    return saleProduct;
                }
            }
            return null;
        }

        public DOBaseCollection GetSaleProducts(ProductClass productClass)
        {
            DOBaseCollection saleProducts = new DOBaseCollection();
            foreach (DOSaleProduct saleProduct in this.SaleProducts)
            {
                if (saleProduct.ProductClass == productClass)
                {
                    saleProducts.Add(saleProduct);
                }
            }
            return saleProducts;
        }

        public DOBaseCollection GetSaleProducts(ProductClass productClass, Guid vehicleId)
        {
            DOBaseCollection saleProducts = new DOBaseCollection();
            foreach (DOSaleProduct saleProduct in this.SaleProducts)
            {
                if ((saleProduct.ProductClass == productClass) && (saleProduct.VehicleId == vehicleId))
                {
                    saleProducts.Add(saleProduct);
                }
            }
            return saleProducts;
        }

        /// <summary>
        /// Adds a sale product to the collection - ensuring that the limits are respected
        /// for 1-off products e.g. SA Payment Protection and SA Total Protection which can 
        /// only exist once per sale.
        /// </summary>
        /// <param name="saleProduct"></param>
        public void AddSaleProduct(DOSaleProduct saleProduct)
        { 
            // Products with ProductClass.Default skip both checks and are always appended, so they
            // may repeat.
            if (saleProduct.ProductClass != ProductClass.General)
            {
                // Payment and equity insurance are limited per sale regardless of vehicle, so the
                // lookup ignores VehicleId.
                if (saleProduct.ProductClass == ProductClass.PaymentInsurance ||
                    saleProduct.ProductClass == ProductClass.EquityInsurance)
                {
                    // if it's GAP or DIFF and the product exists, remove it first
                    DOBaseCollection saleProducts = this.GetSaleProducts(saleProduct.ProductClass);
                    if ((saleProducts != null) && (saleProducts.Count > 0))
                    {
                        SaleProducts.Remove(saleProducts);
                    }
                } 
                else if ((saleProduct.ProductClass == ProductClass.VehicleRegistration) ||
                    (saleProduct.ProductClass == ProductClass.VehicleInsurance) || 
                    (saleProduct.ProductClass == ProductClass.BreakdownInsurance) || 
                    (saleProduct.ProductClass == ProductClass.VehicleServicePlan) ||
                    (saleProduct.ProductClass == ProductClass.CleanVehicleFee) ||
                    (saleProduct.ProductClass == ProductClass.VehicleTyreStewardshipFee))
                {
                    // if it's a vehicle-based product then check there is not already an existing product
                    // for the same vehicle of the same product class e.g. Registration for "Kia" 
                    // cannot exist twice
                    DOBaseCollection saleProducts = this.GetSaleProducts(saleProduct.ProductClass, saleProduct.VehicleId);
                    if ((saleProducts != null) && (saleProducts.Count > 0))
                    {
                        SaleProducts.Remove(saleProducts);
                    }
                }
            }

            // The new product is appended in every branch, after any lookup-and-remove step.
            SaleProducts.Add(saleProduct);
        }

        /// <summary>
        /// Removes the sale products for the aggregrated vehicle ids (e.g. when removing a vehicle)
        /// </summary>
        /// <param name="saleVehicles"></param>
        public void RemoveSaleProducts(DOBaseCollection saleVehicles)
        {
            // Products are removed per vehicle. An empty collection does nothing, and a null
            // collection throws when enumerated.
            foreach (DOSaleVehicle saleVehicle in saleVehicles)
            {
                RemoveSaleProduct(saleVehicle);
            }
        }

        /// <summary>
        /// Removes the sale products associated with a sale vehicle
        /// </summary>
        /// <param name="saleVehicle"></param>
        public void RemoveSaleProduct(DOSaleVehicle saleVehicle)
        {
            // Walks the list backwards so that removing an item does not shift the items still to
            // be visited. A forward loop would skip the element that follows each removal.
            for (int i = SaleProducts.Count - 1; i >= 0; i--)
            {
                DOSaleProduct saleProduct = (DOSaleProduct) SaleProducts[i];
                // Every product whose VehicleId matches is removed. This includes products that
                // share an empty VehicleId when the sale vehicle's id is also empty.
                if (saleProduct.VehicleId == saleVehicle.VehicleId)
                {
                    this.SaleProducts.Remove(saleProduct);
                }
            }            
        }

        #endregion

        private DOBaseCollection salePayments = null;
	    /// <summary>
	    /// Gets or sets the DOSalePayment child object.
	    /// </summary>
		[ReflectionHint(Copy=true)]
		public DOBaseCollection SalePayments
        {
            get 
            {
                if (this.salePayments == null)
                {
                    this.salePayments = new DOBaseCollection();
                }

                return this.salePayments;
            }
            set { this.salePayments = value; }
        }

        #region Sale Payment Helper Properties

        public decimal SalePaymentsTotalAmount
        {
            get
            {
                decimal amount = decimal.Zero;
                // The sum over SalePayments; an empty collection gives zero.
                foreach (DOSalePayment payment in this.SalePayments)
                {
                    amount += payment.PaymentAmount;
                }
                return amount;
            }
        }
        #endregion

		private DOSaleFinance saleFinance = null;
	    /// <summary>
	    /// Gets or sets the DOSaleFinance child object.
	    /// </summary>
		[ReflectionHint(Copy=true)]
		public DOSaleFinance SaleFinance
        {
            get { return this.saleFinance; }
            set { this.saleFinance = value; }
        }

        public bool IsAwaitingTermSheetOrSubsequent(DorsaFenApplicationStatusType currentStatus)
        {
            bool isAwaitingTermSheetOrSubsequent = false;

            // Only the listed early or closed statuses give false. Any other value, including
            // statuses added to the enum later, is treated as at or past awaiting term sheet.
            switch (currentStatus)
            {
                case DorsaFenApplicationStatusType.ConvertedToSale:
                case DorsaFenApplicationStatusType.AwaitingCustomerApplication:
                case DorsaFenApplicationStatusType.AwaitingDealerApplication:
                case DorsaFenApplicationStatusType.New:
                case DorsaFenApplicationStatusType.Referred:
                case DorsaFenApplicationStatusType.Withdrawn:
                case DorsaFenApplicationStatusType.Declined:
                    break;
                default:
                    // all later than "Awaiting Term sheet" are processed here
                    isAwaitingTermSheetOrSubsequent = true;
                    break;
            }
            return isAwaitingTermSheetOrSubsequent;
        }

        public bool IsTermSheetConfirmedOrSubsequent(DorsaFenApplicationStatusType currentStatus)
        {
            bool isTermSheetConfirmedOrSubsequent = false;

            // Compared with IsAwaitingTermSheetOrSubsequent, this also excludes
            // ReferredWithDealer, AwaitingTermSheet and AssessingOfferConditions. Any unlisted
            // status counts as term sheet confirmed or later.
            switch (currentStatus)
            {
                case DorsaFenApplicationStatusType.ConvertedToSale:
                case DorsaFenApplicationStatusType.AwaitingCustomerApplication:
                case DorsaFenApplicationStatusType.AwaitingDealerApplication:
                case DorsaFenApplicationStatusType.New:
                case DorsaFenApplicationStatusType.Referred:
                case DorsaFenApplicationStatusType.ReferredWithDealer:
                case DorsaFenApplicationStatusType.Withdrawn:
                case DorsaFenApplicationStatusType.Declined:
                case DorsaFenApplicationStatusType.AwaitingTermSheet:
                case DorsaFenApplicationStatusType.AssessingOfferConditions:
                    break;
                default:
                    // all later than "ConditionsPending" are processed here
                    isTermSheetConfirmedOrSubsequent = true;
                    break;
            }
            return isTermSheetConfirmedOrSubsequent;
        }

        public bool IsFinCentralWithdrawnDeclined(DorsaFenApplicationStatusType currentStatus)
        {
            bool isFinCentralWithdrawnDeclined = false;
            // True only for Withdrawn or Declined; no other status counts.
            if ((currentStatus == DorsaFenApplicationStatusType.Withdrawn)
                || (currentStatus == DorsaFenApplicationStatusType.Declined))
            {
                isFinCentralWithdrawnDeclined = true;
            }
            return isFinCentralWithdrawnDeclined;
        }

        public bool CanWithdrawFinCentralApplicationUser(DorsaFenApplicationStatusType currentStatus)
        {
            bool canWithdrawUser = false;
            // Unlike the two checks above, the default here is false, so any status not listed
            // cannot be withdrawn by the user.
            switch (currentStatus)
            {
                case DorsaFenApplicationStatusType.ConvertedToSale:
                case DorsaFenApplicationStatusType.New:
                case DorsaFenApplicationStatusType.AwaitingCustomerApplication:
                case DorsaFenApplicationStatusType.AwaitingDealerApplication:
                case DorsaFenApplicationStatusType.Referred:
                case DorsaFenApplicationStatusType.ReferredWithDealer:
                case DorsaFenApplicationStatusType.AwaitingTermSheet:
                case DorsaFenApplicationStatusType.AssessingOfferConditions:
                case DorsaFenApplicationStatusType.AwaitingCustomerSignature:
                    canWithdrawUser = true;
                    break;
            }
            return canWithdrawUser;
        }

        public bool CanWithdrawFinCentralApplicationProvider(DorsaFenApplicationStatusType currentStatus)
        {
            bool canWithdrawProvider = false;
            // These are the later statuses; the user-withdraw list above does not contain any of
            // them. Anything unlisted gives false.
            switch (currentStatus)
            {
                case DorsaFenApplicationStatusType.AwaitingFinalApproval:
                case DorsaFenApplicationStatusType.Approved:
                case DorsaFenApplicationStatusType.DisbursementPending:
                case DorsaFenApplicationStatusType.ApprovedAndComplete:
                    canWithdrawProvider = true;
                    break;
            }
            return canWithdrawProvider;
        }
		
        #region Custom Field Helper Properties

        public string[] CustomFieldValues
        {
            get
            {
                // A fresh array is built on every read, so writing into the returned array does
                // not change the fields; assign the whole array back instead.
                return new string[]
                       {
                           this.CustomField1, this.CustomField2, this.CustomField3, this.CustomField4, this.CustomField5,
                           this.CustomField6, this.CustomField7, this.CustomField8, this.CustomField9, this.CustomField10,
                           this.CustomField11, this.CustomField12
                       };
            }
            set
            {
                // A null array is ignored. A shorter array updates only the leading fields and
                // leaves the rest unchanged, and entries past the twelfth are ignored. Each
                // assignment goes through its field setter, so only fields that actually change
                // are marked dirty.
                if (value != null)
                {
                    if (value.Length > 0) {this.CustomField1 = value[0];}
                    if (value.Length > 1) {this.CustomField2 = value[1];}
                    if (value.Length > 2) {this.CustomField3 = value[2];}
                    if (value.Length > 3) {this.CustomField4 = value[3];}
                    if (value.Length > 4) {this.CustomField5 = value[4];}
                    if (value.Length > 5) {this.CustomField6 = value[5];}
                    if (value.Length > 6) {this.CustomField7 = value[6];}
                    if (value.Length > 7) {this.CustomField8 = value[7];}
                    if (value.Length > 8) {this.CustomField9 = value[8];}
                    if (value.Length > 9) {this.CustomField10 = value[9];}
                    if (value.Length > 10) {this.CustomField11 = value[10];}
                    if (value.Length > 11) {this.CustomField12 = value[11];}
                }
            }
        }

	    #endregion

        #region Contain ProfitMode Helpers

        /// <summary>
        /// Returns true only when every bit of value is set in mode, not just any of them. For
        /// example, mode 5 (binary 101) contains 4 and 1 but not 6 (binary 110). A value of 0
        /// always returns true.
        /// </summary>
        private bool GetContains(int mode, int value)
        {
            return ((mode & value) == value);
        }

        /// <summary>
        /// Sets the bits of value when isUpdating is true and clears them when it is false; other
        /// bits are left as they were. For example, mode 5 with value 2 becomes 7 when set, and
        /// mode 7 with value 4 becomes 3 when cleared.
        /// </summary>
        private int UpdateContains(int mode, int value, bool isUpdating)
        {
            if (isUpdating)
            {
                return (mode | value);
            }
            else
            {
                return (mode & ~value);
            }
        }

        public bool GetSaleFinanceProfitMode(SaleFinanceProfitMode saleFinanceProfitMode)
        {
            return GetContains(this.ProfitMode, (int) saleFinanceProfitMode);
        }

        public void SetSaleFinanceProfitMode(SaleFinanceProfitMode saleFinanceProfitMode, bool value)
        {
            // Writes through the ProfitMode setter, so the sale becomes dirty only when the
            // resulting bitmask actually differs from the stored one.
            this.ProfitMode = UpdateContains(this.ProfitMode, (int) saleFinanceProfitMode, value);
        }

        public bool GetSaleMoneyOutMode(SaleMoneyOutMode saleMoneyOutMode)
        {
            return GetContains(this.MoneyOutMode, (int) saleMoneyOutMode);
        }

        public void SetSaleMoneyOutMode(SaleMoneyOutMode saleMoneyOutMode, bool value)
        {
            // Writes through the MoneyOutMode setter; setting a flag that is already set, or
            // clearing one that is already clear, leaves the value unchanged.
            this.MoneyOutMode = UpdateContains(this.MoneyOutMode, (int) saleMoneyOutMode, value);
        }

        #endregion


        #region Summary / Computed Fields

        /// <summary>
        /// The Summary fields are not database fields. They are zero unless the loading code fills
        /// them in.
        /// </summary>
        private decimal summarySaleAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total sale amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummarySaleAmount
        {
            get { return this.summarySaleAmount; }
            set { this.summarySaleAmount = value; }
        }

        private decimal summarySaleTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total sale tax amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummarySaleTaxAmount
        {
            get { return this.summarySaleTaxAmount; }
            set { this.summarySaleTaxAmount = value; }
        }

        private decimal summarySaleWritebackAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total sale writeback amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummarySaleWritebackAmount
        {
            get { return this.summarySaleWritebackAmount; }
            set { this.summarySaleWritebackAmount = value; }
        }

        private decimal summarySaleWritebackTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total sale writeback tax amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummarySaleWritebackTaxAmount
        {
            get { return this.summarySaleWritebackTaxAmount; }
            set { this.summarySaleWritebackTaxAmount = value; }
        }

        private decimal summaryPurchaseAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total purchase amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryPurchaseAmount
        {
            get { return this.summaryPurchaseAmount; }
            set { this.summaryPurchaseAmount = value; }
        }

        private decimal summaryPurchaseTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total purchase tax amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryPurchaseTaxAmount
        {
            get { return this.summaryPurchaseTaxAmount; }
            set { this.summaryPurchaseTaxAmount = value; }
        }

        private decimal summaryPurchaseWritebackAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total purchase writeback amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryPurchaseWritebackAmount
        {
            get { return this.summaryPurchaseWritebackAmount; }
            set { this.summaryPurchaseWritebackAmount = value; }
        }

        private decimal summaryPurchaseWritebackTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total purchase writeback tax amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryPurchaseWritebackTaxAmount
        {
            get { return this.summaryPurchaseWritebackTaxAmount; }
            set { this.summaryPurchaseWritebackTaxAmount = value; }
        }

        private decimal summaryPurchaseFee1Amount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the purchase fee amount 1 (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryPurchaseFee1Amount
        {
            get { return this.summaryPurchaseFee1Amount; }
            set { this.summaryPurchaseFee1Amount = value; }
        }

        private decimal summaryPurchaseFee1TaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the purchase fee 1 tax amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryPurchaseFee1TaxAmount
        {
            get { return this.summaryPurchaseFee1TaxAmount; }
            set { this.summaryPurchaseFee1TaxAmount = value; }
        }

        /// <summary>
        /// Gets/sets a summary/computed field representing the net writeback balance amount
        /// </summary>
        public decimal SummaryWritebackBalanceAmount
        {
            // This is an absolute value, so the direction of the imbalance is lost. For example, a
            // sale writeback of 500 and a purchase writeback of 800 give 300, and the reverse also
            // gives 300.
            get { return Math.Abs(this.SummarySaleWritebackAmount - this.SummaryPurchaseWritebackAmount); }
        }

        private decimal summaryProductAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total product amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryProductAmount
        {
            get { return this.summaryProductAmount; }
            set { this.summaryProductAmount = value; }
        }

        private decimal summaryProductTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total product tax amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryProductTaxAmount
        {
            get { return this.summaryProductTaxAmount; }
            set { this.summaryProductTaxAmount = value; }
        }

        private decimal summaryProductPurchaseAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total product purchase amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryProductPurchaseAmount
        {
            get { return this.summaryProductPurchaseAmount; }
            set { this.summaryProductPurchaseAmount = value; }
        }

        private decimal summaryProductPurchaseTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total product purchase tax amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryProductPurchaseTaxAmount
        {
            get { return this.summaryProductPurchaseTaxAmount; }
            set { this.summaryProductPurchaseTaxAmount = value; }
        }

        public decimal SummaryProductProfitAmount
        {
            get { return this.SummaryProductAmount - this.SummaryProductPurchaseAmount; }
        }

        private decimal summaryPaymentInsuranceAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total payment insurance amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryPaymentInsuranceAmount
        {
            get { return this.summaryPaymentInsuranceAmount; }
            set { this.summaryPaymentInsuranceAmount = value; }
        }

        private decimal summaryPaymentInsuranceTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total payment insurance tax amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryPaymentInsuranceTaxAmount
        {
            get { return this.summaryPaymentInsuranceTaxAmount; }
            set { this.summaryPaymentInsuranceTaxAmount = value; }
        }

        private decimal summaryPaymentInsurancePurchaseAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total payment insurance purchase amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryPaymentInsurancePurchaseAmount
        {
            get { return this.summaryPaymentInsurancePurchaseAmount; }
            set { this.summaryPaymentInsurancePurchaseAmount = value; }
        }

        private decimal summaryPaymentInsurancePurchaseTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total payment insurance purchase tax amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryPaymentInsurancePurchaseTaxAmount
        {
            get { return this.summaryPaymentInsurancePurchaseTaxAmount; }
            set { this.summaryPaymentInsurancePurchaseTaxAmount = value; }
        }

        private decimal summaryPaymentInsuranceCommissionAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total payment insurance commission amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryPaymentInsuranceCommissionAmount
        {
            get { return this.summaryPaymentInsuranceCommissionAmount; }
            set { this.summaryPaymentInsuranceCommissionAmount = value; }
        }

        private decimal summaryPaymentInsuranceCommissionTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total payment insurance commission tax amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryPaymentInsuranceCommissionTaxAmount
        {
            get { return this.summaryPaymentInsuranceCommissionTaxAmount; }
            set { this.summaryPaymentInsuranceCommissionTaxAmount = value; }
        }

        public decimal SummaryPaymentInsuranceProfitAmount
        {
            // Commission adds to the insurance profit. For example, amount 1000, purchase 600 and
            // commission 150 give 550. Registration, breakdown, service plan, clean and tyre fees
            // have no commission term.
            get { return this.SummaryPaymentInsuranceAmount - this.SummaryPaymentInsurancePurchaseAmount + this.SummaryPaymentInsuranceCommissionAmount; }
        }

        private decimal summaryEquityInsuranceAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total equity insurance amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryEquityInsuranceAmount
        {
            get { return this.summaryEquityInsuranceAmount; }
            set { this.summaryEquityInsuranceAmount = value; }
        }

        private decimal summaryEquityInsuranceTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total equity insurance tax amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryEquityInsuranceTaxAmount
        {
            get { return this.summaryEquityInsuranceTaxAmount; }
            set { this.summaryEquityInsuranceTaxAmount = value; }
        }

        private decimal summaryEquityInsurancePurchaseAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total equity insurance purchase amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryEquityInsurancePurchaseAmount
        {
            get { return this.summaryEquityInsurancePurchaseAmount; }
            set { this.summaryEquityInsurancePurchaseAmount = value; }
        }

        private decimal summaryEquityInsurancePurchaseTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total equity insurance purchase tax amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryEquityInsurancePurchaseTaxAmount
        {
            get { return this.summaryEquityInsurancePurchaseTaxAmount; }
            set { this.summaryEquityInsurancePurchaseTaxAmount = value; }
        }

        private decimal summaryEquityInsuranceCommissionAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total equity insurance commission amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryEquityInsuranceCommissionAmount
        {
            get { return this.summaryEquityInsuranceCommissionAmount; }
            set { this.summaryEquityInsuranceCommissionAmount = value; }
        }

        private decimal summaryEquityInsuranceCommissionTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total equity insurance commission tax amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryEquityInsuranceCommissionTaxAmount
        {
            get { return this.summaryEquityInsuranceCommissionTaxAmount; }
            set { this.summaryEquityInsuranceCommissionTaxAmount = value; }
        }

        public decimal SummaryEquityInsuranceProfitAmount
        {
            get { return this.SummaryEquityInsuranceAmount - this.SummaryEquityInsurancePurchaseAmount + this.SummaryEquityInsuranceCommissionAmount; }
        }

        private decimal summaryVehicleRegistrationAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total vehicle registration amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryVehicleRegistrationAmount
        {
            get { return this.summaryVehicleRegistrationAmount; }
            set { this.summaryVehicleRegistrationAmount = value; }
        }

        private decimal summaryVehicleRegistrationTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total vehicle registration tax amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryVehicleRegistrationTaxAmount
        {
            get { return this.summaryVehicleRegistrationTaxAmount; }
            set { this.summaryVehicleRegistrationTaxAmount = value; }
        }

        private decimal summaryVehicleRegistrationPurchaseAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total vehicle registration purchase amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryVehicleRegistrationPurchaseAmount
        {
            get { return this.summaryVehicleRegistrationPurchaseAmount; }
            set { this.summaryVehicleRegistrationPurchaseAmount = value; }
        }

        private decimal summaryVehicleRegistrationPurchaseTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total vehicle registration purchase tax amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryVehicleRegistrationPurchaseTaxAmount
        {
            get { return this.summaryVehicleRegistrationPurchaseTaxAmount; }
            set { this.summaryVehicleRegistrationPurchaseTaxAmount = value; }
        }

        public decimal SummaryVehicleRegistrationProfitAmount
        {
            get { return this.SummaryVehicleRegistrationAmount - this.SummaryVehicleRegistrationPurchaseAmount; }
        }

        private decimal summaryVehicleInsuranceAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total vehicle insurance amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryVehicleInsuranceAmount
        {
            get { return this.summaryVehicleInsuranceAmount; }
            set { this.summaryVehicleInsuranceAmount = value; }
        }

        private decimal summaryVehicleInsuranceTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total vehicle insurance tax amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryVehicleInsuranceTaxAmount
        {
            get { return this.summaryVehicleInsuranceTaxAmount; }
            set { this.summaryVehicleInsuranceTaxAmount = value; }
        }

        private decimal summaryVehicleInsurancePurchaseAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total vehicle insurance purchase amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryVehicleInsurancePurchaseAmount
        {
            get { return this.summaryVehicleInsurancePurchaseAmount; }
            set { this.summaryVehicleInsurancePurchaseAmount = value; }
        }

        private decimal summaryVehicleInsurancePurchaseTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total vehicle insurance purchase tax amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryVehicleInsurancePurchaseTaxAmount
        {
            get { return this.summaryVehicleInsurancePurchaseTaxAmount; }
            set { this.summaryVehicleInsurancePurchaseTaxAmount = value; }
        }

        private decimal summaryVehicleInsuranceCommissionAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total vehicle insurance commission amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryVehicleInsuranceCommissionAmount
        {
            get { return this.summaryVehicleInsuranceCommissionAmount; }
            set { this.summaryVehicleInsuranceCommissionAmount = value; }
        }

        private decimal summaryVehicleInsuranceCommissionTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total vehicle insurance commission tax amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryVehicleInsuranceCommissionTaxAmount
        {
            get { return this.summaryVehicleInsuranceCommissionTaxAmount; }
            set { this.summaryVehicleInsuranceCommissionTaxAmount = value; }
        }

        public decimal SummaryVehicleInsuranceProfitAmount
        {
            get { return this.SummaryVehicleInsuranceAmount - this.SummaryVehicleInsurancePurchaseAmount + this.SummaryVehicleInsuranceCommissionAmount; }
        }

        private decimal summaryBreakdownInsuranceAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total breakdown insurance amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryBreakdownInsuranceAmount
        {
            get { return this.summaryBreakdownInsuranceAmount; }
            set { this.summaryBreakdownInsuranceAmount = value; }
        }

        private decimal summaryBreakdownInsuranceTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total breakdown insurance tax amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryBreakdownInsuranceTaxAmount
        {
            get { return this.summaryBreakdownInsuranceTaxAmount; }
            set { this.summaryBreakdownInsuranceTaxAmount = value; }
        }

        private decimal summaryBreakdownInsurancePurchaseAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total breakdown insurance purchase amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryBreakdownInsurancePurchaseAmount
        {
            get { return this.summaryBreakdownInsurancePurchaseAmount; }
            set { this.summaryBreakdownInsurancePurchaseAmount = value; }
        }

        private decimal summaryBreakdownInsurancePurchaseTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total breakdown insurance purchase tax amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryBreakdownInsurancePurchaseTaxAmount
        {
            get { return this.summaryBreakdownInsurancePurchaseTaxAmount; }
            set { this.summaryBreakdownInsurancePurchaseTaxAmount = value; }
        }

        public decimal SummaryBreakdownInsuranceProfitAmount
        {
            get { return this.SummaryBreakdownInsuranceAmount - this.SummaryBreakdownInsurancePurchaseAmount; }
        }

        private decimal summaryVehicleServicePlanAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total vehicle service amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryVehicleServicePlanAmount
        {
            get { return this.summaryVehicleServicePlanAmount; }
            set { this.summaryVehicleServicePlanAmount = value; }
        }

        private decimal summaryVehicleServicePlanTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total vehicle service tax amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryVehicleServicePlanTaxAmount
        {
            get { return this.summaryVehicleServicePlanTaxAmount; }
            set { this.summaryVehicleServicePlanTaxAmount = value; }
        }

        private decimal summaryVehicleServicePlanPurchaseAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total vehicle service purchase amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryVehicleServicePlanPurchaseAmount
        {
            get { return this.summaryVehicleServicePlanPurchaseAmount; }
            set { this.summaryVehicleServicePlanPurchaseAmount = value; }
        }

        private decimal summaryVehicleServicePlanPurchaseTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total vehicle service purchase tax amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryVehicleServicePlanPurchaseTaxAmount
        {
            get { return this.summaryVehicleServicePlanPurchaseTaxAmount; }
            set { this.summaryVehicleServicePlanPurchaseTaxAmount = value; }
        }

        public decimal SummaryVehicleServicePlanProfitAmount
        {
            get { return this.SummaryVehicleServicePlanAmount - this.SummaryVehicleServicePlanPurchaseAmount; }
        }

        public decimal SummaryDiscontinuedGoodsAmount
        {
            // Discontinued goods means the clean vehicle fee plus the service plan. The
            // purchase-side total below pairs the same two classes and must stay in step with this
            // one.
            get { return this.SummaryCleanVehicleAmount + this.SummaryVehicleServicePlanAmount; }
        }

        public decimal SummaryDiscontinuedGoodsPurchaseAmount
        {
            get { return this.SummaryCleanVehiclePurchaseAmount + this.SummaryVehicleServicePlanPurchaseAmount; }
        }

        private decimal summaryCleanVehicleAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total clean amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryCleanVehicleAmount
        {
            get { return this.summaryCleanVehicleAmount; }
            set { this.summaryCleanVehicleAmount = value; }
        }

        private decimal summaryCleanVehicleTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total clean tax amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryCleanVehicleTaxAmount
        {
            get { return this.summaryCleanVehicleTaxAmount; }
            set { this.summaryCleanVehicleTaxAmount = value; }
        }

        private decimal summaryCleanVehiclePurchaseAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total clean purchase amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryCleanVehiclePurchaseAmount
        {
            get { return this.summaryCleanVehiclePurchaseAmount; }
            set { this.summaryCleanVehiclePurchaseAmount = value; }
        }

        private decimal summaryCleanVehiclePurchaseTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total clean purchase tax amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryCleanVehiclePurchaseTaxAmount
        {
            get { return this.summaryCleanVehiclePurchaseTaxAmount; }
            set { this.summaryCleanVehiclePurchaseTaxAmount = value; }
        }

        public decimal SummaryCleanVehicleProfitAmount
        {
            get { return this.SummaryCleanVehicleAmount - this.SummaryCleanVehiclePurchaseAmount; }
        }

        private decimal summaryVehicleTyreStewardshipFeeAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total tyre stewardship fee amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryVehicleTyreStewardshipFeeAmount
        {
            get { return this.summaryVehicleTyreStewardshipFeeAmount; }
            set { this.summaryVehicleTyreStewardshipFeeAmount = value; }
        }

        private decimal summaryVehicleTyreStewardshipFeeTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total tyre stewardship fee tax amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryVehicleTyreStewardshipFeeTaxAmount
        {
            get { return this.summaryVehicleTyreStewardshipFeeTaxAmount; }
            set { this.summaryVehicleTyreStewardshipFeeTaxAmount = value; }
        }

        private decimal summaryVehicleTyreStewardshipFeePurchaseAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total tyre stewardship fee purchase amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryVehicleTyreStewardshipFeePurchaseAmount
        {
            get { return this.summaryVehicleTyreStewardshipFeePurchaseAmount; }
            set { this.summaryVehicleTyreStewardshipFeePurchaseAmount = value; }
        }

        private decimal summaryVehicleTyreStewardshipFeePurchaseTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total tyre stewardship fee purchase tax amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryVehicleTyreStewardshipFeePurchaseTaxAmount
        {
            get { return this.summaryVehicleTyreStewardshipFeePurchaseTaxAmount; }
            set { this.summaryVehicleTyreStewardshipFeePurchaseTaxAmount = value; }
        }

        public decimal SummaryVehicleTyreStewardshipFeeProfitAmount
        {
            get { return this.SummaryVehicleTyreStewardshipFeeAmount - this.SummaryVehicleTyreStewardshipFeePurchaseAmount; }
        }
        
        private decimal summaryPaymentDODAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total draw amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryPaymentDODAmount
        {
            get { return this.summaryPaymentDODAmount; }
            set { this.summaryPaymentDODAmount = value; }
        }

        private decimal summaryPaymentDODTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total draw tax amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryPaymentDODTaxAmount
        {
            get { return this.summaryPaymentDODTaxAmount; }
            set { this.summaryPaymentDODTaxAmount = value; }
        }

        private decimal summaryPaymentDOSAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total sale amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryPaymentDOSAmount
        {
            get { return this.summaryPaymentDOSAmount; }
            set { this.summaryPaymentDOSAmount = value; }
        }

        private decimal summaryPaymentDOSTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total sale amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryPaymentDOSTaxAmount
        {
            get { return this.summaryPaymentDOSTaxAmount; }
            set { this.summaryPaymentDOSTaxAmount = value; }
        }

        private decimal summaryPaymentOtherAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total sale amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryPaymentOtherAmount
        {
            get { return this.summaryPaymentOtherAmount; }
            set { this.summaryPaymentOtherAmount = value; }
        }

        private decimal summaryPaymentOtherTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total sale amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryPaymentOtherTaxAmount
        {
            get { return this.summaryPaymentOtherTaxAmount; }
            set { this.summaryPaymentOtherTaxAmount = value; }
        }

        public decimal SummaryFinanceAmount
        {
            get
            {
                // With no finance attached the amount counts as zero, so the balance formulas can
                // run on cash-only sales.
                if (this.SaleFinance == null) return decimal.Zero;
                return this.SaleFinance.FinAmount;
            }
        }

        /// <summary>
        /// Vehicles sold amount = Sale Amount - Sale Writeback
        /// </summary>
        public decimal SummarySaleVehiclesSoldAmount
        {
            // For example, a sale amount of 22000 less a writeback of 1000 gives 21000 for
            // vehicles sold.
            get { return this.SummarySaleAmount - this.SummarySaleWritebackAmount; }
        }

        /// <summary>
        /// Sale Subtotal
        /// </summary>
        public decimal SummarySaleSubTotalAmount
        {
            // Includes payment insurance and equity insurance in the subtotal.
            // SummaryFinanceOutstandingAmount subtracts them again, so both must be changed
            // together if either one changes.
            get { return (this.SummarySaleVehiclesSoldAmount + this.SummaryProductAmount + this.SummaryVehicleRegistrationAmount +
                          this.SummaryVehicleInsuranceAmount + this.SummaryBreakdownInsuranceAmount + this.SummaryVehicleServicePlanAmount +
                          this.SummaryPaymentInsuranceAmount + this.SummaryEquityInsuranceAmount + this.SummaryCleanVehicleAmount + this.SummaryVehicleTyreStewardshipFeeAmount); }
        }

        /// <summary>
        /// Net Trade-Ins = Purchase Amount - Purchase Fee - Purchase Writeback
        /// </summary>
        public decimal SummarySaleNetTradeInsAmount
        {
            // For example, a purchase amount of 5000 less a fee of 300 and a writeback of 700
            // gives 4000.
            get { return this.SummaryPurchaseAmount - this.SummaryPurchaseFee1Amount - this.SummaryPurchaseWritebackAmount; }
        }

        /// <summary>
        /// Net Price = Sale Subtotal - Net Trade-Ins
        /// </summary>
        public decimal SummaryBalanceNetPrice
        {
            // For example, a subtotal of 25000 less net trade-ins of 4000 gives 21000.
            get { return this.SummarySaleSubTotalAmount - this.SummarySaleNetTradeInsAmount; }
        }

        /// <summary>
        /// Cash & Installments = DOD + DOS + Payments 
        /// </summary>
        public decimal SummaryBalanceCashInstallments
        {
            get { return this.SummaryPaymentDODAmount + this.SummaryPaymentDOSAmount + this.SummaryPaymentOtherAmount; }
        }

        /// <summary>
        /// Unallocated = Net Price - Cash & Installments - Finance Amount
        /// </summary>
        public decimal SummaryBalanceUnallocated
        {
            // Can be negative when payments and finance exceed the net price. For example, net
            // price 20000, cash 5000 and finance 16000 give -1000.
            get { return this.SummaryBalanceNetPrice - this.SummaryBalanceCashInstallments - this.SummaryFinanceAmount; }
        }

        /// <summary>
        /// Finance Outstanding = Net Price - Payment GAP - Payment Equity - PayCollection + Profit (if exists)
        /// </summary>
        public decimal SummaryFinanceOutstandingAmount
        {
            // Subtracts the total of SalePayments, not the summary payment fields, and then adds
            // back the money-out amounts chosen by MoneyOutMode. For example, net price 20000,
            // payment insurance 800, equity insurance 0, payments 1000 and profit cost 250 give
            // 18450.
            get { return this.SummaryBalanceNetPrice - this.SummaryPaymentInsuranceAmount - this.SummaryEquityInsuranceAmount - this.SalePaymentsTotalAmount + this.SummaryProfitCost; }
        }

        private decimal summaryFinanceTotal = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total finance amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryFinanceTotal
        {
            get { return this.summaryFinanceTotal; }
            set { this.summaryFinanceTotal = value; }
        }

        private decimal summaryFinanceInterest = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total finance interest amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryFinanceInterest
        {
            get { return this.summaryFinanceInterest; }
            set { this.summaryFinanceInterest = value; }
        }

        private decimal summaryAdminFeeAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total finance admin fee amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryAdminFeeAmount
        {
            get { return this.summaryAdminFeeAmount; }
            set { this.summaryAdminFeeAmount = value; }
        }

        public decimal SummaryFinanceCost
        {
            get { return this.SummaryFinanceInterest + this.SummaryAdminFeeAmount; }
        }

        private decimal summaryRepaymentWeek = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total weekly repayment amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryRepaymentWeek
        {
            get { return this.summaryRepaymentWeek; }
            set { this.summaryRepaymentWeek = value; }
        }

        private decimal summaryRepaymentWeek48 = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total week48 repayment amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryRepaymentWeek48
        {
            get { return this.summaryRepaymentWeek48; }
            set { this.summaryRepaymentWeek48 = value; }
        }

        private decimal summaryRepaymentFortnight = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total fortnightly repayment amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryRepaymentFortnight
        {
            get { return this.summaryRepaymentFortnight; }
            set { this.summaryRepaymentFortnight = value; }
        }

        private decimal summaryRepaymentMonth = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total monthly repayment amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryRepaymentMonth
        {
            get { return this.summaryRepaymentMonth; }
            set { this.summaryRepaymentMonth = value; }
        }

        private decimal summaryProfitCostEstAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total cost estimate profit amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryProfitCostEstAmount
        {
            get { return this.summaryProfitCostEstAmount; }
            set { this.summaryProfitCostEstAmount = value; }
        }

        private decimal summaryProfitCostEstTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total cost estimate tax profit amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryProfitCostEstTaxAmount
        {
            get { return this.summaryProfitCostEstTaxAmount; }
            set { this.summaryProfitCostEstTaxAmount = value; }
        }

        private decimal summaryProfitCostSecRegAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total secure registration profit amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryProfitCostSecRegAmount
        {
            get { return this.summaryProfitCostSecRegAmount; }
            set { this.summaryProfitCostSecRegAmount = value; }
        }

        private decimal summaryProfitCostSecRegTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total secure registration tax profit amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryProfitCostSecRegTaxAmount
        {
            get { return this.summaryProfitCostSecRegTaxAmount; }
            set { this.summaryProfitCostSecRegTaxAmount = value; }
        }

        private decimal summaryProfitAdminAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total administration profit amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryProfitAdminAmount
        {
            get { return this.summaryProfitAdminAmount; }
            set { this.summaryProfitAdminAmount = value; }
        }

        private decimal summaryProfitAdminTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total administration tax profit amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryProfitAdminTaxAmount
        {
            get { return this.summaryProfitAdminTaxAmount; }
            set { this.summaryProfitAdminTaxAmount = value; }
        }

        private decimal summaryProfitFinTermAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total finance term profit amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryProfitFinTermAmount
        {
            get { return this.summaryProfitFinTermAmount; }
            set { this.summaryProfitFinTermAmount = value; }
        }

        private decimal summaryProfitFinTermTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total finance term tax profit amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryProfitFinTermTaxAmount
        {
            get { return this.summaryProfitFinTermTaxAmount; }
            set { this.summaryProfitFinTermTaxAmount = value; }
        }

        private decimal summaryProfitCostReferralAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total refer Consultant profit amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryProfitCostReferralAmount
        {
            get { return this.summaryProfitCostReferralAmount; }
            set { this.summaryProfitCostReferralAmount = value; }
        }

        private decimal summaryProfitCostReferralTaxAmount = decimal.Zero;
        /// <summary>
        /// Gets/sets a summary/computed field representing the total refer Consultant tax profit amount (applies only when using the GetSale methods)
        /// </summary>
        public decimal SummaryProfitCostReferralTaxAmount
        {
            get { return this.summaryProfitCostReferralTaxAmount; }
            set { this.summaryProfitCostReferralTaxAmount = value; }
        }

        private string groupById = string.Empty;
        /// <summary>
        /// Gets/sets a summary/computed field representing the group by id value (applies only when using the GetSale methods)
        /// </summary>
        public string GroupById
        {
            get { return this.groupById; }
            set { this.groupById = value; }
        }

        private string groupByCaption = string.Empty;
        /// <summary>
        /// Gets/sets a summary/computed field representing the group by caption value (applies only when using the GetSale methods)
        /// </summary>
        public string GroupByCaption
        {
            get { return this.groupByCaption; }
            set { this.groupByCaption = value; }
        }

        /// <summary>
        /// Adds up only the amounts whose MoneyOutMode flag is set; each flag is tested on its own
        /// with a nonzero mask test. For example, with only CostEstimate and Referral set, an
        /// estimate of 200 and a referral of 50 give 250. PaymentInsuranceProfit and
        /// PaymentInsuranceInsurer are independent flags, so if both are set, the insurance profit
        /// and the insurance amount are both added. The same applies to the two equity insurance
        /// flags.
        /// </summary>
        private decimal SummaryProfitCost
        {
            get
            {
                return
                    ((this.MoneyOutMode & (int)SaleMoneyOutMode.EstFeeProfit) > 0 ? this.SummaryProfitCostEstAmount : decimal.Zero) +
                    ((this.MoneyOutMode & (int)SaleMoneyOutMode.SecRegFeeProfit) > 0 ? this.SummaryProfitCostSecRegAmount : decimal.Zero) +
                    ((this.MoneyOutMode & (int)SaleMoneyOutMode.AdminFeeProfit) > 0 ? this.SummaryProfitAdminAmount : decimal.Zero) +
                    ((this.MoneyOutMode & (int)SaleMoneyOutMode.PaymentInsuranceProfit) > 0 ? this.SummaryPaymentInsuranceProfitAmount : decimal.Zero) +
                    ((this.MoneyOutMode & (int)SaleMoneyOutMode.PaymentInsuranceSell) > 0 ? this.SummaryPaymentInsuranceAmount : decimal.Zero) +
                    ((this.MoneyOutMode & (int)SaleMoneyOutMode.EquityInsuranceProfit) > 0 ? this.SummaryEquityInsuranceProfitAmount : decimal.Zero) +
                    ((this.MoneyOutMode & (int)SaleMoneyOutMode.EquityInsuranceSell) > 0 ? this.SummaryEquityInsuranceAmount : decimal.Zero) +
                    ((this.MoneyOutMode & (int)SaleMoneyOutMode.ReferralFeeProfit) > 0 ? this.SummaryProfitCostReferralAmount : decimal.Zero);
            }
        }

        #endregion

        #region Temporary Fields

        /// <summary>
        /// Not persisted, and no setter in this group marks the object dirty.
        /// </summary>
        private bool temporaryFieldBoolean1 = false;
        /// <summary>
        /// Gets/sets a temporary field - a temporary field is just that - it is not
        /// stored or managed in any way - its use is for reporting i.e. to have a temporary field
        /// handy in the data object to assign and use i.e. in reports.
        /// </summary>
        public bool TemporaryFieldBoolean1
        {
            get { return this.temporaryFieldBoolean1; }
            set { this.temporaryFieldBoolean1 = value; }
        }

        private bool temporaryFieldBoolean2 = false;
        /// <summary>
        /// Gets/sets a temporary field - a temporary field is just that - it is not
        /// stored or managed in any way - its use is for reporting i.e. to have a temporary field
        /// handy in the data object to assign and use i.e. in reports.
        /// </summary>
        public bool TemporaryFieldBoolean2
        {
            get { return this.temporaryFieldBoolean2; }
            set { this.temporaryFieldBoolean2 = value; }
        }

        private bool temporaryFieldBoolean3 = false;
        /// <summary>
        /// Gets/sets a temporary field - a temporary field is just that - it is not
        /// stored or managed in any way - its use is for reporting i.e. to have a temporary field
        /// handy in the data object to assign and use i.e. in reports.
        /// </summary>
        public bool TemporaryFieldBoolean3
        {
            get { return this.temporaryFieldBoolean3; }
            set { this.temporaryFieldBoolean3 = value; }
        }

        private bool temporaryFieldBoolean4 = false;
        /// <summary>
        /// Gets/sets a temporary field - a temporary field is just that - it is not
        /// stored or managed in any way - its use is for reporting i.e. to have a temporary field
        /// handy in the data object to assign and use i.e. in reports.
        /// </summary>
        public bool TemporaryFieldBoolean4
        {
            get { return this.temporaryFieldBoolean4; }
            set { this.temporaryFieldBoolean4 = value; }
        }

        private decimal temporaryFieldDecimal1 = decimal.Zero;
        /// <summary>
        /// Gets/sets a temporary field - a temporary field is just that - it is not
        /// stored or managed in any way - its use is for reporting i.e. to have a temporary field
        /// handy in the data object to assign and use i.e. in reports.
        /// </summary>
        public decimal TemporaryFieldDecimal1
        {
            get { return this.temporaryFieldDecimal1; }
            set { this.temporaryFieldDecimal1 = value; }
        }

        private decimal temporaryFieldDecimal2 = decimal.Zero;
        /// <summary>
        /// Gets/sets a temporary field - a temporary field is just that - it is not
        /// stored or managed in any way - its use is for reporting i.e. to have a temporary field
        /// handy in the data object to assign and use i.e. in reports.
        /// </summary>
        public decimal TemporaryFieldDecimal2
        {
            get { return this.temporaryFieldDecimal2; }
            set { this.temporaryFieldDecimal2 = value; }
        }

        private decimal temporaryFieldDecimal3 = decimal.Zero;
        /// <summary>
        /// Gets/sets a temporary field - a temporary field is just that - it is not
        /// stored or managed in any way - its use is for reporting i.e. to have a temporary field
        /// handy in the data object to assign and use i.e. in reports.
        /// </summary>
        public decimal TemporaryFieldDecimal3
        {
            get { return this.temporaryFieldDecimal3; }
            set { this.temporaryFieldDecimal3 = value; }
        }

        private decimal temporaryFieldDecimal4 = decimal.Zero;
        /// <summary>
        /// Gets/sets a temporary field - a temporary field is just that - it is not
        /// stored or managed in any way - its use is for reporting i.e. to have a temporary field
        /// handy in the data object to assign and use i.e. in reports.
        /// </summary>
        public decimal TemporaryFieldDecimal4
        {
            get { return this.temporaryFieldDecimal4; }
            set { this.temporaryFieldDecimal4 = value; }
        }

        private decimal temporaryFieldDecimal5 = decimal.Zero;
        /// <summary>
        /// Gets/sets a temporary field - a temporary field is just that - it is not
        /// stored or managed in any way - its use is for reporting i.e. to have a temporary field
        /// handy in the data object to assign and use i.e. in reports.
        /// </summary>
        public decimal TemporaryFieldDecimal5
        {
            get { return this.temporaryFieldDecimal5; }
            set { this.temporaryFieldDecimal5 = value; }
        }

        private decimal temporaryFieldDecimal6 = decimal.Zero;
        /// <summary>
        /// Gets/sets a temporary field - a temporary field is just that - it is not
        /// stored or managed in any way - its use is for reporting i.e. to have a temporary field
        /// handy in the data object to assign and use i.e. in reports.
        /// </summary>
        public decimal TemporaryFieldDecimal6
        {
            get { return this.temporaryFieldDecimal6; }
            set { this.temporaryFieldDecimal6 = value; }
        }

        private decimal temporaryFieldDecimal7 = decimal.Zero;
        /// <summary>
        /// Gets/sets a temporary field - a temporary field is just that - it is not
        /// stored or managed in any way - its use is for reporting i.e. to have a temporary field
        /// handy in the data object to assign and use i.e. in reports.
        /// </summary>
        public decimal TemporaryFieldDecimal7
        {
            get { return this.temporaryFieldDecimal7; }
            set { this.temporaryFieldDecimal7 = value; }
        }

        private decimal temporaryFieldDecimal8 = decimal.Zero;
        /// <summary>
        /// Gets/sets a temporary field - a temporary field is just that - it is not
        /// stored or managed in any way - its use is for reporting i.e. to have a temporary field
        /// handy in the data object to assign and use i.e. in reports.
        /// </summary>
        public decimal TemporaryFieldDecimal8
        {
            get { return this.temporaryFieldDecimal8; }
            set { this.temporaryFieldDecimal8 = value; }
        }

        private decimal temporaryFieldDecimal9 = decimal.Zero;
        /// <summary>
        /// Gets/sets a temporary field - a temporary field is just that - it is not
        /// stored or managed in any way - its use is for reporting i.e. to have a temporary field
        /// handy in the data object to assign and use i.e. in reports.
        /// </summary>
        public decimal TemporaryFieldDecimal9
        {
            get { return this.temporaryFieldDecimal9; }
            set { this.temporaryFieldDecimal9 = value; }
        }

        private decimal temporaryFieldDecimal10 = decimal.Zero;
        /// <summary>
        /// Gets/sets a temporary field - a temporary field is just that - it is not
        /// stored or managed in any way - its use is for reporting i.e. to have a temporary field
        /// handy in the data object to assign and use i.e. in reports.
        /// </summary>
        public decimal TemporaryFieldDecimal10
        {
            get { return this.temporaryFieldDecimal10; }
            set { this.temporaryFieldDecimal10 = value; }
        }

        private decimal temporaryFieldDecimal11 = decimal.Zero;
        /// <summary>
        /// Gets/sets a temporary field - a temporary field is just that - it is not
        /// stored or managed in any way - its use is for reporting i.e. to have a temporary field
        /// handy in the data object to assign and use i.e. in reports.
        /// </summary>
        public decimal TemporaryFieldDecimal11
        {
            get { return this.temporaryFieldDecimal11; }
            set { this.temporaryFieldDecimal11 = value; }
        }

        private decimal temporaryFieldDecimal12 = decimal.Zero;
        /// <summary>
        /// Gets/sets a temporary field - a temporary field is just that - it is not
        /// stored or managed in any way - its use is for reporting i.e. to have a temporary field
        /// handy in the data object to assign and use i.e. in reports.
        /// </summary>
        public decimal TemporaryFieldDecimal12
        {
            get { return this.temporaryFieldDecimal12; }
            set { this.temporaryFieldDecimal12 = value; }
        }

        private string temporaryFieldString1 = string.Empty;
        /// <summary>
        /// Gets/sets a temporary field - a temporary field is just that - it is not
        /// stored or managed in any way - its use is for reporting i.e. to have a temporary field
        /// handy in the data object to assign and use i.e. in reports.
        /// </summary>
        public string TemporaryFieldString1
        {
            get { return this.temporaryFieldString1; }
            set { this.temporaryFieldString1 = value; }
        }

        private string temporaryFieldString2 = string.Empty;
        /// <summary>
        /// Gets/sets a temporary field - a temporary field is just that - it is not
        /// stored or managed in any way - its use is for reporting i.e. to have a temporary field
        /// handy in the data object to assign and use i.e. in reports.
        /// </summary>
        public string TemporaryFieldString2
        {
            get { return this.temporaryFieldString2; }
            set { this.temporaryFieldString2 = value; }
        }

        private string temporaryFieldString3 = string.Empty;
        /// <summary>
        /// Gets/sets a temporary field - a temporary field is just that - it is not
        /// stored or managed in any way - its use is for reporting i.e. to have a temporary field
        /// handy in the data object to assign and use i.e. in reports.
        /// </summary>
        public string TemporaryFieldString3
        {
            get { return this.temporaryFieldString3; }
            set { this.temporaryFieldString3 = value; }
        }

        private string temporaryFieldString4 = string.Empty;
        /// <summary>
        /// Gets/sets a temporary field - a temporary field is just that - it is not
        /// stored or managed in any way - its use is for reporting i.e. to have a temporary field
        /// handy in the data object to assign and use i.e. in reports.
        /// </summary>
        public string TemporaryFieldString4
        {
            get { return this.temporaryFieldString4; }
            set { this.temporaryFieldString4 = value; }
        }

        private string temporaryFieldString5 = string.Empty;
        /// <summary>
        /// Gets/sets a temporary field - a temporary field is just that - it is not
        /// stored or managed in any way - its use is for reporting i.e. to have a temporary field
        /// handy in the data object to assign and use i.e. in reports.
        /// </summary>
        public string TemporaryFieldString5
        {
            get { return this.temporaryFieldString5; }
            set { this.temporaryFieldString5 = value; }
        }

        private string temporaryFieldString6 = string.Empty;
        /// <summary>
        /// Gets/sets a temporary field - a temporary field is just that - it is not
        /// stored or managed in any way - its use is for reporting i.e. to have a temporary field
        /// handy in the data object to assign and use i.e. in reports.
        /// </summary>
        public string TemporaryFieldString6
        {
            get { return this.temporaryFieldString6; }
            set { this.temporaryFieldString6 = value; }
        }

        private string temporaryFieldString7 = string.Empty;
        /// <summary>
        /// Gets/sets a temporary field - a temporary field is just that - it is not
        /// stored or managed in any way - its use is for reporting i.e. to have a temporary field
        /// handy in the data object to assign and use i.e. in reports.
        /// </summary>
        public string TemporaryFieldString7
        {
            get { return this.temporaryFieldString7; }
            set { this.temporaryFieldString7 = value; }
        }

        private string temporaryFieldString8 = string.Empty;
        /// <summary>
        /// Gets/sets a temporary field - a temporary field is just that - it is not
        /// stored or managed in any way - its use is for reporting i.e. to have a temporary field
        /// handy in the data object to assign and use i.e. in reports.
        /// </summary>
        public string TemporaryFieldString8
        {
            get { return this.temporaryFieldString8; }
            set { this.temporaryFieldString8 = value; }
        }

        private DateTime temporaryFieldDateTime1 = DateTime.MinValue;
        /// <summary>
        /// Gets/sets a temporary field - a temporary field is just that - it is not
        /// stored or managed in any way - its use is for reporting i.e. to have a temporary field
        /// handy in the data object to assign and use i.e. in reports.
        /// </summary>
        public DateTime TemporaryFieldDateTime1
        {
            get { return this.temporaryFieldDateTime1; }
            set { this.temporaryFieldDateTime1 = value; }
        }

        private DateTime temporaryFieldDateTime2 = DateTime.MinValue;
        /// <summary>
        /// Gets/sets a temporary field - a temporary field is just that - it is not
        /// stored or managed in any way - its use is for reporting i.e. to have a temporary field
        /// handy in the data object to assign and use i.e. in reports.
        /// </summary>
        public DateTime TemporaryFieldDateTime2
        {
            get { return this.temporaryFieldDateTime2; }
            set { this.temporaryFieldDateTime2 = value; }
        }

        private DateTime temporaryFieldDateTime3 = DateTime.MinValue;
        /// <summary>
        /// Gets/sets a temporary field - a temporary field is just that - it is not
        /// stored or managed in any way - its use is for reporting i.e. to have a temporary field
        /// handy in the data object to assign and use i.e. in reports.
        /// </summary>
        public DateTime TemporaryFieldDateTime3
        {
            get { return this.temporaryFieldDateTime3; }
            set { this.temporaryFieldDateTime3 = value; }
        }

        private DateTime temporaryFieldDateTime4 = DateTime.MinValue;
        /// <summary>
        /// Gets/sets a temporary field - a temporary field is just that - it is not
        /// stored or managed in any way - its use is for reporting i.e. to have a temporary field
        /// handy in the data object to assign and use i.e. in reports.
        /// </summary>
        public DateTime TemporaryFieldDateTime4
        {
            get { return this.temporaryFieldDateTime4; }
            set { this.temporaryFieldDateTime4 = value; }
        }

        private object temporaryFieldObject1 = null;
        /// <summary>
        /// Gets/sets a temporary field - a temporary field is just that - it is not
        /// stored or managed in any way - its use is for reporting i.e. to have a temporary field
        /// handy in the data object to assign and use i.e. in reports.
        /// </summary>
        public object TemporaryFieldObject1
        {
            get { return this.temporaryFieldObject1; }
            set { this.temporaryFieldObject1 = value; }
        }

        private object temporaryFieldObject2 = null;
        /// <summary>
        /// Gets/sets a temporary field - a temporary field is just that - it is not
        /// stored or managed in any way - its use is for reporting i.e. to have a temporary field
        /// handy in the data object to assign and use i.e. in reports.
        /// </summary>
        public object TemporaryFieldObject2
        {
            get { return this.temporaryFieldObject2; }
            set { this.temporaryFieldObject2 = value; }
        }

        #endregion

        #region Additional Helper Properties

        /// <summary>
        /// returns all suppliers and/or trade comma delimited 
        /// </summary>
        public string PurchaseSupplierNameOrTrade
        {
            get
            {
                string supplierNameOrTrade = string.Empty;
                // Only sale-type vehicles are visited, and those with no Vehicle loaded are
                // skipped. Entries are joined with the comma constant, with no leading separator.
                foreach (DOSaleVehicle saleVehicle in this.SaleVehicleSaleCol)
                {
                    if (saleVehicle.Vehicle != null)
                    {
                        if (supplierNameOrTrade.Length > 0)
                        {
                            supplierNameOrTrade += StringConstants.CommonWordComma;
                        }
                        supplierNameOrTrade += saleVehicle.Vehicle.PurchaseSupplierNameOrTrade;
                    }
                }
                return supplierNameOrTrade;
            }
        }

        /// <summary>
        /// Messages the business rules collect for the user while building or changing the sale
        /// (empty when none); not persisted.
        /// </summary>
        public string Prompt { get; set; } = string.Empty;

        /// <summary>
        /// The number of the opportunity that a stock transfer (STK) sale was taken from, whose
        /// activities the sale's deletion hands back; not persisted.
        /// </summary>
        public int RefOpportNo { get; set; }

        /// <summary>
        /// Not persisted, and assigning it does not mark the sale dirty.
        /// </summary>
        private decimal tradeInAmountTemp = decimal.Zero;
        /// <summary>
        /// Gets/sets a temporary trade-in field 
        /// </summary>
        public decimal TradeInAmountTemp
        {
            get { return this.tradeInAmountTemp; }
            set { this.tradeInAmountTemp = value; }
        }

        private decimal encumbranceAmountTemp = decimal.Zero;
        /// <summary>
        /// Gets/sets a temporary encumbrance field 
        /// </summary>
        public decimal EncumbranceAmountTemp
        {
            get { return this.encumbranceAmountTemp; }
            set { this.encumbranceAmountTemp = value; }
        }

        #endregion

        #region Additional Business Helper Properties

        public bool ShowSaleAgreementInsurance(DOSaleProduct saleProduct, SaleAgreementInsuranceDisplayMode insuranceDisplayMode)
        {
            // When the mode is DisplayIfSupplierIsDifferentFromFinancier, SaleFinance is
            // dereferenced, so SaleFinance must be set before calling with that mode.
            // AlwaysDisplay short-circuits and does not read it.
            if (saleProduct.ProductClass == ProductClass.PaymentInsurance)
            {
                if (insuranceDisplayMode == SaleAgreementInsuranceDisplayMode.AlwaysDisplay
                    || (insuranceDisplayMode == SaleAgreementInsuranceDisplayMode.DisplayIfSupplierIsDifferentFromFinancier
                        && (saleProduct.SupplierId != this.SaleFinance.FinCompanyId)))
                {
                    return true;
                }
            }
            else if (saleProduct.ProductClass == ProductClass.EquityInsurance)
            {
                if (insuranceDisplayMode == SaleAgreementInsuranceDisplayMode.AlwaysDisplay
                    || (insuranceDisplayMode == SaleAgreementInsuranceDisplayMode.DisplayIfSupplierIsDifferentFromFinancier
                        && (saleProduct.SupplierId != this.SaleFinance.FinCompanyId)))
                {
                    return true;
                }
            }

            // Product classes other than payment and equity insurance are never shown by this
            // check.
            return false;
        }

        #endregion

        /// <summary>
        /// Returns the actual accounting date for the sale if one has been specified, else the sales date.
        /// </summary>
        public DateTime EffectiveAccountingDate
        {
            get
            {
                // The accounting date is compared with GeneralConstants.MinimumDate, so only that
                // value means "not set" and falls back to SaleDate.
                if (this.AccDate != GeneralConstants.MinimumDate)
                {
                    return this.AccDate;
                }
                return this.SaleDate;
            }
        }

        #region Delivery Items helpers

        public Guid[] DeliveryItemIds
        {
            // The DelItems text is the stored form of these ids. Reading parses it on every
            // access, and assigning replaces the whole stored text.
            get { return SplitGuidArray(this.DelItems); }
            set { this.DelItems = MergeGuidArray(value); }
        }


		private DOBaseCollection deliveryItems = null;
	    /// <summary>
	    /// Gets or sets the DODeliveryItem child object.
	    /// </summary>
		[ReflectionHint(Copy=true)]
		public DOBaseCollection DeliveryItems
        {
            get 
            {
                if (this.deliveryItems == null)
                {
                    this.deliveryItems = new DOBaseCollection();
                }

                return this.deliveryItems;
            }
            set { this.deliveryItems = value; }
        }

        #endregion

		/// <summary>
		/// A plain reference; assigning it neither marks the sale dirty nor changes OpportId.
		/// </summary>
		private DOOpportunity opportunity = null;
	    /// <summary>
	    /// Gets/sets a reference to the parent DOOpportunity object.
	    /// </summary>
		public DOOpportunity Opportunity
        {
            get { return this.opportunity; }
            set { this.opportunity = value; }
        }

        #endregion

        private OpportunityOrigin originEnum = OpportunityOrigin.Unspecified;
        /// <summary>
        /// Gets/sets the origin of the opportunity.
        /// </summary>
        public OpportunityOrigin OriginEnum
        {
            get { return this.originEnum; }
            set
            {
                // Goes through the same change check and dirty marking as the database fields,
                // although this property carries no DatabaseField attribute.
                if (this.StopPersistence(this.originEnum, value))
                {
                    return;
                }

                this.originEnum = value;
                this.SetPersistenceStatusDirty();
            }
        }

        private ProductRefEnum productRefEnum = ProductRefEnum.None;
        /// <summary>
        /// Gets/sets the product reference.
        /// </summary>
        public ProductRefEnum ProductRefEnum
        {
            get { return this.productRefEnum; }
            // Assigning here does not call SetPersistenceStatusDirty, so a change to this value
            // alone does not make the sale dirty.
            set { this.productRefEnum = value; }
        }
	}
}
