/*
 * Holds in-memory records for vehicles, dealerships, users, accounts, countries and a lookup
 * value. Each is a sealed DOBaseCustom subclass with an empty DatabaseTable name and no
 * DatabaseField attributes. Every class follows one construction pattern: the parameterless
 * constructor chains to the bool constructor with true, which hands the flag to the base
 * constructor and then to Initialize. Unlike the setters in DOContactExtUser, these setters call
 * neither StopPersistence nor SetPersistenceStatusDirty, so changing a value never marks an object
 * dirty. DODealerzoneAccount ties the others together through a primary user, a primary dealership
 * and a dealership list.
 */
using GarveRo.Core.DataObjects;
using System;
using System.Collections.Generic;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// Vehicle record whose three caption properties turn its raw numbers into localized display
	/// text through LanguageManager; the other properties only store what callers assign.
	/// </summary>
	[Serializable]
	[DatabaseTable( "" )]
	public sealed class DODealerzoneVehicle : DOBaseCustom
	{
		/// <summary>
		/// Backs the overridden Id. It is a Guid kept apart from the integer VehicleId, and nothing
		/// here keeps the two in step.
		/// </summary>
		private Guid id;
		private int vehicleId;
		private string manufacturerDesc;
		private string modelDesc;
		private string variantDesc;
		private int vehicleYear;
		private string bodyStyleDesc;
		private string exteriorColourDesc;
		private string transmissionDesc;
		private int engineSize;
		private string engineSizeUnitDesc;
		private string fuelTypeDesc;
		private int odometerReading;
		private string odometerUnitDesc;
		private string dealershipRegion;
		private string dealershipName;
		private string statusDesc;
		private decimal wholesalePrice;

		public DODealerzoneVehicle() : this( true ) { }

		/// <summary>
		/// The flag reaches the base constructor before Initialize runs, so base setup is complete
		/// when this class initializes. The same order is repeated in every class below.
		/// </summary>
		public DODealerzoneVehicle( bool init )
			: base( init )
		{
			this.Initialize( init );
		}

		public override Guid Id
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		/// <summary>
		/// Returns an empty string instead of localized text, so any list or header that shows
		/// Caption stays blank for this type.
		/// </summary>
		public override string Caption
		{
			get
			{
				return string.Empty;
			}
		}

		public int VehicleId
		{
			get
			{
				return this.vehicleId;
			}
			set
			{
				this.vehicleId = value;
			}
		}

		public string ManufacturerDesc
		{
			get
			{
				return this.manufacturerDesc;
			}
			set
			{
				this.manufacturerDesc = value;
			}
		}

		public string ModelDesc
		{
			get
			{
				return this.modelDesc;
			}
			set
			{
				this.modelDesc = value;
			}
		}

		public string VariantDesc
		{
			get
			{
				return this.variantDesc;
			}
			set
			{
				this.variantDesc = value;
			}
		}

		public int VehicleYear
		{
			get
			{
				return this.vehicleYear;
			}
			set
			{
				this.vehicleYear = value;
			}
		}

		public string BodyStyleDesc
		{
			get
			{
				return this.bodyStyleDesc;
			}
			set
			{
				this.bodyStyleDesc = value;
			}
		}

		public string ExteriorColourDesc
		{
			get
			{
				return this.exteriorColourDesc;
			}
			set
			{
				this.exteriorColourDesc = value;
			}
		}

		public string TransmissionDesc
		{
			get
			{
				return this.transmissionDesc;
			}
			set
			{
				this.transmissionDesc = value;
			}
		}

		public int EngineSize
		{
			get
			{
				return this.engineSize;
			}
			set
			{
				this.engineSize = value;
			}
		}

		public string EngineSizeUnitDesc
		{
			get
			{
				return this.engineSizeUnitDesc;
			}
			set
			{
				this.engineSizeUnitDesc = value;
			}
		}

		public string FuelTypeDesc
		{
			get
			{
				return this.fuelTypeDesc;
			}
			set
			{
				this.fuelTypeDesc = value;
			}
		}

		public int OdometerReading
		{
			get
			{
				return this.odometerReading;
			}
			set
			{
				this.odometerReading = value;
			}
		}

		public string OdometerUnitDesc
		{
			get
			{
				return this.odometerUnitDesc;
			}
			set
			{
				this.odometerUnitDesc = value;
			}
		}

		public string DealershipRegion
		{
			get
			{
				return this.dealershipRegion;
			}
			set
			{
				this.dealershipRegion = value;
			}
		}

		public string DealershipName
		{
			get
			{
				return this.dealershipName;
			}
			set
			{
				this.dealershipName = value;
			}
		}

		public string StatusDesc
		{
			get
			{
				return this.statusDesc;
			}
			set
			{
				this.statusDesc = value;
			}
		}

		public decimal WholesalePrice
		{
			get
			{
				return this.wholesalePrice;
			}
			set
			{
				this.wholesalePrice = value;
			}
		}

		/// <summary>
		/// Fills the TextEngineSizeWithUnits template with the integer size as its first argument
		/// and the unit description as its second; the template alone decides how the number is
		/// formatted.
		/// </summary>
		public string EngineSizeCaption
		{
			get
			{
				return String.Format( Languages.LanguageManager.GetText( "TextEngineSizeWithUnits" ), this.EngineSize, this.EngineSizeUnitDesc );
			}
		}

		public string OdometerCaption
		{
			get
			{
				// Uses the same TextEngineSizeWithUnits template, but first converts the reading
				// to a string with the FormatPriceUnit format pattern. The template therefore
				// receives ready-made text, and digit grouping follows that localized pattern.
				return String.Format( Languages.LanguageManager.GetText( "TextEngineSizeWithUnits" ), this.OdometerReading.ToString( Languages.LanguageManager.GetText( "FormatPriceUnit" ) ), this.OdometerUnitDesc );
			}
		}

		public string WholesalePriceCaption
		{
			get
			{
				// Only a strictly positive price is formatted. A value of 0, which is also the
				// default for an unset decimal, and any negative value both produce the
				// SymbolNotAvailable text.
				if ( this.WholesalePrice > 0 )
				{
					return String.Format( Languages.LanguageManager.GetText( "TextUnitPriceCurrency" ), this.WholesalePrice );
				}
				else
				{
					return Languages.LanguageManager.GetText( "SymbolNotAvailable" );
				}
			}
		}

	}

	/// <summary>
	/// Minimal record that holds only an integer Member besides its Id. Caption is not overridden
	/// here, so its value comes from DOBaseCustom.
	/// </summary>
	[Serializable]
	[DatabaseTable( "" )]
	public sealed class DODealerzoneLookupInternal : DOBaseCustom
	{
		private Guid id;
		private int member;

		public DODealerzoneLookupInternal() : this( true ) { }

		public DODealerzoneLookupInternal( bool init )
			: base( init )
		{
			this.Initialize( init );
		}

		public override Guid Id
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		public int Member
		{
			get
			{
				return this.member;
			}
			set
			{
				this.member = value;
			}
		}

	}

	/// <summary>
	/// Carries a single integer CountryId besides the Guid Id, and like the lookup record it leaves
	/// Caption to the base class.
	/// </summary>
	[Serializable]
	[DatabaseTable( "" )]
	public sealed class DODealerzoneCountry : DOBaseCustom
	{
		private Guid id;
		private int countryId;

		public DODealerzoneCountry() : this( true ) { }

		public DODealerzoneCountry( bool init )
			: base( init )
		{
			this.Initialize( init );
		}

		public override Guid Id
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		public int CountryId
		{
			get
			{
				return this.countryId;
			}
			set
			{
				this.countryId = value;
			}
		}

	}

	/// <summary>
	/// Dealership record holding contact details, a region number, several feature switches and an
	/// optional nested info object. Every member is a plain stored value with no validation or
	/// formatting.
	/// </summary>
	[Serializable]
	[DatabaseTable( "" )]
	public sealed class DODealerzoneDealership : DOBaseCustom
	{
		private Guid id;
		private string gSTNumber;
		private string mEDTraderNumber;
		private string lTSANumber;
		private string phone1;
		private string fax;
		private string emailAddress;
		private string website;
		private int regionId;
		private bool allowTelvaRexBadges;
		/// <summary>
		/// Holds whatever info instance a caller assigns. The getter returns that same reference,
		/// so changes made through it show up on this dealership.
		/// </summary>
		private DTODealerzoneDealershipTelvaRexInfo telvaRexInfo;
		private string dealbuilderApplicationUrl;
		/// <summary>
		/// These four bool flags are independent. A false value, the default for an unset field,
		/// reads as "not disabled".
		/// </summary>
		private bool dealbuilderIsPribeLiaDisabled;
		private bool dealbuilderIsAutotraderDisabled;
		private bool dealbuilderIsNeedACarDisabled;
		private bool dealbuilderIsDealerWebsiteDisabled;

		public DODealerzoneDealership() : this( true ) { }

		public DODealerzoneDealership( bool init )
			: base( init )
		{
			this.Initialize( init );
		}

		public override Guid Id
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		public override string Caption
		{
			get
			{
				return string.Empty;
			}
		}

		public string GSTNumber
		{
			get
			{
				return this.gSTNumber;
			}
			set
			{
				this.gSTNumber = value;
			}
		}

		public string MEDTraderNumber
		{
			get
			{
				return this.mEDTraderNumber;
			}
			set
			{
				this.mEDTraderNumber = value;
			}
		}

		public string LTSANumber
		{
			get
			{
				return this.lTSANumber;
			}
			set
			{
				this.lTSANumber = value;
			}
		}

		public string Phone1
		{
			get
			{
				return this.phone1;
			}
			set
			{
				this.phone1 = value;
			}
		}

		public string Fax
		{
			get
			{
				return this.fax;
			}
			set
			{
				this.fax = value;
			}
		}

		public string EmailAddress
		{
			get
			{
				return this.emailAddress;
			}
			set
			{
				this.emailAddress = value;
			}
		}

		public string Website
		{
			get
			{
				return this.website;
			}
			set
			{
				this.website = value;
			}
		}

		public int RegionId
		{
			get
			{
				return this.regionId;
			}
			set
			{
				this.regionId = value;
			}
		}

		public bool AllowTelvaRexBadges
		{
			get
			{
				return this.allowTelvaRexBadges;
			}
			set
			{
				this.allowTelvaRexBadges = value;
			}
		}

		public DTODealerzoneDealershipTelvaRexInfo TelvaRexInfo
		{
			get
			{
				return this.telvaRexInfo;
			}
			set
			{
				this.telvaRexInfo = value;
			}
		}

		public string DealbuilderApplicationUrl
		{
			get
			{
				return this.dealbuilderApplicationUrl;
			}
			set
			{
				this.dealbuilderApplicationUrl = value;
			}
		}

		public bool DealbuilderIsPribeLiaDisabled
		{
			get
			{
				return this.dealbuilderIsPribeLiaDisabled;
			}
			set
			{
				this.dealbuilderIsPribeLiaDisabled = value;
			}
		}

		public bool DealbuilderIsAutotraderDisabled
		{
			get
			{
				return this.dealbuilderIsAutotraderDisabled;
			}
			set
			{
				this.dealbuilderIsAutotraderDisabled = value;
			}
		}

		public bool DealbuilderIsNeedACarDisabled
		{
			get
			{
				return this.dealbuilderIsNeedACarDisabled;
			}
			set
			{
				this.dealbuilderIsNeedACarDisabled = value;
			}
		}

		public bool DealbuilderIsDealerWebsiteDisabled
		{
			get
			{
				return this.dealbuilderIsDealerWebsiteDisabled;
			}
			set
			{
				this.dealbuilderIsDealerWebsiteDisabled = value;
			}
		}
		/// <summary>
		/// Plain holder nested inside DODealerzoneDealership. Unlike the outer classes it does not
		/// derive from DOBaseCustom and has no constructor logic, so it is built only with the
		/// default constructor.
		/// </summary>
		public class DTODealerzoneDealershipTelvaRexInfo
		{
			private string dealershipCode;
			private string dealershipPublicId;
			private bool isRatingPublished;
			private string parentPublicId;
			private List<string> badgeUrls;

			public string DealershipCode
			{
				get
				{
					return this.dealershipCode;
				}
				set
				{
					this.dealershipCode = value;
				}
			}

			public string DealershipPublicId
			{
				get
				{
					return this.dealershipPublicId;
				}
				set
				{
					this.dealershipPublicId = value;
				}
			}

			public bool IsRatingPublished
			{
				get
				{
					return this.isRatingPublished;
				}
				set
				{
					this.isRatingPublished = value;
				}
			}

			public string ParentPublicId
			{
				get
				{
					return this.parentPublicId;
				}
				set
				{
					this.parentPublicId = value;
				}
			}

			/// <summary>
			/// Returns the stored list itself rather than a copy. Items a caller adds or removes
			/// change this object, and the value stays null until a list is assigned.
			/// </summary>
			public List<string> BadgeUrls
			{
				get
				{
					return this.badgeUrls;
				}
				set
				{
					this.badgeUrls = value;
				}
			}
		}

	}

	/// <summary>
	/// User record with names, email address and two password strings. It overrides Caption to
	/// return an empty string, like the vehicle and dealership records.
	/// </summary>
	[Serializable]
	[DatabaseTable( "" )]
	public sealed class DODealerzoneUser : DOBaseCustom
	{
		private Guid id;
		private string firstName;
		private string lastName;
		private string emailAddress;
		/// <summary>
		/// Password and ConfirmPassword are stored as two separate strings. This class never
		/// compares them, so any matching check must happen in the caller.
		/// </summary>
		private string password;
		private string confirmPassword;
		/// <summary>
		/// Simple flag that callers set and read. Nothing in this class changes it on its own, and
		/// it stays false unless assigned.
		/// </summary>
		private bool isNewUser;

		public DODealerzoneUser() : this( true ) { }

		public DODealerzoneUser( bool init )
			: base( init )
		{
			this.Initialize( init );
		}

		public override Guid Id
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		public override string Caption
		{
			get
			{
				return string.Empty;
			}
		}

		public string FirstName
		{
			get
			{
				return this.firstName;
			}
			set
			{
				this.firstName = value;
			}
		}

		public string LastName
		{
			get
			{
				return this.lastName;
			}
			set
			{
				this.lastName = value;
			}
		}

		public string EmailAddress
		{
			get
			{
				return this.emailAddress;
			}
			set
			{
				this.emailAddress = value;
			}
		}

		public string Password
		{
			get
			{
				return this.password;
			}
			set
			{
				this.password = value;
			}
		}

		public string ConfirmPassword
		{
			get
			{
				return this.confirmPassword;
			}
			set
			{
				this.confirmPassword = value;
			}
		}

		public bool IsNewUser
		{
			get
			{
				return this.isNewUser;
			}
			set
			{
				this.isNewUser = value;
			}
		}

	}

	/// <summary>
	/// Account record that combines a postal address, a numeric country, a set of feature flags and
	/// references to other Dealerzone records.
	/// </summary>
	[Serializable]
	[DatabaseTable( "" )]
	public sealed class DODealerzoneAccount : DOBaseCustom
	{
		private Guid id;
		private string legalName;
		private string tradingName;
		private string address1;
		private string address2;
		private string suburb;
		private string city;
		private string postCode;
		/// <summary>
		/// An integer like DODealerzoneCountry.CountryId. This class stores it without looking up
		/// or checking any country record.
		/// </summary>
		private int countryId;
		/// <summary>
		/// The primary user and primary dealership are held by reference. Setting either one does
		/// not add it to the Dealerships list, so the two can disagree.
		/// </summary>
		private DODealerzoneUser primaryUser;
		private DODealerzoneDealership primaryDealership;
		private string ftpUsername;
		/// <summary>
		/// Each of these feature flags defaults to false, and each is set on its own. No flag here
		/// depends on another or is derived from one.
		/// </summary>
		private bool hasAutoAttendant;
		private bool hasBigData;
		private bool hasCarCheck;
		private bool hasImportGenie;
		private bool hasMarketing;
		private bool canSendApiEmails;
		private bool canSendApiSms;
		private bool hasAdvertising;
		private bool hasInsurance;
		private bool hasTotal360;
		private List<DODealerzoneDealership> dealerships;

		public DODealerzoneAccount() : this( true ) { }

		public DODealerzoneAccount( bool init )
			: base( init )
		{
			this.Initialize( init );
		}

		public override Guid Id
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		public override string Caption
		{
			get
			{
				return string.Empty;
			}
		}

		public string LegalName
		{
			get
			{
				return this.legalName;
			}
			set
			{
				this.legalName = value;
			}
		}

		public string TradingName
		{
			get
			{
				return this.tradingName;
			}
			set
			{
				this.tradingName = value;
			}
		}

		public string Address1
		{
			get
			{
				return this.address1;
			}
			set
			{
				this.address1 = value;
			}
		}

		public string Address2
		{
			get
			{
				return this.address2;
			}
			set
			{
				this.address2 = value;
			}
		}

		public string Suburb
		{
			get
			{
				return this.suburb;
			}
			set
			{
				this.suburb = value;
			}
		}

		public string City
		{
			get
			{
				return this.city;
			}
			set
			{
				this.city = value;
			}
		}

		public string PostCode
		{
			get
			{
				return this.postCode;
			}
			set
			{
				this.postCode = value;
			}
		}

		public int CountryId
		{
			get
			{
				return this.countryId;
			}
			set
			{
				this.countryId = value;
			}
		}

		public DODealerzoneUser PrimaryUser
		{
			get
			{
				return this.primaryUser;
			}
			set
			{
				this.primaryUser = value;
			}
		}

		public DODealerzoneDealership PrimaryDealership
		{
			get
			{
				return this.primaryDealership;
			}
			set
			{
				this.primaryDealership = value;
			}
		}

		public string FtpUsername
		{
			get
			{
				return this.ftpUsername;
			}
			set
			{
				this.ftpUsername = value;
			}
		}

		public bool HasAutoAttendant
		{
			get
			{
				return this.hasAutoAttendant;
			}
			set
			{
				this.hasAutoAttendant = value;
			}
		}

		public bool HasBigData
		{
			get
			{
				return this.hasBigData;
			}
			set
			{
				this.hasBigData = value;
			}
		}

		public bool HasCarCheck
		{
			get
			{
				return this.hasCarCheck;
			}
			set
			{
				this.hasCarCheck = value;
			}
		}

		public bool HasImportGenie
		{
			get
			{
				return this.hasImportGenie;
			}
			set
			{
				this.hasImportGenie = value;
			}
		}

		public bool HasMarketing
		{
			get
			{
				return this.hasMarketing;
			}
			set
			{
				this.hasMarketing = value;
			}
		}

		public bool CanSendApiEmails
		{
			get
			{
				return this.canSendApiEmails;
			}
			set
			{
				this.canSendApiEmails = value;
			}
		}

		public bool CanSendApiSms
		{
			get
			{
				return this.canSendApiSms;
			}
			set
			{
				this.canSendApiSms = value;
			}
		}

		public bool HasAdvertising
		{
			get
			{
				return this.hasAdvertising;
			}
			set
			{
				this.hasAdvertising = value;
			}
		}

		public bool HasInsurance
		{
			get
			{
				return this.hasInsurance;
			}
			set
			{
				this.hasInsurance = value;
			}
		}

		public bool HasTotal360
		{
			get
			{
				return this.hasTotal360;
			}
			set
			{
				this.hasTotal360 = value;
			}
		}

		/// <summary>
		/// Getter and setter pass the list reference through unchanged. It stays null until
		/// assigned, and changes made through the returned list affect this account directly.
		/// </summary>
		public List<DODealerzoneDealership> Dealerships
		{
			get
			{
				return this.dealerships;
			}
			set
			{
				this.dealerships = value;
			}
		}

	}
}
