using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// DO For VehicleExpResult
	/// </summary>
	[Serializable]
	[DatabaseTable("")]
	public class DOVehicleExpResult : DOVehicleExp
	{
        #region Private Fields
        /// <summary>
        /// Only the dirty-tracked fields here are persisted changes; SupplierName has no guard and
        /// never marks the object dirty.
        /// </summary>
        private int _StockNo;
        private int _ManuYear;
		private Guid _ManuId;
		private Guid _ModelId;
		private Guid _VariantId;
		private Guid _PurchaseTypeId;
		private string _SupplierName;

		/// <summary>
		/// The lookups are display data that caption properties read; they are not kept in step
		/// with ManuId, ModelId and VariantId.
		/// </summary>
		private DOLookupExternal _VehicleManufacturer;
		private DOLookupExternal _VehicleModel;
		private DOLookupExternal _VehicleVariant;
		private DOLookupInternal _PurchaseType;

        #endregion

        /// <summary>
        /// Instantiates a new instance of this Data Object
        /// </summary>
        public DOVehicleExpResult() : this(true) { }

        /// <summary>
        /// Instantiates a new instance of this Data Object and
        /// optionally initializes it
        /// </summary>
        public DOVehicleExpResult(bool init) : base(init) { Initialize(init); }


		#region Database Fields
		/// <summary>
		/// Stock number
		/// </summary>
        [DatabaseField("StockNo")]
        public int StockNo
        {
            get { return _StockNo; }
            set
            {
                if (StopPersistence(_StockNo, value)) { return; }
                _StockNo = value;
                SetPersistenceStatusDirty();
            }
        }

		/// <summary>
		/// Manufacturer Year.
		/// </summary>
        [DatabaseField("ManuYear")]
        public int ManuYear
        {
            get { return _ManuYear; }
            set
            {
                if (StopPersistence(_ManuYear, value)) { return; }
                _ManuYear = value;
                SetPersistenceStatusDirty();
            }
        }   

		/// <summary>
		/// Foreign key to ExternalLookup:VehicleMake.
		/// </summary>
		[DatabaseField("ManuId")]
		public Guid ManuId
		{
			get { return _ManuId; }
			set
			{
				if (StopPersistence(_ManuId, value)) { return; }
				_ManuId = value;
				SetPersistenceStatusDirty();
			}
		}   

		/// <summary>
		/// Foreign key to ExternalLookup:VehicleModel.
		/// </summary>
		[DatabaseField("ModelId")]
		public Guid ModelId
		{
			get { return _ModelId; }
			set
			{
				if (StopPersistence(_ModelId, value)) { return; }
				_ModelId = value;
				SetPersistenceStatusDirty();
			}
		}   

		/// <summary>
		/// Foreign key to ExternalLookup:VehicleVariant.
		/// </summary>
		[DatabaseField("VariantId")]
		public Guid VariantId
		{
			get { return _VariantId; }
			set
			{
				if (StopPersistence(_VariantId, value)) { return; }
				_VariantId = value;
				SetPersistenceStatusDirty();
			}
		}   

		/// <summary>
		/// Foreign key to InternalLookup:PurchaseType.
		/// </summary>
		[DatabaseField("PurchaseTypeId")]
		public Guid PurchaseTypeId
		{
			get { return _PurchaseTypeId; }
			set
			{
				if (StopPersistence(_PurchaseTypeId, value)) { return; }
				_PurchaseTypeId = value;
				SetPersistenceStatusDirty();
			}
		}   

		/// <summary>
		/// Purchase Supplier Name
		/// </summary>
		[DatabaseField("SupplierName")]
		public string SupplierName
		{
			get { return _SupplierName; }
			// Setting the supplier name never marks the object dirty.
			set {_SupplierName = value; }
		}   
		#endregion

		#region Data Object Relationship Properties
		/// <summary>
		/// Get ManuId Lookup
		/// </summary>
		public DOLookupExternal VehicleManufacturer
        {
			get { return _VehicleManufacturer; }
			set { _VehicleManufacturer = value; }
        }

		/// <summary>
		/// Get ModelId Lookup
		/// </summary>
		public DOLookupExternal VehicleModel
		{
			get { return _VehicleModel; }
			set { _VehicleModel = value; }
		}

		/// <summary>
		/// Get VariantId Lookup
		/// </summary>
		public DOLookupExternal VehicleVariant
		{
			get { return _VehicleVariant; }
			set { _VehicleVariant = value; }
		}

		/// <summary>
		/// Gets the purchase type associated with this expense result
		/// </summary>
		public DOLookupInternal PurchaseType
		{
			get { return _PurchaseType; }
			set { _PurchaseType = value; }
		}
		#endregion

		/// <summary>
		/// Manufacturer - Model - Variant
		/// <returns>string summary</returns>
		/// </summary>
		public string ManuModelCaption
		{
			get
			{
				string Caption = string.Empty;

				// Manufacturer
				if (this.VehicleManufacturer != null)
				{
					// A null manufacturer caption appends nothing, so Caption stays empty.
					Caption += this.VehicleManufacturer.Caption;
				}

				// Model
                if (!string.IsNullOrEmpty(VehicleModel?.Caption))
                {
                    // A separator goes in only between present parts, so a missing manufacturer
                    // does not leave one at the start.
                    if (Caption.Length > 0)
                    {
						// Field seperator
						Caption += StringsHelper.GetFieldSeparator();
					}
					Caption += VehicleModel.Caption;
				}

				// Variant
                if (!string.IsNullOrEmpty(VehicleVariant?.Caption))
                {
                    // Variant joins with a separator only when something already precedes it.
                    if (Caption.Length > 0)
                    {
						// Field seperator
						Caption += StringsHelper.GetFieldSeparator();
					}
					Caption += VehicleVariant.Caption;
				}

				return Caption;
			}
		}

		/// <summary>
		/// YY
		/// <returns>string summary</returns>
		/// </summary>
		public string ShortYear
		{
			get
			{
				// Manufacturer Year.
				string Caption = this.ManuYear.ToString();
				// Keeps only the last two digits: 2019 gives 19. A year of 0 gives 0, and values
				// of two digits or fewer are left as they are.
				if (Caption.Length > 2)
				{
					Caption = Caption.Substring(Caption.Length - 2);
				}
				return Caption;
			}
		}

		/// <summary>
		/// Short year, a separator, then the make and model text; with no lookups it ends in a bare
		/// separator.
		/// </summary>
		public string YearManuModelCaption
		{
			get
			{
                return this.ShortYear + StringsHelper.GetFieldSeparator() + this.ManuModelCaption;
			}
		}

        public string VehicleCaption
        {
            get
            {
                // Stock number, a hyphen separator, then the year caption, for example 1234 with
                // 19 and the model text; the vehicle comparer sorts by this string.
                return StockNo + StringsHelper.GetHyphenSeparator() + YearManuModelCaption;
            }
        }

		/// <summary>
		/// The supplier comparer reads SupplierId directly, so trade-in and unknown items both sort
		/// last, unordered among themselves.
		/// </summary>
		public string SupplierCaption
        {
            get
            {
                // Supplier
                if (SupplierId != Guid.Empty)
                {
                    // Supplier exist - return
                    return SupplierName;
                }

                // A lookup member value of 20 gives the trade-in caption; any other item without a
                // supplier is shown as not applicable.
                if (PurchaseType != null && PurchaseType.Member == 20)
                {
                    return StringsHelper.GetTradeIn();
                }

                // Unknown
                return StringsHelper.GetNotApplicable();
            }
        }
    }
}
