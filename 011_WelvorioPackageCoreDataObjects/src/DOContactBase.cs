/*
 * Holds the persisted fields of a contact record and the behaviour built on them, for subclasses
 * that must supply ContactClass. Each property marked DatabaseField wraps a private field, and its
 * setter asks StopPersistence whether to skip the write; when the write goes ahead, the setter
 * marks the object dirty. Boolean convenience properties read and write single bits of
 * SalesStatus, SecurityFlags, CorrespondFlags and WebsiteConfigFlags through GetFlag and SetFlag,
 * and their writes go back through those same tracked setters. Relations to other contacts are
 * kept in ContactRelations and handled through GetRelation, SetRelation, GetContact and
 * SetContact. The string constants are SQL filter templates whose numbered placeholders are filled
 * in by callers.
 */
#region Using Directives

using GarveRo.Core.DataObjects;
using GarveRo.Core.Common.Exceptions;
using Welvorio.Utilities.Common.Text;

using System;
using System.Drawing;
using System.IO;

using el;

#endregion

namespace Welvorio.Package.Core.DataObjects
{
	[Serializable()]
	public abstract partial class DOContactBase: DOBaseAddress
	{
		#region Constants

		// Contact filter for Searchble Drop Downs
		public const string FilterContactType = "ContactType = {0} or ContactType = 0 order by Name";
		/// <summary>
		/// Matches only active rows, and only when both the username in {0} and the password in {1}
		/// equal the stored columns exactly as the database compares them.
		/// </summary>
		public const string FilterUsernamePassword = "Username = {0} and Password = {1} and Active = 1";
		public const string FilterUsername = "Username = {0}";
		public const string FilterEmailOrMobile = "(PrimaryEmail = {0} or Mobile = {0}) and Active = 1";
		/// <summary>
		/// Removes tab, line feed, carriage return, space and non-breaking space characters from
		/// Mobile, Phone and DirectDial before each LIKE test, so a stored value such as "021 555
		/// 1234" can match a compact pattern in {0}. The same {0} is used for all three columns.
		/// Inactive rows and rows with ContactType 1 are excluded.
		/// </summary>
		public const string FilterPhoneOrMobileOrDirectDial = "(LTRIM(RTRIM(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(Mobile, CHAR(9), ''), CHAR(10), ''), CHAR(13), ''), CHAR(32), ''), CHAR(160), ''))) like {0} OR LTRIM(RTRIM(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(Phone, CHAR(9), ''), CHAR(10), ''), CHAR(13), ''), CHAR(32), ''), CHAR(160), ''))) like {0} OR LTRIM(RTRIM(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(DirectDial, CHAR(9), ''), CHAR(10), ''), CHAR(13), ''), CHAR(32), ''), CHAR(160), ''))) like {0}) and Active = 1 and ContactType != 1";
		
        public const string FilterVersion = "Version = {0}";
        /// <summary>
        /// {0} must expand to a comma-separated list of key values, or the IN clause will not
        /// parse.
        /// </summary>
        public const string FilterIds = "ContactId in ({0})";
		/// <summary>
		/// Selects the contacts that appear as SupplierId on the VehicleExp rows whose ids are
		/// listed in {0}.
		/// </summary>
		public const string FilterExpenseSuppliers = "ContactId in (select SupplierId from VehicleExp where VehicleExpId in ({0}))";

		/// <summary>
		/// Only applies to ContactType 2. The DATEADD term moves the birthdate to its anniversary
		/// in the year after {0}'s year, and DATEDIFF counts the days from {0} to that anniversary.
		/// Taking that count modulo 366 folds a distance of about a year plus a few days back to a
		/// small number, which is then tested against the window in {1}. Rows whose BirthDate
		/// equals {2} are dropped, and the final DATEDIFF keeps only birth years more than 15
		/// calendar years before {0}'s year.
		/// </summary>
		public const string FilterCustomerBirthdays = "ContactType = 2 and (DATEDIFF(dd, {0}, DATEADD(yyyy, DATEDIFF(yyyy, birthdate, {0}) + 1, birthdate))) % 366 < {1} and BirthDate != {2} and DATEDIFF(year, {0},birthdate) < -15";
		
		/// <summary>
		/// A customer counts if it is linked to a sale either as the person (ContactId) or as the
		/// company (CompanyId) on salecustomer. The sale must have RecordType 0 and SaleStatusEnum
		/// other than 2, must fall between {0} and {1}, must belong to company {2}, and its date
		/// must be strictly later than {3}, so {3} can cut off the start of the window.
		/// </summary>
		public const string FilterCustomerSales = @"contactid in
	        (select c.contactid
	        from contact c
	        inner join salecustomer sc on sc.ContactId=c.ContactId or sc.CompanyId = c.ContactId
	        inner join sale s on s.saleid=sc.SaleId
	        where c.contacttype=2
	        and s.RecordType=0 and s.SaleStatusEnum != 2 
	        and s.SaleDate between {0} and {1}
	        and s.CompanyId = {2}
	        and s.SaleDate > {3})";

		/// <summary>
		/// Unions two sources. The first is opportunity activities for the customer in the date
		/// window. The second is sales with RecordType 10 or 20 that also have a saleFinance row
		/// and an opport row joined through OpportId. Both halves use the same four placeholders as
		/// FilterCustomerSales.
		/// </summary>
		public const string FilterCustomerOpportunities = @"contactid in
	        (select c.contactid
	        from contact c
	        inner join OpportActivity oa on oa.CustomerId=c.ContactId
	        where c.contacttype=2
	        and oa.StartDate between {0} and {1}
	        and oa.CompanyId = {2}
	        and oa.StartDate > {3}
            union
            select c.contactid
	        from contact c
	        inner join salecustomer sc on sc.ContactId=c.ContactId or sc.CompanyId = c.ContactId
	        inner join sale s on s.saleid=sc.SaleId
			inner join saleFinance sf on sf.saleid = s.SaleId and s.OpportId != '00000000-0000-0000-0000-000000000000'
			inner join opport o on o.OpportId = s.OpportId
            where c.contacttype=2
	        and s.RecordType in (10,20) --quotes/financeapps
	        and s.SaleDate between {0} and {1}
	        and s.CompanyId = {2}
	        and s.SaleDate > {3}
            )";

		/// <summary>
		/// This is the sale set of FilterCustomerSales unioned with both halves of
		/// FilterCustomerOpportunities. UNION drops duplicate ids, so a customer found by several
		/// routes appears once.
		/// </summary>
		public const string FilterCustomerSalesAndOpportunities = @"contactid in
	        (select c.contactid
	        from contact c
	        inner join salecustomer sc on sc.ContactId=c.ContactId or sc.CompanyId = c.ContactId
	        inner join sale s on s.saleid=sc.SaleId
	        where c.contacttype=2
	        and s.RecordType=0 and s.SaleStatusEnum != 2 
	        and s.SaleDate between {0} and {1}
	        and s.CompanyId = {2}
	        and s.SaleDate > {3}
	        union
	        select c.contactid
	        from contact c
	        inner join OpportActivity oa on oa.CustomerId=c.ContactId
	        where c.contacttype=2
	        and oa.StartDate between {0} and {1}
	        and oa.CompanyId = {2}
	        and oa.StartDate > {3}
            union
            select c.contactid
	        from contact c
	        inner join salecustomer sc on sc.ContactId=c.ContactId or sc.CompanyId = c.ContactId
	        inner join sale s on s.saleid=sc.SaleId
			inner join saleFinance sf on sf.saleid = s.SaleId and s.OpportId != '00000000-0000-0000-0000-000000000000'
			inner join opport o on o.OpportId = s.OpportId
            where c.contacttype=2
	        and s.RecordType in (10,20) --quotes/financeapps
	        and s.SaleDate between {0} and {1}
	        and s.CompanyId = {2}
	        and s.SaleDate > {3}
	        )";

		#endregion

		#region Private Members

		/// <summary>
		/// These backing fields are read and written by the matching DatabaseField properties
		/// below. The setters compare the old and new value through StopPersistence before
		/// assigning.
		/// </summary>
		private System.Guid m_ContactId;
		private ContactType m_ContactType;
		private System.Guid m_ParentId;
		private bool m_IsPrimaryContact;
		private string m_LegalName;
		private string m_LegalReference;
		private string m_CompanyNo;
		private string m_NZBN;
		private string m_TaxNumber;
		private string m_MEDTraderNumber;
		private string m_LTSANumber;
		/// <summary>
		/// Raw image bytes. LogoBitmap decodes them on each read and returns null when the array is
		/// null or empty.
		/// </summary>
		private byte[] m_Logo;
		private Salutation m_Salutation;
		private string m_FirstName;
		private string m_MiddleName;
		private string m_Initials;
		private string m_PreferredName;
		private string m_Username;
		private string m_Password;
		private bool m_IsSysAdmin;
		/// <summary>
		/// SecurityRights and SecurityScopes hold GUID text. StringToGuidArray parses it by
		/// splitting on commas, and HasSecurityRight and HasSecurityScope search it as plain
		/// substrings.
		/// </summary>
		private string m_SecurityRights;
		private string m_SecurityScopes;
		private SecurityFlags m_SecurityFlags;
		private System.DateTime m_BirthDate;
		private Gender m_Gender;
		private MaritalStatus m_MaritalStatus;
		private string m_JobTitle;
		private System.Guid m_JobDepartmentId;
		private string m_LicenseNo;
		private string m_LicenseVer;
		private string m_PhotoUrl;
		private string m_Phone;
		private string m_DirectDial;
		private string m_Mobile;
		private string m_Fax;
		private string m_PrimaryEmail;
		private string m_SecondaryEmail;
		private string m_Website;
		private SalesStatus m_SalesStatus;
		private System.Guid m_AccountOwnerId;
		private System.Guid m_ReferralMethodId;
		private CorrespondFlag m_CorrespondPref;
		private CorrespondFlag m_CorrespondFlags;
		private bool m_MarketingAllowed;
		private System.DateTime m_MarketingLastDate;
		/// <summary>
		/// GUID list text that ContactGroupIds parses and rebuilds through ArrayHelper.
		/// </summary>
		private string m_ContactGroups;
		private bool m_LoadingFeeExists;
		private System.Guid m_LoadingCurrencyId;
		private TaxStatusEnum m_LoadingTaxStatusEnum;
		private decimal m_LoadingAmount;
		private decimal m_LoadingTaxAmount;
		private string m_DZUsername;
		private string m_DZPassword;
		private WebsiteConfigFlags m_WebsiteConfigFlags;
		private decimal m_PhysicalLong;
		private decimal m_PhysicalLat;
		private string m_PlaceID;
		/// <summary>
		/// From here down, the fields carry no DatabaseField attribute on their properties. Writes
		/// to them skip StopPersistence and do not mark the object dirty.
		/// </summary>
		private bool m_IsChildContact;
		private DOContactExtFin m_contactExtFin;
		private DOContactExtUser m_contactExtUser;
		private DOContactExtDealership m_contactExtDealership;
		private DOContact m_AccountOwner;
		private DOBaseCollection m_Activities;
		private DOBaseCollection m_sales;
		private DOBaseCollection m_ContactRelations;

		#endregion

		#region Contructors

		/// <summary>
		/// Abstract, so every concrete subclass must supply its own ContactClass storage.
		/// </summary>
		public abstract ContactClass ContactClass {get; set;}

		/// <summary>
		/// The parameterless form always initializes, by chaining to the bool constructor with
		/// true.
		/// </summary>
		public DOContactBase() : this(true)
		{}

		/// <summary>
		/// The base constructor runs first, then Initialize receives the same flag, so this class's
		/// setup happens after the inherited state exists.
		/// </summary>
		public DOContactBase(bool init) : base(init)
		{
			Initialize(init);
		}

		#endregion 

		#region Public Properties

		/// <summary>
		/// Maps the inherited Id onto ContactId. Writes through Id therefore get the same
		/// StopPersistence check and dirty marking as a direct ContactId write.
		/// </summary>
		public override Guid Id
		{
			set 
			{
				this.ContactId = value;
			}
			get 
			{
				return this.ContactId;
			}
		}

		/// <summary>
		/// FirstName and Name must be non-null, because both are trimmed. The text from ez.A() is
		/// inserted only when both trimmed parts are non-empty. For example, FirstName " Ann " with
		/// Name "Lee" gives "Ann", the inserted text, then "Lee", while an empty FirstName gives
		/// just "Lee".
		/// </summary>
		public override string Caption
		{
			get 
			{
				return this.FirstName.Trim() + (this.FirstName.Trim().Length>0 && this.Name.Trim().Length>0
					                                       ? el.ez.A() : string.Empty) + this.Name.Trim();
			}
		}

		public override string FormCaption
		{
			get
			{
				// An unsaved object has no meaningful name yet, so its ContactType name is
				// formatted into the pattern from ez.Do(). Any other persistence status shows
				// Caption.
				if (PersistenceStatus == ObjectPersistenceStatus.New)
				{
					return string.Format(el.ez.Do(), this.ContactType.ToString());  
				}
				else
				{
					return Caption;
				}
			}
		}

		//ContactId uniqueidentifier
		[DatabaseField("ContactId", IsGuid=true)]
		public System.Guid ContactId 
		{
			get
			{
				return m_ContactId;
			}
			// When StopPersistence returns true, the field keeps its old value and no dirty flag
			// is set. Otherwise the value is stored and the object is marked dirty. Every
			// DatabaseField setter in this class follows this same two-step order.
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_ContactId, value))
				{
					return;
				}

				m_ContactId = value;
				SetPersistenceStatusDirty();
			}
		}

		//ContactType int
		[DatabaseField("ContactType")]
		public ContactType ContactType 
		{
			get
			{
				return m_ContactType;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_ContactType, value))
				{
					return;
				}

				m_ContactType = value;
				SetPersistenceStatusDirty();
			}
		}

		//ParentId uniqueidentifier
		[DatabaseField("ParentId")]
		public System.Guid ParentId 
		{
			get
			{
				return m_ParentId;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_ParentId, value))
				{
					return;
				}

				m_ParentId = value;
				SetPersistenceStatusDirty();
			}
		}

		//IsPrimaryContact bit
		[DatabaseField("IsPrimaryContact")]
		public bool IsPrimaryContact 
		{
			get
			{
				return m_IsPrimaryContact;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_IsPrimaryContact, value))
				{
					return;
				}

				m_IsPrimaryContact = value;
				SetPersistenceStatusDirty();
			}
		}

		//LegalName varchar(128)
		[DatabaseField("LegalName")]
		public string LegalName
		{
			get
			{
				return m_LegalName;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_LegalName, value))
				{
					return;
				}

				m_LegalName = value;
				SetPersistenceStatusDirty();
			}
		}

		//LegalReference varchar(16)
		[DatabaseField("LegalReference")]
		public string LegalReference
		{
			get
			{
				return m_LegalReference;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_LegalReference, value))
				{
					return;
				}

				m_LegalReference = value;
				SetPersistenceStatusDirty();
			}
		}

		//CompanyNo varchar(16)
		[DatabaseField("CompanyNo")]
		public string CompanyNo
		{
			get
			{
				return m_CompanyNo;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_CompanyNo, value))
				{
					return;
				}

				m_CompanyNo = value;
				SetPersistenceStatusDirty();
			}
		}

        //NZBN varchar(16) /SD-4709
        [DatabaseField("NZBN")]
        public string NZBN
        {
            get
            {
                return m_NZBN;
            }
            set
            {
                // abort the set if we are unintantiated
                if (StopPersistence(m_NZBN, value))
                {
                    return;
                }

                m_NZBN= value;
                SetPersistenceStatusDirty();
            }
        }        
                
		//TaxNumber varchar(16)
		[DatabaseField("TaxNumber")]
		public string TaxNumber
		{
			get
			{
				return m_TaxNumber;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_TaxNumber, value))
				{
					return;
				}

				m_TaxNumber = value;
				SetPersistenceStatusDirty();
			}
		}

		//Xref1 varchar(16)
		[DatabaseField("CustomField1")]
		public string MEDTraderNumber
		{
			get
			{
				return m_MEDTraderNumber;
			}
			// The column name differs from the property name, so SQL filters must use CustomField1
			// for this value; LTSANumber likewise maps to CustomField2.
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_MEDTraderNumber, value))
				{
					return;
				}

				m_MEDTraderNumber = value;
				SetPersistenceStatusDirty();
			}
		}

		//Xref2 varchar(16)
		[DatabaseField("CustomField2")]
		public string LTSANumber
		{
			get
			{
				return m_LTSANumber;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_LTSANumber, value))
				{
					return;
				}

				m_LTSANumber = value;
				SetPersistenceStatusDirty();
			}
		}

		//Logo image
		[DatabaseField("Logo")]
		public byte[] Logo
		{
			get
			{
				return m_Logo;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_Logo, value))
				{
					return;
				}

				m_Logo = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Salutation")]
		public Salutation Salutation
		{
			get
			{
				return m_Salutation;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_Salutation, value))
				{
					return;
				}

				m_Salutation = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("FirstName")]
		public string FirstName
		{
			get
			{
				return m_FirstName;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_FirstName, value))
				{
					return;
				}

				m_FirstName = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("MiddleName")]
		public string MiddleName
		{
			get
			{
				return m_MiddleName;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_MiddleName, value))
				{
					return;
				}

				m_MiddleName = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Initials")]
		public string Initials
		{
			get
			{
				return m_Initials;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_Initials, value))
				{
					return;
				}

				m_Initials = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("PreferredName")]
		public string PreferredName
		{
			get
			{
				return m_PreferredName;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_PreferredName, value))
				{
					return;
				}

				m_PreferredName = value;
				SetPersistenceStatusDirty();
			}
		}

		//Username varchar(40)
		[DatabaseField("Username")]
		public string Username
		{
			get
			{
				return m_Username;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_Username, value))
				{
					return;
				}

				m_Username = value;
				SetPersistenceStatusDirty();
			}
		}
		
		//Password varchar(40)
		[DatabaseField("Password")]
		public string Password
		{
			get
			{
				return m_Password;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_Password, value))
				{
					return;
				}

				m_Password = value;
				SetPersistenceStatusDirty();
			}
		}

		//IsSysAdmin bit
		[DatabaseField("IsSysAdmin")]
		public bool IsSysAdmin
		{
			get
			{
				return m_IsSysAdmin;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_IsSysAdmin, value))
				{
					return;
				}

				m_IsSysAdmin = value;
				SetPersistenceStatusDirty();
			}
		}

		//SecurityRights text
		[DatabaseField("SecurityRights")]
		public string SecurityRights
		{
			get
			{
				return m_SecurityRights;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_SecurityRights, value))
				{
					return;
				}

				m_SecurityRights = value;
				SetPersistenceStatusDirty();
			}
		}
		
		//SecurityScopes text
		[DatabaseField("SecurityScopes")]
		public string SecurityScopes
		{
			get
			{
				return m_SecurityScopes;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_SecurityScopes, value))
				{
					return;
				}

				m_SecurityScopes = value;
				SetPersistenceStatusDirty();
			}
		}

		//SecurityFlags int
		[DatabaseField("SecurityFlags")]
		public SecurityFlags SecurityFlags
		{
			get
			{
				return m_SecurityFlags;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_SecurityFlags, value))
				{
					return;
				}

				m_SecurityFlags = value;
				SetPersistenceStatusDirty();
			}
		}

		//ContactDOB datetime
		[DatabaseField("BirthDate")]
		public System.DateTime BirthDate 
		{
			get
			{
				return m_BirthDate;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_BirthDate, value))
				{
					return;
				}

				m_BirthDate = value;
				SetPersistenceStatusDirty();
			}
		}

		//Gender int
		[DatabaseField("Gender")]
		public Gender Gender 
		{
			get
			{
				return m_Gender;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_Gender, value))
				{
					return;
				}

				m_Gender = value;
				SetPersistenceStatusDirty();
			}
		}

		//MaritalStatus int
		[DatabaseField("MaritalStatus")]
		public MaritalStatus MaritalStatus 
		{
			get
			{
				return m_MaritalStatus;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_MaritalStatus, value))
				{
					return;
				}

				m_MaritalStatus = value;
				SetPersistenceStatusDirty();
			}
		}

		//JobTitle
		[DatabaseField("JobTitle")]
		public string JobTitle
		{
			get
			{
				return m_JobTitle;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_JobTitle, value))
				{
					return;
				}

				m_JobTitle = value;
				SetPersistenceStatusDirty();
			}
		}

		//JobDepartment
		[DatabaseField("JobDepartmentId")]
		public System.Guid JobDepartmentId 
		{
			get
			{
				return m_JobDepartmentId;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_JobDepartmentId, value))
				{
					return;
				}

				m_JobDepartmentId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("LicenseNo")]
		public string LicenseNo
		{
			get
			{
				return m_LicenseNo;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_LicenseNo, value))
				{
					return;
				}

				m_LicenseNo = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("LicenseVer")]
		public string LicenseVer
		{
			get
			{
				return m_LicenseVer;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_LicenseVer, value))
				{
					return;
				}

				m_LicenseVer = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("PhotoUrl")]
		public string PhotoUrl
		{
			get
			{
				return m_PhotoUrl;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_PhotoUrl, value))
				{
					return;
				}

				m_PhotoUrl = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Phone")]
		public string Phone
		{
			get
			{
				return m_Phone;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_Phone, value))
				{
					return;
				}

				m_Phone = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("DirectDial")]
		public string DirectDial
		{
			get
			{
				return m_DirectDial;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_DirectDial, value))
				{
					return;
				}

				m_DirectDial = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("Mobile")]
		public string Mobile
		{
			get
			{
				return m_Mobile;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_Mobile, value))
				{
					return;
				}

				m_Mobile = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Fax")]
		public string Fax
		{
			get
			{
				return m_Fax;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_Fax, value))
				{
					return;
				}

				m_Fax = value;
				SetPersistenceStatusDirty();
			}
		}

		//don't call this property Email, due to problems with DataReader
		[DatabaseField("PrimaryEmail")]
		public string PrimaryEmail
		{
			get
			{
				return m_PrimaryEmail;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_PrimaryEmail, value))
				{
					return;
				}

				m_PrimaryEmail = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("SecondaryEmail")]
		public string SecondaryEmail
		{
			get
			{
				return m_SecondaryEmail;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_SecondaryEmail, value))
				{
					return;
				}

				m_SecondaryEmail = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Website")]
		public string Website
		{
			get
			{
				return m_Website;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_Website, value))
				{
					return;
				}

				m_Website = value;
				SetPersistenceStatusDirty();
			}
		}

		//SalesStatus int
		[DatabaseField("SalesStatus")]
		public SalesStatus SalesStatus 
		{
			get 
			{ 
				return m_SalesStatus; 
			}
			set 
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_SalesStatus, value))
				{
					return;
				}

				m_SalesStatus = value;
				SetPersistenceStatusDirty();
			}
		}
		
		//AccountOwnerId uniqueidentifier
		[DatabaseField("AccountOwnerId")]
		public System.Guid AccountOwnerId 
		{
			get 
			{ 
				return m_AccountOwnerId; 
			}
			set 
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_AccountOwnerId, value))
				{
					return;
				}

				m_AccountOwnerId = value;
				SetPersistenceStatusDirty();
			}
		}

		//ReferralMethodId uniqueidentifier
		[DatabaseField("ReferralMethodId")]
		public System.Guid ReferralMethodId 
		{
			get 
			{ 
				return m_ReferralMethodId; 
			}
			set 
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_ReferralMethodId, value))
				{
					return;
				}

				m_ReferralMethodId = value;
				SetPersistenceStatusDirty();
			}
		}
		
		//CorrespondPref int
		[DatabaseField("CorrespondPref")]
		public CorrespondFlag CorrespondPref 
		{
			get 
			{ 
				return m_CorrespondPref; 
			}
			set 
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_CorrespondPref, value))
				{
					return;
				}

				m_CorrespondPref = value;
				SetPersistenceStatusDirty();
			}
		}
		
		//CorrespondFlags int
		[DatabaseField("CorrespondFlags")]
		public CorrespondFlag CorrespondFlags 
		{
			get 
			{ 
				return m_CorrespondFlags; 
			}
			set 
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_CorrespondFlags, value))
				{
					return;
				}

				m_CorrespondFlags = value;
				SetPersistenceStatusDirty();
			}
		}

		//MarketingAllowed bit
		[DatabaseField("MarketingAllowed")]
		public bool MarketingAllowed 
		{
			get 
			{ 
				return m_MarketingAllowed; 
			}
			set 
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_MarketingAllowed, value))
				{
					return;
				}

				m_MarketingAllowed = value;
				SetPersistenceStatusDirty();
			}
		}
		
		//MarketingLastDate datetime
		[DatabaseField("MarketingLastDate")]
		public System.DateTime MarketingLastDate 
		{
			get 
			{ 
				return m_MarketingLastDate; 
			}
			set 
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_MarketingLastDate, value))
				{
					return;
				}

				m_MarketingLastDate = value;
				SetPersistenceStatusDirty();
			}
		}
		
		//ContactGroups text
		[DatabaseField("ContactGroups")]
		public string ContactGroups
		{
			get
			{
				return m_ContactGroups;
			}
			set
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_ContactGroups, value))
				{
					return;
				}

				m_ContactGroups = value;
				SetPersistenceStatusDirty();
			}
		}

		//LoadingFeeExists bit
		[DatabaseField("Fee1Exists")]
		public bool LoadingFeeExists
		{
			get 
			{ 
				return m_LoadingFeeExists; 
			}
			// The Loading properties map to columns prefixed Fee1, so filters written against the
			// table must use the Fee1 names.
			set 
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_LoadingFeeExists, value))
				{
					return;
				}

				m_LoadingFeeExists = value;
				SetPersistenceStatusDirty();
			}
		}

		//LoadingFeeCurrencyId uniqueidentifier
		[DatabaseField("Fee1CurrencyId")]
		public System.Guid LoadingCurrencyId 
		{
			get 
			{ 
				return m_LoadingCurrencyId; 
			}
			set 
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_LoadingCurrencyId, value))
				{
					return;
				}

				m_LoadingCurrencyId = value;
				SetPersistenceStatusDirty();
			}
		}

		//LoadingFeeTaxStatusEnum int
		[DatabaseField("Fee1TaxStatusEnum")]
		public TaxStatusEnum LoadingTaxStatusEnum
		{
			get 
			{ 
				return m_LoadingTaxStatusEnum; 
			}
			set 
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_LoadingTaxStatusEnum, value))
				{
					return;
				}

				m_LoadingTaxStatusEnum = value;
				SetPersistenceStatusDirty();
			}
		}

		//LoadingFeeAmount decimal
		[DatabaseField("Fee1Amount")]
		public decimal LoadingAmount
		{
			get 
			{ 
				return m_LoadingAmount; 
			}
			set 
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_LoadingAmount, value))
				{
					return;
				}

				m_LoadingAmount = value;
				SetPersistenceStatusDirty();
			}
		}

		//LoadingFeeTaxAmount decimal
		[DatabaseField("Fee1TaxAmount")]
		public decimal LoadingTaxAmount
		{
			get 
			{ 
				return m_LoadingTaxAmount; 
			}
			set 
			{
				// abort the set if we are unintantiated
				if (StopPersistence(m_LoadingTaxAmount, value))
				{
					return;
				}

				m_LoadingTaxAmount = value;
				SetPersistenceStatusDirty();
			}
		}


        //DZUsername varchar(256)
        [DatabaseField("DZUsername")]
        public string DZUsername
        {
            get
            {
                return m_DZUsername;
            }
            set
            {
                // abort the set if we are unintantiated
                if (StopPersistence(m_DZUsername, value))
                {
                    return;
                }

                m_DZUsername = value;
                SetPersistenceStatusDirty();
            }
        }

        //DZPassword varchar(256)
        [DatabaseField("DZPassword")]
        public string DZPassword
        {
            get
            {
                return m_DZPassword;
            }
            set
            {
                // abort the set if we are unintantiated
                if (StopPersistence(m_DZPassword, value))
                {
                    return;
                }

                m_DZPassword = value;
                SetPersistenceStatusDirty();
            }
        }

        //WebsiteConfigFlags int
        [DatabaseField("WebsiteConfigFlags")]
        public WebsiteConfigFlags WebsiteConfigFlags
        {
            get
            {
                return m_WebsiteConfigFlags;
            }
            set
            {
                // abort the set if we are unintantiated
                if (StopPersistence(m_WebsiteConfigFlags, value))
                {
                    return;
                }

                m_WebsiteConfigFlags = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("PhysicalLong")]
        public decimal PhysicalLong
        {
            get
            {
                return m_PhysicalLong;
            }
            set
            {
                // abort the set if we are unintantiated
                if (StopPersistence(m_PhysicalLong, value))
                {
                    return;
                }

                m_PhysicalLong = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("PhysicalLat")]
        public decimal PhysicalLat
        {
            get
            {
                return m_PhysicalLat;
            }
            set
            {
                // abort the set if we are unintantiated
                if (StopPersistence(m_PhysicalLat, value))
                {
                    return;
                }

                m_PhysicalLat = value;
                SetPersistenceStatusDirty();
            }
        }
        
        [DatabaseField("PlaceID")]
        public string PlaceID 
        {
            get
            {
                return m_PlaceID;
            }
            set
            {
                // abort the set if we are unintantiated
                if (StopPersistence(m_PlaceID, value))
                {
                    return;
                }

                m_PlaceID = value;
                SetPersistenceStatusDirty();
            }
        }

		/// <summary>
		/// Plain in-memory flag. It has no column mapping and no change tracking, so setting it
		/// never marks the object dirty.
		/// </summary>
		public Boolean IsChildContact
		{
			get
			{
				return m_IsChildContact;
			}
			set
			{
				m_IsChildContact = value;
			}
		}

		/// <summary>
		/// The extension objects are held by reference and assigned freely. They may be null, and
		/// the summary properties below check for that.
		/// </summary>
		public DOContactExtFin ContactExtFin
		{
			get { return m_contactExtFin; }
			set { m_contactExtFin = value; }
		}

		public DOContactExtUser ContactExtUser
		{
			get { return m_contactExtUser; }
			set { m_contactExtUser = value; }
		}

		/// <summary>
		/// Null-safe. Without a user extension, the text from ez.ck() is returned instead of
		/// dereferencing a missing object.
		/// </summary>
		public string CommissionSummary
		{
			get
			{
				if (ContactExtUser == null)
				{
					return ez.ck();
				}
				else
				{
					return ContactExtUser.CommissionSummary;
				}
			}
		}
		
		public DOContactExtDealership ContactExtDealership
		{
			get { return m_contactExtDealership; }
			set { m_contactExtDealership = value; }
		}

        /// <summary>
        /// Both dealership summaries fall back to ez.bk() when no dealership extension is attached,
        /// so callers never receive a null dereference from here.
        /// </summary>
        public string AccountingConfigSummary
        {
            get
            {
                if (ContactExtDealership == null)
                {
                    return ez.bk();
                }
                else
                {
                    return ContactExtDealership.AccountingConfigSummary;
                }
            }
        }

        public string AdConnectConfigSummary
        {
            get
            {
                if (ContactExtDealership == null)
                {
                    return ez.bk();
                }
                else
                {
                    return ContactExtDealership.AdConnectConfigSummary;
                }
            }
        }

		/// <summary>
		/// Short-circuits: when the IncludeGroups bit is set, ContactGroups is not parsed at all.
		/// Otherwise the result depends on whether at least one group id is stored.
		/// </summary>
		public bool HasUserRoles
		{
			get
			{
				return SalesStatusIncludeGroups || ContactGroupIds.Length > 0;
			}
		}

		/// <summary>
		/// LicenseNo and LicenseVer must be non-null. With both set, the result is the number, the
		/// ez.A() text, the ez.dA() text, then the version. With only a version, the ez.A() text is
		/// omitted. With only a number, the number alone is returned. With neither, the result is
		/// empty.
		/// </summary>
		public string LicenceCaption
		{
			get
			{
				string licenceCaption = this.LicenseNo;
				if ((this.LicenseNo.Length > 0) && (this.LicenseVer.Length > 0))
				{
					licenceCaption += ez.A();
				}
				if (this.LicenseVer.Length > 0)
				{
					licenceCaption = licenceCaption + ez.dA() + this.LicenseVer;
				}
				return licenceCaption;
			}
		}

		public string SalutationCaption
		{
			get 
			{
				// Only the five listed salutations return their enum name. Any other value,
				// including one not defined in the enum, yields an empty string.
				switch (this.Salutation)
				{
					case Salutation.Dr:
					case Salutation.Miss:
					case Salutation.Mr:
					case Salutation.Mrs:
					case Salutation.Ms:
						return this.Salutation.ToString();
					default:
						return string.Empty;
				}
			}
		}

		public string GivenNameCaption
		{
			get
			{
				// A null, empty or whitespace-only FirstName falls back to Name, so the caption is
				// never blank just because the first name is missing.
				if (string.IsNullOrWhiteSpace(FirstName) == true)
				{
					return Name;
				}
				else
				{
					return FirstName;
				}
			}
		}
		#endregion
		
		#region Public Properties and Constants

		/// <summary>
		/// Held by reference only. It is not filled from AccountOwnerId here, so it stays null
		/// until some caller assigns it.
		/// </summary>
		public DOContact AccountOwner
		{
			get { return m_AccountOwner; }
			set { m_AccountOwner = value; }
		}

		public string AccountOwnerName
		{
			get 
			{
				// Returns empty text rather than throwing when no owner object has been attached.
				if (this.AccountOwner == null)
				{
					return string.Empty;
				}

				return this.AccountOwner.Caption;
			}
		}

		/// <summary>
		/// Returns a new collection each call. Adding to or removing from it does not change
		/// ContactRelations.
		/// </summary>
		public DOBaseCollection GetEmployeeRelations()
		{
			return this.GetRelations(RelationType.Employer);
		}

		public void AddEmployee(DOContactBase contact)
		{
			// Passes isUniqueType false, so each call adds another Employer relation with this
			// object on the left and the employee on the right. Existing relations are kept.
			SetContact(contact, RelationType.Employer, false);
		}

		/// <summary>
		/// The getter returns the right-hand party of the first Employer relation found. The setter
		/// removes that first relation and then adds the new one, or only removes it when given
		/// null. Relations added by AddEmployee share the same type and the same scan.
		/// </summary>
		public DOContactBase Employer
		{
			get
			{
				return GetContact(RelationType.Employer);
			}
			set
			{
				SetContact(value, RelationType.Employer, true);
			}
		}

		/// <summary>
		/// Works like Employer, with the Spouse type. Assigning null removes the first Spouse
		/// relation and adds nothing.
		/// </summary>
		public DOContactBase Spouse
		{
			get
			{
				return GetContact(RelationType.Spouse);
			}
			set
			{
				SetContact(value, RelationType.Spouse, true);
			}
		}

		public Bitmap LogoBitmap
		{
			get 
			{
				// Decodes a fresh Bitmap on each read. Image.FromStream throws ArgumentException
				// for bytes that are not an image, and the cast throws if the decoded image is not
				// a Bitmap.
				if ((this.Logo != null) && (this.Logo.Length > 0))
				{
					// The stream is not disposed here. Image.FromStream requires its source stream
					// to stay open for as long as the image is used.
					MemoryStream logoStream = new MemoryStream();
					logoStream.Write(this.Logo, 0, this.Logo.Length);
					logoStream.Position = 0;
					return ( (Bitmap)System.Drawing.Image.FromStream(logoStream) );
				}
				else 
				{
					return null;
				}
			}
		}
		#endregion

		#region Public Data Members
		public DOBaseCollection Activities
		{
			get 
			{
				// Lazily created, so the getter never returns null. Assigning null is allowed, and
				// the next read creates a new empty collection.
				if (m_Activities == null)
				{
					m_Activities = new DOBaseCollection();
				}
				return m_Activities;
			}
			set 
			{
				m_Activities = value;
			}
		}

		public DOBaseCollection Sales
		{
			get 
			{
				// Same lazy pattern as Activities. A null assignment is replaced by an empty
				// collection on the next read.
				if (m_sales == null)
				{
					m_sales = new DOBaseCollection();
				}
				return m_sales;
			}
			set 
			{
				m_sales = value;
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// sourceContact must be non-null. Only Phone and the postal and physical address fields
		/// are copied; Mobile, DirectDial, emails and names are left alone. Each assignment goes
		/// through a property setter rather than a field.
		/// </summary>
		public void CopyContactDetails(DOContactBase sourceContact)
		{
			this.Phone = sourceContact.Phone;

			//postal details
			this.IsSameAddress = sourceContact.IsSameAddress;
			this.PostalAddress1 = sourceContact.PostalAddress1;
			this.PostalAddress2 = sourceContact.PostalAddress2;
			this.PostalAddress3 = sourceContact.PostalAddress3;
			this.PostalSuburb = sourceContact.PostalSuburb;
			this.PostalCityId = sourceContact.PostalCityId;
			this.PostalPostCode = sourceContact.PostalPostCode;
			this.PostalCountryId = sourceContact.PostalCountryId;

			//physical details
			this.PhysicalAddress1 = sourceContact.PhysicalAddress1;
			this.PhysicalAddress2 = sourceContact.PhysicalAddress2;
			this.PhysicalAddress3 = sourceContact.PhysicalAddress3;
			this.PhysicalSuburb = sourceContact.PhysicalSuburb;
			this.PhysicalCityId = sourceContact.PhysicalCityId;
			this.PhysicalPostCode = sourceContact.PhysicalPostCode;
			this.PhysicalCountryId = sourceContact.PhysicalCountryId;
		}

		public bool HasDifferentContactDetails(DOContactBase otherContact)
		{
			// Compares exactly the fields that CopyContactDetails copies, so both methods must
			// change together when a field is added. String fields use the ordinal, case-sensitive
			// != operator, so null and "" count as different.
			return (
				otherContact.Phone != this.Phone ||
				//postal details
				otherContact.IsSameAddress != this.IsSameAddress ||
				otherContact.PostalAddress1 != this.PostalAddress1 ||
				otherContact.PostalAddress2 != this.PostalAddress2 ||
				otherContact.PostalAddress3 != this.PostalAddress3 ||
				otherContact.PostalSuburb != this.PostalSuburb ||
				otherContact.PostalCityId != this.PostalCityId ||
				otherContact.PostalPostCode != this.PostalPostCode ||
				otherContact.PostalCountryId != this.PostalCountryId ||
                    	//physical details
                    otherContact.PhysicalAddress1 != this.PhysicalAddress1 ||
				otherContact.PhysicalAddress2 != this.PhysicalAddress2 ||
				otherContact.PhysicalAddress3 != this.PhysicalAddress3 ||
				otherContact.PhysicalSuburb != this.PhysicalSuburb ||
				otherContact.PhysicalCityId != this.PhysicalCityId ||
				otherContact.PhysicalPostCode != this.PhysicalPostCode ||
				otherContact.PhysicalCountryId != this.PhysicalCountryId);
		}


		#endregion

		#region SalesStatus Enum (Flag!)
		/// <summary>
		/// Each SalesStatus flag property tests or toggles one bit and writes the whole value back
		/// through SalesStatus. A write can therefore be skipped by StopPersistence, and otherwise
		/// marks the object dirty.
		/// </summary>
		public bool SalesStatusProspect
		{
			get 
			{ 
				return GetFlag((int)SalesStatus, (int)Welvorio.Package.Core.DataObjects.SalesStatus.Prospect); 
			}
			set 
			{ 
				SalesStatus = (Welvorio.Package.Core.DataObjects.SalesStatus)SetFlag((int)SalesStatus, (int)Welvorio.Package.Core.DataObjects.SalesStatus.Prospect, value); 
			}
		}

		public bool SalesStatusVehiclePurchase
		{
			get 
			{ 
				return GetFlag((int)SalesStatus, (int)Welvorio.Package.Core.DataObjects.SalesStatus.VehiclePurchase); 
			}
			set 
			{ 
				SalesStatus = (Welvorio.Package.Core.DataObjects.SalesStatus)SetFlag((int)SalesStatus, (int)Welvorio.Package.Core.DataObjects.SalesStatus.VehiclePurchase, value); 
			}
		}

		public bool SalesStatusReconditioning
		{
			get 
			{ 
				return GetFlag((int)SalesStatus, (int)Welvorio.Package.Core.DataObjects.SalesStatus.Reconditioning); 
			}
			set 
			{ 
				SalesStatus = (Welvorio.Package.Core.DataObjects.SalesStatus)SetFlag((int)SalesStatus, (int)Welvorio.Package.Core.DataObjects.SalesStatus.Reconditioning, value); 
			}
		}

		public bool SalesStatusFinance
		{
			get 
			{ 
				return GetFlag((int)SalesStatus, (int)Welvorio.Package.Core.DataObjects.SalesStatus.Finance); 
			}
			set 
			{ 
				SalesStatus = (Welvorio.Package.Core.DataObjects.SalesStatus)SetFlag((int)SalesStatus, (int)Welvorio.Package.Core.DataObjects.SalesStatus.Finance, value); 
			}
		}

		public bool SalesStatusInsurance
		{
			get 
			{ 
				return GetFlag((int)SalesStatus, (int)Welvorio.Package.Core.DataObjects.SalesStatus.Insurance); 
			}
			set 
			{ 
				SalesStatus = (Welvorio.Package.Core.DataObjects.SalesStatus)SetFlag((int)SalesStatus, (int)Welvorio.Package.Core.DataObjects.SalesStatus.Insurance, value); 
			}
		}

		public bool SalesStatusSaleExtras
		{
			get 
			{ 
				return GetFlag((int)SalesStatus, (int)Welvorio.Package.Core.DataObjects.SalesStatus.SaleExtras); 
			}
			set 
			{ 
				SalesStatus = (Welvorio.Package.Core.DataObjects.SalesStatus)SetFlag((int)SalesStatus, (int)Welvorio.Package.Core.DataObjects.SalesStatus.SaleExtras, value); 
			}
		}

		// this one means that when we share the contact with anyone else it will include the groups of people it belongs to
		public bool SalesStatusIncludeGroups
		{
			// HasUserRoles also reads this bit, so setting it makes HasUserRoles true regardless
			// of the stored groups.
			get 
			{ 
				return GetFlag((int)SalesStatus, (int)Welvorio.Package.Core.DataObjects.SalesStatus.IncludeGroups); 
			}
			set 
			{ 
				SalesStatus = (Welvorio.Package.Core.DataObjects.SalesStatus)SetFlag((int)SalesStatus, (int)Welvorio.Package.Core.DataObjects.SalesStatus.IncludeGroups, value); 
			}
		}

		public bool SalesStatusAcceptWebOpport
		{
			get 
			{ 
				return GetFlag((int)SalesStatus, (int)Welvorio.Package.Core.DataObjects.SalesStatus.AcceptWebOpport); 
			}
			set 
			{ 
				SalesStatus = (Welvorio.Package.Core.DataObjects.SalesStatus)SetFlag((int)SalesStatus, (int)Welvorio.Package.Core.DataObjects.SalesStatus.AcceptWebOpport, value); 
			}
		}

		public bool SalesStatusHasServiceDepartment
		{
			get 
			{ 
				return GetFlag((int)SalesStatus, (int)Welvorio.Package.Core.DataObjects.SalesStatus.HasServiceDepartment); 
			}
			set 
			{ 
				SalesStatus = (Welvorio.Package.Core.DataObjects.SalesStatus)SetFlag((int)SalesStatus, (int)Welvorio.Package.Core.DataObjects.SalesStatus.HasServiceDepartment, value); 
			}
		}

		/// <summary>
		/// This one works on SecurityFlags rather than SalesStatus. Clearing it leaves every other
		/// security bit untouched.
		/// </summary>
		public bool SecurityFlagsMustResetPassword
		{
			get 
			{ 
				return GetFlag((int)SecurityFlags, (int)Welvorio.Package.Core.DataObjects.SecurityFlags.MustResetPassword); 
			}
			set 
			{ 
				SecurityFlags = (Welvorio.Package.Core.DataObjects.SecurityFlags)SetFlag((int)SecurityFlags, (int)Welvorio.Package.Core.DataObjects.SecurityFlags.MustResetPassword, value); 
			}
		}

		public bool SalesStatusCleanVehicleFee
		{
			get 
			{ 
				return GetFlag((int)SalesStatus, (int)Welvorio.Package.Core.DataObjects.SalesStatus.CleanVehicleFee); 
			}
			set 
			{ 
				SalesStatus = (Welvorio.Package.Core.DataObjects.SalesStatus)SetFlag((int)SalesStatus, (int)Welvorio.Package.Core.DataObjects.SalesStatus.CleanVehicleFee, value); 
			}
		}
		#endregion

		#region Correspond Flags

		/// <summary>
		/// The Correspond properties read and write CorrespondFlags only. CorrespondPref is a
		/// separate field and is never changed here.
		/// </summary>
		public bool CorrespondEmail
		{
			get 
			{ 
				return GetFlag((int)CorrespondFlags, (int)CorrespondFlag.Email); 
			}
			set 
			{ 
				CorrespondFlags = (CorrespondFlag)SetFlag((int)CorrespondFlags, (int)CorrespondFlag.Email, value); 
			}
		}

		public bool CorrespondBulkEmail
		{
			get 
			{ 
				return GetFlag((int)CorrespondFlags, (int)CorrespondFlag.BulkEmail); 
			}
			set 
			{ 
				CorrespondFlags = (CorrespondFlag)SetFlag((int)CorrespondFlags, (int)CorrespondFlag.BulkEmail, value); 
			}
		}

		/// <summary>
		/// Maps onto the Tel member of CorrespondFlag, despite the property name.
		/// </summary>
		public bool CorrespondPhone
		{
			get 
			{ 
				return GetFlag((int)CorrespondFlags, (int)CorrespondFlag.Tel); 
			}
			set 
			{ 
				CorrespondFlags = (CorrespondFlag)SetFlag((int)CorrespondFlags, (int)CorrespondFlag.Tel, value); 
			}
		}

		public bool CorrespondSMS
		{
			get 
			{ 
				return GetFlag((int)CorrespondFlags, (int)CorrespondFlag.SMS); 
			}
			set 
			{ 
				CorrespondFlags = (CorrespondFlag)SetFlag((int)CorrespondFlags, (int)CorrespondFlag.SMS, value); 
			}
		}

		public bool CorrespondMail
		{
			get 
			{ 
				return GetFlag((int)CorrespondFlags, (int)CorrespondFlag.Mail); 
			}
			set 
			{ 
				CorrespondFlags = (CorrespondFlag)SetFlag((int)CorrespondFlags, (int)CorrespondFlag.Mail, value); 
			}
		}

        #endregion

        #region Website Config Flags

        public bool WebsiteConfigIncludeInContactPage
        {
            get
            {
                // Inside this property, WebsiteConfigFlags.IncludeInContactPage resolves to the
                // enum member, because the property and the type share a name and the member
                // lookup is valid on the type.
                return GetFlag((int)WebsiteConfigFlags, (int)WebsiteConfigFlags.IncludeInContactPage);
            }
            set
            {
                WebsiteConfigFlags = (WebsiteConfigFlags)SetFlag((int)WebsiteConfigFlags, (int)WebsiteConfigFlags.IncludeInContactPage, value);
            }
        }

        /// <summary>
        /// Same bit pattern as the contact page flag. The two website bits are independent, so
        /// setting one never clears the other.
        /// </summary>
        public bool WebsiteConfigIncludeInVehiclePage
        {
            get
            {
                return GetFlag((int)WebsiteConfigFlags, (int)WebsiteConfigFlags.IncludeInVehiclePage);
            }
            set
            {
                WebsiteConfigFlags = (WebsiteConfigFlags)SetFlag((int)WebsiteConfigFlags, (int)WebsiteConfigFlags.IncludeInVehiclePage, value);
            }
        }

		#endregion

		#region Flag Generic Methods

		private bool GetFlag(int enumValue, int flagValue)
		{
			// A flag counts as set only when all its bits are present. With enumValue 6 (binary
			// 110), flag 2 gives 6 & 2 = 2, so true, while flag 1 gives 0, so false. A flagValue
			// of 0 reports true for any enumValue.
			return ((enumValue & flagValue) == flagValue);
		}

		private int SetFlag(int enumValue, int flagValue, bool includeFlag)
		{
			// Setting ORs the bits in; clearing ANDs with the complement. For example, 5 with flag
			// 2 set gives 7, and 7 with flag 4 cleared gives 3. Bits outside flagValue are
			// unchanged either way.
			if (includeFlag)
			{
				return enumValue | flagValue;
			}
			else
			{
				return enumValue & ~flagValue;
			}
		}
		#endregion

		public Guid[] ContactGroupIds
		{
			get
			{
				// Each read parses ContactGroups again. Changing the returned array does not alter
				// the stored text; only assigning the property does, through the ContactGroups
				// setter.
				var arrayHelper = new ArrayHelper();
				return arrayHelper.SplitGuidList(ContactGroups);
			}
			set
			{
				var arrayHelper = new ArrayHelper();
				ContactGroups = arrayHelper.MergeList(value);
			}
		}

		#region Collection Data Members

		/// <summary>
		/// Lazily created like the other collections. GetRelation, SetRelation and the Employer and
		/// Spouse accessors all work on this same list.
		/// </summary>
		[ReflectionHint(Copy=true)]
		public DOBaseCollection ContactRelations
		{
			get 
			{
				if (m_ContactRelations == null)
				{
					m_ContactRelations = new DOBaseCollection();
				}
				return m_ContactRelations;
			}
			set 
			{
				m_ContactRelations = value;
			}
		}
		#endregion Collection Data Members

		#region DA Protected methods
		
		/// <summary>
		/// Returns the first relation of the given type, or null if there is none
		/// </summary>
		protected DOContactRelation GetRelation(RelationType relationType)
		{
			// Linear scan that returns the first match in list order. The foreach cast requires
			// every item in ContactRelations to be a DOContactRelation, or it throws
			// InvalidCastException.
			foreach(DOContactRelation contactRelation in ContactRelations)
			{
				if (contactRelation.RelationType == relationType)
				{
					return contactRelation;
				}
			}

			return null;
		}

		protected DOBaseCollection GetRelations(RelationType relationType)
		{
			// Collects every relation of the type in list order. Duplicates of a type all appear,
			// and an empty collection is returned when none match.
			DOBaseCollection returnRelations = new DOBaseCollection();

			foreach(DOContactRelation contactRelation in ContactRelations)
			{
				if (contactRelation.RelationType == relationType)
				{
					returnRelations.Add(contactRelation);
				}
			}

			return returnRelations;
		}

		protected void SetRelation(DOContactRelation contactRelation, RelationType relationType, bool isUniqueType)
		{
			// For unique types, only the first existing relation of that type is removed. Any
			// further duplicates of that type stay in the list.
			if (isUniqueType)
			{
				DOContactRelation existingContactRelation = GetRelation(relationType);

				if (existingContactRelation != null)
				{
					ContactRelations.Remove(existingContactRelation);
				}
			}

			// A null relation adds nothing, so a unique-type call with null simply removes the
			// existing relation.
			if (contactRelation != null)
			{
				ContactRelations.Add(contactRelation);
			}
		}
		
		protected DOContactBase GetContact(RelationType relationType)
		{
			DOContactRelation contactRelation = GetRelation(relationType);
			DOContactBase returnContact = null;
			if (contactRelation != null)
			{
				// A person on the right-hand side takes precedence over a company. When neither
				// reference is filled, null is returned even though a relation exists.
				if (contactRelation.SecondContact != null)
				{
					returnContact = contactRelation.SecondContact;
				}
				else if (contactRelation.SecondCompany != null)
				{
					returnContact = contactRelation.SecondCompany;
				}
			}
			return returnContact;
		}

		protected void SetContact(DOContactBase contactBase, RelationType relationType, bool isUniqueType)
		{
			DOContactRelation contactRelation = null;

			// A null contactBase skips building a relation, which leaves SetRelation to do only
			// the removal step, and only when isUniqueType is true.
			if (contactBase != null)
			{
				contactRelation = new DOContactRelation();
				contactRelation.RelationType = relationType;

				// Both this object and contactBase must be a DOContact or a DOCompany. The person
				// type is tested first on each side, which decides whether the Contact or the
				// Company id slots are filled.
				DOContact contact = this as DOContact;
				DOCompany company = this as DOCompany;

				DOContact guestContact = contactBase as DOContact;
				DOCompany guestCompany = contactBase as DOCompany;

				// left hand part of the relation
				if (contact != null)
				{
					// Copies the ContactId value as it is at this moment. A later change to
					// ContactId is not carried into an already-built relation.
					contactRelation.Contact1Id = contact.ContactId;
				}
				else if (company != null)
				{
					contactRelation.Company1Id = company.ContactId;
				}
				else
				{
					// Reached when this object is neither a DOContact nor a DOCompany. Nothing has
					// been added to ContactRelations at this point.
					throw new BusinessRulesException(ez.ek());
				}
				
				// right hand part of the relation
				if (guestContact != null)
				{
					contactRelation.Contact2Id = guestContact.ContactId;
					contactRelation.SecondContact = guestContact;
				}
				else if (guestCompany != null)
				{
					contactRelation.Company2Id = guestCompany.ContactId;
					contactRelation.SecondCompany = guestCompany;
				}
				else
				{
					throw new BusinessRulesException(ez.ek());
				}
			}

			// The relation is built fully before SetRelation runs, so a thrown
			// BusinessRulesException leaves ContactRelations unchanged.
			SetRelation(contactRelation, relationType, isUniqueType);
		}

		#endregion DA Protected methods

		#region Duplicate methods from the DOUser
		private Guid[] StringToGuidArray(string guidListString)
		{
			// guidListString must be non-null. Splitting on commas with RemoveEmptyEntries means
			// "a,,b" yields two pieces and an empty string yields an empty array.
			string[] guidStrings = guidListString.Split(new char[]{','}, StringSplitOptions.RemoveEmptyEntries);
			Guid[] allGuids = new Guid[guidStrings.Length];
			
			for (int i = 0; i < guidStrings.Length; i++)
			{					
				// new Guid throws FormatException if any piece is not valid GUID text, so a single
				// bad entry makes the whole read fail.
				allGuids[i] = new Guid(guidStrings[i]);
			}

			return allGuids;
		}
		
		private string GuidArrayToString(Guid[] guidArray)
		{
			// Guid.ToString uses the default hyphenated lowercase format. The strings are joined
			// with the text from ez.aH().
			string[] guidStrings = new string[guidArray.Length];
			
			for (int i = 0; i < guidArray.Length; i++)
			{
				guidStrings[i] = guidArray[i].ToString();
			}

			return string.Join(ez.aH(), guidStrings);
		}

		#endregion
		#region Security features
		/// <summary>
		/// returns an array as a copy of the current real array of authorized securityRigthIds
		/// </summary>
		public Guid[] SecurityRightIds
		{
			get
			{
				// Returns a newly built array on each read, so changing it does not change
				// SecurityRights. Assign the property to store a new set.
				return StringToGuidArray(SecurityRights);
			}
			set
			{
				SecurityRights = GuidArrayToString(value);
			}
		}
		/// <summary>
		/// Returns true if the user is a system administrator or holds the given security right
		/// </summary>
		/// <param name="securityRightId">The Security Right Id you are checking</param>
		public bool HasSecurityRight(Guid securityRightId)
		{
			// A system administrator passes without any lookup. Otherwise the stored text is
			// lowercased and searched as a substring for the GUID's lowercase text, so case
			// differences in storage do not matter, but the stored text must be non-null.
			return IsSysAdmin || SecurityRights.ToLower().Contains(securityRightId.ToString());
		}

		/// <summary>
		/// Copy of the real array of authorized securityScopeIds
		/// </summary>
		public Guid[] SecurityScopeIds
		{
			get
			{
				// Parsed the same way as SecurityRightIds, and the setter likewise writes through
				// a tracked property, so storing scopes marks the object dirty.
				return StringToGuidArray(SecurityScopes);
			}
			set
			{
				SecurityScopes = GuidArrayToString(value);
			}
		}
		/// <summary>
		/// Returns true if the given security scope is held; system administrators pass except for lock access scopes
		/// </summary>
		public bool HasSecurityScope(LookupInternalCollection lookupInternalCollection, Guid securityScopeId)
		{
			if (lookupInternalCollection == LookupInternalCollection.SecurityScopeLockAccess)
			{
				// For the lock-access collection, IsSysAdmin is ignored and only an explicit
				// stored scope passes. This search does not lowercase SecurityScopes, so it
				// matches only text stored in lowercase GUID form.
				return this.SecurityScopes.Contains(securityScopeId.ToString());
			}

			// For every other collection, system administrators pass. Everyone else needs the same
			// substring match as the lock-access case.
			return IsSysAdmin || this.SecurityScopes.Contains(securityScopeId.ToString());
		}
		#endregion
		
		/// <summary>
		/// Auto-property with no column mapping and no change tracking. Its value lives only on
		/// this object instance.
		/// </summary>
		public PasswordChangeSource PasswordChangeSource { get; set; }
	}
}
