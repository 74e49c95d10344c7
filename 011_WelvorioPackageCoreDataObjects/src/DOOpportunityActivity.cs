/*
 * Represents one row of the OpportActivity table as a persistable data object, along with SQL
 * filter fragments for loading such rows. Each database-mapped property setter checks
 * base.StopPersistence before storing a new value and then calls SetPersistenceStatusDirty, so
 * persistence tracking depends on every write going through those setters. The typed views for
 * test drives, trade appraisals, outgoing emails and wanted vehicles are aliases over the same
 * generic CustomInt, CustomDec, CustomStr, CustomDate, CustomId and Image columns, so a write
 * through one view changes what every other view over that column reads. Reconditioning costs are
 * kept as JSON in CustomStr11 and parsed again on every access. The eight image byte arrays are
 * decoded into new Bitmap objects on demand.
 */
using System;
using GarveRo.Core.DataObjects;
using System.Drawing;
using System.IO;
using Welvorio.Utilities.Common.Text;
using Newtonsoft.Json;
using System.Collections.Generic;
using GarveRo.Core.Common;
using Welvorio.Package.Core.DataObjects.DTI;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// The DatabaseTable attribute maps this class to OpportActivity, and only properties with a
	/// DatabaseField attribute map to columns. The Dto, lookup, signature and temporary properties
	/// exist only in memory on the instance.
	/// </summary>
	[Serializable]
	[DatabaseTable("OpportActivity")]
	public class DOOpportunityActivity : DOBaseCustom
	{
		#region Constants

		/// <summary>
		/// The filter constants are SQL condition fragments with composite-format placeholders such
		/// as {0}. Whatever is substituted becomes part of the SQL text, so an in ({0}) placeholder
		/// needs a comma-separated list of values.
		/// </summary>
		public const string FilterIds = "OpportActivityId in ({0})";
		public const string FilterOpportId = "OpportId = {0}";
		public const string FilterVehicles = "VehicleId in ({0})";

		/// <summary>
		/// Matches activities for one vehicle with an exact activity type and an exact referral
		/// method; all three placeholders are equality tests.
		/// </summary>
		public const string FilterVehicleEnquiries = "VehicleId = {0} AND ActivityType = {1} AND ReferralMethodId = {2}";

		/// <summary>
		/// Selects at most one activity: the one with the latest StartDate inside the range {0} to
		/// {1} for company {2} and customer {3}. SQL between includes both ends of the range.
		/// </summary>
		public const string FilterTop1ActivityDateBetweenAndCustomer = "OpportActivityId in (select top 1 OpportActivityId from OpportActivity where StartDate between {0} and {1} and CompanyId = {2} and CustomerId={3} order by startdate desc)";
		/// <summary>
		/// Unlike the top-1 filter above, this keeps every activity of company {2} whose StartDate
		/// lies in {0} to {1} and whose ActivityType is in the list {3}.
		/// </summary>
		public const string FilterStartDateBetweenAndActivityType = "StartDate between {0} and {1} and CompanyId = {2} and ActivityType in ({3})";

		/// <summary>
		/// Keeps activities whose opportunity has a StatusEnum other than 10, with StartDate in {0}
		/// to {1} and ActivityType in {2}. A customer is excluded when it appears on any RecordType
		/// 0 sale whose DelStartDate is fewer than 60 days before the activity start. DATEDIFF goes
		/// negative for later delivery dates, so a delivery starting 45 days earlier and one
		/// starting 10 days later both exclude. The row_number partition keeps only each customer's
		/// newest activity overall. Activities already linked as OpportActivity1Id of a Task with
		/// the given TaskTypeId are dropped.
		/// </summary>
		public const string FilterTelvaRex = @"OpportActivityId in (select OpportActivityId  from OpportActivity oa inner join Opport o on oa.OpportId = o.OpportId where o.StatusEnum != 10 and oa.StartDate between {0} and {1} and oa.ActivityType in ({2}) and oa.CustomerId not in (select (case when sc.ContactId = '00000000-0000-0000-0000-000000000000' then sc.CompanyId else sc.ContactId end) from SaleCustomer sc inner join sale s on s.SaleId = sc.SaleId where DATEDIFF(Day,s.DelStartDate,oa.StartDate) < 60 and s.RecordType = 0) and oa.OpportActivityId in (select x.OpportActivityId from (select oa2.OpportActivityId, row_number() over (partition by oa2.CustomerId order by oa2.StartDate desc) as RowNum from OpportActivity oa2) x where x.RowNum = 1 and x.OpportActivityId != '00000000-0000-0000-0000-000000000000')) and OpportActivityId not in (select OpportActivity1Id from Task where TaskTypeId = 'E6392D83-EA97-418A-BDC8-4403B70DA75C')";

		/// <summary>
		/// {0} and {1} bound StartDate inclusively, {2} is the company, {3} the activity type list
		/// and {4} an exclusive lower limit on StartDate. The activity must win a latest-item
		/// check: the newest sale of the same opportunity is unioned with the customer's newest
		/// activity, and whichever has the later date wins. Example: an activity on 10 May whose
		/// customer has another activity on 12 May loses to the 12 May one and is dropped. A sale
		/// of the opportunity dated 1 May loses to the 10 May activity, so that activity can pass.
		/// </summary>
		public const string FilterStartDateBetweenLatestActivityForCustomerNoSale = @"OpportActivityId in 
            (select OpportActivityId  
	            from OpportActivity oa 
	            where (oa.StartDate between {0} and {1})
	            and oa.CompanyId = {2} and oa.ActivityType in ({3})
                and oa.StartDate > {4}
	            and oa.CustomerId not in 
		            (select 
		            (case when sc.ContactId = '00000000-0000-0000-0000-000000000000' then sc.CompanyId else sc.ContactId end) 
		            from SaleCustomer sc 
		            inner join sale s on s.saleid = sc.SaleId 
		            where Convert(date,s.SaleDate) >= Convert(date,oa.StartDate) and s.RecordType=0) --ensure contact does not have a later sale or a sale on the same day as the activity
	            and oa.OpportActivityId in 
	            (select top 1 latestActivity.id
		            from (
			            select finAppQuote.id, finAppQuote.[resultstartdate]
			            from ( 
				            select top 1 saleid [id], saledate [resultstartdate] 
				            from sale saleOpp		
				            where saleOpp.opportid = oa.opportid
				            order by saleOpp.saledate desc
				            ) finAppQuote
			            union
			            select oppAct.id, oppAct.[resultstartdate]
			            from (
					            select top 1 oa1.OpportActivityId [id], oa1.startdate [resultstartdate]			
					            from opportactivity oa1 
					            where oa1.CustomerID = oa.CustomerId
					            order by oa1.startdate desc
					            ) oppAct
			            ) latestActivity
			            order by [resultstartdate] desc) --ensure the activity is the latest activity (no later activity or finance app/quote)
            )";

		/// <summary>
		/// Returns the newest activity for vehicle {0} regardless of type, company or customer. The
		/// descending startdate order plus top 1 keeps only the newest.
		/// </summary>
		public const string FilterForVehicleLatest = "OpportActivityId in (select top 1 OpportActivityId from OpportActivity where VehicleId = {0} order by startdate desc)";

		/// <summary>
		/// Finds activities of company {2} with ActivityType 4000 or 6000 whose vehicle, joined
		/// through SaleVehicle, appears on a RecordType 0 sale with SaleTypeEnum 0. That sale must
		/// be dated in {0} to {1}, after {3}, on or after the activity start and before start plus
		/// 30 days, so an activity starting 1 March matches a 20 March sale but not a 5 April one.
		/// Customers with any RecordType 0 sale on or after the activity day are excluded, so the
		/// matched sale cannot list the activity's own customer. The activity must also be that
		/// customer's newest 4000 or 6000 activity.
		/// </summary>
		public const string FilterVehicleSoldEnquiry = @"OpportActivityId in 
            (select oa.OpportActivityId
			 from OpportActivity oa 
			 inner join SaleVehicle sv on sv.VehicleId = oa.VehicleId
			 inner join Sale s on s.saleid = sv.SaleId and s.RecordType = 0			 
			 where (s.SaleDate between {0} and {1})
			 and oa.CompanyId = {2} 
			 and oa.ActivityType in (4000,6000)
			 and s.SaleDate >= oa.StartDate and s.SaleDate < DATEADD(day,30 , oa.StartDate) 
			 and s.SaleDate > {3}			
			 and s.SaleTypeEnum = 0
			 and s.SaleStatusEnum in (0,1) -- only select if sale is completed or finalized
			 and oa.CustomerId not in 
			 	(select 
			 		(case when sc.ContactId = '00000000-0000-0000-0000-000000000000' then sc.CompanyId else sc.ContactId end) 
			 		from SaleCustomer sc 
			 		inner join sale s on s.saleid = sc.SaleId 
			 		where Convert(date,s.SaleDate) >= Convert(date,oa.StartDate) and s.RecordType=0
				) --ensure contact does not have a later sale or a sale on the same day as the activity
			 and oa.OpportActivityId in 
	            (select top 1 oa1.OpportActivityId [id]
				from opportactivity oa1 				
				where oa1.ActivityType in (4000,6000) and oa1.CustomerId = oa.CustomerId
				order by oa1.startdate desc
				)--ensure the activity is the latest enquiry or test drive for the customer
			)";

		/// <summary>
		/// {1} ends the window: activities of company {2} with ActivityType 4000 or 6000 must start
		/// after {1} minus 30 days and after {3}, and their customer must have no RecordType 0 sale
		/// on or after the activity day. The vehicle's price history keeps only the last record per
		/// calendar day. The applicable price is Other1PriceAmount when positive and below
		/// RetailPriceAmount, otherwise RetailPriceAmount. Top 1 keeps only the newest day, and lag
		/// subtracts its price from the prior day's: 15000 then 14500 gives 500. That passes the
		/// 300 minimum if the day falls after the start, within 30 days of it and inside {0} to
		/// {1}.
		/// </summary>
		public const string FilterVehiclePriceDrop = @"OpportActivityId in 
            (select oa.OpportActivityId
			from OpportActivity oa 
			inner join Opport o on o.OpportId = oa.OpportId
			where (oa.StartDate > DATEADD(day,-30 , {1}))
			and oa.CompanyId = {2} and 
			oa.ActivityType in (4000,6000)
			and oa.StartDate > {3}
			and oa.CustomerId not in 
				(select 
				(case when sc.ContactId = '00000000-0000-0000-0000-000000000000' then sc.CompanyId else sc.ContactId end) 
				from SaleCustomer sc 
				inner join sale s on s.saleid = sc.SaleId 
				where Convert(date,s.SaleDate) >= Convert(date,oa.StartDate) and s.RecordType=0) --ensure contact does not have a later sale or a sale on the same day as the activity
			and oa.VehicleId in (
				select VehicleId from (
					select top 1 *,  lag(applicableprice) over (order by createddate) - ApplicablePrice [PriceDropAmount]
					from (
						SELECT ph.VehicleId, ph.CreatedDate, case when ph.Other1PriceAmount > 0 and ph.Other1PriceAmount < ph.RetailPriceAmount then ph.Other1PriceAmount else ph.RetailPriceAmount end [ApplicablePrice]
							FROM VehiclePriceHis ph
							JOIN (SELECT VehicleId, MAX(CreatedDate) Max_CreatedDate_By_Day
									FROM VehiclePriceHis 
									GROUP BY VehicleId, convert(varchar, CreatedDate, 112)) t2
							ON ph.VehicleId = t2.VehicleId
							AND ph.CreatedDate = t2.Max_CreatedDate_By_Day
							and ph.VehicleId = oa.VehicleId		 
							and (ph.RetailPriceAmount > 0 or ph.Other1PriceAmount > 0)		 
							) x 
							order by CreatedDate desc
					) x1
					where x1.PriceDropAmount >= 300 and x1.CreatedDate > oa.StartDate and x1.CreatedDate < DATEADD(day,30 , oa.StartDate) and (x1.CreatedDate between {0} and {1})
				)
			)";

		/// <summary>
		/// {0} is a single activity type and {1} a comma-separated list of opportunity ids. The
		/// filter returns activities of that type under any of those opportunities.
		/// </summary>
		public const string FilterByActivityTypeAndParentOpportunityIn = "ActivityType = {0} and OpportId in ({1})";
		/// <summary>
		/// Exact match on the activity number, the same number that Caption and FormCaption append.
		/// </summary>
		public const string FilterActivityNo = "ActivityNo = {0}";

		#endregion

		#region Fields

		/// <summary>
		/// Backing fields for the DatabaseField properties below. Assigning them directly would
		/// skip the StopPersistence check and the dirty marking that the property setters perform.
		/// </summary>
		private Guid opportActivityId_;
		private Guid opportId_;
		private Guid companyId_;
		private Guid salesPersonId_;
		private OpportunityActivityType activityType_;
		private int activityNo_;
		private Guid referralMethodId_;
		private Guid customerId_;
		private Guid vehicleId_;
		private DateTime startDate_;
		private DateTime endDate_;
		private DateTime completedDate_;
		private OpportunityActivityStatus statusEnum_;
		/// <summary>
		/// These generic columns change meaning with the alias group that reads them. For example,
		/// CustomInt1 alone backs TestDriveComplete, PriceMyTradeYear,
		/// OutgoingEmailOpportunityEmailFlags and VehicleWantedYearFrom.
		/// </summary>
		private int customInt1_;
		private int customInt2_;
		private int customInt3_;
		private int customInt4_;
		private int customInt5_;
		private int customInt6_;
		private int customInt7_;
		private int customInt8_;
		private int customInt9_;
		private int customInt10_;
		private int customInt11_;
		private decimal customDec1_;
		private decimal customDec2_;
		private decimal customDec3_;
		private decimal customDec4_;
		private decimal customDec5_;
		private decimal customDec6_;
		/// <summary>
		/// CustomStr11 holds reconditioning costs as JSON, and CustomStr7 and CustomStr13 hold id
		/// lists built by ArrayHelper. The same CustomStr7 also serves as VehicleWantedFuelType.
		/// </summary>
		private string customStr1_;
		private string customStr2_;
		private string customStr3_;
		private string customStr4_;
		private string customStr5_;
		private string customStr6_;
		private string customStr7_;
		private string customStr8_;
		private string customStr9_;
		private string customStr10_;
		private string customStr11_;
		private string customStr12_;
		private string customStr13_;
		private DateTime customDate1_;
		private DateTime customDate2_;
		private DateTime customDate3_;
		private Guid customId1_;
		/// <summary>
		/// Raw image bytes. A null or empty array counts as no image in BytesToBitmap, Images and
		/// BitmapImages.
		/// </summary>
		private byte[] image1_;
		private byte[] image2_;
		private byte[] image3_;
		private byte[] image4_;
		private byte[] image5_;
		private byte[] image6_;
		private byte[] image7_;
		private byte[] image8_;
		/// <summary>
		/// The fields from here on have no DatabaseField property and are never passed to
		/// SetPersistenceStatusDirty. They carry related objects and flags for the life of the
		/// instance only.
		/// </summary>
		private bool isChildActivity_;
		private DOLookupExternal referralMethod_;
		private DOContactBase company_;
		private DOContactBase customer_;
		private DOVehicle vehicle_;
		private DOContactBase salesPerson_;
		private Guid sourceTaskId_;
		/// <summary>
		/// The properties create these lazily on first read, so the fields stay null until someone
		/// reads them.
		/// </summary>
		private DOBaseCollection priceMyTradeFeatureLookups_;
		private DOBaseCollection priceMyTradeIssueLookups_;

		#endregion

		#region Constructors

		/// <summary>
		/// Defaults init to true, so new DOOpportunityActivity() is the same as new
		/// DOOpportunityActivity(true).
		/// </summary>
		public DOOpportunityActivity() : this(true)
		{
		}

		public DOOpportunityActivity(bool init) : base(init)
		{
			// Runs after the base constructor has received the same init flag, so this class's
			// setup always follows base setup.
			this.Initialize(init);
		}

		#endregion


		#region Derived Properties

		/// <summary>
		/// Maps the base Id onto OpportActivityId. Writing Id therefore goes through the same
		/// StopPersistence check and dirty marking as the column property.
		/// </summary>
		public override Guid Id
		{
			get { return this.OpportActivityId; }
			set { this.OpportActivityId = value; }
		}

		public override string Caption
		{
			get
			{
				// Starts from ActivityTypeName. That is empty for types it does not list, so such
				// activities get a caption made only of the appended parts.
				string caption = this.ActivityTypeName;

				switch (this.ActivityType)
				{
					case OpportunityActivityType.Note:
					case OpportunityActivityType.OutgoingEmail:
					case OpportunityActivityType.IncomingEmail:
						// Only notes and emails show their Name, cut to the first 20 characters. A
						// 35-character name contributes characters 0 to 19, while a 12-character
						// name is used whole.
						if (this.Name.Length > 0)
						{
							caption += el.ez.W() + this.Name.Substring(0, Math.Min(20, this.Name.Length));
						}
						break;
				}

				// Every caption ends with the activity number after el.ez.W(), whatever the
				// activity type.
				caption += el.ez.W() + this.ActivityNo.ToString();

				return caption;
			}
		}

		/// <summary>
		/// Builds the form title from Caption. The el.ez.ao() prefix is added only for New objects,
		/// and the el.ez.W() plus ActivityNo suffix only for all others, so exactly one of the two
		/// extras applies.
		/// </summary>
		public override string FormCaption
		{
			get
			{
				string caption = String.Empty;
				if (this.PersistenceStatus == ObjectPersistenceStatus.New)
				{
					caption += el.ez.ao();
				}

				caption += this.Caption;

				if (this.PersistenceStatus != ObjectPersistenceStatus.New)
				{
					caption += el.ez.W() + this.ActivityNo.ToString();
				}

				return caption;
			}
		}

		#endregion

		#region Db Properties

		/// <summary>
		/// Every Db property setter follows this pattern. When base.StopPersistence(current, value)
		/// returns true, the field is left as it was and nothing is marked. Otherwise the field is
		/// replaced and SetPersistenceStatusDirty is called.
		/// </summary>
		[DatabaseField("OpportActivityId", IsGuid=true)]
		public Guid OpportActivityId
		{
			get { return this.opportActivityId_; }
			set
			{
				if (base.StopPersistence(this.opportActivityId_, value))
				{
					return;
				}

				this.opportActivityId_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("OpportId")]
		public Guid OpportId
		{
			get { return this.opportId_; }
			set
			{
				if (base.StopPersistence(this.opportId_, value))
				{
					return;
				}

				this.opportId_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CompanyId")]
		public Guid CompanyId
		{
			get { return this.companyId_; }
			set
			{
				if (base.StopPersistence(this.companyId_, value))
				{
					return;
				}

				this.companyId_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SalesPersonId")]
		public Guid SalesPersonId
		{
			get { return this.salesPersonId_; }
			set
			{
				if (base.StopPersistence(this.salesPersonId_, value))
				{
					return;
				}

				this.salesPersonId_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Changing ActivityType does not clear the Custom columns. Values written through one
		/// type's aliases stay and are read by the new type's aliases.
		/// </summary>
		[DatabaseField("ActivityType")]
		public OpportunityActivityType ActivityType
		{
			get { return this.activityType_; }
			set
			{
				if (base.StopPersistence(this.activityType_, value))
				{
					return;
				}

				this.activityType_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("ActivityNo")]
		public int ActivityNo
		{
			get { return this.activityNo_; }
			set
			{
				if (base.StopPersistence(this.activityNo_, value))
				{
					return;
				}

				this.activityNo_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("ReferralMethodId")]
		public Guid ReferralMethodId
		{
			get { return this.referralMethodId_; }
			set
			{
				if (base.StopPersistence(this.referralMethodId_, value))
				{
					return;
				}

				this.referralMethodId_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomerId")]
		public Guid CustomerId
		{
			get { return this.customerId_; }
			set
			{
				if (base.StopPersistence(this.customerId_, value))
				{
					return;
				}

				this.customerId_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("VehicleId")]
		public Guid VehicleId
		{
			get { return this.vehicleId_; }
			set
			{
				if (base.StopPersistence(this.vehicleId_, value))
				{
					return;
				}

				this.vehicleId_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// The filter constants compare and order by this column. Every latest-activity rule above
		/// ranks activities on StartDate.
		/// </summary>
		[DatabaseField("StartDate")]
		public DateTime  StartDate
		{
			get { return this.startDate_; }
			set
			{
				if (base.StopPersistence(this.startDate_, value))
				{
					return;
				}

				this.startDate_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("EndDate")]
		public DateTime EndDate
		{
			get { return this.endDate_; }
			set
			{
				if (base.StopPersistence(this.endDate_, value))
				{
					return;
				}

				this.endDate_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CompletedDate")]
		public DateTime CompletedDate
		{
			get { return this.completedDate_; }
			set
			{
				if (base.StopPersistence(this.completedDate_, value))
				{
					return;
				}

				this.completedDate_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("StatusEnum")]
		public OpportunityActivityStatus StatusEnum
		{
			get { return this.statusEnum_; }
			set
			{
				if (base.StopPersistence(this.statusEnum_, value))
				{
					return;
				}

				this.statusEnum_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// CustomInt1 to CustomInt11 are generic integers. Alias properties that store booleans
		/// here write 1 for true and 0 for false.
		/// </summary>
		[DatabaseField("CustomInt1")]
		public int CustomInt1
		{
			get { return this.customInt1_; }
			set
			{
				if (base.StopPersistence(this.customInt1_, value))
				{
					return;
				}

				this.customInt1_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomInt2")]
		public int CustomInt2
		{
			get { return this.customInt2_; }
			set
			{
				if (base.StopPersistence(this.customInt2_, value))
				{
					return;
				}

				this.customInt2_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomInt3")]
		public int CustomInt3
		{
			get { return this.customInt3_; }
			set
			{
				if (base.StopPersistence(this.customInt3_, value))
				{
					return;
				}

				this.customInt3_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomInt4")]
		public int CustomInt4
		{
			get { return this.customInt4_; }
			set
			{
				if (base.StopPersistence(this.customInt4_, value))
				{
					return;
				}

				this.customInt4_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomInt5")]
		public int CustomInt5
		{
			get { return this.customInt5_; }
			set
			{
				if (base.StopPersistence(this.customInt5_, value))
				{
					return;
				}

				this.customInt5_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomInt6")]
		public int CustomInt6
		{
			get { return this.customInt6_; }
			set
			{
				if (base.StopPersistence(this.customInt6_, value))
				{
					return;
				}

				this.customInt6_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomInt7")]
		public int CustomInt7
		{
			get { return this.customInt7_; }
			set
			{
				if (base.StopPersistence(this.customInt7_, value))
				{
					return;
				}

				this.customInt7_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomInt8")]
		public int CustomInt8
		{
			get { return this.customInt8_; }
			set
			{
				if (base.StopPersistence(this.customInt8_, value))
				{
					return;
				}

				this.customInt8_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomInt9")]
		public int CustomInt9
		{
			get { return this.customInt9_; }
			set
			{
				if (base.StopPersistence(this.customInt9_, value))
				{
					return;
				}

				this.customInt9_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomInt10")]
		public int CustomInt10
		{
			get { return this.customInt10_; }
			set
			{
				if (base.StopPersistence(this.customInt10_, value))
				{
					return;
				}

				this.customInt10_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomInt11")]
		public int CustomInt11
		{
			get { return this.customInt11_; }
			set
			{
				if (base.StopPersistence(this.customInt11_, value))
				{
					return;
				}

				this.customInt11_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// CustomDec1 to CustomDec6 hold amounts for trade appraisals or for wanted-vehicle prices,
		/// depending on which alias group uses them.
		/// </summary>
		[DatabaseField("CustomDec1")]
		public decimal CustomDec1
		{
			get { return this.customDec1_; }
			set
			{
				if (base.StopPersistence(this.customDec1_, value))
				{
					return;
				}

				this.customDec1_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomDec2")]
		public decimal CustomDec2
		{
			get { return this.customDec2_; }
			set
			{
				if (base.StopPersistence(this.customDec2_, value))
				{
					return;
				}

				this.customDec2_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomDec3")]
		public decimal CustomDec3
		{
			get { return this.customDec3_; }
			set
			{
				if (base.StopPersistence(this.customDec3_, value))
				{
					return;
				}

				this.customDec3_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomDec4")]
		public decimal CustomDec4
		{
			get { return this.customDec4_; }
			set
			{
				if (base.StopPersistence(this.customDec4_, value))
				{
					return;
				}

				this.customDec4_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomDec5")]
		public decimal CustomDec5
		{
			get { return this.customDec5_; }
			set
			{
				if (base.StopPersistence(this.customDec5_, value))
				{
					return;
				}

				this.customDec5_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomDec6")]
		public decimal CustomDec6
		{
			get { return this.customDec6_; }
			set
			{
				if (base.StopPersistence(this.customDec6_, value))
				{
					return;
				}

				this.customDec6_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// CustomStr1 to CustomStr13 are free text. These setters store null or text exactly as
		/// given, with no trimming or defaulting.
		/// </summary>
		[DatabaseField("CustomStr1")]
		public string CustomStr1
		{
			get { return this.customStr1_; }
			set
			{
				if (base.StopPersistence(this.customStr1_, value))
				{
					return;
				}

				this.customStr1_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomStr2")]
		public string CustomStr2
		{
			get { return this.customStr2_; }
			set
			{
				if (base.StopPersistence(this.customStr2_, value))
				{
					return;
				}

				this.customStr2_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomStr3")]
		public string CustomStr3
		{
			get { return this.customStr3_; }
			set
			{
				if (base.StopPersistence(this.customStr3_, value))
				{
					return;
				}

				this.customStr3_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomStr4")]
		public string CustomStr4
		{
			get { return this.customStr4_; }
			set
			{
				if (base.StopPersistence(this.customStr4_, value))
				{
					return;
				}

				this.customStr4_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomStr5")]
		public string CustomStr5
		{
			get { return this.customStr5_; }
			set
			{
				if (base.StopPersistence(this.customStr5_, value))
				{
					return;
				}

				this.customStr5_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomStr6")]
		public string CustomStr6
		{
			get { return this.customStr6_; }
			set
			{
				if (base.StopPersistence(this.customStr6_, value))
				{
					return;
				}

				this.customStr6_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomStr7")]
		public string CustomStr7
		{
			get { return this.customStr7_; }
			set
			{
				if (base.StopPersistence(this.customStr7_, value))
				{
					return;
				}

				this.customStr7_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomStr8")]
		public string CustomStr8
		{
			get { return this.customStr8_; }
			set
			{
				if (base.StopPersistence(this.customStr8_, value))
				{
					return;
				}

				this.customStr8_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomStr9")]
		public string CustomStr9
		{
			get { return this.customStr9_; }
			set
			{
				if (base.StopPersistence(this.customStr9_, value))
				{
					return;
				}

				this.customStr9_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomStr10")]
		public string CustomStr10
		{
			get { return this.customStr10_; }
			set
			{
				if (base.StopPersistence(this.customStr10_, value))
				{
					return;
				}

				this.customStr10_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomStr11")]
		public string CustomStr11
		{
			get { return this.customStr11_; }
			set
			{
				if (base.StopPersistence(this.customStr11_, value))
				{
					return;
				}

				this.customStr11_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomStr12")]
		public string CustomStr12
		{
			get { return this.customStr12_; }
			set
			{
				if (base.StopPersistence(this.customStr12_, value))
				{
					return;
				}

				this.customStr12_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomStr13")]
		public string CustomStr13
		{
			get { return this.customStr13_; }
			set
			{
				if (base.StopPersistence(this.customStr13_, value))
				{
					return;
				}

				this.customStr13_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// CustomDate1 backs both TestDriveCompleteTimestamp and PriceMyTradeLastService.
		/// </summary>
		[DatabaseField("CustomDate1")]
		public DateTime CustomDate1
		{
			get { return this.customDate1_; }
			set
			{
				if (base.StopPersistence(this.customDate1_, value))
				{
					return;
				}

				this.customDate1_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomDate2")]
		public DateTime CustomDate2
		{
			get { return this.customDate2_; }
			set
			{
				if (base.StopPersistence(this.customDate2_, value))
				{
					return;
				}

				this.customDate2_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomDate3")]
		public DateTime CustomDate3
		{
			get { return this.customDate3_; }
			set
			{
				if (base.StopPersistence(this.customDate3_, value))
				{
					return;
				}

				this.customDate3_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Read and written as PriceMyTradeAppraisedById. The matching contact object is kept
		/// separately in the in-memory PriceMyTradeAppraisedBy.
		/// </summary>
		[DatabaseField("CustomId1")]
		public Guid CustomId1
		{
			get { return this.customId1_; }
			set
			{
				if (base.StopPersistence(this.customId1_, value))
				{
					return;
				}

				this.customId1_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Image setters pass the arrays to StopPersistence and store the reference. Changing bytes
		/// inside an array that is already assigned bypasses the setter and does not mark the
		/// object dirty.
		/// </summary>
		[DatabaseField("Image1")]
		public byte[] Image1
		{
			get { return this.image1_; }
			set
			{
				if (base.StopPersistence(this.image1_, value))
				{
					return;
				}

				this.image1_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Image2")]
		public byte[] Image2
		{
			get { return this.image2_; }
			set
			{
				if (base.StopPersistence(this.image2_, value))
				{
					return;
				}

				this.image2_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Image3")]
		public byte[] Image3
		{
			get { return this.image3_; }
			set
			{
				if (base.StopPersistence(this.image3_, value))
				{
					return;
				}

				this.image3_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Image4")]
		public byte[] Image4
		{
			get { return this.image4_; }
			set
			{
				if (base.StopPersistence(this.image4_, value))
				{
					return;
				}

				this.image4_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Image5")]
		public byte[] Image5
		{
			get { return this.image5_; }
			set
			{
				if (base.StopPersistence(this.image5_, value))
				{
					return;
				}

				this.image5_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Image6")]
		public byte[] Image6
		{
			get { return this.image6_; }
			set
			{
				if (base.StopPersistence(this.image6_, value))
				{
					return;
				}

				this.image6_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Image7")]
		public byte[] Image7
		{
			get { return this.image7_; }
			set
			{
				if (base.StopPersistence(this.image7_, value))
				{
					return;
				}

				this.image7_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Image8")]
		public byte[] Image8
		{
			get { return this.image8_; }
			set
			{
				if (base.StopPersistence(this.image8_, value))
				{
					return;
				}

				this.image8_ = value;
				this.SetPersistenceStatusDirty();
			}
		}

		#endregion

		#region Dto Properties

		/// <summary>
		/// Dto properties are plain in-memory values; setting them never calls StopPersistence or
		/// SetPersistenceStatusDirty.
		/// </summary>
		public bool IsChildActivity
		{
			get { return this.isChildActivity_; }
			set { this.isChildActivity_ = value; }
		}

		/// <summary>
		/// ReferralMethod is not kept in step with ReferralMethodId. Assigning one leaves the other
		/// as it was.
		/// </summary>
		public DOLookupExternal ReferralMethod
		{
			get { return this.referralMethod_; }
			set { this.referralMethod_ = value; }
		}

		public string ReferralMethodCaption
		{
			get
			{
				// Returns an empty string rather than null when no referral object is attached,
				// even if ReferralMethodId is set.
				if (this.ReferralMethod == null)
				{
					return String.Empty;
				}
				return this.ReferralMethod.Caption;
			}
		}

		/// <summary>
		/// Company, Customer, Vehicle and SalesPerson are likewise independent of CompanyId,
		/// CustomerId, VehicleId and SalesPersonId.
		/// </summary>
		public DOContactBase Company
		{
			get { return this.company_; }
			set { this.company_ = value; }
		}

		public DOContactBase Customer
		{
			get { return this.customer_; }
			set { this.customer_ = value; }
		}

		public DOVehicle Vehicle
		{
			get { return this.vehicle_; }
			set { this.vehicle_ = value; }
		}

		public DOContactBase SalesPerson
		{
			get { return this.salesPerson_; }
			set { this.salesPerson_ = value; }
		}

		public string SalesPersonCaption
		{
			get
			{
				// Like ReferralMethodCaption, returns empty text when no SalesPerson object is
				// attached, whatever SalesPersonId holds.
				if (this.SalesPerson == null)
				{
					return String.Empty;
				}
				return this.SalesPerson.Caption;
			}
		}


		/// <summary>
		/// Returns the text from an el.ez member for each of the 15 listed types. Any other value,
		/// including an undefined enum value, gets an empty string, which Caption then starts from.
		/// </summary>
		public string ActivityTypeName
		{
			get
			{
				switch (this.ActivityType)
				{
					case OpportunityActivityType.TestDrive: return el.ez.aP();
					case OpportunityActivityType.PriceMyTrade: return el.ez.ap();
					case OpportunityActivityType.Enquiry: return el.ez.aQ();
					case OpportunityActivityType.Feedback: return el.ez.aq();
					case OpportunityActivityType.FollowUp: return el.ez.aR();
					case OpportunityActivityType.Sale: return el.ez.ar();
					case OpportunityActivityType.Quote: return el.ez.aS();
					case OpportunityActivityType.FinanceApp: return el.ez.@as();
					case OpportunityActivityType.FinanceCalc: return el.ez.aT();
					case OpportunityActivityType.Note: return el.ez.at();
					case OpportunityActivityType.OutgoingEmail: return el.ez.aU();
					case OpportunityActivityType.IncomingEmail: return el.ez.au();
					case OpportunityActivityType.OutgoingSMS: return el.ez.aV();
					case OpportunityActivityType.IncomingSMS: return el.ez.av();
					case OpportunityActivityType.VehicleWanted: return el.ez.aW();
				}
				return String.Empty;
			}
		}

		public Guid SourceTaskId
		{
			get { return this.sourceTaskId_; }
			set { this.sourceTaskId_ = value; }
		}


		#endregion

		#region Image Properties

		/// <summary>
		/// Each read decodes the bytes again and returns a new Bitmap. Repeated reads never share
		/// one object, and a caller that keeps the result holds its own instance.
		/// </summary>
		public Bitmap Image1Bitmap
		{
            get { return BytesToBitmap(this.Image1); }
		}

		public Bitmap Image2Bitmap
		{
            get { return BytesToBitmap(this.Image2); }
		}

		public Bitmap Image3Bitmap
		{
            get { return BytesToBitmap(this.Image3); }
		}

		public Bitmap Image4Bitmap
		{
            get { return BytesToBitmap(this.Image4); }
		}

		public Bitmap Image5Bitmap
		{
			get { return BytesToBitmap(this.Image5); }
		}

		public Bitmap Image6Bitmap
		{
			get { return BytesToBitmap(this.Image6); }
		}

		public Bitmap Image7Bitmap
		{
			get { return BytesToBitmap(this.Image7); }
		}

		public Bitmap Image8Bitmap
		{
			get { return BytesToBitmap(this.Image8); }
		}
		#endregion

		#region Activity Helper Methods

		/// <summary>
		/// Turns stored bytes into a Bitmap through Image.FromStream. Null or zero-length input
		/// returns null instead of throwing, so every ImageNBitmap property reads null for an empty
		/// slot.
		/// </summary>
		private Bitmap BytesToBitmap(byte[] image)
		{
			if (image != null && image.Length > 0)
			{
				MemoryStream input = new MemoryStream();
				input.Write(image, 0, image.Length);
				// Write leaves the stream position at the end of the data. Resetting it to 0 lets
				// Image.FromStream read from the first byte; without it the decoder would start at
				// the end.
				input.Position = 0;

				return (Bitmap) Image.FromStream(input);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Maps index 1 to 8 onto Image1 to Image8. Any other index, including 0 and 9, throws
		/// ArgumentOutOfRangeException with text formatted from el.ez.Db() and the index.
		/// </summary>
		public byte[] GetImageN(int imageIndex)
		{
			switch (imageIndex)
			{
				case 1: return this.Image1;
				case 2: return this.Image2;
				case 3: return this.Image3;
				case 4: return this.Image4;
				case 5: return this.Image5;
				case 6: return this.Image6;
				case 7: return this.Image7;
				case 8: return this.Image8;
			}
			throw new ArgumentOutOfRangeException(String.Format(el.ez.Db(), imageIndex));
		}

		/// <summary>
		/// Unlike GetImageN, an index outside 1 to 8 falls through the switch and changes nothing,
		/// without an exception. Valid indexes go through the image property setters, so
		/// persistence tracking applies.
		/// </summary>
		public void SetImageN(int imageIndex, byte[] image)
		{
			switch (imageIndex)
			{
				case 1:
					this.Image1 = image;
					break;
				case 2:
					this.Image2 = image;
					break;
				case 3:
					this.Image3 = image;
					break;
				case 4:
					this.Image4 = image;
					break;
				case 5:
					this.Image5 = image;
					break;
				case 6:
					this.Image6 = image;
					break;
				case 7:
					this.Image7 = image;
					break;
				case 8:
					this.Image8 = image;
					break;
			}
		}

		/// <summary>
		/// Same index rules and exception as GetImageN. A valid index whose bytes are null or empty
		/// returns null rather than throwing.
		/// </summary>
		public Bitmap GetImageBitmapN(int imageIndex)
		{
			switch (imageIndex)
			{
				case 1: return this.Image1Bitmap;
				case 2: return this.Image2Bitmap;
				case 3: return this.Image3Bitmap;
				case 4: return this.Image4Bitmap;
				case 5: return this.Image5Bitmap;
				case 6: return this.Image6Bitmap;
				case 7: return this.Image7Bitmap;
				case 8: return this.Image8Bitmap;
			}
			throw new ArgumentOutOfRangeException(String.Format(el.ez.Db(), imageIndex));
		}

		#endregion

		#region Test Drive Properties

		/// <summary>
		/// Copy of the Test Drive Driver Licence Front Image from Image1, provided for backwards compatibility.
		/// </summary>
		public byte[] TestDriveDriverLicence
		{
			// Because this is Image1, the same bytes are returned by GetImageN(1) and
			// GetPriceMyTradeImage(1) and appear first in Images when present.
			get { return this.Image1; }
			set { this.Image1 = value; }
		}

		/// <summary>
		/// Copy of the Test Drive Driver Licence Back Image from Image3, provided for backwards compatibility.
		/// </summary>
        public byte[] TestDriveDriverLicenceBack
		{
			get { return this.Image3; }
			set { this.Image3 = value; }
		}

		/// <summary>
		/// Copy of the Test Drive Signature from Image2, provided for backwards compatibility.
		/// </summary>
		public byte[] TestDriveSignature
		{
			get { return this.Image2; }
			set { this.Image2 = value; }
		}

		/// <summary>
		/// Front Image from Image1, as a Bitmap.
		/// </summary>
		public Bitmap TestDriveDriverLicenceBitmap
		{
			get { return this.Image1Bitmap; }
		}

		/// <summary>
		/// Back Image from Image3, as a Bitmap.
		/// </summary>
		public Bitmap TestDriveDriverLicenceBackBitmap
        {
            get { return this.Image3Bitmap; }
        }

		/// <summary>
		/// Signature from Image2, as a Bitmap.
		/// </summary>
		public Bitmap TestDriveSignatureBitmap
		{
            get { return this.Image2Bitmap; }
		}

		/// <summary>
		/// Shares CustomStr1 with PriceMyTradeMake and VehicleWantedMake. The matching timestamp
		/// below is kept as text in CustomStr2, not as a DateTime.
		/// </summary>
		public string TestDriveSignatureName
		{
			get { return this.CustomStr1; }
			set { this.CustomStr1 = value; }
		}

		public string TestDriveSignatureTimestamp
		{
			get { return this.CustomStr2; }
			set { this.CustomStr2 = value; }
		}

		public bool TestDriveComplete
		{
			// True only when CustomInt1 is exactly 1. A year of 2015 written through
			// PriceMyTradeYear, for example, reads here as false.
			get { return this.CustomInt1 == 1; }
			// Writes 1 or 0, replacing whatever any other alias of CustomInt1 had stored.
			set { this.CustomInt1 = value ? 1 : 0; }
		}

		public DateTime TestDriveCompleteTimestamp
		{
			get { return this.CustomDate1; }
			set { this.CustomDate1 = value; }
		}

		/// <summary>
		/// Same 1/0 encoding in CustomInt2, which is also PriceMyTradeOdometer and
		/// VehicleWantedYearTo.
		/// </summary>
		public bool TestDriveAccompanied
		{
			get { return this.CustomInt2 == 1; }
			set { this.CustomInt2 = value ? 1 : 0; }
		}

		#endregion

        #region Price My Vehicle Properties


        /// <summary>
        /// The trade appraisal view uses all eleven CustomInt columns, all thirteen CustomStr
        /// columns, all three CustomDate columns, CustomId1 and CustomDec1, 2, 4 and 5.
        /// </summary>
        public int PriceMyTradeYear
        {
            get { return this.CustomInt1; }
            set { this.CustomInt1 = value; }
        }
        public string PriceMyTradeYearCaption
        {
            get
            {
                // A zero or negative year gives an empty caption instead of the text 0.
                if (this.PriceMyTradeYear > 0)
                {
                    return this.PriceMyTradeYear.ToString();
                }
                else
                {
                    return String.Empty;
                }
            }
        }

        public string PriceMyTradeMake
        {
            get { return this.CustomStr1; }
            set { this.CustomStr1 = value; }
        }

        public string PriceMyTradeModel
        {
            get { return this.CustomStr2; }
            set { this.CustomStr2 = value; }
        }

        public string PriceMyTradeVariant
        {
            get { return this.CustomStr3; }
            set { this.CustomStr3 = value; }
        }

        public int PriceMyTradeOdometer
        {
            get { return this.CustomInt2; }
            set { this.CustomInt2 = value; }
        }
        /// <summary>
        /// Same rule as the year caption: an odometer of 0 or less shows as empty text.
        /// </summary>
        public string PriceMyTradeOdometerCaption
        {
            get
            {
                if (this.PriceMyTradeOdometer > 0)
                {
                    return this.PriceMyTradeOdometer.ToString();
                }
                else
                {
                    return String.Empty;
                }
            }
        }

        public string PriceMyTradeTransmission
        {
            get { return this.CustomStr4; }
            set { this.CustomStr4 = value; }
        }

        public int PriceMyTradeEngineSize
        {
            get { return this.CustomInt3; }
            set { this.CustomInt3 = value; }
        }
        /// <summary>
        /// Same rule again: an engine size of 0 or less shows as empty text.
        /// </summary>
        public string PriceMyTradeEngineSizeCaption
        {
            get
            {
                if (this.PriceMyTradeEngineSize > 0)
                {
                    return this.PriceMyTradeEngineSize.ToString();
                }
                else
                {
                    return String.Empty;
                }
            }
        }

        public string PriceMyTradeExtColor
        {
            get { return this.CustomStr5; }
            set { this.CustomStr5 = value; }
        }

        public string PriceMyTradeRegNo
        {
            get { return this.CustomStr6; }
            set { this.CustomStr6 = value; }
        }

        /// <summary>
        /// The seller and valuer comments use the inherited Comment and Description members rather
        /// than a Custom column.
        /// </summary>
        public string PriceMyTradeSellerComment
        {
            get { return this.Comment; }
            set { this.Comment = value; }
        }

        public Decimal PriceMyTradeValuation
        {
            get { return this.CustomDec1; }
            set { this.CustomDec1 = value; }
        }

        public string PriceMyTradeValuerComment
        {
            get { return this.Description; }
            set { this.Description = value; }
        }

        /// <summary>
        /// Joins year, make, model and variant, skipping zero or empty parts and adding el.ez.A()
        /// only between parts that are present. Year 2015, make Alpha, empty model and variant Beta
        /// give 2015, el.ez.A(), Alpha, el.ez.A(), Beta. If all parts are empty, the result is an
        /// empty string.
        /// </summary>
        public string PriceMyTradeVehicleCaption
        {
            get
            {
                string result = String.Empty;
                if (this.PriceMyTradeYear > 0)
                {
                    result += this.PriceMyTradeYear.ToString();
                }
                if (!String.IsNullOrEmpty(this.PriceMyTradeMake))
                {
                    if (result.Length > 0)
                    {
                        result += el.ez.A();
                    }
                    result += this.PriceMyTradeMake;
                }
                if (!String.IsNullOrEmpty(this.PriceMyTradeModel))
                {
                    if (result.Length > 0)
                    {
                        result += el.ez.A();
                    }
                    result += this.PriceMyTradeModel;
                }
                if (!String.IsNullOrEmpty(this.PriceMyTradeVariant))
                {
                    if (result.Length > 0)
                    {
                        result += el.ez.A();
                    }
                    result += this.PriceMyTradeVariant;
                }
                return result;
            }
        }


        /// <summary>
        /// Obtain image bytes for image specified by index
        /// </summary>
        /// <param name="imageIndex">The index of the image to be retrieved.  Supplied index must be from 1 to 8.</param>
        /// <returns>Bytes representing the requested image</returns>
        public byte[] GetPriceMyTradeImage(int imageIndex)
        {
            // Passes straight to GetImageN, so an index outside 1 to 8 raises the same
            // ArgumentOutOfRangeException.
            return this.GetImageN(imageIndex);
        }
        /// <summary>
        /// Sets image bytes into image object specified by index
        /// </summary>
        /// <param name="imageBytes">Bytes representing the image to be set</param>
        /// <param name="imageIndex">The index of the image which is to be set.  Supplied index must be from 1 to 8.</param>
        public void SetPriceMyTradeImage(byte[] imageBytes, int imageIndex)
        {
            // Reorders the arguments into SetImageN's index-first order. An index outside 1 to 8
            // is ignored there instead of raising an error, unlike the matching getter.
            this.SetImageN(imageIndex, imageBytes);
        }

        public string PriceMyTradeVin
        {
            get { return this.CustomStr8; }
            set { this.CustomStr8 = value; }
        }

        public string PriceMyTradeFuelType
        {
            get { return this.CustomStr12; }
            set { this.CustomStr12 = value; }
        }

        public DateTime PriceMyTradeLastService
        {
            get { return this.CustomDate1; }
            set { this.CustomDate1 = value; }
        }

        public DateTime PriceMyTradeLicenceExpiryDate
        {
            get { return this.CustomDate2; }
            set { this.CustomDate2 = value; }
        }

        public DateTime PriceMyTradeWofExpiryDate
        {
            get { return this.CustomDate3; }
            set { this.CustomDate3 = value; }
        }

        /// <summary>
        /// Condition values are stored as plain ints. The DOLookupInternal objects in
        /// PriceMyTradeExteriorCondition and the related properties are not updated from them.
        /// </summary>
        public int PriceMyTradeExteriorConditionEnum
        {
            get { return this.CustomInt7; }
            set { this.CustomInt7 = value; }
        }

        public int PriceMyTradeInteriorConditionEnum
        {
            get { return this.CustomInt8; }
            set { this.CustomInt8 = value; }
        }

        public int PriceMyTradeTyresConditionEnum
        {
            get { return this.CustomInt10; }
            set { this.CustomInt10 = value; }
        }

        public string PriceMyTradeInternalComments
        {
            get { return this.CustomStr9; }
            set { this.CustomStr9 = value; }
        }

        /// <summary>
        /// CustomInt6 as a 1/0 flag. It decides whether PriceMyTradeFinanceOwingAmount is
        /// subtracted in PriceMyTradeNetTradeValue.
        /// </summary>
        public bool PriceMyTradeFinanceIsOwing
        {
            get { return this.CustomInt6 == 1; }
            set { this.CustomInt6 = value ? 1 : 0; }
        }

        public decimal PriceMyTradeFinanceOwingAmount
        {
            get { return this.CustomDec2; }
            set { this.CustomDec2 = value; }
        }

        public bool PriceMyTradeFinanceOwingAmountEstimated
        {
            get { return this.CustomInt9 == 1; }
            set { this.CustomInt9 = value ? 1 : 0; }
        }

        public string PriceMyTradeFinancier
        {
            get { return this.CustomStr10; }
            set { this.CustomStr10 = value; }
        }

        /// <summary>
        /// Decides whether PriceMyTradeRUCDue is added into PriceMyTradeTotalOtherCosts and
        /// PriceMyTradeTotalCosts.
        /// </summary>
        public bool PriceMyTradeRUCApply
        {
            get { return this.CustomInt4 == 1; }
            set { this.CustomInt4 = value ? 1 : 0; }
        }

        public int PriceMyTradeRUCEndKm
        {
            get { return this.CustomInt5; }
            set { this.CustomInt5 = value; }
        }

        public decimal PriceMyTradeRUCDue
        {
            get { return this.CustomDec4; }
            set { this.CustomDec4 = value; }
        }

        public decimal PriceMyTradeInitialEstimate
        {
            get { return this.CustomDec5; }
            set { this.CustomDec5 = value; }
        }

        /// <summary>
        /// Sums the four component costs from CustomStr11, parsing the JSON once for each component
        /// read. The Other cost is left out here; the total properties add it.
        /// </summary>
        public decimal PriceMyTradeReconditioningCosts
        {
            get { return 0 + this.PriceMyTradeReconditioningCostPaintAndPanel + this.PriceMyTradeReconditioningCostMechanical
                + this.PriceMyTradeReconditioningCostElectrical + this.PriceMyTradeReconditioningCostGrooming; }
        }
        /// <summary>
        /// Other reconditioning cost plus RUC due when RUC applies. Other 150 and a due of 80 give
        /// 230, or 150 when PriceMyTradeRUCApply is false.
        /// </summary>
        public decimal PriceMyTradeTotalOtherCosts
        {
            get
            {
                // new decimal() is zero, so an unset Other cost with the RUC flag clear gives 0.
                var totalOtherCosts = new decimal();
                totalOtherCosts += this.PriceMyTradeReconditioningCostOther;
                if (this.PriceMyTradeRUCApply)
                {
                    totalOtherCosts += this.PriceMyTradeRUCDue;
                }
                return totalOtherCosts;
            }
        }
        /// <summary>
        /// Equals PriceMyTradeReconditioningCosts plus the same items as
        /// PriceMyTradeTotalOtherCosts. Paint and panel 500, mechanical 300, electrical 0, grooming
        /// 200, other 150 and an applied RUC due of 80 give 1000 + 150 + 80 = 1230.
        /// </summary>
        public decimal PriceMyTradeTotalCosts
        {
            get
            {
                var totalCosts = new decimal();
                totalCosts += this.PriceMyTradeReconditioningCosts;
                totalCosts += this.PriceMyTradeReconditioningCostOther;
                if (this.PriceMyTradeRUCApply)
                {
                    totalCosts += this.PriceMyTradeRUCDue;
                }
                return totalCosts;
            }
        }
        /// <summary>
        /// Initial estimate minus total costs, with no floor at zero: 10000 - 1230 = 8770. Costs
        /// above the estimate give a negative result.
        /// </summary>
        public decimal PriceMyTradeFinalEstimate
        {
            get { return this.PriceMyTradeInitialEstimate - this.PriceMyTradeTotalCosts; }
        }
        /// <summary>
        /// Subtracts the owing amount only when the finance flag is set. With 3000 owing, 8770
        /// becomes 5770; with the flag clear, CustomDec2 is ignored even if it holds a value.
        /// </summary>
        public decimal PriceMyTradeNetTradeValue
        {
            get { return this.PriceMyTradeFinalEstimate - (this.PriceMyTradeFinanceIsOwing ? this.PriceMyTradeFinanceOwingAmount : 0M); }
        }

        /// <summary>
        /// Converts between CustomStr7 text and a Guid array through ArrayHelper on every access.
        /// To store changes, assign a whole array, because only the setter rewrites CustomStr7.
        /// That column is also VehicleWantedFuelType.
        /// </summary>
        public Guid[] PriceMyTradeIssueIds
        {
            get
            {
                return new ArrayHelper().SplitGuidList(this.CustomStr7);
            }
            set
            {
                var helper = new ArrayHelper();
                this.CustomStr7 = helper.MergeList(value);
            }
        }

        /// <summary>
        /// Same conversion over CustomStr13. It is not linked to PriceMyTradeFeatureLookups, so the
        /// two can hold different sets.
        /// </summary>
        public Guid[] PriceMyTradeFeatureIds
        {
            get
            {
                return new ArrayHelper().SplitGuidList(this.CustomStr13);
            }
            set
            {
                var helper = new ArrayHelper();
                this.CustomStr13 = helper.MergeList(value);
            }
        }

        #region JSon ReconditioningCostItems

        /// <summary>
        /// Parses CustomStr11 on every call. If JsonConvert returns null, as it does for the JSON
        /// text null, a new DTIReconditioningCostItems with default members takes its place, so
        /// callers never receive null.
        /// </summary>
        private DTIReconditioningCostItems GetReconditioningCostItems()
        {
            var result = JsonConvert.DeserializeObject<DTIReconditioningCostItems>(this.CustomStr11);
            if (result == null)
            {
                result = new DTIReconditioningCostItems();
            }
            return result;
        }
        /// <summary>
        /// Serializes the whole object back into CustomStr11, whose setter applies the persistence
        /// check and the dirty marking.
        /// </summary>
        private void SetReconditioningCostItems(DTIReconditioningCostItems value)
        {
            this.CustomStr11 = JsonConvert.SerializeObject(value);
        }

        /// <summary>
        /// Each setter reads the current JSON, changes one member and writes the whole object back,
        /// so the other cost members keep their values. Setting two costs means two separate parse
        /// and serialize rounds.
        /// </summary>
        public decimal PriceMyTradeReconditioningCostPaintAndPanel
        {
            get { return this.GetReconditioningCostItems().PaintAndPanel; }
            set { var items = this.GetReconditioningCostItems(); items.PaintAndPanel = value; this.SetReconditioningCostItems(items); }
        }
        public decimal PriceMyTradeReconditioningCostMechanical
        {
            get { return this.GetReconditioningCostItems().Mechanical; }
            set { var items = this.GetReconditioningCostItems(); items.Mechanical = value; this.SetReconditioningCostItems(items); }
        }

        public decimal PriceMyTradeReconditioningCostElectrical
        {
            get { return this.GetReconditioningCostItems().Electrical; }
            set { var items = this.GetReconditioningCostItems(); items.Electrical = value; this.SetReconditioningCostItems(items); }
        }
        public decimal PriceMyTradeReconditioningCostGrooming
        {
            get { return this.GetReconditioningCostItems().Grooming; }
            set { var items = this.GetReconditioningCostItems(); items.Grooming = value; this.SetReconditioningCostItems(items); }
        }

        public decimal PriceMyTradeReconditioningCostOther
        {
            get { return this.GetReconditioningCostItems().Other; }
            set { var items = this.GetReconditioningCostItems(); items.Other = value; this.SetReconditioningCostItems(items); }
        }

        #endregion

        /// <summary>
        /// Lookup objects for the condition columns. They live only on the instance, separate from
        /// the int values in CustomInt7, CustomInt8 and CustomInt10.
        /// </summary>
        private DOLookupInternal priceMyTradeExteriorCondition_;
        public DOLookupInternal PriceMyTradeExteriorCondition
        {
            get { return this.priceMyTradeExteriorCondition_; }
            set { this.priceMyTradeExteriorCondition_ = value; }
        }
        private DOLookupInternal priceMyTradeInteriorCondition_;
        public DOLookupInternal PriceMyTradeInteriorCondition
        {
            get { return this.priceMyTradeInteriorCondition_; }
            set { this.priceMyTradeInteriorCondition_ = value; }
        }
        private DOLookupInternal priceMyTradeTyresCondition_;
        public DOLookupInternal PriceMyTradeTyresCondition
        {
            get { return this.priceMyTradeTyresCondition_; }
            set { this.priceMyTradeTyresCondition_ = value; }
        }

        /// <summary>
        /// The getter never returns null: a missing collection is created empty on first read.
        /// Assigning null only causes a new empty one to be created on the next read.
        /// </summary>
        [ReflectionHint(Copy = true)]
        public DOBaseCollection PriceMyTradeFeatureLookups
        {
            get
            {
                if (this.priceMyTradeFeatureLookups_ == null)
                {
                    this.priceMyTradeFeatureLookups_ = new DOBaseCollection();
                }
                return this.priceMyTradeFeatureLookups_;
            }

            set { this.priceMyTradeFeatureLookups_ = value; }
        }
        /// <summary>
        /// Same lazy creation as PriceMyTradeFeatureLookups. It is independent of the ids held in
        /// PriceMyTradeIssueIds.
        /// </summary>
        [ReflectionHint(Copy = true)]
        public DOBaseCollection PriceMyTradeIssueLookups
        {
            get
            {
                if (this.priceMyTradeIssueLookups_ == null)
                {
                    this.priceMyTradeIssueLookups_ = new DOBaseCollection();
                }
                return this.priceMyTradeIssueLookups_;
            }

            set { this.priceMyTradeIssueLookups_ = value; }
        }

        public Guid PriceMyTradeAppraisedById
        {
            get { return this.CustomId1; }
            set { this.CustomId1 = value; }
        }

        private DOContactBase priceMyTradeAppraisedBy_;
        public DOContactBase PriceMyTradeAppraisedBy
        {
            get { return this.priceMyTradeAppraisedBy_; }
            set { this.priceMyTradeAppraisedBy_ = value; }
        }

        /// <summary>
        /// Casts CustomInt11 to VehicleClass without a check, so an int with no named member still
        /// comes back as a VehicleClass value.
        /// </summary>
        public VehicleClass PriceMyTradeVehicleClass
        {
            get { return (VehicleClass)this.CustomInt11; }
            set { this.CustomInt11 = (int)value; }
        }

        #endregion

        #region Outgoing Email Properties

        /// <summary>
        /// Gets or sets a bitmask of OpportunityEmailFlags for a particular email.  For outgoing emails only.
        /// </summary>
        public OpportunityEmailFlags OutgoingEmailOpportunityEmailFlags
        {
            // The int cast keeps every flag bit as it is. This reuses CustomInt1, the same column
            // as TestDriveComplete and PriceMyTradeYear.
            get { return (OpportunityEmailFlags)this.CustomInt1; }
            set { this.CustomInt1 = (int)value; }
        }

        #endregion

        #region Vehicle Wanted Properties

        /// <summary>
        /// The wanted-vehicle view puts make through fuel type in CustomStr1 to CustomStr7 and the
        /// year, engine, odometer and seat values in CustomInt1 to CustomInt7. Prices and their tax
        /// data use CustomDec1 to CustomDec6 plus CustomInt8 and CustomInt9.
        /// </summary>
        public string VehicleWantedMake
        {
            get { return this.CustomStr1; }
            set { this.CustomStr1 = value; }
        }

        public string VehicleWantedModel
        {
            get { return this.CustomStr2; }
            set { this.CustomStr2 = value; }
        }

        public string VehicleWantedVariant
        {
            get { return this.CustomStr3; }
            set { this.CustomStr3 = value; }
        }

        public string VehicleWantedBodyStyle
        {
            get { return this.CustomStr4; }
            set { this.CustomStr4 = value; }
        }

        public string VehicleWantedColour
        {
            get { return this.CustomStr5; }
            set { this.CustomStr5 = value; }
        }

        public string VehicleWantedTransmission
        {
            get { return this.CustomStr6; }
            set { this.CustomStr6 = value; }
        }

        public string VehicleWantedFuelType
        {
            get { return this.CustomStr7; }
            set { this.CustomStr7 = value; }
        }

        public int VehicleWantedYearFrom
        {
            get { return this.CustomInt1; }
            set { this.CustomInt1 = value; }
        }

        public int VehicleWantedYearTo
        {
            get { return this.CustomInt2; }
            set { this.CustomInt2 = value; }
        }

        public int VehicleWantedEngineSizeFrom
        {
            get { return this.CustomInt3; }
            set { this.CustomInt3 = value; }
        }

        public int VehicleWantedEngineSizeTo
        {
            get { return this.CustomInt4; }
            set { this.CustomInt4 = value; }
        }

        public int VehicleWantedOdoFrom
        {
            get { return this.CustomInt5; }
            set { this.CustomInt5 = value; }
        }

        public int VehicleWantedOdoTo
        {
            get { return this.CustomInt6; }
            set { this.CustomInt6 = value; }
        }

        public int VehicleWantedSeatCount
        {
            get { return this.CustomInt7; }
            set { this.CustomInt7 = value; }
        }

        public decimal VehicleWantedPriceFrom
        {
            get { return this.CustomDec1; }
            set { this.CustomDec1 = value; }
        }

        public decimal VehicleWantedPriceTo
        {
            get { return this.CustomDec2; }
            set { this.CustomDec2 = value; }
        }

        public decimal VehicleWantedPriceFromTaxRate
        {
            get { return this.CustomDec3; }
            set { this.CustomDec3 = value; }
        }

        /// <summary>
        /// TaxStatusEnum is stored as its int value in CustomInt8 and cast back on read, with no
        /// check for undefined values.
        /// </summary>
        public TaxStatusEnum VehicleWantedPriceFromTaxStatusEnum
        {
            get { return (TaxStatusEnum)this.CustomInt8; }
            set { this.CustomInt8 = (int)value; }
        }

        public decimal VehicleWantedPriceFromTaxAmount
        {
            get { return this.CustomDec4; }
            set { this.CustomDec4 = value; }
        }

        public decimal VehicleWantedPriceToTaxRate
        {
            get { return this.CustomDec5; }
            set { this.CustomDec5 = value; }
        }

        public TaxStatusEnum VehicleWantedPriceToTaxStatusEnum
        {
            get { return (TaxStatusEnum)this.CustomInt9; }
            set { this.CustomInt9 = (int)value; }
        }

        public decimal VehicleWantedPriceToTaxAmount
        {
            get { return this.CustomDec6; }
            set { this.CustomDec6 = value; }
        }
        #endregion

        #region Outgoing Event Concern

        /// <summary>
        /// Collects the non-empty images in index order and skips null or empty slots, so list
        /// positions do not match image indexes. With only Image1 and Image3 set, the list has two
        /// entries and Image3's bytes sit at position 1. The entries are the same array references
        /// the properties hold.
        /// </summary>
        public List<byte[]> Images
        {
            get
            {
                var returnList = new List<byte[]>();

                // Runs over indexes 1 to 8 inclusive, exactly the range GetImageN accepts, so the
                // loop never reaches its exception.
                for (int i = 1; i <= 8; i++)
                {
                    var image = this.GetImageN(i);
                    if (image != null && image.Length > 0)
                    {
                        returnList.Add(image);
                    }
                }

                return returnList;
            }
        }

        /// <summary>
        /// Same filtering and ordering as Images, but each entry is a newly decoded Bitmap from
        /// BytesToBitmap, so every read decodes all present images again.
        /// </summary>
        public List<Bitmap> BitmapImages
        {
            get
            {
                var returnList = new List<Bitmap>();

                for (int i = 1; i <= 8; i++)
                {
                    var imageBytes = this.GetImageN(i);
                    if (imageBytes != null && imageBytes.Length > 0)
                    {
                        var image = BytesToBitmap(imageBytes);
                        returnList.Add(image);
                    }
                }

                return returnList;
            }
        }

        #endregion

        #region Buyers Signatures

        /// <summary>
        /// Buyer signature data lives only in these fields, with no DatabaseField attribute and no
        /// dirty marking. This differs from the test-drive signature aliases over Image2 and
        /// CustomStr1, which are persisted.
        /// </summary>
        private Image buyerSignatureImage_;
        public Image BuyerSignatureImage
        {
            get { return buyerSignatureImage_; }
            set { buyerSignatureImage_ = value; }
        }


        private string buyerSignatureName_;
        public string BuyerSignatureName
        {
            get { return buyerSignatureName_; }
            set { buyerSignatureName_ = value; }
        }


        private string buyerSignatureTimestamp_;
        public string BuyerSignatureTimestamp
        {
            get { return buyerSignatureTimestamp_; }
            set { buyerSignatureTimestamp_ = value; }
        }

        #endregion

        #region Trader Signatures

        /// <summary>
        /// Trader signature fields follow the same in-memory pattern as the buyer ones; the image
        /// is a System.Drawing Image, not bytes.
        /// </summary>
        private Image traderSignatureImage_;
        public Image TraderSignatureImage
        {
            get { return traderSignatureImage_; }
            set { traderSignatureImage_ = value; }
        }


        private string traderSignatureName_;
        public string TraderSignatureName
        {
            get { return traderSignatureName_; }
            set { traderSignatureName_ = value; }
        }


        private string traderSignatureTimestamp_;
        public string TraderSignatureTimestamp
        {
            get { return traderSignatureTimestamp_; }
            set { traderSignatureTimestamp_ = value; }
        }

        #endregion

        /// <summary>
        /// Held only on the instance and not written to any column, like the other properties
        /// without a DatabaseField attribute.
        /// </summary>
        private OpportunityOrigin tempOpportunityOrigin_;
        public OpportunityOrigin TempOpportunityOrigin
        {
            get { return tempOpportunityOrigin_; }
            set { tempOpportunityOrigin_ = value; }
        }
	}
}
