namespace Welvorio.Package.Core.DataObjects
{
	using System;
	using System.IO;
	using System.Drawing;
    using Welvorio.Utilities.Common.Text;

    using GarveRo.Core.DataObjects;
	
	/// <summary>
	/// Subclass of DataObject class, for LookupExtImage Table
	/// </summary>
	[Serializable]
	[DatabaseTable("LookupExtImage")]
	public sealed class DOLookupExtImage : DOBaseCustom
	{
		#region Fields


		/// <summary>
		/// Sort value for Collection and Name
		/// </summary>

        public const string OrderByName = "[Collection],[Name]";


		/// <summary>
		/// Filter value for ModifiedDate
		/// </summary>

        public const string FilterLastModified = "ModifiedDate = (select max(ModifiedDate) from LookupExtImage)";
		#endregion

		#region Properties


		/// <summary>
		/// The persisted fields below all follow the same pattern: StopPersistence can veto the
		/// change, otherwise the field is set and the object is marked dirty.
		/// </summary>
		Guid _lookupExtImageId;
		
		/// <summary>
		/// Gets or sets the key
		/// </summary>
		[DatabaseField("LookupExtImageId", IsGuid=true)]
		public Guid LookupExtImageId
		{
			get { return _lookupExtImageId; }
			set 
			{
				if(StopPersistence(_lookupExtImageId, value)) return;
				_lookupExtImageId = value;
				SetPersistenceStatusDirty();
			}
		}

		LookupExtImageCollection _collection;

		/// <summary>
		/// Gets or sets the image collection
		/// </summary> 
        [DatabaseField("Collection")]
		public LookupExtImageCollection Collection
		{
			get { return _collection; }
			set 
			{
				if(StopPersistence(_collection, value)) return;
				_collection = value;
				SetPersistenceStatusDirty();
			}
		}

		byte[] _image;
		
		/// <summary>
		/// Gets or sets the image data
		/// </summary>
		[DatabaseField("Image")]
		public byte[] Image
		{
			get { return _image; }
			set 
			{
				// The byte array is stored by reference and the stop check is given the reference,
				// so editing the array's contents in place does not mark the object dirty.
				if(StopPersistence(_image, value)) return;
				_image = value;
				SetPersistenceStatusDirty();
			}
		}

        ImageAnchor _anchor;
		
		/// <summary>
		/// Gets or sets the image anchor
		/// </summary>
		[DatabaseField("Anchor")]
        public ImageAnchor Anchor
		{
			get { return _anchor; }
			set 
			{
				if(StopPersistence(_anchor, value)) return;
				_anchor = value;
				SetPersistenceStatusDirty();
			}
		}

		int _horOffset;
		
		/// <summary>
		/// Gets or sets the horizontal offset
		/// </summary>
		[DatabaseField("HorOffset")]
		public int HorOffset
		{
			get { return _horOffset; }
			set 
			{
				if(StopPersistence(_horOffset, value)) return;
				_horOffset = value;
				SetPersistenceStatusDirty();
			}
		}

		int _verOffset;
		
		/// <summary>
		/// Gets or sets the vertical offset
		/// </summary>
		[DatabaseField("VerOffset")]
		public int VerOffset
		{
			get { return _verOffset; }
			set 
			{
				if(StopPersistence(_verOffset, value)) return;
				_verOffset = value;
				SetPersistenceStatusDirty();
			}
		}

		int _transparency;
		
		/// <summary>
		/// Gets or sets the transparency
		/// </summary>
		[DatabaseField("Transparency")]
		public int Transparency
		{
			get { return _transparency; }
			set 
			{
				if(StopPersistence(_transparency, value)) return;
				_transparency = value;
				SetPersistenceStatusDirty();
			}
		}

        Guid _horResizeId;

        /// <summary>
        /// Gets or sets the unit for the HorResizeDim value
        /// </summary>
        [DatabaseField("HorResizeId")]
        public Guid HorResizeId
        {
            get { return _horResizeId; }
            set
            {
                if (StopPersistence(_horResizeId, value)) return;
                _horResizeId = value;
                SetPersistenceStatusDirty();
            }
        }

		int _horResizeDim;
		
		/// <summary>
		/// Gets or sets the horizontal resize dimension
		/// </summary>
		[DatabaseField("HorResizeDim")]
		public int HorResizeDim
		{
			get { return _horResizeDim; }
			set 
			{
				if(StopPersistence(_horResizeDim, value)) return;
				_horResizeDim = value;
				SetPersistenceStatusDirty();
			}
		}

        Guid _verResizeId;

        /// <summary>
        /// Gets or sets the unit for the VerResizeDim value
        /// </summary>
        [DatabaseField("VerResizeId")]
        public Guid VerResizeId
        {
            get { return _verResizeId; }
            set
            {
                if (StopPersistence(_verResizeId, value)) return;
                _verResizeId = value;
                SetPersistenceStatusDirty();
            }
        }

		int _verResizeDim;
		
		/// <summary>
		/// Gets or sets the vertical resize dimension
		/// </summary>
		[DatabaseField("VerResizeDim")]
		public int VerResizeDim
		{
			get { return _verResizeDim; }
			set 
			{
				if(StopPersistence(_verResizeDim, value)) return;
				_verResizeDim = value;
				SetPersistenceStatusDirty();
			}
		}

		bool _keepAspectRatio;
		
		/// <summary>
		/// Gets or sets whether the aspect ratio is kept when resizing
		/// </summary>
		[DatabaseField("KeepAspectRatio")]
		public bool KeepAspectRatio
		{
			get { return _keepAspectRatio; }
			set 
			{
				if(StopPersistence(_keepAspectRatio, value)) return;
				_keepAspectRatio = value;
				SetPersistenceStatusDirty();
			}
		}


		/// <summary>
		/// Calculated property (not stored in Db)
		/// </summary>
		public float NormalizedOpacity
		{
			get
			{
				// Transparency is taken as a percentage; for example, 25 gives 0.75 and 100 gives
				// 0. Values outside 0–100 fall outside 0–1.
				return ((float) (100 - Transparency) / 100);
			}
		}


		/// <summary>
		/// Get a bitmap of the image
		/// </summary>
		public Bitmap LogoBitmap
		{
			get
			{
				// A null or empty image yields null rather than a blank bitmap.
				if(Image != null && Image.Length > 0)
				{
					MemoryStream ms = new MemoryStream(); 

					// The stream is not disposed here, because GDI+ needs it open for the bitmap's
					// lifetime.
					ms.Write(Image, 0, Image.Length);

					ms.Position = 0;
					
					// A new Bitmap is decoded on every read, so callers own it and should dispose
					// it; invalid image data throws ArgumentException.
					return (Bitmap) Bitmap.FromStream(ms);
				}
				else
				{
					return null;
				}
			}
		}
        #endregion


		/// <summary>
		/// Constructor
		/// </summary>
		public DOLookupExtImage() : this(true) {}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="init">Set to TRUE to Initialize</param>
		public DOLookupExtImage(bool init) : base(init)
		{
			Initialize(init);
		}


        /// <summary>
        /// Gets or sets the key
        /// </summary>
        public override Guid Id
        {
            // Id maps onto the table key, so setting Id also marks the object dirty.
            get { return LookupExtImageId; }
            set { LookupExtImageId = value; }
        }
	}
}
