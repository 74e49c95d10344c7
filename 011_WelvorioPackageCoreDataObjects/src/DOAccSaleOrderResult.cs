namespace Welvorio.Package.Core.DataObjects;

using System;

using ae = el.ez;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;

/// <summary>
/// This object represents a database data object named
/// "DOAccSaleOrderResult" in the package Core.
/// </summary>
[Serializable]
[DatabaseTable("")]
public class DOAccSaleOrderResult : DOBaseCustom
{

#region Public Constructors

	/// <summary>
	/// Initializes a data object of class DOAccSaleOrderResult.
	/// </summary>
	public DOAccSaleOrderResult()
	: this(true)
	{
	}

	/// <summary>
	/// Initializes a data object of class DOAccSaleOrderResult.
	/// </summary>
	/// <param name="init">Define attributes of this object to their initial values.</param>
	public DOAccSaleOrderResult(bool init)
	: base(init)
	{
		// Initialize runs here as well as in the base constructor chain, so fields declared in
		// this class get their initial values when init is true.
		Initialize(init);
	}
#endregion

#region Public Properties

	/// <summary>
	/// Highlight colour for the row: only sold vehicles get a colour, and the colour differs by
	/// whether the sale itself is also in the sold state.
	/// </summary>
	public override string DisplayColor
	{
		get
		{
			// Both lookups may be unloaded; a null VehicleStatus means no highlight rather than an
			// exception.
			if (VehicleStatus != null
				&& VehicleStatus.Member == VehicleStatusSold)
			{
				// A sold vehicle whose sale is missing or not yet sold falls through to the second
				// colour.
				if (SaleStatus != null
					&& SaleStatus.Member == SaleStatusSold)
				{
					return ae.aw();
				}
				return ae.aX();
			}
			// Null means the list keeps its default colour for any vehicle that is not sold.
			return null;
		}
	}
	/// <summary>
	/// Gets or sets the AccSaleOrderId.
	/// </summary>
	public override Guid Id
	{
		// Id maps onto AccSaleOrderId so the base persistence code can key this object
		// generically.
		get { return AccSaleOrderId; }
		set { AccSaleOrderId = value; }
	}


	/// <summary>
	/// Gets or sets the persistent value of the AccSaleOrderId
	/// property.
	/// </summary>
	[DatabaseField("AccSaleOrderId", IsGuid = true)]
	public Guid AccSaleOrderId
	{
		get
		{
			return mAccSaleOrderId;
		}

		set
		{
			// StopPersistence guards every setter; when it returns true the value is left
			// unchanged and the object is not marked dirty.
			if (StopPersistence(mAccSaleOrderId, value))
				return;
			mAccSaleOrderId = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the OrderNo
	/// property.
	/// </summary>
	[DatabaseField("OrderNo")]
	public int OrderNo
	{
		get
		{
			return mOrderNo;
		}

		set
		{
			if (StopPersistence(mOrderNo, value))
				return;
			mOrderNo = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the OrderDate
	/// property.
	/// </summary>
	[DatabaseField("OrderDate")]
	public DateTime OrderDate
	{
		get
		{
			return mOrderDate;
		}

		set
		{
			if (StopPersistence(mOrderDate, value))
				return;
			mOrderDate = value;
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
	/// Gets or sets the persistent value of the CompanyId
	/// property.
	/// </summary>
	[DatabaseField("CompanyId")]
	public Guid CompanyId
	{
		get
		{
			return mCompanyId;
		}

		set
		{
			if (StopPersistence(mCompanyId, value))
				return;
			mCompanyId = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the SalesPersonId
	/// property.
	/// </summary>
	[DatabaseField("SalesPersonId")]
	public Guid SalesPersonId
	{
		get
		{
			return mSalesPersonId;
		}

		set
		{
			if (StopPersistence(mSalesPersonId, value))
				return;
			mSalesPersonId = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the CustomerId
	/// property.
	/// </summary>
	[DatabaseField("CustomerId")]
	public Guid CustomerId
	{
		get
		{
			return mCustomerId;
		}

		set
		{
			if (StopPersistence(mCustomerId, value))
				return;
			mCustomerId = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the CustomerName
	/// property.
	/// </summary>
	[DatabaseField("CustomerName")]
	public string CustomerName
	{
		get
		{
			return mCustomerName;
		}

		set
		{
			if (StopPersistence(mCustomerName, value))
				return;
			mCustomerName = value;
			SetPersistenceStatusDirty();
		}
	}


	/// <summary>
	/// Gets or sets the persistent value of the VehicleName
	/// property.
	/// </summary>
	[DatabaseField("VehicleName")]
	public string VehicleName
	{
		get
		{
			return mVehicleName;
		}

		set
		{
			if (StopPersistence(mVehicleName, value))
				return;
			mVehicleName = value;
			SetPersistenceStatusDirty();
		}
	}


	/// <summary>
	/// Gets or sets the persistent value of the VehicleStatusId
	/// property.
	/// </summary>
	[DatabaseField("VehicleStatusId")]
	public Guid VehicleStatusId
	{
		get
		{
			return mVehicleStatusId;
		}

		set
		{
			if (StopPersistence(mVehicleStatusId, value))
				return;
			mVehicleStatusId = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the VehicleStatusSupId
	/// property.
	/// </summary>
	[DatabaseField("VehicleStatusSupId")]
	public Guid VehicleStatusSupId
	{
		get
		{
			return mVehicleStatusSupId;
		}

		set
		{
			if (StopPersistence(mVehicleStatusSupId, value))
				return;
			mVehicleStatusSupId = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the VehicleActive
	/// property.
	/// </summary>
	[DatabaseField("VehicleActive")]
	public virtual bool VehicleActive
	{
		get
		{
			// The backing field is protected and the property virtual, so derived result types can
			// supply their own active flag.
			return _vehicleActive;
		}

		set
		{
			if (StopPersistence(_vehicleActive, value))
				return;
			_vehicleActive = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the SaleStatusEnum
	/// property.
	/// </summary>
	[DatabaseField("SaleStatusEnum")]
	public SaleStatus SaleStatusEnum
	{
		get
		{
			return mSaleStatusEnum;
		}

		set
		{
			if (StopPersistence(mSaleStatusEnum, value))
				return;
			mSaleStatusEnum = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the ItemTotalExclAmount
	/// property.
	/// </summary>
	[DatabaseField("ItemTotalExclAmount")]
	public decimal ItemTotalExclAmount
	{
		get
		{
			return mItemTotalExclAmount;
		}

		set
		{
			if (StopPersistence(mItemTotalExclAmount, value))
				return;
			mItemTotalExclAmount = value;
			SetPersistenceStatusDirty();
		}
	}

	/// <summary>
	/// Gets or sets the persistent value of the ItemTotalTaxAmount
	/// property.
	/// </summary>
	[DatabaseField("ItemTotalTaxAmount")]
	public decimal ItemTotalTaxAmount
	{
		get
		{
			return mItemTotalTaxAmount;
		}

		set
		{
			if (StopPersistence(mItemTotalTaxAmount, value))
				return;
			mItemTotalTaxAmount = value;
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
	/// Gets the ItemTotalInclAmount calculated property
	/// </summary>
	public virtual decimal ItemTotalInclAmount
	{
		get
		{
			// Derived on each read and never stored; for example 1000.00 excluding plus 150.00 tax
			// gives 1150.00.
			return (ItemTotalExclAmount + ItemTotalTaxAmount);
		}
	}

	/// <summary>
	/// Gets or sets the VehicleStatus property.
	/// </summary>
	public DOLookupInternal VehicleStatus { get; set; }

	/// <summary>
	/// Gets or sets the VehicleStatusSup property.
	/// </summary>
	public DOContactBase VehicleStatusSup { get; set; }

	/// <summary>
	/// Gets or sets the SaleStatus property.
	/// </summary>
	public DOLookupInternal SaleStatus { get; set; }

	/// <summary>
	/// Gets the VehicleStatusCaption property.
	/// </summary>
	public string VehicleStatusCaption
	{
		get
		{
			// An inactive vehicle always shows the fixed caption, whatever its status lookups
			// hold.
			if (!VehicleActive)
			{
				return ae.D();
			}
			if (VehicleStatus != null)
			{
				string result = VehicleStatus.Caption;
				// A sold vehicle appends the sale status caption, and a booked vehicle appends the
				// caption of VehicleStatusSup; both use the same format string.
				if (VehicleStatus.Member == VehicleStatusSold && SaleStatus != null)
				{
					result += string.Format(ae.d(), SaleStatus.Caption);
				}
				else if (VehicleStatus.Member == VehicleStatusBooking && VehicleStatusSup != null)
				{
					result += string.Format(ae.d(), VehicleStatusSup.Caption);
				}
				return result;
			}
			// An active vehicle with no status loaded yields an empty caption rather than null.
			return string.Empty;
		}
	}

#endregion

#region Constants

	/// <summary>
	/// These compare against DOLookupInternal.Member, so they must match the stored lookup member
	/// values.
	/// </summary>
	private const short VehicleStatusBooking = 30;

	private const short VehicleStatusSold = 50;

	/// <summary>
	/// Compared with SaleStatus.Member, not with SaleStatusEnum.
	/// </summary>
	private const short SaleStatusSold = 2;

#endregion

#region Private Variables

	private Guid mAccSaleOrderId;
	
	private int mOrderNo;
	
	private DateTime mOrderDate;
	
	private DateTime mDueDate;
	
	private Guid mCompanyId;
	
	private Guid mSalesPersonId;
	
	private Guid mCustomerId;
	
	private string mCustomerName;
	
	private string mVehicleName;
	
	private Guid mVehicleStatusId;
	
	private Guid mVehicleStatusSupId;
	
	protected bool _vehicleActive;
	
	private SaleStatus mSaleStatusEnum;
	
	private decimal mItemTotalExclAmount;
	
	private decimal mItemTotalTaxAmount;
	
	private DataObjectType mOriginType;
	
	private Guid mOriginId;

#endregion
}
