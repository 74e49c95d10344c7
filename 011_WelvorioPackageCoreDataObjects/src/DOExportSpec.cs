/*
 * Holds one export specification row as a persisted data object. Each column-backed setter first
 * asks StopPersistence about the old and new value. If the change goes through, it stores the
 * value and calls SetPersistenceStatusDirty. The generic string slots PersistParam1 to
 * PersistParam18 are read and written through typed FTP and storage aliases, so two aliases can
 * point at the same slot. ExportOptions packs fourteen boolean flags into one int, which
 * GetExportFlags and SetExportFlags test and change. Lookups, collections, requeue settings and a
 * cancellation token sit beside the persisted columns and have no dirty tracking.
 */
using System;

using GarveRo.Core.DataObjects;
using GarveRo.Core.Common;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// Marked serializable and tied to the ExportSpec table; each persisted property below names
	/// its own column through DatabaseField, and properties without that attribute carry no column
	/// name here.
	/// </summary>
	[Serializable]
	[DatabaseTable("ExportSpec")]
	public sealed class DOExportSpec : DOBaseCustom
	{
		#region -- Constructors -------
		
		/// <summary>
		/// Forwards to the bool overload with true, so a default-constructed spec takes exactly the
		/// same path as new DOExportSpec(true).
		/// </summary>
		public DOExportSpec() : this(true)
		{
		}
		
		public DOExportSpec(bool init) : base(init)
		{
			// The base constructor has already run with the same flag when Initialize is called,
			// so Initialize works on a fully built base object.
			Initialize(init);
		}
		
		#endregion
		#region -- Filter ids -----
		
		/// <summary>
		/// SQL condition matching rows whose ModifiedDate equals the largest ModifiedDate in
		/// ExportSpec; if several rows share that maximum, all of them match, not just one.
		/// </summary>
		public const string FilterLastModified = "ModifiedDate = (select max(ModifiedDate) from ExportSpec)";
		#endregion
		#region -- Private enums --------
		
		/// <summary>
		/// Bit values for ExportOptions: each member is a distinct single bit from 0x0001 to
		/// 0x2000, so they combine with | and fit in the low fourteen bits of the int. The enum is
		/// private, so outside code reaches these bits only through the ExportFlags properties.
		/// </summary>
		private enum ExportOptionFlags
		{
			Cin = 0x0001,
			SummarySheet = 0x0002,
			AltVariant = 0x0004,
			AltStockNo = 0x0008,
			IgnoreOverlays = 0x0010,
			IgnoreSpecialPrice = 0x0020,
			IgnorePosters = 0x0040,
			AllowAuctions = 0x0080,
			HideFeatures = 0x0100,
			HideTagline = 0x0200,
			IncludeInProgressSales = 0x0400,
			IncludeConfigurationInfo = 0x0800,
			IncludeInSuggestedVehicles = 0x1000,
			VehicleImagesAsUrls = 0x2000
		}
		
		#endregion
		#region -- Key --------
		
		/// <summary>
		/// Alias for ExportSpecId, so assigning Id goes through that setter's StopPersistence check
		/// and dirty marking rather than writing the field directly.
		/// </summary>
		public override Guid Id
		{
			get
			{
				return ExportSpecId;
			}
			
			set
			{
				ExportSpecId = value;
			}
		}
		
		#endregion
		#region -- Private fields --------
		
		/// <summary>
		/// Backing fields for the DatabaseField properties; in this class they are written only
		/// inside those property setters, which is where the dirty mark is set.
		/// </summary>
		private Guid _exportSpecId;
		private string _shortDesc;
		private Guid _specProviderId;
		private Guid _persistTypeId;
		private string _persistParam1;
		private string _persistParam2;
		private string _persistParam3;
		private string _persistParam4;
		private string _persistParam5;
		private string _persistParam6;
		private string _persistParam7;
		private string _persistParam8;
		private string _persistParam9;
		private string _persistParam10;
		private string _persistParam11;
		private string _persistParam12;
		private string _persistParam13;
		private string _persistParam14;
		private string _persistParam15;
		private string _persistParam16;
		private string _persistParam17;
		private string _persistParam18;
		private bool _image1Active;
		private int _image1Width;
		private int _image1Height;
		private string _image1Param1;
		private string _image1Param2;
		private string _image1Param3;
		private string _image1Param4;
		private bool _image2Active;
		private int _image2Width;
		private int _image2Height;
		private string _image2Param1;
		private string _image2Param2;
		private string _image2Param3;
		private string _image2Param4;
		private bool _image3Active;
		private int _image3Width;
		private int _image3Height;
		private string _image3Param1;
		private string _image3Param2;
		private string _image3Param3;
		private string _image3Param4;
		private Guid _formatTypeId;
		private string _formatParam1;
		private string _formatParam2;
		private string _formatParam3;
		private string _formatParam4;
		private string _formatParam5;
		private string _formatParam6;
		private Guid _dataFilterId;
		private string _dataParam1;
		private string _dataParam2;
		private string _dataParam3;
		private string _dataParam4;
		private string _dataParam5;
		private string _dataParam6;
		private DateTime _lastExportDate;
		private bool _enableVehSelect;
		/// <summary>
		/// Bitmask of ExportOptionFlags values; the default 0 means every ExportFlags property
		/// reads false.
		/// </summary>
		private int _exportOptions;
		private int _exportVehSold;
		private int _exportVehLimit;
		private ExtenSpecKey _extenKey;
		
		/// <summary>
		/// References from here down are not column-backed, and their setters neither call
		/// StopPersistence nor mark the object dirty.
		/// </summary>
		private DOLookupInternal _specProvider;
		private DOLookupInternal _persistType;
		private DOLookupInternal _formatType;
		private DOLookupInternal _dataFilter;
		private DOBaseCollection _vehicleExportFields;
		private DOBaseCollection _includedVehicles;
		private ExportColumnNamesTransformMode _columnNamesTransformMode;
		private bool _requeueTask;
		/// <summary>
		/// Defaults to 60 minutes until RequeueTaskDeferredTime is assigned.
		/// </summary>
		private TimeSpan _requeueTaskDeferredTime = TimeSpan.FromMinutes(60);
		/// <summary>
		/// Starts at -1 rather than 0; nothing in this class interprets the value.
		/// </summary>
		private int _maxDequeueCount = -1;
		/// <summary>
		/// Left at its default, which is CancellationToken.None, a token that can never be
		/// cancelled, until a caller assigns a real one.
		/// </summary>
		private System.Threading.CancellationToken _cancellationToken;
		private DOBaseCollection _exportVehicles;
		#endregion
		
		#region -- Persistence properties ---
		
		/// <summary>
		/// Every persisted property follows this shape: StopPersistence receives the old and new
		/// value, and if it returns true the setter exits without storing or dirtying. Otherwise
		/// the field is replaced first and SetPersistenceStatusDirty runs after it, so a dirty mark
		/// always follows a stored change.
		/// </summary>
		[DatabaseField("ExportSpecId", IsGuid = true)]
		public Guid ExportSpecId
		{
			get
			{
				return _exportSpecId;
			}
			
			set
			{
				if (StopPersistence(_exportSpecId, value))
				{
					return;
				}
				
				_exportSpecId = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("ShortDesc")]
		public string ShortDesc
		{
			get
			{
				return _shortDesc;
			}
			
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
		
		[DatabaseField("SpecProviderId")]
		public Guid SpecProviderId
		{
			get
			{
				return _specProviderId;
			}
			
			set
			{
				if (StopPersistence(_specProviderId, value))
				{
					return;
				}
				
				_specProviderId = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("PersistTypeId")]
		public Guid PersistTypeId
		{
			get
			{
				return _persistTypeId;
			}
			
			set
			{
				if (StopPersistence(_persistTypeId, value))
				{
					return;
				}
				
				_persistTypeId = value;
				SetPersistenceStatusDirty();
			}
		}
		
		/// <summary>
		/// PersistParam1 to PersistParam18 are untyped string slots whose meaning depends on the
		/// destination; the FTP and storage alias properties further down give them names, and some
		/// slots hold booleans as text.
		/// </summary>
		[DatabaseField("PersistParam1")]
		public string PersistParam1
		{
			get
			{
				return _persistParam1;
			}
			
			set
			{
				if (StopPersistence(_persistParam1, value))
				{
					return;
				}
				
				_persistParam1 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("PersistParam2")]
		public string PersistParam2
		{
			get
			{
				return _persistParam2;
			}
			
			set
			{
				if (StopPersistence(_persistParam2, value))
				{
					return;
				}
				
				_persistParam2 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("PersistParam3")]
		public string PersistParam3
		{
			get
			{
				return _persistParam3;
			}
			
			set
			{
				if (StopPersistence(_persistParam3, value))
				{
					return;
				}
				
				_persistParam3 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("PersistParam4")]
		public string PersistParam4
		{
			get
			{
				return _persistParam4;
			}
			
			set
			{
				if (StopPersistence(_persistParam4, value))
				{
					return;
				}
				
				_persistParam4 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("PersistParam5")]
		public string PersistParam5
		{
			get
			{
				return _persistParam5;
			}
			
			set
			{
				if (StopPersistence(_persistParam5, value))
				{
					return;
				}
				
				_persistParam5 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("PersistParam6")]
		public string PersistParam6
		{
			get
			{
				return _persistParam6;
			}
			
			set
			{
				if (StopPersistence(_persistParam6, value))
				{
					return;
				}
				
				_persistParam6 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("PersistParam7")]
		public string PersistParam7
		{
			get
			{
				return _persistParam7;
			}
			
			set
			{
				if (StopPersistence(_persistParam7, value))
				{
					return;
				}
				
				_persistParam7 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("PersistParam8")]
		public string PersistParam8
		{
			get
			{
				return _persistParam8;
			}
			
			set
			{
				if (StopPersistence(_persistParam8, value))
				{
					return;
				}
				
				_persistParam8 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("PersistParam9")]
		public string PersistParam9
		{
			get
			{
				return _persistParam9;
			}
			
			set
			{
				if (StopPersistence(_persistParam9, value))
				{
					return;
				}
				
				_persistParam9 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("PersistParam10")]
		public string PersistParam10
		{
			get
			{
				return _persistParam10;
			}
			
			set
			{
				if (StopPersistence(_persistParam10, value))
				{
					return;
				}
				
				_persistParam10 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("PersistParam11")]
		public string PersistParam11
		{
			get
			{
				return _persistParam11;
			}
			
			set
			{
				if (StopPersistence(_persistParam11, value))
				{
					return;
				}
				
				_persistParam11 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("PersistParam12")]
		public string PersistParam12
		{
			get
			{
				return _persistParam12;
			}
			
			set
			{
				if (StopPersistence(_persistParam12, value))
				{
					return;
				}
				
				_persistParam12 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("PersistParam13")]
		public string PersistParam13
		{
			get
			{
				return _persistParam13;
			}
			
			set
			{
				if (StopPersistence(_persistParam13, value))
				{
					return;
				}
				
				_persistParam13 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("PersistParam14")]
		public string PersistParam14
		{
			get
			{
				return _persistParam14;
			}
			
			set
			{
				if (StopPersistence(_persistParam14, value))
				{
					return;
				}
				
				_persistParam14 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("PersistParam15")]
		public string PersistParam15
		{
			get
			{
				return _persistParam15;
			}
			
			set
			{
				if (StopPersistence(_persistParam15, value))
				{
					return;
				}
				
				_persistParam15 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("PersistParam16")]
		public string PersistParam16
		{
			get
			{
				return _persistParam16;
			}
			
			set
			{
				if (StopPersistence(_persistParam16, value))
				{
					return;
				}
				
				_persistParam16 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("PersistParam17")]
		public string PersistParam17
		{
			get
			{
				return _persistParam17;
			}
			
			set
			{
				if (StopPersistence(_persistParam17, value))
				{
					return;
				}
				
				_persistParam17 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("PersistParam18")]
		public string PersistParam18
		{
			get
			{
				return _persistParam18;
			}
			
			set
			{
				if (StopPersistence(_persistParam18, value))
				{
					return;
				}
				
				_persistParam18 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		/// <summary>
		/// Each of the three image slots has the same layout: an active flag, a width, a height and
		/// four string parameters. Nothing here checks that sizes are positive or that the slot is
		/// active before its other values are set.
		/// </summary>
		[DatabaseField("Image1Active")]
		public bool Image1Active
		{
			get
			{
				return _image1Active;
			}
			
			set
			{
				if (StopPersistence(_image1Active, value))
				{
					return;
				}
				
				_image1Active = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("Image1Width")]
		public int Image1Width
		{
			get
			{
				return _image1Width;
			}
			
			set
			{
				if (StopPersistence(_image1Width, value))
				{
					return;
				}
				
				_image1Width = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("Image1Height")]
		public int Image1Height
		{
			get
			{
				return _image1Height;
			}
			
			set
			{
				if (StopPersistence(_image1Height, value))
				{
					return;
				}
				
				_image1Height = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("Image1Param1")]
		public string Image1Param1
		{
			get
			{
				return _image1Param1;
			}
			
			set
			{
				if (StopPersistence(_image1Param1, value))
				{
					return;
				}
				
				_image1Param1 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("Image1Param2")]
		public string Image1Param2
		{
			get
			{
				return _image1Param2;
			}
			
			set
			{
				if (StopPersistence(_image1Param2, value))
				{
					return;
				}
				
				_image1Param2 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("Image1Param3")]
		public string Image1Param3
		{
			get
			{
				return _image1Param3;
			}
			
			set
			{
				if (StopPersistence(_image1Param3, value))
				{
					return;
				}
				
				_image1Param3 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("Image1Param4")]
		public string Image1Param4
		{
			get
			{
				return _image1Param4;
			}
			
			set
			{
				if (StopPersistence(_image1Param4, value))
				{
					return;
				}
				
				_image1Param4 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("Image2Active")]
		public bool Image2Active
		{
			get
			{
				return _image2Active;
			}
			
			set
			{
				if (StopPersistence(_image2Active, value))
				{
					return;
				}
				
				_image2Active = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("Image2Width")]
		public int Image2Width
		{
			get
			{
				return _image2Width;
			}
			
			set
			{
				if (StopPersistence(_image2Width, value))
				{
					return;
				}
				
				_image2Width = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("Image2Height")]
		public int Image2Height
		{
			get
			{
				return _image2Height;
			}
			
			set
			{
				if (StopPersistence(_image2Height, value))
				{
					return;
				}
				
				_image2Height = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("Image2Param1")]
		public string Image2Param1
		{
			get
			{
				return _image2Param1;
			}
			
			set
			{
				if (StopPersistence(_image2Param1, value))
				{
					return;
				}
				
				_image2Param1 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("Image2Param2")]
		public string Image2Param2
		{
			get
			{
				return _image2Param2;
			}
			
			set
			{
				if (StopPersistence(_image2Param2, value))
				{
					return;
				}
				
				_image2Param2 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("Image2Param3")]
		public string Image2Param3
		{
			get
			{
				return _image2Param3;
			}
			
			set
			{
				if (StopPersistence(_image2Param3, value))
				{
					return;
				}
				
				_image2Param3 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("Image2Param4")]
		public string Image2Param4
		{
			get
			{
				return _image2Param4;
			}
			
			set
			{
				if (StopPersistence(_image2Param4, value))
				{
					return;
				}
				
				_image2Param4 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("Image3Active")]
		public bool Image3Active
		{
			get
			{
				return _image3Active;
			}
			
			set
			{
				if (StopPersistence(_image3Active, value))
				{
					return;
				}
				
				_image3Active = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("Image3Width")]
		public int Image3Width
		{
			get
			{
				return _image3Width;
			}
			
			set
			{
				if (StopPersistence(_image3Width, value))
				{
					return;
				}
				
				_image3Width = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("Image3Height")]
		public int Image3Height
		{
			get
			{
				return _image3Height;
			}
			
			set
			{
				if (StopPersistence(_image3Height, value))
				{
					return;
				}
				
				_image3Height = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("Image3Param1")]
		public string Image3Param1
		{
			get
			{
				return _image3Param1;
			}
			
			set
			{
				if (StopPersistence(_image3Param1, value))
				{
					return;
				}
				
				_image3Param1 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("Image3Param2")]
		public string Image3Param2
		{
			get
			{
				return _image3Param2;
			}
			
			set
			{
				if (StopPersistence(_image3Param2, value))
				{
					return;
				}
				
				_image3Param2 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("Image3Param3")]
		public string Image3Param3
		{
			get
			{
				return _image3Param3;
			}
			
			set
			{
				if (StopPersistence(_image3Param3, value))
				{
					return;
				}
				
				_image3Param3 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("Image3Param4")]
		public string Image3Param4
		{
			get
			{
				return _image3Param4;
			}
			
			set
			{
				if (StopPersistence(_image3Param4, value))
				{
					return;
				}
				
				_image3Param4 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		/// <summary>
		/// Only the Guid is stored here; the FormatType lookup object is held in a separate field,
		/// and this class does not keep the two in step.
		/// </summary>
		[DatabaseField("FormatTypeId")]
		public Guid FormatTypeId
		{
			get
			{
				return _formatTypeId;
			}
			
			set
			{
				if (StopPersistence(_formatTypeId, value))
				{
					return;
				}
				
				_formatTypeId = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("FormatParam1")]
		public string FormatParam1
		{
			get
			{
				return _formatParam1;
			}
			
			set
			{
				if (StopPersistence(_formatParam1, value))
				{
					return;
				}
				
				_formatParam1 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("FormatParam2")]
		public string FormatParam2
		{
			get
			{
				return _formatParam2;
			}
			
			set
			{
				if (StopPersistence(_formatParam2, value))
				{
					return;
				}
				
				_formatParam2 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("FormatParam3")]
		public string FormatParam3
		{
			get
			{
				return _formatParam3;
			}
			
			set
			{
				if (StopPersistence(_formatParam3, value))
				{
					return;
				}
				
				_formatParam3 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("FormatParam4")]
		public string FormatParam4
		{
			get
			{
				return _formatParam4;
			}
			
			set
			{
				if (StopPersistence(_formatParam4, value))
				{
					return;
				}
				
				_formatParam4 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("FormatParam5")]
		public string FormatParam5
		{
			get
			{
				return _formatParam5;
			}
			
			set
			{
				if (StopPersistence(_formatParam5, value))
				{
					return;
				}
				
				_formatParam5 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("FormatParam6")]
		public string FormatParam6
		{
			get
			{
				return _formatParam6;
			}
			
			set
			{
				if (StopPersistence(_formatParam6, value))
				{
					return;
				}
				
				_formatParam6 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		/// <summary>
		/// DataFilterId plus DataParam1 to DataParam6 repeat the id-plus-six-strings layout of the
		/// format group, and likewise are not synchronized with the DataFilter lookup.
		/// </summary>
		[DatabaseField("DataFilterId")]
		public Guid DataFilterId
		{
			get
			{
				return _dataFilterId;
			}
			
			set
			{
				if (StopPersistence(_dataFilterId, value))
				{
					return;
				}
				
				_dataFilterId = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("DataParam1")]
		public string DataParam1
		{
			get
			{
				return _dataParam1;
			}
			
			set
			{
				if (StopPersistence(_dataParam1, value))
				{
					return;
				}
				
				_dataParam1 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("DataParam2")]
		public string DataParam2
		{
			get
			{
				return _dataParam2;
			}
			
			set
			{
				if (StopPersistence(_dataParam2, value))
				{
					return;
				}
				
				_dataParam2 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("DataParam3")]
		public string DataParam3
		{
			get
			{
				return _dataParam3;
			}
			
			set
			{
				if (StopPersistence(_dataParam3, value))
				{
					return;
				}
				
				_dataParam3 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("DataParam4")]
		public string DataParam4
		{
			get
			{
				return _dataParam4;
			}
			
			set
			{
				if (StopPersistence(_dataParam4, value))
				{
					return;
				}
				
				_dataParam4 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("DataParam5")]
		public string DataParam5
		{
			get
			{
				return _dataParam5;
			}
			
			set
			{
				if (StopPersistence(_dataParam5, value))
				{
					return;
				}
				
				_dataParam5 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("DataParam6")]
		public string DataParam6
		{
			get
			{
				return _dataParam6;
			}
			
			set
			{
				if (StopPersistence(_dataParam6, value))
				{
					return;
				}
				
				_dataParam6 = value;
				SetPersistenceStatusDirty();
			}
		}
		
		/// <summary>
		/// An unset value is DateTime.MinValue; LastExportDateCaption compares this property with
		/// GeneralConstants.MinimumDate to decide whether to show N/A.
		/// </summary>
		[DatabaseField("LastExportDate")]
		public DateTime LastExportDate
		{
			get
			{
				return _lastExportDate;
			}
			
			set
			{
				if (StopPersistence(_lastExportDate, value))
				{
					return;
				}
				
				_lastExportDate = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("EnableVehSelect")]
		public bool EnableVehSelect
		{
			get
			{
				return _enableVehSelect;
			}
			
			set
			{
				if (StopPersistence(_enableVehSelect, value))
				{
					return;
				}
				
				_enableVehSelect = value;
				SetPersistenceStatusDirty();
			}
		}
		
		/// <summary>
		/// Raw bitmask store. Every ExportFlags property reads and writes through this property, so
		/// a flag change passes the same StopPersistence check and dirty marking as a direct
		/// assignment of the int.
		/// </summary>
		[DatabaseField("ExportOptions")]
		public int ExportOptions
		{
			get
			{
				return _exportOptions;
			}
			
			set
			{
				if (StopPersistence(_exportOptions, value))
				{
					return;
				}
				
				_exportOptions = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("ExportVehSold")]
		public int ExportVehSold
		{
			get
			{
				return _exportVehSold;
			}
			
			set
			{
				if (StopPersistence(_exportVehSold, value))
				{
					return;
				}
				
				_exportVehSold = value;
				SetPersistenceStatusDirty();
			}
		}
		
		[DatabaseField("ExportVehLimit")]
		public int ExportVehLimit
		{
			get
			{
				return _exportVehLimit;
			}
			
			set
			{
				if (StopPersistence(_exportVehLimit, value))
				{
					return;
				}
				
				_exportVehLimit = value;
				SetPersistenceStatusDirty();
			}
		}
		
		/// <summary>
		/// AcceptImageCIN, AcceptImageVSS and AcceptOdometerKilometersOnly derive their answers
		/// from this key, so changing it changes all three.
		/// </summary>
		[DatabaseField("ExtenKey")]
		public ExtenSpecKey ExtenKey
		{
			get
			{
				return _extenKey;
			}
			
			set
			{
				if (StopPersistence(_extenKey, value))
				{
					return;
				}
				
				_extenKey = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Tests the 0x0001 bit of ExportOptions. Example: with ExportOptions = 0x0006 this reads
		/// false, and after setting it true ExportOptions becomes 0x0007 while the other bits stay
		/// as they were.
		/// </summary>
		public bool ExportFlagsCIN
		{
			get
			{
				return GetExportFlags(ExportOptions, (int)ExportOptionFlags.Cin);
			}
			
			set
			{
				// Read-modify-write of the whole mask; setting a flag to the value it already has
				// produces the same int, so StopPersistence is handed equal old and new values.
				ExportOptions = SetExportFlags(ExportOptions, (int)ExportOptionFlags.Cin, value);
			}
		}
		
		public bool ExportFlagsSummarySheet
		{
			get
			{
				return GetExportFlags(ExportOptions, (int)ExportOptionFlags.SummarySheet);
			}
			
			set
			{
				ExportOptions = SetExportFlags(ExportOptions, (int)ExportOptionFlags.SummarySheet, value);
			}
		}

		public bool ExportFlagsAltVariant
		{
			get
			{
				return GetExportFlags(ExportOptions, (int)ExportOptionFlags.AltVariant);
			}
			
			set
			{
				ExportOptions = SetExportFlags(ExportOptions, (int)ExportOptionFlags.AltVariant, value);
			}
		}
		
		public bool ExportFlagsAltStockNo
		{
			get
			{
				return GetExportFlags(ExportOptions, (int)ExportOptionFlags.AltStockNo);
			}
			
			set
			{
				ExportOptions = SetExportFlags(ExportOptions, (int)ExportOptionFlags.AltStockNo, value);
			}
		}
		
		public bool ExportFlagsIgnoreOverlays
		{
			get
			{
				return GetExportFlags(ExportOptions, (int)ExportOptionFlags.IgnoreOverlays);
			}
			
			set
			{
				ExportOptions = SetExportFlags(ExportOptions, (int)ExportOptionFlags.IgnoreOverlays, value);
			}
		}
		
		public bool ExportFlagsIgnoreSpecialPrice
		{
			get
			{
				return GetExportFlags(ExportOptions, (int)ExportOptionFlags.IgnoreSpecialPrice);
			}
			
			set
			{
				ExportOptions = SetExportFlags(ExportOptions, (int)ExportOptionFlags.IgnoreSpecialPrice, value);
			}
		}
		
		public bool ExportFlagsIgnorePosters
		{
			get
			{
				return GetExportFlags(ExportOptions, (int)ExportOptionFlags.IgnorePosters);
			}
			
			set
			{
				ExportOptions = SetExportFlags(ExportOptions, (int)ExportOptionFlags.IgnorePosters, value);
			}
		}
		
		public bool ExportFlagsAllowAuctions
		{
			get
			{
				return GetExportFlags(ExportOptions, (int)ExportOptionFlags.AllowAuctions);
			}
			
			set
			{
				ExportOptions = SetExportFlags(ExportOptions, (int)ExportOptionFlags.AllowAuctions, value);
			}
		}
		
		public bool ExportFlagsHideFeatures
		{
			get
			{
				return GetExportFlags(ExportOptions, (int)ExportOptionFlags.HideFeatures);
			}
			
			set
			{
				ExportOptions = SetExportFlags(ExportOptions, (int)ExportOptionFlags.HideFeatures, value);
			}
		}
		
		public bool ExportFlagsHideTagline
		{
			get
			{
				return GetExportFlags(ExportOptions, (int)ExportOptionFlags.HideTagline);
			}
			
			set
			{
				ExportOptions = SetExportFlags(ExportOptions, (int)ExportOptionFlags.HideTagline, value);
			}
		}
		
		public bool ExportFlagsIncludeInProgressSales
		{
			get
			{
				return GetExportFlags(ExportOptions, (int)ExportOptionFlags.IncludeInProgressSales);
			}
			
			set
			{
				ExportOptions = SetExportFlags(ExportOptions, (int)ExportOptionFlags.IncludeInProgressSales, value);
			}
		}

		public bool ExportFlagsIncludeConfigurationInfo
		{
			get
			{
				return GetExportFlags(ExportOptions, (int)ExportOptionFlags.IncludeConfigurationInfo);
			}
			
			set
			{
				ExportOptions = SetExportFlags(ExportOptions, (int)ExportOptionFlags.IncludeConfigurationInfo, value);
			}
		}
		
		public bool ExportFlagsIncludeInSuggestedVehicles
		{
			get
			{
				return GetExportFlags(ExportOptions, (int)ExportOptionFlags.IncludeInSuggestedVehicles);
			}
			
			set
			{
				ExportOptions = SetExportFlags(ExportOptions, (int)ExportOptionFlags.IncludeInSuggestedVehicles, value);
			}
		}
		
		/// <summary>
		/// Named without the ExportFlags prefix, but backed by the 0x2000 bit through the same get
		/// and set helpers as the others.
		/// </summary>
		public bool ExportVehicleImagesAsUrls
		{
			get
			{
				return GetExportFlags(ExportOptions, (int)ExportOptionFlags.VehicleImagesAsUrls);
			}
			
			set
			{
				ExportOptions = SetExportFlags(ExportOptions, (int)ExportOptionFlags.VehicleImagesAsUrls, value);
			}
		}
		
		#endregion
		#region -- Private methods --------
		
		/// <summary>
		/// Returns true only when every bit of w is set in v. For the single-bit values passed here
		/// that is a plain bit test: v = 0x0006 with w = 0x0004 gives 0x0004 == w, so true, while w
		/// = 0x0001 gives 0, so false. A w of 0 would always return true.
		/// </summary>
		private bool GetExportFlags(int v, int w)
		{
			return ((v & w) == w);
		}
		
		/// <summary>
		/// Returns a new mask and leaves its inputs alone: true ORs the bits of w in, false clears
		/// them with AND NOT. Example: v = 0x0003, w = 0x0004, x true gives 0x0007; v = 0x0007, w =
		/// 0x0001, x false gives 0x0006. All bits outside w keep their values, including any above
		/// 0x2000.
		/// </summary>
		private int SetExportFlags(int v, int w, bool x)
		{
			if (x)
			{
				return v | w;
			}
			else
			{
				return v & ~w;
			}
		}
		#endregion
		#region -- Lookups ------
		
		/// <summary>
		/// AcceptImageCIN and AcceptImageVSS dereference this without a null check, so it has to be
		/// assigned before either of them is read.
		/// </summary>
		public DOLookupInternal SpecProvider
		{
			get
			{
				return _specProvider;
			}
			
			set
			{
				_specProvider = value;
			}
		}
		
		public DOLookupInternal PersistType
		{
			get
			{
				return _persistType;
			}
			
			set
			{
				_persistType = value;
			}
		}
		
		public DOLookupInternal FormatType
		{
			get
			{
				return _formatType;
			}
			
			set
			{
				_formatType = value;
			}
		}
		
		public DOLookupInternal DataFilter
		{
			get
			{
				return _dataFilter;
			}
			
			set
			{
				_dataFilter = value;
			}
		}
		
		#endregion
		#region -- Collections ------
		
		/// <summary>
		/// Created empty on first read, so the getter does not return null. Assigning null through
		/// the setter only means the next read builds a fresh empty collection, and any earlier
		/// contents are gone.
		/// </summary>
		[ReflectionHint(Copy = true)]
		public DOBaseCollection VehicleExportFields
		{
			get
			{
				if (_vehicleExportFields == null)
				{
					_vehicleExportFields = new DOBaseCollection();
				}
				
				return _vehicleExportFields;
			}
			
			set
			{
				_vehicleExportFields = value;
			}
		}
		
		/// <summary>
		/// Same lazy creation as VehicleExportFields, but kept in its own field, so the two
		/// collections are never the same instance unless a caller assigns one to both.
		/// </summary>
		[ReflectionHint(Copy = true)]
		public DOBaseCollection IncludedVehicles
		{
			get
			{
				if (_includedVehicles == null)
				{
					_includedVehicles = new DOBaseCollection();
				}
				
				return _includedVehicles;
			}
			
			set
			{
				_includedVehicles = value;
			}
		}

		#endregion

		/// <summary>
		/// Shows N/A when LastExportDate equals GeneralConstants.MinimumDate, and otherwise the
		/// date as text.
		/// </summary>
		public string LastExportDateCaption
		{
			get
			{
				if (LastExportDate == GarveRo.Core.Common.Constants.GeneralConstants.MinimumDate)
				{
					return "N/A";
				}

				// DateTime.ToString() without a format uses the current culture, so the caption
				// text depends on the thread's culture settings.
				return LastExportDate.ToString();
			}
		}

		/// <summary>
		/// Not column-backed; a change here does not mark the spec dirty.
		/// </summary>
		public ExportColumnNamesTransformMode ColumnNamesTransformMode
		{
			get
			{
				return _columnNamesTransformMode;
			}
			
			set
			{
				_columnNamesTransformMode = value;
			}
		}

		#region -- SpecProviders ----

		#region -- FTP ---
		/// <summary>
		/// The FTP aliases map onto PersistParam1 to PersistParam18 and go through their setters,
		/// so dirty tracking still applies. The storage aliases further down reuse PersistParam1 to
		/// PersistParam4, so writing PersistTypeStorageDestinationUrl replaces
		/// PersistTypeFTPServer, and the reverse.
		/// </summary>
		public string PersistTypeFTPServer
		{
			get
			{
				return PersistParam1;
			}
			set
			{
				PersistParam1 = value;
			}
		}

		public string PersistTypeFTPUsername
		{
			get
			{
				return PersistParam2;
			}
			set
			{
				PersistParam2 = value;
			}
		}

		public string PersistTypeFTPPassword
		{
			get
			{
				return PersistParam3;
			}
			set
			{
				PersistParam3 = value;
			}
		}

		/// <summary>
		/// Compares with Strings.TrueString, whereas the later boolean aliases use bool.TrueString.
		/// The getter is true only when the stored text equals that value exactly, and the setter
		/// writes Strings.TrueString or Strings.FalseString.
		/// </summary>
		public bool PersistTypeFTPIsPassive
		{
			get
			{
				return PersistParam4 == Strings.TrueString;
			}
			
			set
			{
				PersistParam4 = (value)? Strings.TrueString: Strings.FalseString;
			}
		}

		public string PersistTypeFTPDataFilePath
		{
			get
			{
				return PersistParam5;
			}
			set
			{
				PersistParam5 = value;
			}
		}

		public string PersistTypeFTPDataFileName
		{
			get
			{
				return PersistParam6;
			}
			set
			{
				PersistParam6 = value;
			}
		}

		public string PersistTypeFTPImageFilePath
		{
			get
			{
				return PersistParam7;
			}
			set
			{
				PersistParam7 = value;
			}
		}

		public string PersistTypeFTPImageFilePrefix
		{
			get
			{
				return PersistParam8;
			}
			set
			{
				PersistParam8 = value;
			}
		}

		public string PersistTypeFTPCompletionUri
		{
			get
			{
				return PersistParam9;
			}
			set
			{
				PersistParam9 = value;
			}
		}

		/// <summary>
		/// A boolean stored as text: the setter writes bool.TrueString ("True") or bool.FalseString
		/// ("False"). The getter's == is an ordinal, case-sensitive string test, so null, an empty
		/// slot, "true" or "1" all read as false.
		/// </summary>
		public bool PersistTypeFTPIsZipped
		{
			get
			{
				return PersistParam10 == bool.TrueString;
			}
			set
			{
				PersistParam10 = (value) ? bool.TrueString : bool.FalseString;
			}
		}
		
		public string PersistTypeFTPZipFileName
		{
			get
			{
				return PersistParam11;
			}
			set
			{
				PersistParam11 = value;
			}
		}

		public string PersistTypeFTPVehicleUriFormat
		{
			get
			{
				return PersistParam12;
			}
			set
			{
				PersistParam12 = value;
			}
		}

		/// <summary>
		/// Same text-encoded boolean as PersistTypeFTPIsZipped, kept in PersistParam13.
		/// </summary>
		public bool PersistTypeFTPSkipFileUploadVerification
		{
			get
			{
				return PersistParam13 == bool.TrueString;
			}
			set
			{
				PersistParam13 = (value) ? bool.TrueString : bool.FalseString;
			}
		}

		/// <summary>
		/// Same text-encoded boolean, kept in PersistParam14; an unset slot reads false.
		/// </summary>
		public bool PersistTypeFTPDoNotKeepAlive
		{
			get
			{
				return PersistParam14 == bool.TrueString;
			}
			set
			{
				PersistParam14 = (value) ? bool.TrueString : bool.FalseString;
			}
		}

		/// <summary>
		/// Named for HTTP but kept among the FTP aliases; it uses the same text-encoded boolean in
		/// PersistParam15, which no other alias here touches.
		/// </summary>
		public bool PersistTypeHTTPDoNotUseDefaultProxy
		{
			get
			{
				return PersistParam15 == bool.TrueString;
			}
			set
			{
				PersistParam15 = (value) ? bool.TrueString : bool.FalseString;
			}
		}

		/// <summary>
		/// Free text kept in PersistParam16; this class stores it without reading or checking its
		/// contents.
		/// </summary>
		public string PersistExportScriptPostSelectVehicles
		{
			get
			{
				return PersistParam16;
			}
			set
			{
				PersistParam16 = value;
			}
		}

		public string PersistExportAdditionalDescription
		{
			get
			{
				return PersistParam17;
			}
			set
			{
				PersistParam17 = value;
			}
		}

		/// <summary>
		/// Text-encoded boolean in PersistParam18, the last of the generic slots; it reads false
		/// until the setter has written bool.TrueString.
		/// </summary>
		public bool PersistTypeFTPUseSsl
		{
			get
			{
				return PersistParam18 == bool.TrueString;
			}
			set
			{
				PersistParam18 = (value) ? bool.TrueString : bool.FalseString;
			}
		}
		#endregion

		/// <summary>
		/// Runtime-only task settings: this property and the next three have no DatabaseField
		/// attribute, and their setters skip StopPersistence and dirty marking, so changing them
		/// does not make the spec dirty.
		/// </summary>
		public bool RequeueTask
		{
			get
			{
				return _requeueTask;
			}
			
			set
			{
				_requeueTask = value;
			}
		}
		
		public TimeSpan RequeueTaskDeferredTime
		{
			get
			{
				return _requeueTaskDeferredTime;
			}
			
			set
			{
				_requeueTaskDeferredTime = value;
			}
		}
		
		public int MaxDequeueCount
		{
			get
			{
				return _maxDequeueCount;
			}
			
			set
			{
				_maxDequeueCount = value;
			}
		}
		
		/// <summary>
		/// Assigning a token only stores it; nothing in this class checks it for cancellation.
		/// </summary>
		public System.Threading.CancellationToken CancellationToken
		{
			get
			{
				return _cancellationToken;
			}
			
			set
			{
				_cancellationToken = value;
			}
		}

		/// <summary>
		/// Uses the same slot as PersistTypeFTPServer, so both properties read whichever value was
		/// written last.
		/// </summary>
		public string PersistTypeStorageDestinationUrl
		{
			get
			{
				return PersistParam1;
			}
			set
			{
				PersistParam1 = value;
			}
		}

		public string PersistTypeStorageFileName
		{
			get
			{
				return PersistParam2;
			}
			set
			{
				PersistParam2 = value;
			}
		}

		public string PersistTypeStorageVehicleUrl
		{
			get
			{
				return PersistParam3;
			}
			set
			{
				PersistParam3 = value;
			}
		}

		/// <summary>
		/// Shares PersistParam4 with PersistTypeFTPIsPassive. A directory path stored here reads as
		/// false through that boolean alias unless it equals Strings.TrueString, and setting the
		/// boolean replaces the path with Strings.TrueString or Strings.FalseString.
		/// </summary>
		public string PersistTypeStorageDirectoryPath
		{
			get
			{
				return PersistParam4;
			}
			set
			{
				PersistParam4 = value;
			}
		}
		#endregion

		/// <summary>
		/// Read-only and created lazily, so its contents can be changed only through the returned
		/// instance. Unlike the two collections above, it has no setter and no ReflectionHint
		/// attribute.
		/// </summary>
		public DOBaseCollection ExportVehicles
		{
			get
			{
				if (_exportVehicles == null)
				{
					_exportVehicles = new DOBaseCollection();
				}
				return _exportVehicles;
			}
		}

		/// <summary>
		/// True when SpecProvider.Member equals one of three literal values, or when ExtenKey is
		/// one of twelve listed keys. SpecProvider is read first, so a null SpecProvider throws
		/// NullReferenceException even when ExtenKey would match. If a provider value matches,
		/// ExtenKey is not looked at, because || short-circuits.
		/// </summary>
		public bool AcceptImageCIN
		{
			get
			{
				return SpecProvider.Member == 200000010 || SpecProvider.Member == 300000010 || SpecProvider.Member == 182040000 ||
					ExtenKey == ExtenSpecKey.VehListDriven ||
					ExtenKey == ExtenSpecKey.VehListILikeThat ||
					ExtenKey == ExtenSpecKey.VehListBayDriver ||
					ExtenKey == ExtenSpecKey.VehListHouGarden ||
					ExtenKey == ExtenSpecKey.VehListKwikz ||
					ExtenKey == ExtenSpecKey.VehListSimplify ||
					ExtenKey == ExtenSpecKey.VehListJustCar ||
					ExtenKey == ExtenSpecKey.VehListAutoInsiders ||
					ExtenKey == ExtenSpecKey.VehListPowerTrip ||
					ExtenKey == ExtenSpecKey.VehListUnixmo ||
					ExtenKey == ExtenSpecKey.VehListBetter ||
					ExtenKey == ExtenSpecKey.VehListDealerbase;
			}
		}

		/// <summary>
		/// Tests the same three provider values and the same twelve ExtenKey values as
		/// AcceptImageCIN, so the two give the same answer for any spec; editing one list does not
		/// change the other.
		/// </summary>
		public bool AcceptImageVSS
		{
			get
			{
				return SpecProvider.Member == 200000010 || SpecProvider.Member == 300000010 || SpecProvider.Member == 182040000 ||
					ExtenKey == ExtenSpecKey.VehListDriven ||
					ExtenKey == ExtenSpecKey.VehListILikeThat ||
					ExtenKey == ExtenSpecKey.VehListBayDriver ||
					ExtenKey == ExtenSpecKey.VehListHouGarden ||
					ExtenKey == ExtenSpecKey.VehListKwikz ||
					ExtenKey == ExtenSpecKey.VehListSimplify ||
					ExtenKey == ExtenSpecKey.VehListJustCar ||
					ExtenKey == ExtenSpecKey.VehListAutoInsiders ||
					ExtenKey == ExtenSpecKey.VehListPowerTrip ||
					ExtenKey == ExtenSpecKey.VehListUnixmo ||
					ExtenKey == ExtenSpecKey.VehListBetter ||
					ExtenKey == ExtenSpecKey.VehListDealerbase;
			}
		}
		/// <summary>
		/// Does not read SpecProvider, so it works without one assigned. It is true for three
		/// ExtenKey values, and one of them, VehListDealerbase, is also in both image lists above.
		/// </summary>
		public bool AcceptOdometerKilometersOnly
		{
			get
			{
				return ExtenKey == ExtenSpecKey.VehListAutobase ||
					ExtenKey == ExtenSpecKey.VehListDealerPoint ||
					ExtenKey == ExtenSpecKey.VehListDealerbase;
			}
		}
	}
}
