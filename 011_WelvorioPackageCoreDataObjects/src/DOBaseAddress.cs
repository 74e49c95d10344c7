/*
 * Abstract base for data objects that hold two addresses, postal and physical. Each address has
 * three lines, a suburb, a city key, a post code and a country key mapped to columns, alongside
 * the persisted IsSameAddress flag. Setters follow the guarded pattern: StopPersistence may veto
 * the change, and otherwise the value is stored and the object marked dirty. Country and city
 * objects sit in unmapped fields and feed the caption, array, single-line and multiline helpers,
 * which build display text from the parts that are non-empty. The Effective* properties route
 * reads and writes to the physical set when IsSameAddress is true and to the postal set otherwise.
 */
using System;
using System.Collections;
using GarveRo.Core;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	[Serializable()]
	public abstract class DOBaseAddress : DOBaseCustom
	{
		/// <summary>
		/// Backing fields are protected, so a derived class that assigns them directly skips
		/// StopPersistence and SetPersistenceStatusDirty. Going through the properties keeps change
		/// tracking intact.
		/// </summary>
		protected string _postalAddress1;
		protected string _postalAddress2;
		protected string _postalAddress3;
		protected string _postalSuburb;
		protected Guid _postalCityId;
		protected string _postalPostCode;
		protected Guid _postalCountryId;
		protected string _physicalAddress1;
		protected string _physicalAddress2;
		protected string _physicalAddress3;
		protected string _physicalSuburb;
		protected Guid _physicalCityId;
		protected string _physicalPostCode;
		protected Guid _physicalCountryId;
		private bool _isSameAddress;
		/// <summary>
		/// Lookup objects for the city and country keys. They are unmapped, not kept in step with
		/// the Guid keys here, and null until assigned; the caption helpers treat null as empty
		/// text.
		/// </summary>
		private DOCountry _postalCountry;
		private DOLookupExternal _postalCity;
		private DOCountry _physicalCountry;
		private DOLookupExternal _physicalCity;

		public DOBaseAddress() : this(true) { }

		public DOBaseAddress(bool init) : base(init)
		{
			Initialize(init);
		}

		[DatabaseField("PostalAddress1")]
		public string PostalAddress1
		{
			get { return _postalAddress1; }
			set
			{
				if (StopPersistence(_postalAddress1, value)) return;
				_postalAddress1 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("PostalAddress2")]
		public string PostalAddress2
		{
			get { return _postalAddress2; }
			set
			{
				if (StopPersistence(_postalAddress2, value)) return;
				_postalAddress2 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("PostalAddress3")]
		public string PostalAddress3
		{
			get { return _postalAddress3; }
			set
			{
				if (StopPersistence(_postalAddress3, value)) return;
				_postalAddress3 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("PostalSuburb")]
		public string PostalSuburb
		{
			get { return _postalSuburb; }
			set
			{
				if (StopPersistence(_postalSuburb, value)) return;
				_postalSuburb = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("PostalCityId")]
		public Guid PostalCityId
		{
			get { return _postalCityId; }
			set
			{
				if (StopPersistence(_postalCityId, value)) return;
				_postalCityId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("PostalPostCode")]
		public string PostalPostCode
		{
			get { return _postalPostCode; }
			set
			{
				if (StopPersistence(_postalPostCode, value)) return;
				_postalPostCode = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("PostalCountryId")]
		public Guid PostalCountryId
		{
			get { return _postalCountryId; }
			set
			{
				if (StopPersistence(_postalCountryId, value)) return;
				_postalCountryId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("PhysicalAddress1")]
		public string PhysicalAddress1
		{
			get { return _physicalAddress1; }
			set
			{
				if (StopPersistence(_physicalAddress1, value)) return;
				_physicalAddress1 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("PhysicalAddress2")]
		public string PhysicalAddress2
		{
			get { return _physicalAddress2; }
			set
			{
				if (StopPersistence(_physicalAddress2, value)) return;
				_physicalAddress2 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("PhysicalAddress3")]
		public string PhysicalAddress3
		{
			get { return _physicalAddress3; }
			set
			{
				if (StopPersistence(_physicalAddress3, value)) return;
				_physicalAddress3 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("PhysicalSuburb")]
		public string PhysicalSuburb
		{
			get { return _physicalSuburb; }
			set
			{
				if (StopPersistence(_physicalSuburb, value)) return;
				_physicalSuburb = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("PhysicalCityId")]
		public Guid PhysicalCityId
		{
			get { return _physicalCityId; }
			set
			{
				if (StopPersistence(_physicalCityId, value)) return;
				_physicalCityId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("PhysicalPostCode")]
		public string PhysicalPostCode
		{
			get { return _physicalPostCode; }
			set
			{
				if (StopPersistence(_physicalPostCode, value)) return;
				_physicalPostCode = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("PhysicalCountryId")]
		public Guid PhysicalCountryId
		{
			get { return _physicalCountryId; }
			set
			{
				if (StopPersistence(_physicalCountryId, value)) return;
				_physicalCountryId = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// IsSameAddress is persisted and selects which address set the Effective* members use.
		/// Toggling it keeps the stored postal values; they are only hidden until the flag is
		/// cleared again.
		/// </summary>
		[DatabaseField("IsSameAddress")]
		public bool IsSameAddress
		{
			get { return _isSameAddress; }
			set
			{
				if (StopPersistence(_isSameAddress, value)) return;
				_isSameAddress = value;
				SetPersistenceStatusDirty();
			}
		}

		public DOCountry PostalCountry
		{
			get { return _postalCountry; }
			set { _postalCountry = value; }
		}

		public string PostalCountryCaption => PostalCountry == null ? string.Empty : PostalCountry.Caption;

		public DOLookupExternal PostalCity
		{
			get { return _postalCity; }
			set { _postalCity = value; }
		}

		public string PostalCityCaption => PostalCity == null ? string.Empty : PostalCity.Caption;

		/// <summary>
		/// Joins the city caption and the post code with the localised _BreakingSpace text, but
		/// only when both parts are present. City C and code P give C, the separator, then P. No
		/// city gives just P, no code gives just C, and neither gives an empty string. A city whose
		/// Caption is null adds nothing, because concatenating null leaves the string unchanged.
		/// </summary>
		public string PostalCityPostCode
		{
			get
			{
				string result = string.Empty;
				if (PostalCity != null) result += PostalCity.Caption;
				if (!String.IsNullOrEmpty(PostalPostCode))
				{
					if (!String.IsNullOrEmpty(result)) result += AppLocalizationHelper.Get("_BreakingSpace");
					result += PostalPostCode;
				}
				return result;
			}
		}

		/// <summary>
		/// Collects the non-empty parts in a fixed order: three lines, suburb, city plus post code,
		/// then country caption. Null or empty parts are skipped, so no blank entries appear. For
		/// example, lines A, empty and null, suburb S, city C with code P and no country give three
		/// elements: A, S and the combined city and code. With every part empty it returns a
		/// zero-length array.
		/// </summary>
		public String[] PostalAddressArray
		{
			get
			{
				// ArrayList needs the ToArray(typeof(String)) overload so the result can be cast
				// to String[].
				ArrayList AddressParts = new ArrayList();
				if (!String.IsNullOrEmpty(PostalAddress1)) AddressParts.Add(PostalAddress1);
				if (!String.IsNullOrEmpty(PostalAddress2)) AddressParts.Add(PostalAddress2);
				if (!String.IsNullOrEmpty(PostalAddress3)) AddressParts.Add(PostalAddress3);
				if (!String.IsNullOrEmpty(PostalSuburb)) AddressParts.Add(PostalSuburb);
				if (!String.IsNullOrEmpty(PostalCityPostCode)) AddressParts.Add(PostalCityPostCode);
				if ((PostalCountry != null) && !String.IsNullOrEmpty(PostalCountry.Caption)) AddressParts.Add(PostalCountry.Caption);
				return (String[]) AddressParts.ToArray(typeof(String));
			}
		}

		/// <summary>
		/// Joined with the localised _BreakingSpaceComma separator. An address with no parts yields
		/// an empty string, and one with a single part yields that part alone.
		/// </summary>
		public String PostalAddressSingleLine => string.Join(AppLocalizationHelper.Get("_BreakingSpaceComma"), PostalAddressArray);

		/// <summary>
		/// Environment.NewLine makes the line break platform-specific.
		/// </summary>
		public String PostalAddressMultiline => string.Join(Environment.NewLine, PostalAddressArray);

		public DOCountry PhysicalCountry
		{
			get { return _physicalCountry; }
			set { _physicalCountry = value; }
		}

		public string PhysicalCountryCaption => PhysicalCountry == null ? string.Empty : PhysicalCountry.Caption;

		public DOLookupExternal PhysicalCity
		{
			get { return _physicalCity; }
			set { _physicalCity = value; }
		}

		public string PhysicalCityCaption => PhysicalCity == null ? string.Empty : PhysicalCity.Caption;

		/// <summary>
		/// Same composition as PostalCityPostCode, applied to the physical city and post code.
		/// </summary>
		public string PhysicalCityPostCode
		{
			get
			{
				string result = string.Empty;
				if (PhysicalCity != null) result += PhysicalCity.Caption;
				if (!String.IsNullOrEmpty(PhysicalPostCode))
				{
					if (!String.IsNullOrEmpty(result)) result += AppLocalizationHelper.Get("_BreakingSpace");
					result += PhysicalPostCode;
				}
				return result;
			}
		}

		/// <summary>
		/// Mirrors PostalAddressArray over the physical fields, in the same order and with the same
		/// skipping of empty parts.
		/// </summary>
		public String[] PhysicalAddressArray
		{
			get
			{
				ArrayList AddressParts = new ArrayList();
				if (!String.IsNullOrEmpty(PhysicalAddress1)) AddressParts.Add(PhysicalAddress1);
				if (!String.IsNullOrEmpty(PhysicalAddress2)) AddressParts.Add(PhysicalAddress2);
				if (!String.IsNullOrEmpty(PhysicalAddress3)) AddressParts.Add(PhysicalAddress3);
				if (!String.IsNullOrEmpty(PhysicalSuburb)) AddressParts.Add(PhysicalSuburb);
				if (!String.IsNullOrEmpty(PhysicalCityPostCode)) AddressParts.Add(PhysicalCityPostCode);
				if ((PhysicalCountry != null) && !String.IsNullOrEmpty(PhysicalCountry.Caption)) AddressParts.Add(PhysicalCountry.Caption);
				return (String[]) AddressParts.ToArray(typeof(String));
			}
		}

		public String PhysicalAddressSingleLine => string.Join(AppLocalizationHelper.Get("_BreakingSpaceComma"), PhysicalAddressArray);

		public String PhysicalAddressMultiline => string.Join(Environment.NewLine, PhysicalAddressArray);

		/// <summary>
		/// When IsSameAddress is true, both get and set use the physical field and the postal field
		/// is left untouched. A value written here while the flag is set lands in PhysicalAddress1
		/// and reads back as the postal line only while the flag stays true.
		/// </summary>
		public String EffectivePostalAddress1
		{
			get { return IsSameAddress ? PhysicalAddress1 : PostalAddress1; }
			set
			{
				if (IsSameAddress) PhysicalAddress1 = value;
				else PostalAddress1 = value;
			}
		}

		public String EffectivePostalAddress2
		{
			get { return IsSameAddress ? PhysicalAddress2 : PostalAddress2; }
			set
			{
				if (IsSameAddress) PhysicalAddress2 = value;
				else PostalAddress2 = value;
			}
		}

		public String EffectivePostalAddress3
		{
			get { return IsSameAddress ? PhysicalAddress3 : PostalAddress3; }
			set
			{
				if (IsSameAddress) PhysicalAddress3 = value;
				else PostalAddress3 = value;
			}
		}

		public String EffectivePostalSuburb
		{
			get { return IsSameAddress ? PhysicalSuburb : PostalSuburb; }
			set
			{
				if (IsSameAddress) PhysicalSuburb = value;
				else PostalSuburb = value;
			}
		}

		/// <summary>
		/// The key and its lookup object are routed separately. Setting EffectivePostalCityId does
		/// not change EffectivePostalCity, so both must be assigned to keep them matching.
		/// </summary>
		public Guid EffectivePostalCityId
		{
			get { return IsSameAddress ? PhysicalCityId : PostalCityId; }
			set
			{
				if (IsSameAddress) PhysicalCityId = value;
				else PostalCityId = value;
			}
		}

		public DOLookupExternal EffectivePostalCity
		{
			get { return IsSameAddress ? PhysicalCity : PostalCity; }
			set
			{
				if (IsSameAddress) PhysicalCity = value;
				else PostalCity = value;
			}
		}

		/// <summary>
		/// Caption of whichever city object the flag selects, or an empty string when that object
		/// is null.
		/// </summary>
		public string EffectivePostalCityCaption => EffectivePostalCity == null ? string.Empty : EffectivePostalCity.Caption;

		public String EffectivePostalPostCode
		{
			get { return IsSameAddress ? PhysicalPostCode : PostalPostCode; }
			set
			{
				if (IsSameAddress) PhysicalPostCode = value;
				else PostalPostCode = value;
			}
		}

		/// <summary>
		/// As with the city, the country key and the DOCountry object are independent of each
		/// other, and each follows IsSameAddress on its own.
		/// </summary>
		public Guid EffectivePostalCountryId
		{
			get { return IsSameAddress ? PhysicalCountryId : PostalCountryId; }
			set
			{
				if (IsSameAddress) PhysicalCountryId = value;
				else PostalCountryId = value;
			}
		}

		public DOCountry EffectivePostalCountry
		{
			get { return IsSameAddress ? PhysicalCountry : PostalCountry; }
			set
			{
				if (IsSameAddress) PhysicalCountry = value;
				else PostalCountry = value;
			}
		}

		public string EffectivePostalCountryCaption => EffectivePostalCountry == null ? string.Empty : EffectivePostalCountry.Caption;
	}
}
