/*
 * Holds one vehicle record as a persisted data object: database-mapped properties for identity,
 * status, dates, odometer, four price slots with tax status, admin flag bits and clean-vehicle fee
 * or rebate data, each setter marking the object dirty unless StopPersistence stops it. Lookup and
 * contact objects supplied by callers sit beside the ids as unpersisted references, and most
 * caption properties read them, falling back to empty text or a simpler form when they are null.
 * Derived pricing treats the Other1 slot as a special price when the retail tax status supports a
 * numeric amount, and switches to the sale price once the status is Sold. The clean-vehicle
 * members decode the CleanVehicleInd text into a CleanVehicleType, then build fee, rebate, export
 * and short captions from that type, the two amounts and the inclusive flag.
 */
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using System;
using System.Linq;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// Abstract vehicle data object; the DatabaseField attributes below tie each persisted property
	/// to its column, while properties without one live only in memory.
	/// </summary>
	[Serializable]
	[DatabaseTable("")]
	public abstract class DOVehicleBase : DOBase
	{
		/// <summary>
		/// Separator between the parts of a vehicle caption line.
		/// </summary>
		public const string STR_BRVehicleCaptionSeparator = ", ";

		#region Private Fields
		#region persisted fields
		/// <summary>
		/// Backing fields for the DatabaseField properties, assigned only through those setters so
		/// dirty tracking fires; the sale-price and display fields at the end of this region have
		/// plain setters and no column attribute.
		/// </summary>
		private System.Guid _vehicleId;
		private VehicleClass _vehicleClass;
		private System.Guid _vehicleStatusId;
		private string _vehicleStatusDesc;
		private System.Guid _vehicleStatusSupId;
		private System.DateTime _vehicleStatusDate;
		private int _stockNo;
		private string _vin;
		private string _regNo;
		private string _chassisNo;
		private string _engineNo;
		private int _manuYear;
		private System.DateTime _purchaseDate;
		private System.DateTime _yardArrivalDate;
		private System.Guid _extColor1Id;
		private int _engineSize;
		private System.Guid _engineSizeUnitId;
		private System.Guid _fuelType1Id;
		private System.Guid _transmissionId;
		private System.Guid _odoStatusId;
		private int _odoReading;
		private System.Guid _odoUnitId;
		private TaxStatusEnum _retailPriceTaxStatusEnum;
		private decimal _retailPriceAmount;
		private decimal _retailPriceTaxAmount;
		private TaxStatusEnum _wholesalePriceTaxStatusEnum;
		private decimal _wholesalePriceAmount;
		private decimal _wholesalePriceTaxAmount;
		private TaxStatusEnum _other1PriceTaxStatusEnum;
		private decimal _other1PriceAmount;
		private decimal _other1PriceTaxAmount;
		private TaxStatusEnum _other2PriceTaxStatusEnum;
		private decimal _other2PriceAmount;
		private decimal _other2PriceTaxAmount;
		private decimal _priceTaxRate;
		private int _adminFlags;
		private string _cleanVehicleInd;
		private string _cleanVehicleText;
		/// <summary>
		/// _cleanVehicleAmount1 and _cleanVehicleAmount2 back CleanVehicleAmount and
		/// CleanVehicleAmountMax; the Has... checks below treat fees as positive and rebates as
		/// negative.
		/// </summary>
		private decimal _cleanVehicleAmount1;
		private decimal _cleanVehicleAmount2;
		private string _cleanVehicleDisclaimerLong;
		private string _cleanVehicleDisclaimerAlt;
		private decimal _salePriceAmount;
		private string _salePriceDisplay;
		private string _effectiveRetailPriceDisplay;
		private string _effectiveRetailPriceDisplayEx;
		private string _effectiveRetailPriceDisplayMarketing;
		#endregion persisted fields
		#region unpersisted fields
		/// <summary>
		/// Related objects resolved by callers from the matching ids; setting them neither marks
		/// the object dirty nor maps to a column, so they must be filled in before the captions
		/// that read them give anything but empty or fallback text.
		/// </summary>
		private DOContactBase _company;
		private DOLookupInternal _vehicleStatus;
		private DOLookupInternal _saleStatus;
		private DOContactBase _vehicleStatusSup;
		private DOLookupExternal _bodyStyle;
		private DOLookupExternal _extColor1;
		private DOLookupInternal _engineSizeUnit;
		private DOLookupExternal _fuelType1;
		private DOLookupExternal _transmission;
		private DOLookupInternal _odometerUnit;
		private DOLookupInternal _odometerStatus;
		#endregion unpersisted fields
		/// <summary>
		/// Bit values packed into the AdminFlags integer column; each member is a single distinct
		/// bit, so changing one would reinterpret flags already stored. The members are not in
		/// numeric order: IsFeatured is 0x40 and DisableFinance 0x80.
		/// </summary>
		private enum AdminFlagBits
		{
			IncludeExportFlag = 1,
			ExcludeExportFlag = 2,
			RegisteredLocalFlag = 4,
			ReRegisteredLocalFlag = 8,
			RoadUserChargesApplyFlag = 0x10,
			RoadUserChargesOutstandingFlag = 0x20,
			DisableFinance = 0x80,
			IsFeatured = 0x40,
			IncludeGroups = 0x100,
			IsSuperFeatured = 0x200,
			IsFeaturedNeedacar = 0x400,
			IsFeaturedPribeLia = 0x800,
			IsSuperFeaturedPribeLia = 0x1000,
			IsShowroomPribeLia = 0x2000,
			IsCleanVehicleFeeInclusive = 0x4000
		}
		#endregion Private Fields
		#region Constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		public DOVehicleBase()
			: this(true)
		{
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="init">If true initialization methods will be called.</param>
		public DOVehicleBase(bool init)
			: base(init)
		{
			// Runs after base(init) has finished and receives the same flag, so the parameterless
			// constructor passes true through both.
			Initialize(init);
		}
		#endregion Constructor
		#region Private Methods
		/// <summary>
		/// Picks the date the current status is counted from: for an OnYard vehicle the yard
		/// arrival date, or the purchase date while yard arrival is still MinimumDate; for any
		/// other status, or when VehicleStatus is null, the stored VehicleStatusDate. The result
		/// can itself be MinimumDate, which callers treat as no date.
		/// </summary>
		private System.DateTime GetActualStatusDate()
		{
			if((VehicleStatus != null) && (VehicleStatus.Member == (int)Welvorio.Package.Core.DataObjects.VehicleStatus.OnYard))
			{
				if(YardArrivalDate != GarveRo.Core.Common.Constants.GeneralConstants.MinimumDate)
				{
					return YardArrivalDate;
				}

				return PurchaseDate;
			}
			return VehicleStatusDate;
		}
		#endregion Private Methods
		#region Public Methods

		#region Admin Flags
		/// <summary>
		/// True only when every bit in mask is set in flags; with the single-bit masks used here
		/// that is a plain bit test. Example: flags 0x41 with mask 0x40 gives true, with mask 0x02
		/// false.
		/// </summary>
		protected bool GetFlag(int flags, int mask)
		{
			return ((flags & mask) == mask);
		}
		/// <summary>
		/// Returns a new value instead of changing state; callers write it back through AdminFlags.
		/// Example: flags 0x41 with mask 0x40 and false gives 0x01; with true it stays 0x41.
		/// </summary>
		protected int SetFlag(int flags, int mask, bool value)
		{
			return value ? flags | mask : flags & ~mask;
		}
		/// <summary>
		/// Each AdminFlags... property reads or flips one bit through GetFlag and SetFlag; writes
		/// go through the AdminFlags setter, so toggling a flag marks the object dirty like any
		/// persisted field, and all other bits stay untouched.
		/// </summary>
		public bool AdminFlagsIncludeExport
		{
			get
			{
				return GetFlag(AdminFlags, (int)AdminFlagBits.IncludeExportFlag);
			}
			set
			{
				AdminFlags = SetFlag(AdminFlags, (int)AdminFlagBits.IncludeExportFlag, value);
			}
		}
		public bool AdminFlagsExcludeExport
		{
			get
			{
				return GetFlag(AdminFlags, (int)AdminFlagBits.ExcludeExportFlag);
			}
			set
			{
				AdminFlags = SetFlag(AdminFlags, (int)AdminFlagBits.ExcludeExportFlag, value);
			}
		}
		public bool AdminFlagsRegisteredLocal
		{
			get
			{
				return GetFlag(AdminFlags, (int)AdminFlagBits.RegisteredLocalFlag);
			}
			set
			{
				AdminFlags = SetFlag(AdminFlags, (int)AdminFlagBits.RegisteredLocalFlag, value);
			}
		}
		public bool AdminFlagsReRegisteredLocal
		{
			get
			{
				return GetFlag(AdminFlags, (int)AdminFlagBits.ReRegisteredLocalFlag);
			}
			set
			{
				AdminFlags = SetFlag(AdminFlags, (int)AdminFlagBits.ReRegisteredLocalFlag, value);
			}
		}
		public bool AdminFlagsRoadUserChargesApply
		{
			get
			{
				return GetFlag(AdminFlags, (int)AdminFlagBits.RoadUserChargesApplyFlag);
			}
			set
			{
				AdminFlags = SetFlag(AdminFlags, (int)AdminFlagBits.RoadUserChargesApplyFlag, value);
			}
		}
		public bool AdminFlagsRoadUserChargesOutstanding
		{
			get
			{
				return GetFlag(AdminFlags, (int)AdminFlagBits.RoadUserChargesOutstandingFlag);
			}
			set
			{
				AdminFlags = SetFlag(AdminFlags, (int)AdminFlagBits.RoadUserChargesOutstandingFlag, value);
			}
		}
		public bool AdminFlagsIsFeatured
		{
			get
			{
				return GetFlag(AdminFlags, (int)AdminFlagBits.IsFeatured);
			}
			set
			{
				AdminFlags = SetFlag(AdminFlags, (int)AdminFlagBits.IsFeatured, value);
			}
		}
		public bool AdminFlagsIsSuperFeatured
		{
			get
			{
				return GetFlag(AdminFlags, (int)AdminFlagBits.IsSuperFeatured);
			}
			set
			{
				AdminFlags = SetFlag(AdminFlags, (int)AdminFlagBits.IsSuperFeatured, value);
			}
		}
		public bool AdminFlagsIsFeaturedNeedacar
		{
			get
			{
				return GetFlag(AdminFlags, (int)AdminFlagBits.IsFeaturedNeedacar);
			}
			set
			{
				AdminFlags = SetFlag(AdminFlags, (int)AdminFlagBits.IsFeaturedNeedacar, value);
			}
		}
		public bool AdminFlagsIsFeaturedPribeLia
		{
			get
			{
				return GetFlag(AdminFlags, (int)AdminFlagBits.IsFeaturedPribeLia);
			}
			set
			{
				AdminFlags = SetFlag(AdminFlags, (int)AdminFlagBits.IsFeaturedPribeLia, value);
			}
		}
		public bool AdminFlagsIsSuperFeaturedPribeLia
		{
			get
			{
				return GetFlag(AdminFlags, (int)AdminFlagBits.IsSuperFeaturedPribeLia);
			}
			set
			{
				AdminFlags = SetFlag(AdminFlags, (int)AdminFlagBits.IsSuperFeaturedPribeLia, value);
			}
		}
		public bool AdminFlagsIsShowroomPribeLia
		{
			get
			{
				return GetFlag(AdminFlags, (int)AdminFlagBits.IsShowroomPribeLia);
			}
			set
			{
				AdminFlags = SetFlag(AdminFlags, (int)AdminFlagBits.IsShowroomPribeLia, value);
			}
		}
		public bool AdminFlagsDisableFinance
		{
			get { return GetFlag(AdminFlags, (int)AdminFlagBits.DisableFinance); }
			set { AdminFlags = SetFlag(AdminFlags, (int)AdminFlagBits.DisableFinance, value); }
		}
		public bool AdminFlagsIncludeGroups
		{
			get
			{
				return GetFlag(AdminFlags, (int)AdminFlagBits.IncludeGroups);
			}
			set
			{
				AdminFlags = SetFlag(AdminFlags, (int)AdminFlagBits.IncludeGroups, value);
			}
		}
		public bool AdminFlagsIsCleanVehicleFeeInclusive
		{
			get
			{
				return GetFlag(AdminFlags, (int)AdminFlagBits.IsCleanVehicleFeeInclusive);
			}
			set
			{
				AdminFlags = SetFlag(AdminFlags, (int)AdminFlagBits.IsCleanVehicleFeeInclusive, value);
			}
		}
		#endregion Admin Flags

		/// <summary>
		/// Numeric retail pricing hinges on the retail tax status; when DOTaxStatus reports it
		/// cannot carry a numeric amount, the special-price and on-road-cost checks below both
		/// report false whatever amounts are stored.
		/// </summary>
		public bool HasNumericRetailPrice()
		{
			return DOTaxStatus.CanSupportNumericAmount(RetailPriceTaxStatusEnum);
		}
		/// <summary>
		/// Other1 counts as a special price only when it is strictly positive and the retail price
		/// is numeric. Example: retail 20000 with Other1 18500 gives true; Other1 at 0 gives false.
		/// </summary>
		public bool HasSpecialPrice
		{
			get
			{
				if (!HasNumericRetailPrice())
				{
					return false;
				}
				return Other1PriceAmount > decimal.Zero;
			}
		}
		/// <summary>
		/// The three Effective... properties switch together on HasSpecialPrice, so status, amount
		/// and tax always come from the same slot, either Retail or Other1.
		/// </summary>
		public TaxStatusEnum EffectiveRetailPriceTaxStatusEnum
		{
			get
			{
				if (!HasSpecialPrice)
				{
					return RetailPriceTaxStatusEnum;
				}

				return Other1PriceTaxStatusEnum;
			}
		}
		/// <summary>
		/// Example: retail 20000, Other1 18500 and a numeric retail tax status give 18500; with
		/// Other1 at 0 the result is 20000.
		/// </summary>
		public decimal EffectiveRetailPriceAmount
		{
			get
			{
				if(!HasSpecialPrice)
				{
					return RetailPriceAmount;
				}

				return Other1PriceAmount;
			}
		}
		public decimal EffectiveRetailPriceTaxAmount
		{
			get
			{
				if(!HasSpecialPrice)
				{
					return RetailPriceTaxAmount;
				}

				return Other1PriceTaxAmount;
			}
		}
		/// <summary>
		/// Other2 holds on-road costs; they count only when positive and when the retail price is
		/// numeric.
		/// </summary>
		public bool HasOnRoadCosts
		{
			get
			{
				if (!HasNumericRetailPrice())
				{
					return false;
				}
				return Other2PriceAmount > decimal.Zero;
			}
		}
		/// <summary>
		/// Returns the resource label when on-road costs apply and empty text otherwise, so callers
		/// can append it unconditionally.
		/// </summary>
		public string OnRoadCostsIndicator
		{
			get
			{
				if (!HasOnRoadCosts)
				{
					return string.Empty;
				}
				return Resources.ExtDataObjectsStrings.LBLDOVehicleOnRoadCostsIndicatorOnRoadCostsIndicator;
			}
		}
		/// <summary>
		/// Both conditions are needed: the inclusive admin flag alone shows nothing unless the type
		/// is Fee with a positive applicable amount.
		/// </summary>
		public string CleanVehicleFeeIndicator
		{
			get
			{
                if (!AdminFlagsIsCleanVehicleFeeInclusive || !HasCleanVehicleFee)
				{
					return string.Empty;
				}
				return Resources.ExtDataObjectsStrings.LBLDOVehicleCleanVehicleFeeIndicatorCleanVehicleFeeIndicator;
			}
		}
		#endregion Public Methods
		#region Public Properties
		/// <summary>
		/// Id maps onto VehicleId, so the base class reads and writes the key through VehicleId's
		/// setter and its dirty tracking.
		/// </summary>
		public override System.Guid Id
		{
			get
			{
				return this.VehicleId;
			}
			set
			{
				this.VehicleId = value;
			}
		}
		/// <summary>
		/// Title caption.
		/// </summary>
		public override string Caption
		{
			// A New object gets the fixed new caption even if a stock number is set; otherwise a
			// positive StockNo is formatted in, and zero or negative numbers give empty text.
			get
			{
				if (PersistenceStatus == ObjectPersistenceStatus.New)
				{
					return string.Format(Resources.ExtDataObjectsStrings.LBLDOVehicleCaptionNew, new object[0]);
				}
				else if (StockNo > 0)
				{
					return string.Format(Resources.ExtDataObjectsStrings.LBLDOVehicleCaptionNonNewStockNo, new object[]
					{
						StockNo
					});
				}
				return string.Empty;
			}
		}
		public override string FormCaption
		{
			get
			{
				return StockNo.ToString() ?? Resources.ExtDataObjectsStrings.LBLDOVehicleFormCaptionMissingStockNumber;
			}
		}
		#region Database Fields
		[DatabaseField("VehicleId", IsGuid = true)]
		public System.Guid VehicleId
		{
			get
			{
				return this._vehicleId;
			}
			set
			{
				// Pattern shared by every DatabaseField setter: StopPersistence is asked first
				// with the old and new values, and when it returns true the setter returns without
				// storing or marking dirty; otherwise the field is stored and
				// SetPersistenceStatusDirty is called.
				if (this.StopPersistence(this._vehicleId, value))
					return;

				this._vehicleId = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("VehicleClass")]
		public Welvorio.Package.Core.DataObjects.VehicleClass VehicleClass
		{
			get
			{
				return this._vehicleClass;
			}
			set
			{
				if (this.StopPersistence(this._vehicleClass, value))
					return;

				this._vehicleClass = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("VehicleStatusId")]
		public System.Guid VehicleStatusId
		{
			get
			{
				return this._vehicleStatusId;
			}
			set
			{
				if (this.StopPersistence(this._vehicleStatusId, value))
					return;

				this._vehicleStatusId = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("VehicleStatusDesc")]
		public string VehicleStatusDesc
		{
			get
			{
				return this._vehicleStatusDesc;
			}
			set
			{
				if (this.StopPersistence(this._vehicleStatusDesc, value))
					return;

				this._vehicleStatusDesc = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("VehicleStatusSupId")]
		public System.Guid VehicleStatusSupId
		{
			get
			{
				return this._vehicleStatusSupId;
			}
			set
			{
				if (this.StopPersistence(this._vehicleStatusSupId, value))
					return;

				this._vehicleStatusSupId = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("VehicleStatusDate")]
		public System.DateTime VehicleStatusDate
		{
			get
			{
				return this._vehicleStatusDate;
			}
			set
			{
				if (this.StopPersistence(this._vehicleStatusDate, value))
					return;

				this._vehicleStatusDate = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("StockNo")]
		public int StockNo
		{
			get
			{
				return this._stockNo;
			}
			set
			{
				if (this.StopPersistence(this._stockNo, value))
					return;

				this._stockNo = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("VIN")]
		public string VIN
		{
			get
			{
				return this._vin;
			}
			set
			{
				if (this.StopPersistence(this._vin, value))
					return;

				this._vin = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("RegNo")]
		public string RegNo
		{
			get
			{
				return this._regNo;
			}
			set
			{
				if (this.StopPersistence(this._regNo, value))
					return;

				this._regNo = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("ChassisNo")]
		public string ChassisNo
		{
			get
			{
				return this._chassisNo;
			}
			set
			{
				if (this.StopPersistence(this._chassisNo, value))
					return;

				this._chassisNo = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("EngineNo")]
		public string EngineNo
		{
			get
			{
				return this._engineNo;
			}
			set
			{
				if (this.StopPersistence(this._engineNo, value))
					return;

				this._engineNo = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("ManuYear")]
		public int ManuYear
		{
			get
			{
				return this._manuYear;
			}
			set
			{
				if (this.StopPersistence(this._manuYear, value))
					return;

				this._manuYear = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("PurchaseDate")]
		public System.DateTime PurchaseDate
		{
			get
			{
				return this._purchaseDate;
			}
			set
			{
				if (this.StopPersistence(this._purchaseDate, value))
					return;

				this._purchaseDate = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("YardArrivalDate")]
		public System.DateTime YardArrivalDate
		{
			get
			{
				return this._yardArrivalDate;
			}
			set
			{
				if (this.StopPersistence(this._yardArrivalDate, value))
					return;

				this._yardArrivalDate = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("ExtColor1Id")]
		public System.Guid ExtColor1Id
		{
			get
			{
				return this._extColor1Id;
			}
			set
			{
				if (this.StopPersistence(this._extColor1Id, value))
					return;

				this._extColor1Id = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("EngineSize")]
		public int EngineSize
		{
			get
			{
				return this._engineSize;
			}
			set
			{
				if (this.StopPersistence(this._engineSize, value))
					return;

				this._engineSize = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("EngineSizeUnitId")]
		public System.Guid EngineSizeUnitId
		{
			get
			{
				return this._engineSizeUnitId;
			}
			set
			{
				if (this.StopPersistence(this._engineSizeUnitId, value))
					return;

				this._engineSizeUnitId = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("FuelType1Id")]
		public System.Guid FuelType1Id
		{
			get
			{
				return this._fuelType1Id;
			}
			set
			{
				if (this.StopPersistence(this._fuelType1Id, value))
					return;

				this._fuelType1Id = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("TransmissionId")]
		public System.Guid TransmissionId
		{
			get
			{
				return this._transmissionId;
			}
			set
			{
				if (this.StopPersistence(this._transmissionId, value))
					return;

				this._transmissionId = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("OdoStatusId")]
		public System.Guid OdoStatusId
		{
			get
			{
				return this._odoStatusId;
			}
			set
			{
				if (this.StopPersistence(this._odoStatusId, value))
					return;

				this._odoStatusId = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("OdoReading")]
		public int OdoReading
		{
			get
			{
				return this._odoReading;
			}
			set
			{
				if (this.StopPersistence(this._odoReading, value))
					return;

				this._odoReading = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("OdoUnitId")]
		public System.Guid OdoUnitId
		{
			get
			{
				return this._odoUnitId;
			}
			set
			{
				if (this.StopPersistence(this._odoUnitId, value))
					return;

				this._odoUnitId = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("RetailPriceTaxStatusEnum")]
		public Welvorio.Package.Core.DataObjects.TaxStatusEnum RetailPriceTaxStatusEnum
		{
			get
			{
				return this._retailPriceTaxStatusEnum;
			}
			set
			{
				if (this.StopPersistence(this._retailPriceTaxStatusEnum, value))
					return;

				this._retailPriceTaxStatusEnum = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("RetailPriceAmount")]
		public decimal RetailPriceAmount
		{
			get
			{
				return this._retailPriceAmount;
			}
			set
			{
				if (this.StopPersistence(this._retailPriceAmount, value))
					return;

				this._retailPriceAmount = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("RetailPriceTaxAmount")]
		public decimal RetailPriceTaxAmount
		{
			get
			{
				return this._retailPriceTaxAmount;
			}
			set
			{
				if (this.StopPersistence(this._retailPriceTaxAmount, value))
					return;

				this._retailPriceTaxAmount = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("WholesalePriceTaxStatusEnum")]
		public Welvorio.Package.Core.DataObjects.TaxStatusEnum WholesalePriceTaxStatusEnum
		{
			get
			{
				return this._wholesalePriceTaxStatusEnum;
			}
			set
			{
				if (this.StopPersistence(this._wholesalePriceTaxStatusEnum, value))
					return;

				this._wholesalePriceTaxStatusEnum = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("WholesalePriceAmount")]
		public decimal WholesalePriceAmount
		{
			get
			{
				return this._wholesalePriceAmount;
			}
			set
			{
				if (this.StopPersistence(this._wholesalePriceAmount, value))
					return;

				this._wholesalePriceAmount = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("WholesalePriceTaxAmount")]
		public decimal WholesalePriceTaxAmount
		{
			get
			{
				return this._wholesalePriceTaxAmount;
			}
			set
			{
				if (this.StopPersistence(this._wholesalePriceTaxAmount, value))
					return;

				this._wholesalePriceTaxAmount = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("Other1PriceTaxStatusEnum")]
		public Welvorio.Package.Core.DataObjects.TaxStatusEnum Other1PriceTaxStatusEnum
		{
			get
			{
				return this._other1PriceTaxStatusEnum;
			}
			set
			{
				if (this.StopPersistence(this._other1PriceTaxStatusEnum, value))
					return;

				this._other1PriceTaxStatusEnum = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("Other1PriceAmount")]
		public decimal Other1PriceAmount
		{
			get
			{
				return this._other1PriceAmount;
			}
			set
			{
				if (this.StopPersistence(this._other1PriceAmount, value))
					return;

				this._other1PriceAmount = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("Other1PriceTaxAmount")]
		public decimal Other1PriceTaxAmount
		{
			get
			{
				return this._other1PriceTaxAmount;
			}
			set
			{
				if (this.StopPersistence(this._other1PriceTaxAmount, value))
					return;

				this._other1PriceTaxAmount = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("Other2PriceTaxStatusEnum")]
		public Welvorio.Package.Core.DataObjects.TaxStatusEnum Other2PriceTaxStatusEnum
		{
			get
			{
				return this._other2PriceTaxStatusEnum;
			}
			set
			{
				if (this.StopPersistence(this._other2PriceTaxStatusEnum, value))
					return;

				this._other2PriceTaxStatusEnum = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("Other2PriceAmount")]
		public decimal Other2PriceAmount
		{
			get
			{
				return this._other2PriceAmount;
			}
			set
			{
				if (this.StopPersistence(this._other2PriceAmount, value))
					return;

				this._other2PriceAmount = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("Other2PriceTaxAmount")]
		public decimal Other2PriceTaxAmount
		{
			get
			{
				return this._other2PriceTaxAmount;
			}
			set
			{
				if (this.StopPersistence(this._other2PriceTaxAmount, value))
					return;

				this._other2PriceTaxAmount = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("PriceTaxRate")]
		public decimal PriceTaxRate
		{
			get
			{
				return this._priceTaxRate;
			}
			set
			{
				if (this.StopPersistence(this._priceTaxRate, value))
					return;

				this._priceTaxRate = value;
				SetPersistenceStatusDirty();
			}
		}
		/// <summary>
		/// Raw bit set behind all the AdminFlags... properties; assigning it directly replaces
		/// every flag at once.
		/// </summary>
		[DatabaseField("AdminFlags")]
		public int AdminFlags
		{
			get
			{
				return this._adminFlags;
			}
			set
			{
				if (this.StopPersistence(this._adminFlags, value))
					return;

				this._adminFlags = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("CleanVehicleInd")]
		public string CleanVehicleInd
		{
			get
			{
				return this._cleanVehicleInd;
			}
			set
			{
				if (this.StopPersistence(this._cleanVehicleInd, value))
					return;

				this._cleanVehicleInd = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("CleanVehicleText")]
		public string CleanVehicleText
		{
			get
			{
				return this._cleanVehicleText;
			}
			set
			{
				if (this.StopPersistence(this._cleanVehicleText, value))
					return;

				this._cleanVehicleText = value;
				SetPersistenceStatusDirty();
			}
		}
		/// <summary>
		/// Column CleanVehicleAmount backs _cleanVehicleAmount1, the first or single amount; a
		/// rebate is expected negative here for HasCleanVehicleRebate to hold.
		/// </summary>
		[DatabaseField("CleanVehicleAmount")]
		public decimal CleanVehicleAmount
		{
			get
			{
				return this._cleanVehicleAmount1;
			}
			set
			{
				if (this.StopPersistence(this._cleanVehicleAmount1, value))
					return;

				this._cleanVehicleAmount1 = value;
				SetPersistenceStatusDirty();
			}
		}
		/// <summary>
		/// Second amount, used as the end of a range; zero means no range, and its sign must match
		/// the type (positive for a fee range, negative for a rebate range) for the range checks to
		/// fire.
		/// </summary>
		[DatabaseField("CleanVehicleAmountMax")]
		public decimal CleanVehicleAmountMax
		{
			get
			{
				return this._cleanVehicleAmount2;
			}
			set
			{
				if (this.StopPersistence(this._cleanVehicleAmount2, value))
					return;

				this._cleanVehicleAmount2 = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("CleanVehicleDisclaimerLong")]
		public string CleanVehicleDisclaimerLong
		{
			get
			{
				return this._cleanVehicleDisclaimerLong;
			}
			set
			{
				if (this.StopPersistence(this._cleanVehicleDisclaimerLong, value))
					return;

				this._cleanVehicleDisclaimerLong = value;
				SetPersistenceStatusDirty();
			}
		}
		[DatabaseField("CleanVehicleDisclaimerAlt")]
		public string CleanVehicleDisclaimerAlt
		{
			get
			{
				return this._cleanVehicleDisclaimerAlt;
			}
			set
			{
				if (this.StopPersistence(this._cleanVehicleDisclaimerAlt, value))
					return;

				this._cleanVehicleDisclaimerAlt = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion Database Fields
		/// <summary>
		/// Sale price and the display strings have no column attribute and plain setters, so
		/// callers fill them and changes are not tracked; SalePriceAmount is virtual so subclasses
		/// may override it.
		/// </summary>
		public virtual decimal SalePriceAmount
		{
			get { return _salePriceAmount; }
			set { _salePriceAmount = value; }
		}
		public string SalePriceDisplay
		{
			get { return _salePriceDisplay; }
			set { _salePriceDisplay = value; }
		}
		/// <summary>
		/// Once VehicleStatus is Sold the actual sale price is returned; before that, or when
		/// VehicleStatus is null, the effective retail price, which is the special price when one
		/// applies.
		/// </summary>
		public decimal RetailSalePriceAmount
		{
			get
			{
				if ((VehicleStatus != null) && (VehicleStatus.Member == (int)Welvorio.Package.Core.DataObjects.VehicleStatus.Sold))
				{
					return this.SalePriceAmount;
				}
				return this.EffectiveRetailPriceAmount;
			}
		}
		/// <summary>
		/// Same Sold switch as RetailSalePriceAmount over the display strings;
		/// RetailSalePriceDisplayEx below also returns SalePriceDisplay when sold and differs only
		/// before the sale.
		/// </summary>
		public string RetailSalePriceDisplay
		{
			get
			{
				if ((VehicleStatus != null) && (VehicleStatus.Member == (int)Welvorio.Package.Core.DataObjects.VehicleStatus.Sold))
				{
					return this.SalePriceDisplay;
				}
				return this.EffectiveRetailPriceDisplay;
			}
		}
		public string RetailSalePriceDisplayEx
		{
			get
			{
				if ((VehicleStatus != null) && (VehicleStatus.Member == (int)Welvorio.Package.Core.DataObjects.VehicleStatus.Sold))
				{
					return this.SalePriceDisplay;
				}
				return this.EffectiveRetailPriceDisplayEx;
			}
		}
		public string EffectiveRetailPriceDisplay
		{
			get { return _effectiveRetailPriceDisplay; }
			set { _effectiveRetailPriceDisplay = value; }
		}
		public string EffectiveRetailPriceDisplayEx
		{
			get { return _effectiveRetailPriceDisplayEx; }
			set { _effectiveRetailPriceDisplayEx = value; }
		}
		public string EffectiveRetailPriceDisplayMarketing
		{
			get { return _effectiveRetailPriceDisplayMarketing; }
			set { _effectiveRetailPriceDisplayMarketing = value; }
		}
		public DOContactBase Company
		{
			get { return _company; }
			set { _company = value; }
		}
		public DOLookupInternal VehicleStatus
		{
			get { return _vehicleStatus; }
			set { _vehicleStatus = value; }
		}
		/// <summary>
		/// An inactive record shows the inactive caption whatever its status; otherwise the status
		/// lookup's caption, or empty text when it has not been loaded.
		/// </summary>
		public string VehicleStatusCategoryCaption
		{
			get
			{
				if (Active == false)
				{
					return Resources.ExtDataObjectsStrings.DOVehicleBaseVehicleStatusInactiveCaption;
				}

				if (VehicleStatus != null)
				{
					return VehicleStatus.Caption;
				}
				return string.Empty;
			}
		}
		public DOLookupInternal SaleStatus
		{
			get { return _saleStatus; }
			set { _saleStatus = value; }
		}
		public DOContactBase VehicleStatusSup
		{
			get { return _vehicleStatusSup; }
			set { _vehicleStatusSup = value; }
		}
		/// <summary>
		/// Builds on the status caption with one extra part: for Sold the SaleStatus caption, for
		/// AtSupplier or AtOrigin the VehicleStatusSup caption, both through the same format
		/// resource and only when that reference is set.
		/// </summary>
		public string VehicleStatusCaption
		{
			get
			{
				if (Active == false)
				{
					return Resources.ExtDataObjectsStrings.DOVehicleBaseVehicleStatusInactiveCaption;
				}

				if (VehicleStatus != null)
				{
					string caption = VehicleStatus.Caption;
					if (VehicleStatus.Member == (int)Welvorio.Package.Core.DataObjects.VehicleStatus.Sold)
					{
						if (SaleStatus != null)
						{
							caption += string.Format(Resources.ExtDataObjectsStrings.LBLDOVehicleFormatStatusSup, SaleStatus.Caption);
						}
					}
					else if (VehicleStatus.Member == (int)Welvorio.Package.Core.DataObjects.VehicleStatus.AtSupplier || VehicleStatus.Member == (int)Welvorio.Package.Core.DataObjects.VehicleStatus.AtOrigin)
					{
						if (VehicleStatusSup != null)
						{
							caption += string.Format(Resources.ExtDataObjectsStrings.LBLDOVehicleFormatStatusSup, VehicleStatusSup.Caption);
						}
					}

					return caption;
				}
				return string.Empty;
			}
		}
		public string VehicleStatusDateCaption
		{
			get
			{
				// MinimumDate marks an unknown date and shows as empty; otherwise the date is
				// formatted in the current culture's short date form.
				if (GetActualStatusDate() == GarveRo.Core.Common.Constants.GeneralConstants.MinimumDate)
				{
					return string.Empty;
				}
				return GetActualStatusDate().ToShortDateString();
			}
		}
		public int VehicleStatusElapsedDaysSinceLastScan
		{
			get
			{
				// Returns -1 as a sentinel when no status date is stored.
				if (VehicleStatusDate == GarveRo.Core.Common.Constants.GeneralConstants.MinimumDate)
				{
					return -1;
				}
				else
				{
					System.DateTime now = System.DateTime.Now;
					now = now.Date;
					// Today at midnight minus the full stored timestamp, truncated toward zero by
					// the cast. Example: a status date three days ago at 18:00 gives 2.25 days, so
					// 2.
					return (int) now.Subtract(VehicleStatusDate).TotalDays;
				}
			}
		}
		/// <summary>
		/// Counts from GetActualStatusDate, so an OnYard vehicle counts from its yard arrival or
		/// purchase date; -1 means no date.
		/// </summary>
		public int VehicleStatusElapsedDays
		{
			get
			{
				var date = GetActualStatusDate();
				if (date == GarveRo.Core.Common.Constants.GeneralConstants.MinimumDate)
				{
					return -1;
				}
				else
				{
					System.DateTime now = System.DateTime.Now;
					now = now.Date;
					// Both sides are dates without time, so the result is whole calendar days.
					// Example: a yard arrival ten days ago at any hour gives 10.
					return (int)now.Subtract(date.Date).TotalDays;
				}
			}
		}
		public string VehicleStatusElapsedDaysCaption
		{
			get
			{
				var elapsedDays = VehicleStatusElapsedDays;
				// Negative values, including the -1 sentinel, give empty text; zero is shown as 0.
				if (elapsedDays > -1)
				{
					return elapsedDays.ToString();
				}
				return string.Empty;
			}
		}

		public DOLookupExternal BodyStyle
		{
			get { return _bodyStyle; }
			set { _bodyStyle = value; }
		}
		public DOLookupExternal ExtColor1
		{
			get { return _extColor1; }
			set { _extColor1 = value; }
		}
		public DOLookupInternal EngineSizeUnit
		{
			get { return _engineSizeUnit; }
			set { _engineSizeUnit = value; }
		}
		public DOLookupExternal FuelType1
		{
			get { return _fuelType1; }
			set { _fuelType1 = value; }
		}
		public DOLookupExternal Transmission
		{
			get { return _transmission; }
			set { _transmission = value; }
		}
		public DOLookupInternal OdometerUnit
		{
			get { return _odometerUnit; }
			set { _odometerUnit = value; }
		}
		public DOLookupInternal OdometerStatus
		{
			get { return _odometerStatus; }
			set { _odometerStatus = value; }
		}
		/// <summary>
		/// Prefers the VIN and falls back to the chassis number when the VIN is null or empty.
		/// </summary>
		public string VINChassisCaption
		{
			get 
			{ 
				if (!String.IsNullOrEmpty(this.VIN))
				{
					return this.VIN;
				}
				return this.ChassisNo;
			}
		}
		public string VINChassisCode
		{
			get
			{
				// Keeps only the last five characters behind the dots prefix. Example:
				// "ABC1234567" gives the prefix plus "34567"; a four-character value is returned
				// unchanged, and a five-character one gets the prefix in front of all of it.
				string result = this.VINChassisCaption;
				if (result.Length < 5)
				{
					return result;
				}
				return Resources.ExtDataObjectsStrings.DOVehicleBaseVINChassisCodeDots + result.Substring(result.Length - 5);
			}
		}
		/// <summary>
		/// The Caption and Code properties for BodyStyle, FuelType1 and Transmission return the
		/// lookup's Caption or Reference respectively, each empty when the lookup is null.
		/// </summary>
		public string BodyStyleCaption
		{
			get
			{
				if (this.BodyStyle != null)
				{
					return this.BodyStyle.Caption;
				}
				return string.Empty;
			}
		}
		public string BodyStyleCode
		{
			get
			{
				if (this.BodyStyle != null)
				{
					return this.BodyStyle.Reference;
				}
				return string.Empty;
			}
		}
		public string ExtColorCaption
		{
			get
			{
				if (this.ExtColor1 != null)
				{
					return this.ExtColor1.Caption;
				}
				return string.Empty;
			}
		}
		public string EngineSizeCaption
		{
			get
			{
				// Zero counts as a size and prints as 0; with a unit the format resource combines
				// size and unit caption, without one only the number is shown.
				if (this.EngineSize >= 0)
				{
					if (this.EngineSizeUnit != null)
					{
						return string.Format(Resources.ExtDataObjectsStrings.DOVehicleBaseFormatEngineSizeCaption, this.EngineSize, this.EngineSizeUnit.Caption);
					}
					return this.EngineSize.ToString();
				}
				return string.Empty;
			}
		}
		public string FuelTypeCode
		{
			get
			{
				if (this.FuelType1 != null)
				{
					return this.FuelType1.Reference;
				}
				return string.Empty;
			}
		}
		public string FuelTypeCaption
		{
			get
			{
				if (this.FuelType1 != null)
				{
					return this.FuelType1.Caption;
				}
				return string.Empty;
			}
		}
		public string TransmissionCaption
		{
			get
			{
				if (this.Transmission != null)
				{
					return this.Transmission.Caption;
				}
				return string.Empty;
			}
		}
		public string TransmissionCode
		{
			get
			{
				if (this.Transmission != null)
				{
					return this.Transmission.Reference;
				}
				return string.Empty;
			}
		}
		public string OdometerCaption
		{
			get
			{
				// Only an Accurrate odometer status shows the reading, formatted with the
				// reading-format resource and combined with the unit when present; any other
				// status shows the status caption instead, and no status gives empty text.
				if (this.OdometerStatus != null)
				{
					if (this.OdometerStatus.Member == (int)Welvorio.Package.Core.DataObjects.VehicleOdometerStatus.Accurrate)
					{
						if (this.OdometerUnit != null)
						{
							return string.Format(Resources.ExtDataObjectsStrings.DOVehicleBaseFormatEngineSizeCaption, 
                                this.OdoReading.ToString(Resources.ExtDataObjectsStrings.DOVehicleBaseOdoReadingFormat), 
                                this.OdometerUnit.Caption);
						}
						return this.OdoReading.ToString(Resources.ExtDataObjectsStrings.DOVehicleBaseOdoReadingFormat);
					}
					return this.OdometerStatus.Caption;
				}
				return string.Empty;
			}
		}
		public string OdometerCode
		{
			get
			{
				// Integer division drops the remainder. Example: 123456 gives 123, and 999 gives
				// 0.
				var odo = this.OdoReading / 1000;
				if (this.OdometerUnit != null)
				{
					return string.Format(Resources.ExtDataObjectsStrings.DOVehicleBaseFormatEngineSizeCaption, 
                        odo, 
                        this.OdometerUnit.Caption);
				}
				return odo.ToString();
			}
		}
		/// <summary>
		/// Decodes the free-text CleanVehicleInd into an enum on read and writes a matching
		/// indicator constant on assignment.
		/// </summary>
		public CleanVehicleType CleanVehicleType
		{
			get
			{
				Welvorio.Package.Core.DataObjects.CleanVehicleType result = Welvorio.Package.Core.DataObjects.CleanVehicleType.None;
				// Test order matters: an exact NoFeeOrRebate match wins first, then any indicator
				// containing the upper-cased name Fee, then Rebate, then an exact NotEligible
				// match; anything else is None. CleanVehicleInd must not be null when this is
				// read.
				if (this.CleanVehicleInd.Equals(Constants.CleanVehicleInd.NoFeeOrRebate, System.StringComparison.InvariantCultureIgnoreCase))
				{
					result = Welvorio.Package.Core.DataObjects.CleanVehicleType.NoFeeOrRebate;
				}
				else if (this.CleanVehicleInd.ToUpper().Contains(Welvorio.Package.Core.DataObjects.CleanVehicleType.Fee.ToString().ToUpperInvariant()))
				{
					result = Welvorio.Package.Core.DataObjects.CleanVehicleType.Fee;
				}
				else if (this.CleanVehicleInd.ToUpper().Contains(Welvorio.Package.Core.DataObjects.CleanVehicleType.Rebate.ToString().ToUpperInvariant()))
				{
					result = Welvorio.Package.Core.DataObjects.CleanVehicleType.Rebate;
				}
				else if (this.CleanVehicleInd.Equals(Constants.CleanVehicleInd.NotEligible, System.StringComparison.InvariantCultureIgnoreCase))
				{
					result = Welvorio.Package.Core.DataObjects.CleanVehicleType.NotEligible;
				}
				return result;
			}
			set
			{
				// The Fee and Rebate cases look at CleanVehicleAmountMax and CleanVehicleText to
				// choose between range and single indicators, so set those before assigning the
				// type; CleanVehicleText must be non-null whenever CleanVehicleAmountMax is zero.
				switch (value)
				{
					case Welvorio.Package.Core.DataObjects.CleanVehicleType.None:
						this.CleanVehicleInd = string.Empty;
						break;
					case Welvorio.Package.Core.DataObjects.CleanVehicleType.NoFeeOrRebate:
						this.CleanVehicleInd = Constants.CleanVehicleInd.NoFeeOrRebate;
						break;
					case Welvorio.Package.Core.DataObjects.CleanVehicleType.Fee:
						// Example: a fee with CleanVehicleAmountMax 300 stores the Range
						// indicator; with 0 and no range word in the upper-cased text it stores
						// Single.
						if (this.CleanVehicleAmountMax != decimal.Zero || this.CleanVehicleText.ToUpper().Contains(Resources.ExtDataObjectsStrings.DOVehicleBaseRange))
						{
							this.CleanVehicleInd = Constants.CleanVehicleInd.Range;
							return;
						}
						this.CleanVehicleInd = Constants.CleanVehicleInd.Single;
						return;
					case Welvorio.Package.Core.DataObjects.CleanVehicleType.Rebate:
						if (this.CleanVehicleAmountMax != decimal.Zero || this.CleanVehicleText.ToUpper().Contains(Resources.ExtDataObjectsStrings.DOVehicleBaseRange))
						{
							this.CleanVehicleInd = Constants.CleanVehicleInd.Rebate;
							return;
						}
						this.CleanVehicleInd = Constants.CleanVehicleInd.RebateSingle;
						return;
					case Welvorio.Package.Core.DataObjects.CleanVehicleType.NotEligible:
						this.CleanVehicleInd = Constants.CleanVehicleInd.NotEligible;
						break;
					default:
						this.CleanVehicleInd = string.Empty;
						break;
				}
			}
		}
		public string CleanVehicleTextDisplay
		{
			get
			{
				// The alternative disclaimer replaces the text only for NotEligible or
				// NoFeeOrRebate with both amounts zero, a non-blank alternative and a blank long
				// disclaimer; every other case shows CleanVehicleText.
				if (this.CleanVehicleType == Welvorio.Package.Core.DataObjects.CleanVehicleType.NotEligible || this.CleanVehicleType == Welvorio.Package.Core.DataObjects.CleanVehicleType.NoFeeOrRebate)
				{
					if (this.CleanVehicleAmount == decimal.Zero &&
                        this.CleanVehicleAmountMax == decimal.Zero &&
                        !string.IsNullOrWhiteSpace(this.CleanVehicleDisclaimerAlt) &&
                        string.IsNullOrWhiteSpace(this.CleanVehicleDisclaimerLong))
					{
						return this.CleanVehicleDisclaimerAlt;
					}
				}
				return this.CleanVehicleText;
			}
		}

		public bool HasCleanVehicleFee
		{
			get
			{
				// Example: type Fee with amounts 0 and 300 gives an applicable fee of 300, so
				// true; Fee with both amounts zero or negative gives false.
				return (this.CleanVehicleType == Welvorio.Package.Core.DataObjects.CleanVehicleType.Fee && this.CleanVehicleFeeApplicable > decimal.Zero);
			}
		}
		public bool HasCleanVehicleFeeRange
		{
			get
			{
				return this.HasCleanVehicleFee && this.CleanVehicleAmountMax > decimal.Zero;
			}
		}
		public decimal CleanVehicleFeeApplicable
		{
			get
			{
				// Larger of the two amounts. Example: 100 and 300 give 300; a single fee of 150
				// with max 0 gives 150.
				return System.Math.Max(this.CleanVehicleAmount, this.CleanVehicleAmountMax);
			}
		}
		public decimal CleanVehicleRebateApplicable
		{
			get
			{
				// Rebates are stored negative; this returns the magnitude. Example: -250 gives
				// 250.
				return System.Math.Abs(this.CleanVehicleAmount);
			}
		}
		public bool HasCleanVehicleRebate
		{
			get
			{
				// A rebate counts only when the first amount is below zero; a rebate range also
				// needs a negative max.
				return (this.CleanVehicleType == Welvorio.Package.Core.DataObjects.CleanVehicleType.Rebate && this.CleanVehicleAmount < decimal.Zero);
			}
		}
		public bool HasCleanVehicleRebateRange
		{
			get
			{
				return this.HasCleanVehicleRebate && this.CleanVehicleAmountMax < decimal.Zero;
			}
		}
		public bool HasCleanVehicleFeeRebatePossible
		{
			get
			{
				// True when a second amount exists in either sign, or when the upper-cased
				// indicator contains the range format resource text.
				return (this.CleanVehicleAmountMax != decimal.Zero || this.CleanVehicleInd.ToUpper().Contains(Resources.ExtDataObjectsStrings.DOVehicleBaseFormatCleanVehicleRange));
			}
		}
		public string CleanVehicleProductFeeCaption
		{
			get
			{
				// Passes the stored first amount and the inclusive flag, so the result follows the
				// object's own state.
				return this.BuildCleanVehicleProductCaption(this.CleanVehicleAmount, this.AdminFlagsIsCleanVehicleFeeInclusive);
			}
		}
		/// <summary>
		/// amount only decides which branch runs: type Fee or a positive amount builds the fee
		/// caption, otherwise type Rebate or a negative amount builds the rebate caption, and
		/// anything else returns the default result resource; any figures in the text come from
		/// this object's properties.
		/// </summary>
		public string BuildCleanVehicleProductCaption(decimal amount, bool isIncludedInSalePrice)
		{
            string result = Resources.ExtDataObjectsStrings.LBLDOVehicleBuildCleanVehicleProductCaptionResult;
			if (this.CleanVehicleType == Welvorio.Package.Core.DataObjects.CleanVehicleType.Fee || amount > 0m)
			{
				string formatStringCleanVehicleFee = Resources.ExtDataObjectsStrings.LBLDOVehicleFormatStringCleanVehicleFee;
				// Fee text is assembled from three resources: a prefix chosen by
				// HasCleanVehicleFeeRebatePossible, a middle chosen by HasCleanVehicleFeeRange,
				// and a suffix chosen by whether the fee is included in the sale price.
				if (this.HasCleanVehicleFeeRebatePossible)
				{
                    formatStringCleanVehicleFee = Resources.ExtDataObjectsStrings.LBLDOVehicleFormatStringCleanVehicleFeeHasCleanVehicleFeeRebatePossible;
				}
                string suffix = Resources.ExtDataObjectsStrings.LBLDOVehicleSuffixSuffix;
				if (isIncludedInSalePrice)
				{
                    suffix = Resources.ExtDataObjectsStrings.LBLDOVehicleSuffixSuffixSingle;
				}
				if (this.HasCleanVehicleFeeRange)
				{
					result = formatStringCleanVehicleFee + Resources.ExtDataObjectsStrings.LBLDOVehicleFormatStringCleanVehicleFeeHasCleanVehicleFeeRange + suffix;
				}
				else
				{
					result = formatStringCleanVehicleFee + Resources.ExtDataObjectsStrings.LBLDOVehicleFormatStringCleanVehicleFeeHasCleanVehicleFeeRangeOR + suffix;
				}
			}
			else if (this.CleanVehicleType == Welvorio.Package.Core.DataObjects.CleanVehicleType.Rebate || amount < 0m)
			{
                result = Resources.ExtDataObjectsStrings.LBLDOVehicleBuildCleanVehicleProductCaptionResult;
				string formatStringCleanVehicleRebate = Resources.ExtDataObjectsStrings.LBLDOVehicleFormatStringCleanVehicleRebate;
				if (this.HasCleanVehicleFeeRebatePossible)
				{
					formatStringCleanVehicleRebate = Resources.ExtDataObjectsStrings.LBLDOVehicleFormatStringCleanVehicleRebateHasCleanVehicleFeeRebatePossible;
				}
                // Rebate text places the rebate prefix, range wording and
                // CleanVehicleApplicableAmountCaption between the adjustment-based-on-price
                // resource and the closing bracket resource, after the default result text.
                string text = formatStringCleanVehicleRebate + Resources.ExtDataObjectsStrings.LBLDOVehicleFormatStringCleanVehicleRebateHasCleanVehicleRebageRange + this.CleanVehicleApplicableAmountCaption;
                result = result + Resources.ExtDataObjectsStrings.LBLDOVehicleFormatStringCleanVehicleFeeHasCleanVehicleFeeRangeAdjustmentBasedOnActualPrice + text + Resources.ExtDataObjectsStrings.LBLDOVehicleFormatStringCleanVehicleFeeHasCleanVehicleFeeRangeCloseBracket;
			}

			return result;
		}
		public string CleanVehicleProductCaptionExport
		{
			get
			{
				string text = string.Empty;

				// NotEligible and NoFeeOrRebate return at once with fixed text, None and unknown
				// types return empty, and only Fee and Rebate fall through to the amount wording
				// below.
				switch (this.CleanVehicleType)
                {
                    case Welvorio.Package.Core.DataObjects.CleanVehicleType.Fee:
                        {
                            text += Resources.ExtDataObjectsStrings.LBLDOVehicleFee;
                            // The inclusive wording needs both the admin flag and a positive
                            // applicable fee; otherwise the not-inclusive wording is used.
                            if (this.AdminFlagsIsCleanVehicleFeeInclusive && this.HasCleanVehicleFee)
                            {
                                text += Resources.ExtDataObjectsStrings.LBLDOVehicleFeeInclusive;
                            }
                            else
                            {
                                text += Resources.ExtDataObjectsStrings.LBLDOVehicleFeeNotInclusive;
                            }
                        }
                        break;
                    case Welvorio.Package.Core.DataObjects.CleanVehicleType.Rebate:
                        {
                            text += Resources.ExtDataObjectsStrings.LBLDOVeicleRebate;
                        }
                        break;
                    case Welvorio.Package.Core.DataObjects.CleanVehicleType.NotEligible:
                        {
                            return this.CleanVehicleText;
                        }
                    case Welvorio.Package.Core.DataObjects.CleanVehicleType.NoFeeOrRebate:
                        return Resources.ExtDataObjectsStrings.LBLDOVehicleCleanVehicleProductCaptionExportNoFeeOrRebate;
                    case Welvorio.Package.Core.DataObjects.CleanVehicleType.None:
                    default:
                        return string.Empty;
                }
				// Varies wording is added when a distinct non-zero second amount exists; range
				// wording follows whenever HasCleanVehicleFeeRebatePossible holds, so both can
				// appear together.
				if (this.CleanVehicleAmount != this.CleanVehicleAmountMax && this.CleanVehicleAmountMax != decimal.Zero)
				{
					text += Resources.ExtDataObjectsStrings.LBLDOVehicleCleanVehicleProductCaptionExportVariesInclTax;
				}
				if (this.HasCleanVehicleFeeRebatePossible)
				{
					text += Resources.ExtDataObjectsStrings.LBLDOVehicleCleanVehicleProductCaptionExportRangeInclTax;
				}
				text += Resources.ExtDataObjectsStrings.LBLDOVehicleCleanVehicleProductCaptionExportFrom;
				if (this.CleanVehicleType == Welvorio.Package.Core.DataObjects.CleanVehicleType.Fee)
				{
					text += Resources.ExtDataObjectsStrings.LBLDOVehicleCleanVehicleProductCaptionExportCostTo;
				}
				else if (this.CleanVehicleType == Welvorio.Package.Core.DataObjects.CleanVehicleType.Rebate)
				{
					text += Resources.ExtDataObjectsStrings.LBLDOVehicleCleanVehicleProductCaptionExportCreditOf;
				}
                // The figure is the largest magnitude of the two amounts, so fees and negative
                // rebates print alike. Example: -200 and -500 give 500; both zero adds no figure.
                decimal num = System.Math.Max(System.Math.Abs(this.CleanVehicleAmount), System.Math.Abs(this.CleanVehicleAmountMax));
                if (num != decimal.Zero)
                {
                    text = text + Resources.ExtDataObjectsStrings.LBLDOVehicleCleanVehicleProductCaptionExportBlank + num.ToString(Resources.ExtDataObjectsStrings.LBLDOVehicleCleanVehicleProductCaptionExportCurrencyFormat);
                }

                return text;
			}
		}
		/// <summary>
		/// Full caption for Fee and Rebate types only; other types give empty text, and a Fee or
		/// Rebate whose Has... check fails gives the skipped resource.
		/// </summary>
		public string CleanVehicleCaption
		{
			get
			{
				string result = string.Empty;
				switch (this.CleanVehicleType)
				{
					case Welvorio.Package.Core.DataObjects.CleanVehicleType.Fee:
						if (this.HasCleanVehicleFee)
						{
                            string text = this.CleanVehicleAmount.ToString(Resources.ExtDataObjectsStrings.DOVehicleNFormat);
                            string text2 = string.Empty;
							// For a range, text becomes the first amount, the To resource and the
							// max, and a qualifier resource is set; for a single fee a qualifier
							// is set only when the lower-cased indicator contains the rebate
							// keyword.
							if (this.HasCleanVehicleFeeRange)
							{
                                text2 = Resources.ExtDataObjectsStrings.DOVehicleCaptionCleanText;
                                text = text + Resources.ExtDataObjectsStrings.DOVehicleCaptionTextTo + this.CleanVehicleAmountMax.ToString(Resources.ExtDataObjectsStrings.DOVehicleNFormat);
							}
							else if (this.CleanVehicleInd.ToLower().Contains(Constants.CleanVehicleInd.RebateKeyword))
							{
								text2 = Resources.ExtDataObjectsStrings.DOVehicleCaptionText;
							}
							// Layout is chosen in order: inclusive fee (plain or with qualifier),
							// then a not-inclusive fee when the effective retail price is
							// positive, then, with no price, the not-displayed form without a
							// qualifier or the list-item form with one.
							if (this.AdminFlagsIsCleanVehicleFeeInclusive)
							{
								if (string.IsNullOrWhiteSpace(text2))
								{
									result = Resources.ExtDataObjectsStrings.DOVehicleCaption + text;
								}
								else
								{
									result = Resources.ExtDataObjectsStrings.DOVehicleCaptionNotInclusive + text2 + Resources.ExtDataObjectsStrings.DOVehicleCaptionCaptionTEMPLATECleanVehicleFeeInclusiveTD + text;
								}
							}
							else if (this.EffectiveRetailPriceAmount > 0m)
							{
								result = Resources.ExtDataObjectsStrings.LBLDOVehicleFeeNotInclusive + text2 + Resources.ExtDataObjectsStrings.DOVehicleCaptionCaptionTEMPLATECleanVehicleFeeInclusiveTD + text;
							}
							else if (string.IsNullOrWhiteSpace(text2))
							{
								result = Resources.ExtDataObjectsStrings.DOVehicleCaptionCaptionTEMPLATECleanVehicleFeeInclusiveTD + text + Resources.ExtDataObjectsStrings.DOVehicleCaptionCaptionNotDisplayed;
							}
							else
							{
								result = Resources.ExtDataObjectsStrings.DOVehicleCaptionCaptionTEMPLATECleanVehicleFeeInclusiveLI + text2 + Resources.ExtDataObjectsStrings.DOVehicleCaptionCaptionTEMPLATECleanVehicleFeeInclusiveTD + text + Resources.ExtDataObjectsStrings.DOVehicleCaptionCaptionTEMPLATECleanVehicleFeeInclusiveTplLI;
							}
						}
						else
						{
							result = Resources.ExtDataObjectsStrings.DOVehicleCaptionSkipped;
						}
						break;
					case Welvorio.Package.Core.DataObjects.CleanVehicleType.Rebate:
						if (this.HasCleanVehicleRebate)
						{
							string text3 = this.CleanVehicleAmount.ToString(Resources.ExtDataObjectsStrings.DOVehicleNFormat);
							string text4 = string.Empty;
							if (this.HasCleanVehicleRebateRange)
							{
								text4 = Resources.ExtDataObjectsStrings.DOVehicleCaptionText;
								// The first amount is formatted as stored while the range end goes
								// through Math.Abs. Example: -200 and -500 give the formatted
								// -200, the To resource, then 500.
								text3 = text3 + Resources.ExtDataObjectsStrings.DOVehicleCaptionTextTo + System.Math.Abs(this.CleanVehicleAmountMax).ToString(Resources.ExtDataObjectsStrings.DOVehicleNFormat);
							}
							else if (this.CleanVehicleInd.ToLower().Contains(Constants.CleanVehicleInd.RebateKeyword))
							{
								text4 = Resources.ExtDataObjectsStrings.DOVehicleCaptionText;
							}
							// Rebate captions always use the not-inclusive lead and the
							// rebate-includes resource, with no inclusive-flag variant.
							result = Resources.ExtDataObjectsStrings.LBLDOVehicleFeeNotInclusive + text4 + Resources.ExtDataObjectsStrings.DOVehicleCaptionRebateIncludes + text3;
						}
						else
						{
							result = Resources.ExtDataObjectsStrings.DOVehicleCaptionSkipped;
						}
						break;
				}
				return result;
			}
		}
		/// <summary>
		/// Shows a single figure: for a range the range end replaces the first amount (its
		/// magnitude for rebates), so only the maximum appears. Types other than Fee and Rebate, or
		/// a failed Has... check, give empty text rather than the skipped resource.
		/// </summary>
		public string CleanVehicleCaptionShort
		{
			get
			{
				string result = string.Empty;
				switch (this.CleanVehicleType)
				{
					case Welvorio.Package.Core.DataObjects.CleanVehicleType.Fee:
						if (this.HasCleanVehicleFee)
						{
                            string text = this.CleanVehicleAmount.ToString(Resources.ExtDataObjectsStrings.DOVehicleShortNFormat);
                            string text2 = string.Empty;
							if (this.HasCleanVehicleFeeRange)
							{
								text2 = Resources.ExtDataObjectsStrings.DOVehicleShortClean;
                                text = this.CleanVehicleAmountMax.ToString(Resources.ExtDataObjectsStrings.DOVehicleShortNFormat);
							}
							else if (this.CleanVehicleInd.ToLower().Contains(Constants.CleanVehicleInd.RebateKeyword))
							{
								text2 = Resources.ExtDataObjectsStrings.DOVehicleShortClean;
							}
							result = text2 + Resources.ExtDataObjectsStrings.DOVehicleShortCostSpace + text;
						}
						break;
					case Welvorio.Package.Core.DataObjects.CleanVehicleType.Rebate:
						if (this.HasCleanVehicleRebate)
						{
							string text3 = this.CleanVehicleAmount.ToString(Resources.ExtDataObjectsStrings.DOVehicleShortNFormat);
							string text4 = string.Empty;
							if (this.HasCleanVehicleRebateRange)
							{
								text4 = Resources.ExtDataObjectsStrings.DOVehicleShortClean;
                                text3 = System.Math.Abs(this.CleanVehicleAmountMax).ToString(Resources.ExtDataObjectsStrings.DOVehicleShortNFormat);
							}
							else if (this.CleanVehicleInd.ToLower().Contains(Constants.CleanVehicleInd.RebateKeyword))
							{
								text4 = Resources.ExtDataObjectsStrings.DOVehicleShortClean;
							}
							result = text4 + Resources.ExtDataObjectsStrings.DOVehicleShortCreditSpace + text3;
						}
						break;
				}
				return result;
			}
		}
		public string CleanVehicleApplicableAmountCaption
		{
			get
			{
				string result = string.Empty;
				// Empty whenever the first amount is zero, even if a max is stored.
				if (this.CleanVehicleAmount != decimal.Zero)
				{
                    // Printed as a magnitude with any range end appended. Example: fee 100 to 300
                    // gives 100, the To resource, 300; rebate -200 to -500 gives 200, To, 500.
                    result = System.Math.Abs(this.CleanVehicleAmount).ToString(Resources.ExtDataObjectsStrings.DOVehicleNFormat);
                    if (this.HasCleanVehicleFeeRange)
					{
                        result = result + Resources.ExtDataObjectsStrings.DOVehicleTo + this.CleanVehicleAmountMax.ToString(Resources.ExtDataObjectsStrings.DOVehicleNFormat);
					}
					else if (this.HasCleanVehicleRebateRange)
					{
						result = result + Resources.ExtDataObjectsStrings.DOVehicleTo + System.Math.Abs(this.CleanVehicleAmountMax).ToString(Resources.ExtDataObjectsStrings.DOVehicleNFormat);
					}
				}
				return result;
			}
		}
		#endregion Public Properties
	}
}
