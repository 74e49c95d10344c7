namespace Welvorio.Package.Core.DataObjects;

using System;
using System.Collections;

using el;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;

/// <summary>
/// Compares export items by party, date, reference, group,
/// tax status group and description.
/// </summary>
public class AccExportItemPartyDateComparer : IComparer
{
	/// <summary>
	/// Orders by party caption, then date, reference, group, tax status group and description; each
	/// key is consulted only when all earlier keys tie.
	/// </summary>
	public int Compare(object object1, object object2)
	{
		DOAccExportItem item1 = object1 as DOAccExportItem;
		DOAccExportItem item2 = object2 as DOAccExportItem;

		// Anything that is not a DOAccExportItem, including null, compares equal to everything, so
		// mixed lists keep no defined order for those entries.
		if (item1 != null && item2 != null)
		{
			int result = 0;
			// The caption is used only when both parties are loaded; otherwise the raw PartyId
			// GUIDs are compared, so sort order depends on which navigation properties were
			// filled.
			if (item1.Party != null && item2.Party != null)
			{
				result = item1.Party.Caption.CompareTo(item2.Party.Caption);
			}
			else
			{
				result = item1.PartyId.CompareTo(item2.PartyId);
			}
			if (result == 0)
			{
				result = item1.ItemDate.CompareTo(item2.ItemDate);
			}
			if (result == 0)
			{
				// Reference and Description are compared with string.CompareTo, which is
				// culture-sensitive and would throw if item1's value were null.
				result = item1.Reference.CompareTo(item2.Reference);
			}
			if (result == 0)
			{
				result = item1.GroupId.CompareTo(item2.GroupId);
			}
			if (result == 0)
			{
				// Groups inclusive and exclusive statuses, so overridden and plain variants sort
				// together.
				result = item1.ItemTaxStatusGroupEnum.CompareTo(item2.ItemTaxStatusGroupEnum);
			}
			if (result == 0)
			{
				result = item1.Description.CompareTo(item2.Description);
			}
			return result;
		}
		return 0;
	}
}

/// <summary>
/// This object represents a database data object named
/// "AccExportItem" in the package Core.
/// </summary>
[Serializable]
[DatabaseTable("AccExportItem")]
public class DOAccExportItem : DOBaseCustom, IDOHasOrigin
{

#region Public Constructors

	/// <summary>
	/// Initializes a data object of class DOAccExportItem.
	/// </summary>
	public DOAccExportItem()
	: this(true)
	{
	}

	/// <summary>
	/// Initializes a data object of class DOAccExportItem.
	/// </summary>
	/// <param name="init">Define attributes of this object to their initial values.</param>
	public DOAccExportItem(bool init)
	: base(init)
	{
		Initialize(init);
	}
#endregion

#region Public Properties

	public override Guid Id
	{
		// Id maps onto AccExportItemId so generic persistence code can key this item.
		get { return AccExportItemId; }
		set { AccExportItemId = value; }
	}

	/// <summary>
	/// Gets or sets the persistent value of the AccExportItemId
	/// property.
	/// </summary>
	[DatabaseField("AccExportItemId", IsGuid = true)]
	public Guid AccExportItemId
	{
		get
		{
			return mAccExportItemId;
		}

		set
		{
			if (StopPersistence(mAccExportItemId, value))
				return;
			mAccExportItemId = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the ItemType
	/// property.
	/// </summary>
	[DatabaseField("ItemType")]
	public AccExportItemType ItemType
	{
		get
		{
			return mItemType;
		}

		set
		{
			if (StopPersistence(mItemType, value))
				return;
			mItemType = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the ItemDirection
	/// property.
	/// </summary>
	[DatabaseField("ItemDirection")]
	public AccExportItemDirection ItemDirection
	{
		get
		{
			return mItemDirection;
		}

		set
		{
			if (StopPersistence(mItemDirection, value))
				return;
			mItemDirection = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the Category
	/// property.
	/// </summary>
	[DatabaseField("Category")]
	public AccExportCategory Category
	{
		get
		{
			return mCategory;
		}

		set
		{
			if (StopPersistence(mCategory, value))
				return;
			mCategory = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the OriginType
	/// property.
	/// </summary>
	[DatabaseField("OriginType")]
	public DataObjectType OriginType
	{
		get
		{
			return mOriginType;
		}

		set
		{
			if (StopPersistence(mOriginType, value))
				return;
			mOriginType = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the OriginId
	/// property.
	/// </summary>
	[DatabaseField("OriginId")]
	public Guid OriginId
	{
		get
		{
			return mOriginId;
		}

		set
		{
			if (StopPersistence(mOriginId, value))
				return;
			mOriginId = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the ItemDate
	/// property.
	/// </summary>
	[DatabaseField("ItemDate")]
	public DateTime ItemDate
	{
		get
		{
			return mItemDate;
		}

		set
		{
			if (StopPersistence(mItemDate, value))
				return;
			mItemDate = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the ItemTaxStatusEnum
	/// property.
	/// </summary>
	[DatabaseField("ItemTaxStatusEnum")]
	public TaxStatusEnum ItemTaxStatusEnum
	{
		get
		{
			return mItemTaxStatusEnum;
		}

		set
		{
			if (StopPersistence(mItemTaxStatusEnum, value))
				return;
			mItemTaxStatusEnum = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the ItemTaxRate
	/// property.
	/// </summary>
	[DatabaseField("ItemTaxRate")]
	public decimal ItemTaxRate
	{
		get
		{
			return mItemTaxRate;
		}

		set
		{
			if (StopPersistence(mItemTaxRate, value))
				return;
			mItemTaxRate = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the ItemAmount
	/// property.
	/// </summary>
	[DatabaseField("ItemAmount")]
	public decimal ItemAmount
	{
		get
		{
			return mItemAmount;
		}

		set
		{
			if (StopPersistence(mItemAmount, value))
				return;
			mItemAmount = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the ItemTaxAmount
	/// property.
	/// </summary>
	[DatabaseField("ItemTaxAmount")]
	public decimal ItemTaxAmount
	{
		get
		{
			return mItemTaxAmount;
		}

		set
		{
			if (StopPersistence(mItemTaxAmount, value))
				return;
			mItemTaxAmount = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the PartyId
	/// property.
	/// </summary>
	[DatabaseField("PartyId")]
	public Guid PartyId
	{
		get
		{
			return mPartyId;
		}

		set
		{
			if (StopPersistence(mPartyId, value))
				return;
			mPartyId = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the PartyName
	/// property.
	/// </summary>
	[DatabaseField("PartyName")]
	public string PartyName
	{
		get
		{
			return mPartyName;
		}

		set
		{
			if (StopPersistence(mPartyName, value))
				return;
			mPartyName = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the PartyReference
	/// property.
	/// </summary>
	[DatabaseField("PartyReference")]
	public string PartyReference
	{
		get
		{
			return mPartyReference;
		}

		set
		{
			if (StopPersistence(mPartyReference, value))
				return;
			mPartyReference = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the DealershipId
	/// property.
	/// </summary>
	[DatabaseField("DealershipId")]
	public Guid DealershipId
	{
		get
		{
			return mDealershipId;
		}

		set
		{
			if (StopPersistence(mDealershipId, value))
				return;
			mDealershipId = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the VehicleId
	/// property.
	/// </summary>
	[DatabaseField("VehicleId")]
	public Guid VehicleId
	{
		get
		{
			return mVehicleId;
		}

		set
		{
			if (StopPersistence(mVehicleId, value))
				return;
			mVehicleId = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the SaleId
	/// property.
	/// </summary>
	[DatabaseField("SaleId")]
	public Guid SaleId
	{
		get
		{
			return mSaleId;
		}

		set
		{
			if (StopPersistence(mSaleId, value))
				return;
			mSaleId = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the DueDate
	/// property.
	/// </summary>
	[DatabaseField("DueDate")]
	public DateTime DueDate
	{
		get
		{
			return mDueDate;
		}

		set
		{
			if (StopPersistence(mDueDate, value))
				return;
			mDueDate = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the AccountName
	/// property.
	/// </summary>
	[DatabaseField("AccountName")]
	public string AccountName
	{
		get
		{
			return mAccountName;
		}

		set
		{
			if (StopPersistence(mAccountName, value))
				return;
			mAccountName = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the GroupId
	/// property.
	/// </summary>
	[DatabaseField("GroupId")]
	public Guid GroupId
	{
		get
		{
			return mGroupId;
		}

		set
		{
			if (StopPersistence(mGroupId, value))
				return;
			mGroupId = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the BatchId
	/// property.
	/// </summary>
	[DatabaseField("BatchId")]
	public Guid BatchId
	{
		get
		{
			return mBatchId;
		}

		set
		{
			if (StopPersistence(mBatchId, value))
				return;
			mBatchId = value;
			SetPersistenceStatusDirty();
		}
	}

#region Navigation Properties

	/// <summary>
	/// Gets or sets the Party property.
	/// </summary>
	public DOContactBase Party { get; set; }

	/// <summary>
	/// Gets or sets the Dealership property.
	/// </summary>
	public DOContactBase Dealership { get; set; }


	/// <summary>
	/// Gets the DealershipReference property.
	/// </summary>
	public string DealershipReference
	{
		get
		{
			// Returns an empty string while Dealership is not loaded, so the audit text never
			// fails on it.
			if (Dealership == null)
			{
				return string.Empty;
			}
			return Dealership.Reference;
		}
	}

	/// <summary>
	/// Gets or sets the ItemTaxStatus property.
	/// </summary>
	public DOTaxStatus ItemTaxStatus { get; set; }

	/// <summary>
	/// Gets the ItemTaxStatusName property.
	/// </summary>
	public string ItemTaxStatusName
	{
		get
		{
			// Returns an empty string while ItemTaxStatus is not loaded.
			if (ItemTaxStatus == null)
			{
				return string.Empty;
			}
			return ItemTaxStatus.Name;
		}
	}


	/// <summary>
	/// Gets or sets the Vehicle property.
	/// </summary>
	public DOVehicle Vehicle { get; set; }

	/// <summary>
	/// Gets or sets the Sale property.
	/// </summary>
	public DOSale Sale { get; set; }

#endregion

	/// <summary>
	/// Gets the ItemTypeCaption property.
	/// </summary>
	public string ItemTypeCaption
	{
		get
		{
			// Only purchase and sale invoice types have a caption; every other type yields an
			// empty string.
			if (ItemType == AccExportItemType.PurchaseInvoice)
			{
				return ez.bf();
			}
			else if (ItemType == AccExportItemType.SaleInvoice)
			{
				return ez.bG();
			}
			return string.Empty;
		}
	}

	/// <summary>
	/// Multi-line audit text with one labelled line per field, each ending in Environment.NewLine,
	/// including the last line.
	/// </summary>
	public string AccAudit
	{
		get
		{
			// The party reference is wrapped and appended only when it is non-empty;
			// PartyReference must not be null here or reading Length throws. The three amounts
			// share one format string.
			return string.Empty
				+ ez.cu() + ItemDate.ToShortDateString() + Environment.NewLine
				+ ez.cV() + ItemTypeCaption + Environment.NewLine
				+ ez.cv() + Reference + Environment.NewLine
				+ ez.cW() + Description + Environment.NewLine
				+ ez.cw() + PartyName + (PartyReference.Length > 0 ? ez.o() + PartyReference + ez.P() : string.Empty) + Environment.NewLine
				+ ez.cX() + DealershipReference + Environment.NewLine
				+ ez.cx() + AccountName + Environment.NewLine
				+ ez.cY() + ItemAmount.ToString(ez.ae()) + Environment.NewLine
				+ ez.cy() + ItemTaxStatusEnum.ToString() + Environment.NewLine
				+ ez.cZ() + ItemTaxAmount.ToString(ez.ae()) + Environment.NewLine
				+ ez.cz() + ItemTaxRate.ToString(ez.ae()) + Environment.NewLine;
		}
	}

	/// <summary>
	/// Gets the TaxStatusGroupEnum property.
	/// </summary>
	public TaxStatusGroupEnum ItemTaxStatusGroupEnum
	{
		get
		{
			// Inclusive group
			switch (ItemTaxStatusEnum)
			{
				// Override statuses fall into the same group as their plain counterparts, and any
				// status not listed here goes to Other.
				case TaxStatusEnum.Inclusive:
				case TaxStatusEnum.OverrideInclusive:
					return TaxStatusGroupEnum.Inclusive;

				case TaxStatusEnum.Exclusive:
				case TaxStatusEnum.OverrideExclusive:
					return TaxStatusGroupEnum.Exclusive;

				default:
					return TaxStatusGroupEnum.Other;
			}
		}
	}

	/// <summary>
	/// Gets or sets the OriginEntity.
	/// </summary>
	public DOBase OriginEntity { get; set; }

#endregion

#region Constants

	/// <summary>
	/// Constant for the FilterUniqueBatch filter.
	/// </summary>
	public const string FilterUniqueBatch = "AccExportItemId in (select min(cast(AccExportItemId as nvarchar(128))) from AccExportItem where Active = 1 group by BatchId) order by CreatedDate desc";

	/// <summary>
	/// Constant for the FilterBatch filter.
	/// </summary>
	public const string FilterBatch = "BatchId = {0}";

	/// <summary>
	/// Constant for the FilterVehicle filter.
	/// </summary>
	public const string FilterVehicle = "VehicleId = {0} and Active = 1";

	/// <summary>
	/// Constant for the FilterSale filter.
	/// </summary>
	public const string FilterSale = "SaleId = {0} and Active = 1";

	/// <summary>
	/// Constant for the FilterCategoryOriginIds filter.
	/// </summary>
	public const string FilterCategoryOriginIds = "Category > 0 and OriginId in ({0})";

	/// <summary>
	/// Constant for the FilterCategoryOriginId filter.
	/// </summary>
	public const string FilterCategoryOriginId = "Category > 0 and SaleId = {0}";

#endregion

#region Private Variables

	private Guid mAccExportItemId;
	
	private AccExportItemType mItemType;
	
	private AccExportItemDirection mItemDirection;
	
	private AccExportCategory mCategory;
	
	private DataObjectType mOriginType;
	
	private Guid mOriginId;
	
	private DateTime mItemDate;
	
	private TaxStatusEnum mItemTaxStatusEnum;
	
	private decimal mItemTaxRate;
	
	private decimal mItemAmount;
	
	private decimal mItemTaxAmount;
	
	private Guid mPartyId;
	
	private string mPartyName;
	
	private string mPartyReference;
	
	private Guid mDealershipId;
	
	private Guid mVehicleId;
	
	private Guid mSaleId;
	
	private DateTime mDueDate;
	
	private string mAccountName;
	
	private Guid mGroupId;
	
	private Guid mBatchId;

#endregion
}
