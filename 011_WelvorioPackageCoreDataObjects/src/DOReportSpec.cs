/*
 * Maps one row of the ReportSpec table: a description, type, function, scope bit flags, page
 * margins and general-purpose slots (eight strings, twelve decimals, two image byte arrays). Named
 * report settings read and write these slots, so several names can share one column, and a spec
 * uses whichever names fit its report. Boolean settings are stored as decimals, with 1 or 0
 * written and any value above zero read as true. Lookups, child collections and temporary fields
 * stay in memory only, while mapped setters check StopPersistence and then mark the object dirty.
 */
namespace Welvorio.Package.Core.DataObjects
{
	using System;
	using System.IO;
	using System.Drawing;
	using GarveRo.Core.DataObjects;
    using System.Linq;

	[DatabaseTable("ReportSpec")]
	[Serializable]
	public sealed class DOReportSpec : DOBaseCustom
	{
		/// <summary>
		/// Matches every row whose ModifiedDate equals the latest one in the table, so two specs
		/// saved with the same timestamp both match.
		/// </summary>
		public const string FilterLastModified = "ModifiedDate = (select max(ModifiedDate) from ReportSpec)";

		private Guid _reportSpecId;
		private string _shortDesc;
		private ReportSpecType _specType;
		private ReportSpecFunction _specFunc;
		/// <summary>
		/// Bit set tested and changed through HasFlag and SetFlag; the Flags enum defines only bit
		/// 1 (Finance).
		/// </summary>
		private int _specScopeFlags;
		private string _subject;
		private bool _isCustom;
		private decimal _marginTop;
		private decimal _marginBottom;
		private decimal _marginLeft;
		private decimal _marginRight;
		private string _settingStr1;
		private string _settingStr2;
		private string _settingStr3;
		private string _settingStr4;
		private string _settingStr5;
		private string _settingStr6;
		private string _settingStr7;
		private string _settingStr8;
		private decimal _settingDec1;
		private decimal _settingDec2;
		private decimal _settingDec3;
		private decimal _settingDec4;
		private decimal _settingDec5;
		private decimal _settingDec6;
		private decimal _settingDec7;
		private decimal _settingDec8;
		private decimal _settingDec9;
		private decimal _settingDec10;
		private decimal _settingDec11;
		private decimal _settingDec12;
		private byte[] _settingImage1;
		private byte[] _settingImage2;
		/// <summary>
		/// The lookup objects are not mapped columns; their Caption feeds SpecTypeCaption and
		/// SpecFuncCaption.
		/// </summary>
		DOLookupInternal _specTypeLookup;
		DOLookupInternal _specFuncLookup;
		/// <summary>
		/// Created on first read by the getters below, so callers never get null from
		/// ReportParamSets or ReportArguments.
		/// </summary>
		DOBaseCollection _reportParamSets;
		DOBaseCollection _reportArguments;

		/// <summary>
		/// Private bit values for SpecScopeFlags; Finance = 1 is the lowest bit.
		/// </summary>
		[Flags]
		private enum Flags
		{
			Finance = 1
		}

		/// <summary>
		/// In-memory scratch values with no DatabaseField attribute, so setting them never marks
		/// the object dirty.
		/// </summary>
		private string _temporaryFieldString1;
		private string _temporaryFieldString2;
		private string _temporaryFieldString3;
		private string _temporaryFieldString4;
		private object _temporaryFieldObject1;
		private object _temporaryFieldObject2;
		private object _temporaryFieldObject3;
		private object _temporaryFieldObject4;


		public DOReportSpec() : this(true)
		{
		}

		public DOReportSpec(bool init) : 
			base(init)
		{
			// Called after the base constructor with the same flag, so fields of this class are
			// set up after the base has handled it.
			Initialize(init);
		}

		public override Guid Id
		{
			// Routes through ReportSpecId so a change to Id is dirty-tracked like any mapped
			// column.
			get{ return this.ReportSpecId; }
			set{ this.ReportSpecId = value; }
		}

		#region Properties
		[DatabaseField("ReportSpecId", IsGuid = true)]
		public Guid ReportSpecId
		{
			get { return _reportSpecId; }
			set
			{
				// Same guard as every mapped setter here: a true result from StopPersistence
				// leaves the field and the dirty status untouched.
				if(StopPersistence(_reportSpecId, value))
				{
					return;
				}
				_reportSpecId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("ShortDesc")]
		public string ShortDesc
		{
			get { return _shortDesc; }
			set
			{
				if (StopPersistence(_shortDesc, value))
				{
					return;
				}
				_shortDesc = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SpecType")]
		public ReportSpecType SpecType
		{
			get { return _specType; }
			set
			{
				if (StopPersistence(_specType, value))
				{
					return;
				}
				_specType = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SpecFunc")]
		public ReportSpecFunction SpecFunc
		{
			get { return _specFunc; }
			set
			{
				if (StopPersistence(_specFunc, value))
				{
					return;
				}
				_specFunc = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SpecScopeFlags")]
		public int SpecScopeFlags
		{
			get { return _specScopeFlags; }
			set
			{
				if (StopPersistence(_specScopeFlags, value))
				{
					return;
				}
				_specScopeFlags = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Subject")]
		public string Subject
		{
			get { return _subject; }
			set
			{
				if (StopPersistence(_subject, value))
				{
					return;
				}
				_subject = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("IsCustom")]
		public bool IsCustom
		{
			get { return _isCustom; }
			set 
			{ 
				if (StopPersistence(_isCustom, value))
				{
					return;
				}
				_isCustom = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("MarginTop")]
		public decimal MarginTop
		{
			get { return _marginTop; }
			set 
			{ 
				if (StopPersistence(_marginTop, value))
				{
					return;
				}
				_marginTop = value;
				SetPersistenceStatusDirty();
            }
		}

		[DatabaseField("MarginBottom")]
		public decimal MarginBottom
		{
			get { return _marginBottom; }
			set 
			{ 
				if (StopPersistence(_marginBottom, value))
				{
					return;
				}
				_marginBottom = value;
				SetPersistenceStatusDirty();
            }
		}

		[DatabaseField("MarginLeft")]
		public decimal MarginLeft
		{
			get { return _marginLeft; }
			set 
			{ 
				if (StopPersistence(_marginLeft, value))
				{
					return;
				}
				_marginLeft = value;
				SetPersistenceStatusDirty();
            }
		}

		[DatabaseField("MarginRight")]
		public decimal MarginRight
		{
			get { return _marginRight; }
			set 
			{ 
				if (StopPersistence(_marginRight, value))
				{
					return;
				}
				_marginRight = value;
				SetPersistenceStatusDirty();
            }
		}

		[DatabaseField("SettingStr1")]
		public string SettingStr1
		{
			get { return _settingStr1; }
			set 
			{ 
				if (StopPersistence(_settingStr1, value))
				{
					return;
				}
				_settingStr1 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SettingStr2")]
		public string SettingStr2
		{
			get { return _settingStr2; }
			set 
			{ 
				if (StopPersistence(_settingStr2, value))
				{
					return;
				}
				_settingStr2 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SettingStr3")]
		public string SettingStr3
		{
			get { return _settingStr3; }
			set 
			{ 
				if (StopPersistence(_settingStr3, value))
				{
					return;
				}
				_settingStr3 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SettingStr4")]
		public string SettingStr4
		{
			get { return _settingStr4; }
			set 
			{ 
				if (StopPersistence(_settingStr4, value))
				{
					return;
				}
				_settingStr4 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SettingStr5")]
		public string SettingStr5
		{
			get { return _settingStr5; }
			set 
			{ 
				
			if (StopPersistence(_settingStr5, value))
			{
				return;
			}
			_settingStr5 = value;
			SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SettingStr6")]
		public string SettingStr6
		{
			get { return _settingStr6; }
			set 
			{ 
				if (StopPersistence(_settingStr6, value))
				{
					return;
				}
				_settingStr6 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SettingStr7")]
		public string SettingStr7
		{
			get { return _settingStr7; }
			set 
			{ 
				if (StopPersistence(_settingStr7, value))
				{
					return;
				}
				_settingStr7 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SettingStr8")]
		public string SettingStr8
		{
			get { return _settingStr8; }
			set 
			{ 
				if (StopPersistence(_settingStr8, value))
				{
					return;
				}
				_settingStr8 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SettingDec1")]
		public decimal SettingDec1
		{
			get { return _settingDec1; }
			set 
			{ 
				if (StopPersistence(_settingDec1, value))
				{
					return;
				}
				_settingDec1 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SettingDec2")]
		public decimal SettingDec2
		{
			get { return _settingDec2; }
			set 
			{ 
				if (StopPersistence(_settingDec2, value))
				{
					return;
				}
				_settingDec2 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SettingDec3")]
		public decimal SettingDec3
		{
			get { return _settingDec3; }
			set 
			{ 
				if (StopPersistence(_settingDec3, value))
				{
					return;
				}
				_settingDec3 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SettingDec4")]
		public decimal SettingDec4
		{
			get { return _settingDec4; }
			set 
			{ 
				if (StopPersistence(_settingDec4, value))
				{
					return;
				}
				_settingDec4 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SettingDec5")]
		public decimal SettingDec5
		{
			get { return _settingDec5; }
			set 
			{ 
				if (StopPersistence(_settingDec5, value))
				{
					return;
				}
				_settingDec5 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SettingDec6")]
		public decimal SettingDec6
		{
			get { return _settingDec6; }
			set 
			{ 
				if (StopPersistence(_settingDec6, value))
				{
					return;
				}
				_settingDec6 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SettingDec7")]
		public decimal SettingDec7
		{
			get { return _settingDec7; }
			set 
			{ 
				if (StopPersistence(_settingDec7, value))
				{
					return;
				}
				_settingDec7 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SettingDec8")]
		public decimal SettingDec8
		{
			get { return _settingDec8; }
			set 
			{ 
				if (StopPersistence(_settingDec8, value))
				{
					return;
				}
				_settingDec8 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SettingDec9")]
		public decimal SettingDec9
		{
			get { return _settingDec9; }
			set 
			{ 
				if (StopPersistence(_settingDec9, value))
				{
					return;
				}
				_settingDec9 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SettingDec10")]
		public decimal SettingDec10
		{
			get { return _settingDec10; }
			set 
			{ 
				if (StopPersistence(_settingDec10, value))
				{
					return;
				}
				_settingDec10 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SettingDec11")]
		public decimal SettingDec11
		{
			get { return _settingDec11; }
			set 
			{ 
				if (StopPersistence(_settingDec11, value))
				{
					return;
				}
				_settingDec11 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SettingDec12")]
		public decimal SettingDec12
		{
			get { return _settingDec12; }
			set 
			{ 
				if (StopPersistence(_settingDec12, value))
				{
					return;
				}
				_settingDec12 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SettingImage1")]
		public byte[] SettingImage1
		{
			get { return _settingImage1; }
			set 
			{ 
				if (StopPersistence(_settingImage1, value))
				{
					return;
				}
				_settingImage1 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SettingImage2")]
		public byte[] SettingImage2
		{
			get { return _settingImage2; }
			set
			{ 
				if (StopPersistence(_settingImage2, value))
				{
					return;
				}
				_settingImage2 = value;
				SetPersistenceStatusDirty();
            }
		}

		/// <summary>
		/// Not persisted; assigning a lookup does not change SpecType and does not mark the object
		/// dirty.
		/// </summary>
		public DOLookupInternal SpecTypeLookup
		{
			get { return _specTypeLookup; }
			set { _specTypeLookup = value; }
		}

		public string SpecTypeCaption
		{
			get 
			{ 
				// With no lookup loaded, the caption is an empty string rather than null, so bound
				// text shows blank.
				if (this.SpecTypeLookup == null)
				{
					return string.Empty;
				}
				return this.SpecTypeLookup.Caption;
			}
		}

		public DOLookupInternal SpecFuncLookup
		{
			get { return _specFuncLookup; }
			set { _specFuncLookup = value; }
		}

		public string SpecFuncCaption
		{
			get 
			{ 
				if (this.SpecFuncLookup == null)
				{
					return string.Empty;
				}
				return this.SpecFuncLookup.Caption;
			}
		}

		public string IsCustomCaption
		{
			get
			{
				// False maps to Text.NONE and true to Text.YES; there is no third value.
				if (this.IsCustom == false)
				{
					return Text.NONE;
				}
				return Text.YES;
			}
		}

		public DOBaseCollection ReportParamSets
		{
			get 
			{ 
				// Lazily built on first access; there is no setter, so the list can only be filled
				// in place.
				if (_reportParamSets == null)
				{
					_reportParamSets = new DOBaseCollection();
				}
				return _reportParamSets; 
			}
		}

		// A copy takes a list of its own (a report viewer runs a copy of the spec the rules cache).
		[ReflectionHint(Copy = true)]
		public DOBaseCollection ReportArguments
		{
			get
			{
				if(_reportArguments == null)
				{
					_reportArguments = new DOBaseCollection();
				}

				return _reportArguments;
			}
			set { _reportArguments = value; }
		}

		public string FileSize
		{
			get
			{
				// Measures the inherited Comment text, counting its characters as bytes.
				int bytes = Comment.Length;
				// Integer division rounds down at each step. For example, 1,500,000 gives 1464 KB
				// and then 1 MB, so the MB text is shown with 1. A value of 1500 gives 1 KB and 0
				// MB, so the KB text is shown with 1.
				int kilobytes = bytes / 1024;
                int megabytes = kilobytes / 1024;

				if (megabytes >= 1)
				{
					return string.Format(Text.MBYTES, megabytes);
				}
				else if (kilobytes >= 1)
				{
					return string.Format(Text.KBYTES, kilobytes);
				}
				else if (bytes >= 1)
				{
					return Text.BYTES;
				}
				else
				{
					return Text.NA;
				}
			}
		}

		public Bitmap SettingImage1Bitmap
		{
			get  
			{ 
				// Null or zero-length image data yields null instead of a bitmap.
				if (_settingImage1 != null && _settingImage1.Length > 0)
				{
					// Builds a new Bitmap on every read. GDI+ needs the stream kept open for the
					// bitmap's lifetime, so the stream is left undisposed here.
					MemoryStream ms_jpg = new MemoryStream();
					ms_jpg.Write (_settingImage1, 0, _settingImage1.Length);
					// Rewinds after Write, which leaves the position at the end; without this,
					// FromStream would start reading past the data.
					ms_jpg.Position = 0;
					return (Bitmap)Bitmap.FromStream (ms_jpg);
				}
				return null;
			}
		}

		public Bitmap SettingImage2Bitmap
		{
			get  
			{ 
				if (_settingImage2 != null && _settingImage2.Length > 0)
				{
					MemoryStream ms_jpg = new MemoryStream();
					ms_jpg.Write (_settingImage2, 0, _settingImage2.Length);
					ms_jpg.Position = 0;
					return (Bitmap)Bitmap.FromStream (ms_jpg);
				}
				return null;
			}
		}

		public int ReportInterestCount
		{
			// The cast truncates toward zero, so a stored 2.7 reads as 2. It shares SettingDec1
			// with ReportSaleAgreementPaymentInsuranceDisplayMode and EmailIsSystem, so writing
			// any one of them changes the others.
			get { return (int)this.SettingDec1; }
			set { this.SettingDec1 = value; }
		}

		public decimal ReportInterestRate
		{
			get { return this.SettingDec3; }
			set { this.SettingDec3 = value; }
		}

		public decimal ReportFeeAmount
		{
			get { return this.SettingDec4; }
			set { this.SettingDec4 = value; }
		}

		public RateMethod ReportDepositRateMethod
		{
			// Converts the decimal through its integer part to the enum. A stored 1.9 reads as
			// enum value 1, and the setter always writes a whole number.
			get { return (RateMethod)this.SettingDec8; }
			set { this.SettingDec8 = (int)value; }
		}

		public decimal ReportDepositAmount
		{
			get { return this.SettingDec5; }
			set { this.SettingDec5 = value; }
		}

		public string ReportFinanceLine1
		{
			// SettingStr1 also backs ReportPaymentInstructions and TestDriveTerms, so all three
			// names read and write the same column.
			get { return this.SettingStr1; }
			set { this.SettingStr1 = value; }
		}

		public string ReportFinanceLine2
		{
			get { return this.SettingStr2; }
			set { this.SettingStr2 = value; }
		}

		public string ReportInsuranceLine1
		{
			get { return this.SettingStr3; }
			set { this.SettingStr3 = value; }
		}

		public string ReportInsuranceLine2
		{
			get { return this.SettingStr4; }
			set { this.SettingStr4 = value; }
		}

		#region Report Setting Properties
		/// <summary>
		/// Boolean over a decimal slot. Any value above zero, such as 2, reads as true, while zero
		/// or a negative value reads as false. Writing true stores 1 and false stores 0, so a
		/// stored 2 becomes 1 after a round trip.
		/// </summary>
		public bool ReportShowOverlay1
		{
			get { return this.SettingDec6 > 0; }
			set { this.SettingDec6 = value ? 1 : 0; }
		}

		public bool ReportShowOverlay2
		{
			get { return this.SettingDec7 > 0; }
			set { this.SettingDec7 = value ? 1 : 0; }
		}

		public bool ReportPricesIncludeORC
		{
			get { return this.SettingDec9 > 0; }
			set { this.SettingDec9 = value ? 1 : 0; }
		}

		public bool SupportsSigningRequests
		{
			get { return this.SettingDec10 > 0; }
			set { this.SettingDec10 = value ? 1 : 0; }
		}

		public bool UseDealerSignature
		{
			get { return this.SettingDec11 > 0; }
			set { this.SettingDec11 = value ? 1 : 0; }
		}

		public bool ShowDealershipTelvaRex
		{
			get { return this.SettingDec12 > 0; }
			set { this.SettingDec12 = value ? 1 : 0; }
		}

		/// <summary>
		/// Colour values are kept as plain strings in SettingStr5 and SettingStr6, and no format is
		/// checked here.
		/// </summary>
		public string SummaryBackgroundColor1
		{
			get { return this.SettingStr5; }
			set { this.SettingStr5 = value; }
		}

		public string SummaryBackgroundColor2
		{
			get { return this.SettingStr6; }
			set { this.SettingStr6 = value; }
		}

		public string SummaryTitle2
		{
			get { return this.SettingStr7; }
			set { this.SettingStr7 = value; }
		}

		/// <summary>
		/// Same slot as ReportFinanceLine1 and TestDriveTerms (SettingStr1).
		/// </summary>
		public string ReportPaymentInstructions
		{
			get { return this.SettingStr1; }
			set { this.SettingStr1 = value; }
		}

		public string TestDriveTerms
		{
			get { return this.SettingStr1; }
			set { this.SettingStr1 = value; }
		}

		public SaleAgreementInsuranceDisplayMode ReportSaleAgreementPaymentInsuranceDisplayMode
		{
			// Shares SettingDec1 with ReportInterestCount and EmailIsSystem. The enum value is
			// stored as its integer and read back by truncating the decimal.
			get { return (SaleAgreementInsuranceDisplayMode)this.SettingDec1; }
			set { this.SettingDec1 = (int)value; }
		}

		public SaleAgreementInsuranceDisplayMode ReportSaleAgreementEquityInsuranceDisplayMode
		{
			// Uses SettingDec2, which no other named setting here touches.
			get { return (SaleAgreementInsuranceDisplayMode)this.SettingDec2; }
			set { this.SettingDec2 = (int)value; }
		}
		#endregion

		private bool HasFlag(int flags, int flag)
		{
			// True only when every bit of flag is set. For example, flags 5 (binary 101) with flag
			// 1 gives true, and flags 4 with flag 1 gives false.
			return (flags & flag) == flag;
		}

		/// <summary>
		/// Returns a new value and leaves the input alone. Setting ORs the bit in, so 2 with flag 1
		/// gives 3. Clearing ANDs with the complement, so 3 with flag 1 gives 2.
		/// </summary>
		private int SetFlag(int flags, int flag, bool value)
		{
			if (value == true)
			{
				return flags | flag;
			}

			return flags & ~flag;
		}

		public bool SpecScopeFlagsFinance
		{
			get { return this.HasFlag(this.SpecScopeFlags, (int)Flags.Finance); }
			// Writes through the SpecScopeFlags property, so the StopPersistence check and dirty
			// marking apply, and other bits are preserved.
			set { this.SpecScopeFlags = this.SetFlag(this.SpecScopeFlags, (int)Flags.Finance, value); }
		}

		public string TemporaryFieldString1
		{
			get { return _temporaryFieldString1; }
			set { _temporaryFieldString1 = value; }
		}

		public string TemporaryFieldString2
		{
			get { return _temporaryFieldString2; }
			set { _temporaryFieldString2 = value; }
		}

		public string TemporaryFieldString3
		{
			get { return _temporaryFieldString3; }
			set { _temporaryFieldString3 = value; }
		}

		public string TemporaryFieldString4
		{
			get { return _temporaryFieldString4; }
			set { _temporaryFieldString4 = value; }
		}

		public object TemporaryFieldObject1
		{
			get { return _temporaryFieldObject1; }
			set { _temporaryFieldObject1 = value; }
		}

		public object TemporaryFieldObject2
		{
			get { return _temporaryFieldObject2; }
			set { _temporaryFieldObject2 = value; }
		}

		public object TemporaryFieldObject3
		{
			get { return _temporaryFieldObject3; }
			set { _temporaryFieldObject3 = value; }
		}

		public object TemporaryFieldObject4
		{
			get { return _temporaryFieldObject4; }
			set { _temporaryFieldObject4 = value; }
		}

		public bool EmailIsSystem
		{
			// Third name over SettingDec1, read as true when the value is above zero. Setting it
			// to true stores 1, which also makes ReportInterestCount read 1.
			get { return this.SettingDec1 > 0; }
			set { this.SettingDec1 = value ? 1 : 0; }
		}
		#endregion
	}
}
