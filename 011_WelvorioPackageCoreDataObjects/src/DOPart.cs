/*
 * Represents a row of the Part table as a data object, with change-tracked mapped properties and
 * display and stock helpers computed from them. Each DatabaseField setter first asks
 * StopPersistence whether to skip the assignment. Otherwise it stores the value and calls
 * SetPersistenceStatusDirty, so writing a backing field directly bypasses change tracking. Related
 * objects such as Dealership, PrefSupplier and Category are plain references that are not mapped
 * and are not kept in step with their id fields here. QuantityOnHand relies on PartUsageHistory
 * being filled before it is read.
 */
using System;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	[Serializable]
	[DatabaseTable("Part")]
	public class DOPart : DOBaseCustom
	{
		#region Construction and Destruction
		public DOPart()
			: this(true) { }

		/// <summary>
		/// The init flag goes to the base constructor and then to Initialize. The parameterless
		/// constructor passes true.
		/// </summary>
		public DOPart(bool init)
			: base(init)
		{ 
			Initialize(init); 
		}	
		#endregion
		#region Constants
		/// <summary>
		/// Filter pattern whose {0} must be filled with the already formatted, comma-separated list
		/// of PartId values.
		/// </summary>
		public const string FilterIds = "PartId in ({0})";
		public const string OrderByName = "Name";
		/// <summary>
		/// Selects the part row or rows whose ModifiedDate equals the table's latest ModifiedDate,
		/// so a tie returns more than one row.
		/// </summary>
		public const string FilterLastModified = "ModifiedDate = (select max(ModifiedDate) from Part)";

		#endregion
		#region Properties
		/// <summary>
		/// Id maps onto PartId, so setting either one goes through the same change-tracked setter.
		/// </summary>
		public override Guid Id
		{
			get { return PartId; }
			set { PartId = value; }
		
		}

		public override string Caption
		{
			get
			{
				// A new, not yet persisted part shows the generic add caption instead of its own
				// text.
				if (PersistenceStatus == GarveRo.Core.DataObjects.ObjectPersistenceStatus.New)
					return Constants.Part_BOFEditEntityAddCaption;
				else
				{
					// Builds "Reference Name". Reference "R1" with Name "Bolt" gives "R1 Bolt", an
					// empty Reference gives "Bolt", and an empty Name gives just the Reference.
					// Both must be non-null, because their Length is read.
					string lCaption = Reference;
					if (Name.Length > 0)
					{
						if (lCaption.Length > 0)
							lCaption = lCaption + Constants.Generic_Space;
						lCaption = lCaption + Name;
					}
					return lCaption;
				}
			}
		}

		private Guid mPartId;
		[DatabaseField("PartId", IsGuid=true)]
		public Guid PartId
		{
			get { return mPartId; }
			set
			{
				// When StopPersistence returns true, the value stays unchanged and nothing is
				// marked dirty. The same guard, store and mark-dirty pattern repeats in every
				// mapped setter below.
				if (StopPersistence(mPartId , value))
					return;

				mPartId = value;
				SetPersistenceStatusDirty();
			}
		}

		private Guid mPrefSupplierId;
		[DatabaseField("PrefSupplierId")]
		public Guid PrefSupplierId
		{
			get { return mPrefSupplierId; }
			set 
			{
				if (StopPersistence(mPrefSupplierId , value ))
					return;

				mPrefSupplierId = value;
				SetPersistenceStatusDirty(); 
			}
		}

		private Guid mCategoryId;
		[DatabaseField("CategoryId")]
		public Guid CategoryId
		{
			get { return mCategoryId; }
			set 
			{
				if (StopPersistence(mCategoryId , value ))
					return;

				mCategoryId = value;
				SetPersistenceStatusDirty(); 
			}
		}

		private Guid mDealershipId;
		[DatabaseField("DealershipId")]
		public Guid DealershipId
		{
			get { return mDealershipId; }
			set 
			{
				if (StopPersistence(mDealershipId , value ))
					return;

				mDealershipId = value;
				SetPersistenceStatusDirty(); 
			}
		}

		private TaxStatusEnum mPurTaxStatusEnum;
		[DatabaseField("PurTaxStatusEnum")]
		public TaxStatusEnum PurTaxStatusEnum
		{
			get { return mPurTaxStatusEnum; }
			set
			{
				if (StopPersistence(mPurTaxStatusEnum , value ))
					return;

				mPurTaxStatusEnum = value;
				SetPersistenceStatusDirty(); 
			}
		}

		private decimal mPurAmount;
		[DatabaseField("PurAmount")]
		public decimal PurAmount
		{
			get { return mPurAmount; }
			set 
			{
				if (StopPersistence(mPurAmount , value ))
					return;

				mPurAmount = value;
				SetPersistenceStatusDirty(); 
			}
		}

		private TaxStatusEnum mSaleTaxStatusEnum;
		[DatabaseField("SaleTaxStatusEnum")]
		public TaxStatusEnum SaleTaxStatusEnum
		{
			get { return mSaleTaxStatusEnum; }
			set
			{
				if (StopPersistence(mSaleTaxStatusEnum , value ))
					return;

				mSaleTaxStatusEnum = value;
				SetPersistenceStatusDirty(); 
			}
		}

		private decimal mSaleAmount;
		[DatabaseField("SaleAmount")]
		public decimal SaleAmount
		{
			get { return mSaleAmount; }
			set 
			{
				if (StopPersistence(mSaleAmount , value ))
					return;

				mSaleAmount = value;
				SetPersistenceStatusDirty(); 
			}
		}

		private decimal mStockQty;
		[DatabaseField("StockQty")]      
		public decimal StockQty
		{
			get { return mStockQty; }
			set 
			{
				if (StopPersistence(mStockQty, value))
					return;

				mStockQty = value;
				SetPersistenceStatusDirty(); 
			}
		}

		private DateTime mStockDate;
		[DatabaseField("StockDate")]
		public DateTime StockDate
		{
			get { return mStockDate; }
			set
			{
				if (StopPersistence(mStockDate , value ))
					return;

				mStockDate = value;
				SetPersistenceStatusDirty(); 
			}
		}

		private int mGeneralFlags;
		/// <summary>
		/// GeneralFlags is a bit field. PartGeneralFlagsNonDiminishing reads and writes its bit
		/// value 1.
		/// </summary>
		[DatabaseField("GeneralFlags")]
		public int GeneralFlags
		{
			get { return mGeneralFlags; }
			set
			{
				if (StopPersistence(mGeneralFlags , value ))
					return;

				mGeneralFlags = value;
				SetPersistenceStatusDirty(); 
			}
		}

		private decimal mReorderQty;
		[DatabaseField("ReorderQty")]
		public decimal ReorderQty
		{
			get { return mReorderQty; }
			set 
			{
				if (StopPersistence(mReorderQty , value ))
					return;

				mReorderQty = value;
				SetPersistenceStatusDirty(); 
			}
		}

		private string mSupplierCode;
		[DatabaseField("SupplierCode")]
		public string SupplierCode
		{
			get { return mSupplierCode; }
			set 
			{
				if (StopPersistence(mSupplierCode, value))
					return;

				mSupplierCode = value;
				SetPersistenceStatusDirty(); 
			}
		}

		private string mLocation;
		[DatabaseField("Location")]
		public string Location
		{
			get { return mLocation; }
			set 
			{
				if (StopPersistence(mLocation, value))
					return;

				mLocation = value;
				SetPersistenceStatusDirty(); 
			}
		}

		/// <summary>
		/// Loaded object for DealershipId. It is not a database field, and assigning it neither
		/// changes DealershipId nor marks the part dirty.
		/// </summary>
		private DOContactBase mDealership;
		public DOContactBase Dealership
		{
			get { return mDealership; }
			set { mDealership = value; }
		}

		/// <summary>
		/// Returns an empty string instead of failing when no dealership object has been attached.
		/// </summary>
		public string DealershipCaption
		{
			get
			{
				if (Dealership == null)
					return String.Empty;
				return Dealership.Caption;
			}
		}

		private DOContactBase mPrefSupplier;
		public DOContactBase PrefSupplier
		{
			get { return mPrefSupplier; }
			set { mPrefSupplier = value; }
		}
		public string PrefSupplierCaption
		{
			get
			{
				if (PrefSupplier == null)
					return String.Empty;
				return PrefSupplier.Caption;
			}
		}

		/// <summary>
		/// Category lookup object for CategoryId. Like the other reference properties, it is filled
		/// separately and not change-tracked.
		/// </summary>
		private DOLookupExternal mCategory;
		public DOLookupExternal Category
		{
			get { return mCategory; }
			set { mCategory = value; }
		}

		/// <summary>
		/// Tax status objects for the purchase and sale sides. They pair with PurTaxStatusEnum and
		/// SaleTaxStatusEnum but are not synchronised with them here.
		/// </summary>
		private DOTaxStatus mPurTaxStatus;
		public DOTaxStatus PurTaxStatus
		{
			get { return mPurTaxStatus; }
			set { mPurTaxStatus = value; }
		}

		private DOTaxStatus mSaleTaxStatus;
		public DOTaxStatus SaleTaxStatus
		{
			get { return mSaleTaxStatus; }
			set { mSaleTaxStatus = value; }
		}

		public string CategoryCaption
		{
			get
			{
				if (Category == null)
					return String.Empty;
				return Category.Caption;
			}
		}

		/// <summary>
		/// For a non-diminishing part the stock date becomes GeneralConstants.MinimumDate;
		/// otherwise the stored StockDate is used.
		/// </summary>
		public DateTime StockDateEffective
		{
			get 
			{
				if (PartGeneralFlagsNonDiminishing)
					return GeneralConstants.MinimumDate;
				return StockDate;
			}
		}

		/// <summary>
		/// Same rule for display: non-diminishing parts show no stock date, and others use the
		/// current culture's short date format.
		/// </summary>
		public string StockDateCaption
		{
			get 
			{
				if (PartGeneralFlagsNonDiminishing)
					return string.Empty;
				return StockDate.ToShortDateString();
			}

		}

		/// <summary>
		/// Non-diminishing parts count as zero stock, and the caption properties below blank their
		/// values under the same flag.
		/// </summary>
		public decimal StockQtyEffective
		{
			get 
			{
				if (PartGeneralFlagsNonDiminishing)
					return decimal.Zero;
				return StockQty;
			}

		}
		public string StockQtyCaption
		{
			get 
			{
				if (PartGeneralFlagsNonDiminishing)
					return string.Empty;
				return StockQty.ToString(GeneralConstants.NumberFormatQuantitiesDecimals0);
			}
		}

		public string ReorderQtyCaption
		{
			get
			{
				if (PartGeneralFlagsNonDiminishing)
					return string.Empty;
				return ReorderQty.ToString(GeneralConstants.NumberFormatQuantitiesDecimals0);
			}
		}

		/// <summary>
		/// Picks between two caption constants, checked or unchecked, depending on the
		/// non-diminishing flag.
		/// </summary>
		public string PartGeneralFlagsNonDiminishingCaption
		{
			get 
			{
				if (PartGeneralFlagsNonDiminishing)
					return Constants.Parts_General_PartNonDiminishingGreenChecked;
				return Constants.Parts_General_PartNonDiminishingGreenUnchecked;
			}
		}

		/// <summary>
		/// Created on first read, so callers always get a collection and can add stocktakes without
		/// a null check.
		/// </summary>
		private DOBaseCollection mPartStocktakes;
		public DOBaseCollection PartStocktakes
		{
			get 
			{
				if (mPartStocktakes == null)
					mPartStocktakes = new DOBaseCollection();
				return mPartStocktakes;
			}
		}

		/// <summary>
		/// Created on first read like PartStocktakes. QuantityOnHand iterates it, and an empty
		/// history leaves the result equal to StockQty.
		/// </summary>
		private DOBaseCollection mPartUsageHistory;
		public DOBaseCollection PartUsageHistory
		{
			get
			{
				if (mPartUsageHistory == null)
					mPartUsageHistory = new DOBaseCollection();
				return mPartUsageHistory;
			}
		}

		public decimal QuantityOnHand
		{
			get
			{
                // Starts from the stocktake quantity and adds the UsageQty of each usage of type
                // AccPurchaseInvoice, AccSaleInvoice, VehicleExpense or SaleProduct dated on or
                // after StockDate. PartStocktake usages and older entries are ignored. UsageQty is
                // added as stored, so its sign sets the direction: StockQty 10 with usages +5 and
                // -2 on or after StockDate gives 13.
                decimal qoh = StockQty;
                    
				// Every item in PartUsageHistory must be a DOPartUsage, since the foreach casts
				// each element to that type.
				foreach (DOPartUsage partUsage in PartUsageHistory)
					if (((partUsage.UsageEntityType == EntityType.AccPurchaseInvoice) || (partUsage.UsageEntityType == EntityType.AccSaleInvoice) || (partUsage.UsageEntityType == EntityType.VehicleExpense) || (partUsage.UsageEntityType == EntityType.SaleProduct)) && (partUsage.UsageDate >= StockDate))
						qoh += partUsage.UsageQty;

				return qoh;
			}
		}

		private string mGroupById;
		/// <summary>
		/// For display purpose only, field from database query
		/// </summary>
		public string GroupById
		{
			get { return mGroupById; }
			set { mGroupById = value; }
		}

		private string mGroupByCaption;
		/// <summary>
		/// For display purpose only, field from database query
		/// </summary>
		public string GroupByCaption
		{
			get { return mGroupByCaption; }
			set { mGroupByCaption = value; }
		}

		/// <summary>
		/// Writes go through the GeneralFlags setter, so changing the flag is change-tracked and
		/// leaves the other bits untouched.
		/// </summary>
		public bool PartGeneralFlagsNonDiminishing
		{
			get { return BitTest(GeneralFlags, (int)VehicleGeneralFlags.NonDiminishing); }
			set { GeneralFlags = BitSet(GeneralFlags, (int)VehicleGeneralFlags.NonDiminishing, value); }
		}
		/// <summary>
		/// True only when every bit in flags is also set in value. Value 6 (binary 110) with flags
		/// 1 returns false.
		/// </summary>
		private bool BitTest(int value, int flags)
		{
			return (value & flags) == flags;
		}

		/// <summary>
		/// Sets or clears the given bits. Value 6 with flags 1 becomes 7 when setFlags is true, and
		/// stays 6 when the bit is cleared.
		/// </summary>
		private int BitSet(int value, int flags, bool setFlags)
		{
			if (setFlags)
				return value | flags;
			return value & ~flags;
		}
		/// <summary>
		/// Bit values stored in GeneralFlags; only NonDiminishing (1) is defined.
		/// </summary>
		private enum VehicleGeneralFlags
		{
			NonDiminishing = 1,
		}
		#endregion
	}
}
