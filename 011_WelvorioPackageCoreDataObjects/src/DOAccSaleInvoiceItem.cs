namespace Welvorio.Package.Core.DataObjects;

using System;

using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;

/// <summary>
/// This object represents a database data object named
/// "DOAccSaleInvoiceItem" in the package Core.
/// </summary>
[Serializable]
[DatabaseTable("AccSaleInvoiceItem")]
public class DOAccSaleInvoiceItem : DOBaseCustom
{

#region Public Constructors

	/// <summary>
	/// Initializes a data object of class DOAccSaleInvoiceItem.
	/// </summary>
	public DOAccSaleInvoiceItem()
	: this(true)
	{
	}

	/// <summary>
	/// Initializes a data object of class DOAccSaleInvoiceItem.
	/// </summary>
	/// <param name="init">Define attributes of this object to their initial values.</param>
	public DOAccSaleInvoiceItem(bool init)
	: base(init)
	{
		// Initialize runs after the base constructor so this item's fields get initial values when
		// init is true.
		Initialize(init);
	}
#endregion

#region Public Properties

	public override Guid Id
	{
		// Id maps onto AccSaleInvoiceItemId so generic persistence code can key this item.
		get { return AccSaleInvoiceItemId; }
		set { AccSaleInvoiceItemId = value; }
	}

	/// <summary>
	/// Gets or sets the persistent value of the AccSaleInvoiceItemId
	/// property.
	/// </summary>
	[DatabaseField("AccSaleInvoiceItemId", IsGuid = true)]
	public Guid AccSaleInvoiceItemId
	{
		get
		{
			return mAccSaleInvoiceItemId;
		}

		set
		{
			if (StopPersistence(mAccSaleInvoiceItemId, value))
				return;
			mAccSaleInvoiceItemId = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the AccSaleInvoiceId
	/// property.
	/// </summary>
	[DatabaseField("AccSaleInvoiceId")]
	public Guid AccSaleInvoiceId
	{
		get
		{
			return mAccSaleInvoiceId;
		}

		set
		{
			if (StopPersistence(mAccSaleInvoiceId, value))
				return;
			mAccSaleInvoiceId = value;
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
	/// Gets or sets the persistent value of the PartId
	/// property.
	/// </summary>
	[DatabaseField("PartId")]
	public Guid PartId
	{
		get
		{
			return mPartId;
		}

		set
		{
			if (StopPersistence(mPartId, value))
				return;
			mPartId = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the UnitQty
	/// property.
	/// </summary>
	[DatabaseField("UnitQty")]
	public decimal UnitQty
	{
		get
		{
			return mUnitQty;
		}

		set
		{
			if (StopPersistence(mUnitQty, value))
				return;
			mUnitQty = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the UnitTaxStatusEnum
	/// property.
	/// </summary>
	[DatabaseField("UnitTaxStatusEnum")]
	public TaxStatusEnum UnitTaxStatusEnum
	{
		get
		{
			return mUnitTaxStatusEnum;
		}

		set
		{
			if (StopPersistence(mUnitTaxStatusEnum, value))
				return;
			mUnitTaxStatusEnum = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the UnitTaxRate
	/// property.
	/// </summary>
	[DatabaseField("UnitTaxRate")]
	public decimal UnitTaxRate
	{
		get
		{
			return mUnitTaxRate;
		}

		set
		{
			if (StopPersistence(mUnitTaxRate, value))
				return;
			mUnitTaxRate = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the UnitAmount
	/// property.
	/// </summary>
	[DatabaseField("UnitAmount")]
	public decimal UnitAmount
	{
		get
		{
			return mUnitAmount;
		}

		set
		{
			if (StopPersistence(mUnitAmount, value))
				return;
			mUnitAmount = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the UnitTaxAmount
	/// property.
	/// </summary>
	[DatabaseField("UnitTaxAmount")]
	public decimal UnitTaxAmount
	{
		get
		{
			return mUnitTaxAmount;
		}

		set
		{
			if (StopPersistence(mUnitTaxAmount, value))
				return;
			mUnitTaxAmount = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the Sequence
	/// property.
	/// </summary>
	[DatabaseField("Sequence")]
	public int Sequence
	{
		get
		{
			return mSequence;
		}

		set
		{
			if (StopPersistence(mSequence, value))
				return;
			mSequence = value;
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

#endregion

#region Constants

	/// <summary>
	/// Constant for the FilterSaleInvoice filter.
	/// </summary>
	public const string FilterSaleInvoice = "AccSaleInvoiceId = {0} order by Sequence";

	/// <summary>
	/// Constant for the FilterIds filter.
	/// </summary>
	public const string FilterIds = "AccSaleInvoiceItemId in ({0})";

	/// <summary>
	/// Constant for the FilterOriginIds filter.
	/// </summary>
	public const string FilterOriginIds = "OriginId in ({0})";

	/// <summary>
	/// Constant for the FilterInvoiceItemsPendingExport filter.
	/// </summary>
	public const string FilterInvoiceItemsPendingExport = "AccSaleInvoiceId in (select AccSaleInvoiceId from AccSaleInvoice where InvoiceDate < {0}) and AccSaleInvoiceItemId not in (select OriginId from AccExportItem)";

#endregion

	/// <summary>
	/// An item counts as empty only when it has no part, a blank description and a zero amount; a
	/// quantity or tax alone does not make it non-empty. Description is trimmed, so it must not be
	/// null here.
	/// </summary>
	public bool IsEmpty => PartId == Guid.Empty && Description.Trim().Length == 0 && UnitAmount == decimal.Zero;

#region Private Variables

	private Guid mAccSaleInvoiceItemId;
	
	private Guid mAccSaleInvoiceId;
	
	private Guid mVehicleId;
	
	private Guid mPartId;
	
	private decimal mUnitQty;
	
	private TaxStatusEnum mUnitTaxStatusEnum;
	
	private decimal mUnitTaxRate;
	
	private decimal mUnitAmount;
	
	private decimal mUnitTaxAmount;
	
	private int mSequence;
	
	private DataObjectType mOriginType;
	
	private Guid mOriginId;

#endregion
}
