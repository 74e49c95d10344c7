/*
 * Maps one LookupExternal table row that serves many lookup lists, told apart by Collection.
 * Collection decides how the generic CustomField1, CustomField2, Code, Reference and Comment
 * values are read. For colour collections CustomField1 holds eight-digit ARGB hex that Thumbnail
 * turns into a swatch; for others that field or CustomField2 holds a flag written with
 * bool.ToString(). Reference also holds a system setting value that the GetSystemSetting methods
 * parse, and Code holds a NotificationGroup bit mask built from and matched against
 * DOLookupInternal Member values. ParentId, Tree and Branches let rows form a tree, and the
 * TemporaryField members hold scratch values with no column.
 */
using System;
using System.Drawing;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	[Serializable]	
	[DatabaseTableAttribute("LookupExternal")]
	public sealed class DOLookupExternal : DOBaseCustom, IDOTree, IDOBranch
	{
		#region private member variables
		private Guid lookupExternalId;
		private Guid parentId;
		private LookupExternalCollection collection;
		private VehicleClass vehicleClass;
		private string code;
		private string customField1;
		private string customField2;
		private int sequence;
		/// <summary>
		/// Created on the first read of Branches. Neither this field nor tree has a
		/// DatabaseFieldAttribute, so neither is mapped to a column.
		/// </summary>
		private DOBaseCollection branches;
		private DOBase tree;
		#endregion

		#region temporary fields
		/// <summary>
		/// The scratch fields below have no column attribute, and their properties set them
		/// directly without StopPersistence or SetPersistenceStatusDirty, so changing them never
		/// marks the object dirty.
		/// </summary>
		private DOBaseCollection doTempCollection = null;
	
		private string doTempString1;	
		private string doTempString2;	
		private string doTempString3;	
		private string doTempString4;	
		private string doTempString5;	
		private string doTempString6;	
		private string doTempString7;	
		private string doTempString8;	
		private string doTempString9;	
		private string doTempString10;	
		private string doTempString11;	
		private string doTempString12;	
		private string doTempString13;	
		private string doTempString14;	
		private string doTempString15;	
		private string doTempString16;	
		
		private decimal doTempDecimal1 = 0;
		private decimal doTempDecimal2 = 0;
		private decimal doTempDecimal3 = 0;
		private decimal doTempDecimal4 = 0;
		private decimal doTempDecimal5 = 0;
		private decimal doTempDecimal6 = 0;
		private decimal doTempDecimal7 = 0;
		private decimal doTempDecimal8 = 0;
		private decimal doTempDecimal9 = 0;
		private decimal doTempDecimal10 = 0;
		private decimal doTempDecimal11 = 0;
		private decimal doTempDecimal12 = 0;
        private decimal doTempDecimal13 = 0;
        private decimal doTempDecimal14 = 0;
        private decimal doTempDecimal15 = 0;
        private decimal doTempDecimal16 = 0;

		private object doTempObject1 = null;
		private object doTempObject2 = null;
		private object doTempObject3 = null;
		private object doTempObject4 = null;

		private bool doTempBool1 = false;
		#endregion

		#region filters and sorts
		/// <summary>
		/// Name breaks ties between rows with equal Sequence.
		/// </summary>
		public const string OrderBySequence = "[Sequence],[Name]";
		/// <summary>
		/// Returns every row that carries the table's latest ModifiedDate, so ties yield several
		/// rows.
		/// </summary>
		public const string FilterLastModified = "ModifiedDate = (select max(ModifiedDate) from LookupExternal)";

		#endregion

		#region constructor
		public DOLookupExternal() : this(true)
		{
		}
		public DOLookupExternal(bool init) : base(init)
		{
			Initialize(init);
		}
		#endregion

		#region DOBase methods
		public override Guid Id
		{
			get {return LookupExternalId;}
			set {LookupExternalId = value;}
		}
		#endregion

		#region Thumbnail
		public override System.Drawing.Image Thumbnail
		{
			get	
			{
				// Stays null for any other collection and when CustomField1 does not parse to a
				// colour, so callers must handle a missing thumbnail.
				System.Drawing.Image returnValue = null;
				if (this.Collection == LookupExternalCollection.VehicleColorExterior || 
					this.Collection == LookupExternalCollection.VehicleColorInterior || 
					this.Collection == LookupExternalCollection.TaskColor)
				{
					// A null CustomField1 throws here, because ColorFromArgbHex reads its Length
					// before its try block.
					System.Drawing.Color color = this.ColorFromArgbHex(this.CustomField1);
					// Only a parse failure returns Color.Empty. Even '00000000' yields a fully
					// transparent colour from FromArgb, which does not compare equal to
					// Color.Empty and is still drawn.
					if (color != System.Drawing.Color.Empty)
					{
						System.Drawing.Brush colorBrush = new System.Drawing.SolidBrush(color);
						// A new 12 by 12 bitmap is created on each read and handed to the caller,
						// who is left to dispose it; only the brush and the Graphics are disposed
						// here.
						returnValue = new System.Drawing.Bitmap(12, 12);
						System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(returnValue);
						// The outline at 0,0 with size 11 covers pixels 0 to 11, the whole bitmap
						// edge. The fill at 1,1 with size 10 covers pixels 1 to 10, exactly the
						// interior inside that border.
						g.DrawRectangle(System.Drawing.Pens.Black, 0, 0, 11, 11);
						g.FillRectangle(colorBrush, 1, 1, 10, 10);
						g.Dispose();
						colorBrush.Dispose();
					}
				}
				return returnValue;
			}
		}

		/// <summary>
		/// Reads the string as four two-digit hex pairs in alpha, red, green, blue order:
		/// 'FF336699' gives A 255, R 51, G 102, B 153. Any length other than 8 returns Color.Empty
		/// without parsing. A pair that is not valid hex throws inside the try and also ends as
		/// Color.Empty.
		/// </summary>
		public System.Drawing.Color ColorFromArgbHex(string argbHexColor)
		{
			System.Drawing.Color returnValue = System.Drawing.Color.Empty;
			if (argbHexColor.Length == 8)
			{
				try
				{
					int iA, iR, iG, iB;
					iA = Convert.ToInt32(argbHexColor.Substring(0, 2), 16);
					iR = Convert.ToInt32(argbHexColor.Substring(2, 2), 16);
					iG = Convert.ToInt32(argbHexColor.Substring(4, 2), 16);
					iB = Convert.ToInt32(argbHexColor.Substring(6, 2), 16);
					returnValue = System.Drawing.Color.FromArgb(iA, iR, iG, iB);
				}
				catch {}
			}
			return returnValue;
		}
		#endregion

		#region properties
		#region LookupExternalId
		[DatabaseFieldAttribute("LookupExternalId", IsGuid=true)]
		public Guid LookupExternalId
		{
			get {return lookupExternalId;}
			set 
			{
				if (StopPersistence(lookupExternalId, value))
					return;

				lookupExternalId = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion
		#region ParentId
		[DatabaseFieldAttribute("ParentId")]
		public Guid ParentId
		{
			get {return parentId;}
			set 
			{
				if (StopPersistence(parentId, value))
					return;

				parentId = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion
		#region Collection
		[DatabaseFieldAttribute("Collection")]
		public LookupExternalCollection Collection
		{
			get {return collection;}
			set 
			{
				if (StopPersistence(collection, value))
					return;

				collection = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion
		#region VehicleClass
		[DatabaseFieldAttribute("VehicleClass")]
		public VehicleClass VehicleClass
		{
			get {return vehicleClass;}
			set 
			{
				if (StopPersistence(vehicleClass, value))
					return;

				vehicleClass = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion
		#region Code
		[DatabaseFieldAttribute("Code")]
		public string Code
		{
			get {return code;}
			set 
			{
				if (StopPersistence(code, value))
					return;

				code = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion
		#region CustomField1
		[DatabaseFieldAttribute("CustomField1")]
		public string CustomField1
		{
			get {return customField1;}
			set 
			{
				if (StopPersistence(customField1, value))
					return;

				customField1 = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion
		#region CustomField2
		[DatabaseFieldAttribute("CustomField2")]
		public string CustomField2
		{
			get {return customField2;}
			set 
			{
				if (StopPersistence(customField2, value))
					return;

				customField2 = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion
		#region Sequence
		[DatabaseFieldAttribute("Sequence")]
		public int Sequence
		{
			get {return sequence;}
			set 
			{
				if (StopPersistence(sequence, value))
					return;

				sequence = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion
		#region IDOBase Members
		public DOBaseCollection Branches 
		{ 
			get
			{
				// Created lazily, passing this object to the collection, so every read returns the
				// same instance.
				if (branches == null) branches = new DOBaseCollection(this);
				return branches;
			}
		}

		public DOBase Tree 
		{ 
			get { return tree; }
			set { tree = value; }
		}

		/// <summary>
		/// Forwards to ParentId, so setting it goes through the same StopPersistence check and
		/// dirty flag as a direct assignment.
		/// </summary>
		public Guid TreeId 
		{ 
			get { return ParentId; }
			set { ParentId = value; }
		}
		#endregion
		#region ActiveCaption
		public string ActiveCaption
		{
			get	
			{
				if (Active==false)
					return LL.NO;
				else
					return LL.YES;
			}
		}
		#endregion
		#region AccExportActive
		public bool AccExportActive
		{
			get
			{	// Set specific AccExportActive settings for some lookup collections
				// CustomField2 is compared with false.ToString(), which is 'False', so any other
				// content, including null, empty or lowercase 'false', reads as active. The setter
				// writes 'True' or 'False'.
				if (Collection == LookupExternalCollection.VehicleExpenseCategories) 
					return CustomField2 != false.ToString();
				else
					return Active;
			}
			set
			{	// Set specific AccExportActive settings for some lookup collections
				if (Collection == LookupExternalCollection.VehicleExpenseCategories) 
					CustomField2 = value.ToString();
				else
					Active = value;
			}
		}
		#endregion
		#region AccExportActiveCaption
		public string AccExportActiveCaption
		{
			get	
			{
				if (AccExportActive==false)
					return LL.NO;
				else
					return LL.YES;
			}
		}
		#endregion
		#region CustomFieldType
		public FieldType CustomFieldType
		{
			get	
			{
				// Reference is parsed as an integer and cast without a range check, so '3' gives
				// (FieldType)3 whether or not that value is defined. Null or non-numeric text
				// falls back to TextArea.
				int type = 0;
				if (int.TryParse(Reference, out type))
					return (FieldType)type;
				return FieldType.TextArea;
			}
		}
		#endregion
		#region CustomFieldValue
		public string CustomFieldValue
		{
			get	
			{
				// The custom field value shares the Comment column, so writing one changes the
				// other.
				return Comment;
			}
			set	
			{
				Comment = value;
			}
		}
		#endregion
		#region FileSize
		public string FileSize
		{
			get	
			{
				// Size is the character count of Comment, not a byte count, and each step uses
				// integer division. For example, 1,500,000 characters give 1464 KB and then 1 MB,
				// shown as '1 MB'; 500 characters give 0 KB and reach the minimum branch. A null
				// Comment throws.
				int size = this.Comment.Length;
				int kbSize = size / 1024;
				int mbSize = kbSize / 1024;
				if (mbSize >= 1) return String.Format("{0} MB",mbSize);
				if (kbSize >= 1) return String.Format("{0} KB",kbSize);
				if (size >= 1) return "1 KB";	// show minimum of 1 KB if the size is minimum
				return LL.EMPTY;
			}
		}
		#endregion
		#region IsWebsite
		/// <summary>
		/// Only website enquiry sources can be flagged as the website; the flag is kept in CustomField1.
		/// </summary>
		public bool IsWebsite
		{
			// The comparison with 'True' is ordinal and case-sensitive, so a stored 'true' reads
			// as not the website.
			get { return Collection == LookupExternalCollection.WebsiteEnquirySource && CustomField1 == true.ToString(); }
		}
		#endregion
		#region SmsTextIsSystem
		public bool SmsTextIsSystem
		{
			get	
			{
				return Collection == LookupExternalCollection.VehicleSmsTextLibrary && CustomField1 == true.ToString();
			}
			set	
			{
				// For any other collection the assignment is ignored, which keeps the getter false
				// there.
				if(Collection == LookupExternalCollection.VehicleSmsTextLibrary) CustomField1 = value.ToString();
			}
		}
		#endregion

		#region Temporary Fields
		public DOBaseCollection TempCollection 
		{ 
			get
			{
				// Created lazily with the parameterless DOBaseCollection constructor, unlike
				// Branches.
				if (this.doTempCollection == null) this.doTempCollection = new DOBaseCollection();
				return this.doTempCollection;
			}
		}

		public string TemporaryFieldString1	
										{get { return doTempString1; }	set { doTempString1 = value; }}
		public string TemporaryFieldString2 	
										{get { return doTempString2; }	set { doTempString2 = value; }}
		public string TemporaryFieldString3 
										{get { return doTempString3; }	set { doTempString3 = value; }}
		public string TemporaryFieldString4 	
										{get { return doTempString4; }	set { doTempString4 = value; }}
		public string TemporaryFieldString5 	
										{get { return doTempString5; }	set { doTempString5 = value; }}
		public string TemporaryFieldString6 	
										{get { return doTempString6; }	set { doTempString6 = value; }}
		public string TemporaryFieldString7 	
										{get { return doTempString7; }	set { doTempString7 = value; }}
		public string TemporaryFieldString8 	
										{get { return doTempString8; }	set { doTempString8 = value; }}
		public string TemporaryFieldString9 	
										{get { return doTempString9; }	set { doTempString9 = value; }}
		public string TemporaryFieldString10 	
										{get { return doTempString10; }	set { doTempString10 = value; }}
		public string TemporaryFieldString11 	
										{get { return doTempString11; }	set { doTempString11 = value; }}
		public string TemporaryFieldString12 	
										{get { return doTempString12; }	set { doTempString12 = value; }}
		public string TemporaryFieldString13 	
										{get { return doTempString13; }	set { doTempString13 = value; }}
		public string TemporaryFieldString14 	
										{get { return doTempString14; }	set { doTempString14 = value; }}
		public string TemporaryFieldString15 	
										{get { return doTempString15; }	set { doTempString15 = value; }}
		public string TemporaryFieldString16 	
										{get { return doTempString16; }	set { doTempString16 = value; }}
		public decimal TemporaryFieldDecimal1 	
										{get { return doTempDecimal1; }	set { doTempDecimal1 = value; }}
		public decimal TemporaryFieldDecimal2
										{get { return doTempDecimal2; }	set { doTempDecimal2 = value; }}
		public decimal TemporaryFieldDecimal3
										{get { return doTempDecimal3; }	set { doTempDecimal3 = value; }}
		public decimal TemporaryFieldDecimal4
										{get { return doTempDecimal4; }	set { doTempDecimal4 = value; }}
		public decimal TemporaryFieldDecimal5
										{get { return doTempDecimal5; }	set { doTempDecimal5 = value; }}
		public decimal TemporaryFieldDecimal6
										{get { return doTempDecimal6; }	set { doTempDecimal6 = value; }}
		public decimal TemporaryFieldDecimal7
										{get { return doTempDecimal7; }	set { doTempDecimal7 = value; }}
		public decimal TemporaryFieldDecimal8
										{get { return doTempDecimal8; }	set { doTempDecimal8 = value; }}
		public decimal TemporaryFieldDecimal9 	
										{get { return doTempDecimal9; }	set { doTempDecimal9 = value; }}
		public decimal TemporaryFieldDecimal10 	
										{get { return doTempDecimal10; }	set { doTempDecimal10 = value; }}
		public decimal TemporaryFieldDecimal11
										{get { return doTempDecimal11; }	set { doTempDecimal11 = value; }}
		public decimal TemporaryFieldDecimal12
										{get { return doTempDecimal12; }	set { doTempDecimal12 = value; }}
        public decimal TemporaryFieldDecimal13
                                        { get { return doTempDecimal13; } set { doTempDecimal13 = value; } }
        public decimal TemporaryFieldDecimal14
                                        { get { return doTempDecimal14; } set { doTempDecimal14 = value; } }
        public decimal TemporaryFieldDecimal15
                                        { get { return doTempDecimal15; } set { doTempDecimal15 = value; } }
        public decimal TemporaryFieldDecimal16
                                        { get { return doTempDecimal16; } set { doTempDecimal16 = value; } }
		public object TemporaryFieldObject1
										{get { return doTempObject1; }	set { doTempObject1 = value; }}
		public object TemporaryFieldObject2
										{get { return doTempObject2; }	set { doTempObject2 = value; }}
		public object TemporaryFieldObject3
										{get { return doTempObject3; }	set { doTempObject3 = value; }}
		public object TemporaryFieldObject4
										{get { return doTempObject4; }	set { doTempObject4 = value; }}
		public bool TemporaryFieldBool1
										{get { return doTempBool1; }	set { doTempBool1 = value; }}
		#endregion
		#endregion

		#region constants
		public const string SYSTEM_SETTING_DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
		// The 12-hour format that earlier values were saved in; read first so their hour 12 stays midnight.
		private const string SYSTEM_SETTING_DATETIME_FORMAT_STORED = "yyyy-MM-dd hh:mm:ss";
		#endregion

		#region public methods
		/// <summary>
		/// A value that is not in exactly this format throws instead of falling back; MinimumDate
		/// is always overwritten. Values are written with the 24-hour clock ("HH"). Values saved
		/// before used the 12-hour clock without AM/PM, which wrote midnight as hour 12, so hour 12
		/// still reads as midnight; hours 13 to 23 read as written.
		/// </summary>
		public DateTime GetSystemSettingDateTimeValue()
		{
			// Formats are tried in array order with the invariant culture, so the current
			// culture's separators never matter. A null Reference makes ParseExact throw
			// ArgumentNullException.
			DateTime returnValue = GeneralConstants.MinimumDate;
			// The date time are always stored in string formatted yyyy-MM-dd HH:mm:ss
			returnValue = DateTime.ParseExact(GetSystemSettingStringValue(), new[] { SYSTEM_SETTING_DATETIME_FORMAT_STORED, SYSTEM_SETTING_DATETIME_FORMAT }, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None);
			return returnValue;
		}

		public Guid GetSystemSettingGuidValue()
		{
			// The Guid constructor throws on null or malformed text, and the catch turns every
			// such failure into Guid.Empty.
			var returnValue = Guid.Empty;
			try
			{
				returnValue = new Guid(GetSystemSettingStringValue());
			}
			catch {}

			return returnValue;
		}

		public bool GetSystemSettingBooleanValue()
		{
			var returnValue = false;
			// bool.TryParse accepts 'True' or 'false' in any letter case, with surrounding
			// whitespace; null or anything else gives false.
			bool.TryParse(GetSystemSettingStringValue(), out returnValue);
			return returnValue;
		}

		public decimal GetSystemSettingDecimalValue()
		{
			var returnValue = 0.0M;
			// This overload parses with the current culture, so '1,5' and '1.5' can read
			// differently on different machines. A failed parse gives 0.
			decimal.TryParse(GetSystemSettingStringValue(), out returnValue);
			return returnValue;
		}

		public int GetSystemSettingIntValue()
		{
			var returnValue = 0;
			// Non-integer text such as '12.5', overflow and null all give 0.
			int.TryParse(GetSystemSettingStringValue(), out returnValue);
			return returnValue;
		}

		public string GetSystemSettingStringValue()
		{
			// Every typed getter above reads this one value, and SetSystemSettingValue writes it,
			// so a setting is stored as text in Reference.
			return Reference;
		}

		public void SetSystemSettingValue(string settingValue)
		{
			Reference = settingValue;
		}
		#endregion

		#region Notification group
		public NotificationGroup GetNotificationGroup()
		{
			var returnValue = 0;
			// Code is read as the integer value of a NotificationGroup bit mask, and non-numeric
			// text or null gives 0 before the cast. For example, Code '5' holds bits 1 and 4.
			int.TryParse(Code, out returnValue);

			return (NotificationGroup)returnValue;
		}

		public DOBaseCollection GetNotificationGroupCollection(DOBaseCollection notificationGroups)
		{
			var notificationGroup = GetNotificationGroup();
			// Keeps each item whose Member shares at least one bit with the mask. For mask 5,
			// Member 4 is kept (4 & 5 = 4) and Member 2 is dropped (2 & 5 = 0). A mask of 0 keeps
			// nothing.
			return notificationGroups.GetItems<DOLookupInternal>(j => (j.Member & (int)notificationGroup) > 0);
		}

		public void SetNotificationGroup(NotificationGroup notificationGroup)
		{
			Code = ((int)notificationGroup).ToString();
		}

		public void SetNotificationGroup(DOBaseCollection notificationGroups)
		{
			var notificationGroup = NotificationGroup.None;
			// The foreach casts each item to DOLookupInternal, so any other item type throws
			// InvalidCastException. Members 1 and 4 combine to 5, which is stored in Code as '5',
			// and GetNotificationGroupCollection reads it back as a mask.
			foreach (DOLookupInternal n in notificationGroups)
				notificationGroup = notificationGroup | (NotificationGroup)n.Member;
		
			SetNotificationGroup(notificationGroup);
		}
		#endregion
	}
}
