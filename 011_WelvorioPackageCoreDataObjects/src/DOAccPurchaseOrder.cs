/*
 * Maps one row of the AccPurchaseOrder table onto a serializable data object built on
 * DOBaseCustom. Each column-backed property stores a value only when StopPersistence does not veto
 * the assignment, and then calls SetPersistenceStatusDirty. The filter constants are SQL condition
 * fragments whose placeholders must be filled, for example with string.Format, before use. Linked
 * objects such as the vehicle, supplier and category sit in plain fields beside their Guid keys.
 * This class never loads those objects from the keys, so they stay null until something assigns
 * them, and the caption helpers return an empty string in that case.
 */
using System;
using GarveRo.Core;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	[Serializable()]
	[DatabaseTable("AccPurchaseOrder")]
	public class DOAccPurchaseOrder : DOBaseCustom
	{
		/// <summary>
		/// Composite-format SQL conditions. FilterVehicles and FilterIds expect {0} to be an
		/// already formatted comma-separated list for the IN clause. FilterVehicles also appends an
		/// ORDER BY on OrderDate, so it has to end any condition it is combined with.
		/// </summary>
		public const string FilterVehicle = "VehicleId = {0}";
		public const string FilterVehicles = "VehicleId in ({0}) Order By OrderDate";
		public const string FilterSupplier = "SupplierId = {0}";
		public const string FilterInvoiceItemsPendingExport = "IsEstimate = 0 and (BaseAmount != 0 or BaseTaxAmount != 0) and ExpenseDate < {0} and not(ExpenseType = 2010 and VehicleId in (select VehicleId from SaleVehicle where SaleVehicleType = 1)) and VehicleExpId not in (select OriginId from AccExportItem)";
		public const string FilterRecurParentExp = "RecurParentExpId = {0}";
		public const string FilterIds = "AccPurchaseOrderId in ({0})";
		/// <summary>
		/// Backing fields for the mapped columns. Write them through the properties so that
		/// StopPersistence and the dirty flag run.
		/// </summary>
		private Guid _accPurchaseOrderId;
		private Guid _vehicleId;
		private int _orderNo;
		private Guid _supplierId;
		private DateTime _orderDate;
		private VehicleExpenseType _expenseType;
		private Guid _categoryId;
		private Guid _dealershipId;
		private Guid _partId;
		private decimal _partQty;
		private TaxStatusEnum _orderTaxStatusEnum;
		private decimal _orderTaxRate;
		private decimal _orderAmount;
		private decimal _orderTaxAmount;
		private PurchaseOrderStatus _orderStatus;
		private Guid _actionedBy;
		private DateTime _actionedDate;
		private bool _isClosed;
		private decimal _orderExclAmount;
		/// <summary>
		/// Navigation objects for the Guid keys above. They carry no DatabaseField attribute and
		/// are not kept in step with those keys here.
		/// </summary>
		private DOLookupExternal _category;
		private DOContactBase _dealership;
		private DOContactBase _supplier;
		private DOVehicle _vehicle;
		private DOContactBase _actionedByContact;

		/// <summary>
		/// The parameterless constructor forwards true, so default construction takes the
		/// initialising path of DOBaseCustom and Initialize.
		/// </summary>
		public DOAccPurchaseOrder() : this(true) { }

		public DOAccPurchaseOrder(bool init) : base(init)
		{
			Initialize(init);
		}

		/// <summary>
		/// Id is an alias of AccPurchaseOrderId. Setting it runs that property's guarded setter, so
		/// it marks the object dirty like any other change to the key.
		/// </summary>
		public override Guid Id
		{
			get { return AccPurchaseOrderId; }
			set { AccPurchaseOrderId = value; }
		}

		/// <summary>
		/// Fills the localised _OrderNoFormat resource with OrderNo. An order number of 42 replaces
		/// the format's {0} with 42.
		/// </summary>
		public override string Caption => string.Format(AppLocalizationHelper.Get("_OrderNoFormat"), OrderNo);

		/// <summary>
		/// Every mapped setter first asks StopPersistence whether to ignore the assignment. When it
		/// returns true, the field keeps its old value and nothing is marked dirty. Otherwise the
		/// value is stored and SetPersistenceStatusDirty is called.
		/// </summary>
		[DatabaseField("AccPurchaseOrderId", IsGuid = true)]
		public Guid AccPurchaseOrderId
		{
			get { return _accPurchaseOrderId; }
			set
			{
				if (StopPersistence(_accPurchaseOrderId, value)) return;
				_accPurchaseOrderId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("VehicleId")]
		public Guid VehicleId
		{
			get { return _vehicleId; }
			set
			{
				if (StopPersistence(_vehicleId, value)) return;
				_vehicleId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("OrderNo")]
		public int OrderNo
		{
			get { return _orderNo; }
			set
			{
				if (StopPersistence(_orderNo, value)) return;
				_orderNo = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SupplierId")]
		public Guid SupplierId
		{
			get { return _supplierId; }
			set
			{
				if (StopPersistence(_supplierId, value)) return;
				_supplierId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("OrderDate")]
		public DateTime OrderDate
		{
			get { return _orderDate; }
			set
			{
				if (StopPersistence(_orderDate, value)) return;
				_orderDate = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("ExpenseType")]
		public VehicleExpenseType ExpenseType
		{
			get { return _expenseType; }
			set
			{
				if (StopPersistence(_expenseType, value)) return;
				_expenseType = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CategoryId")]
		public Guid CategoryId
		{
			get { return _categoryId; }
			set
			{
				if (StopPersistence(_categoryId, value)) return;
				_categoryId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("DealershipId")]
		public Guid DealershipId
		{
			get { return _dealershipId; }
			set
			{
				if (StopPersistence(_dealershipId, value)) return;
				_dealershipId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("PartId")]
		public Guid PartId
		{
			get { return _partId; }
			set
			{
				if (StopPersistence(_partId, value)) return;
				_partId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("PartQty")]
		public decimal PartQty
		{
			get { return _partQty; }
			set
			{
				if (StopPersistence(_partQty, value)) return;
				_partQty = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("OrderTaxStatusEnum")]
		public TaxStatusEnum OrderTaxStatusEnum
		{
			get { return _orderTaxStatusEnum; }
			set
			{
				if (StopPersistence(_orderTaxStatusEnum, value)) return;
				_orderTaxStatusEnum = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("OrderTaxRate")]
		public decimal OrderTaxRate
		{
			get { return _orderTaxRate; }
			set
			{
				if (StopPersistence(_orderTaxRate, value)) return;
				_orderTaxRate = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("OrderAmount")]
		public decimal OrderAmount
		{
			get { return _orderAmount; }
			set
			{
				if (StopPersistence(_orderAmount, value)) return;
				_orderAmount = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("OrderTaxAmount")]
		public decimal OrderTaxAmount
		{
			get { return _orderTaxAmount; }
			set
			{
				if (StopPersistence(_orderTaxAmount, value)) return;
				_orderTaxAmount = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("OrderStatus")]
		public PurchaseOrderStatus OrderStatus
		{
			get { return _orderStatus; }
			set
			{
				if (StopPersistence(_orderStatus, value)) return;
				_orderStatus = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("ActionedBy")]
		public Guid ActionedBy
		{
			get { return _actionedBy; }
			set
			{
				if (StopPersistence(_actionedBy, value)) return;
				_actionedBy = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("ActionedDate")]
		public DateTime ActionedDate
		{
			get { return _actionedDate; }
			set
			{
				if (StopPersistence(_actionedDate, value)) return;
				_actionedDate = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("IsClosed")]
		public bool IsClosed
		{
			get { return _isClosed; }
			set
			{
				if (StopPersistence(_isClosed, value)) return;
				_isClosed = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// OrderExclAmount has no column mapping, and its setter bypasses StopPersistence and the
		/// dirty flag. Changing it alone therefore does not mark the object dirty. Derived types
		/// may override it.
		/// </summary>
		public virtual decimal OrderExclAmount
		{
			get { return _orderExclAmount; }
			set { _orderExclAmount = value; }
		}

		/// <summary>
		/// Adds the unmapped OrderExclAmount to the stored OrderTaxAmount, rather than OrderAmount.
		/// With 100 exclusive and 15 tax it returns 115. If OrderExclAmount was never set, it
		/// returns only the tax.
		/// </summary>
		public virtual decimal OrderInclAmount => OrderExclAmount + OrderTaxAmount;

		/// <summary>
		/// Enum ToString yields the member name, or the numeric value as text when the stored
		/// status matches no defined member.
		/// </summary>
		public string OrderStatusCaption => OrderStatus.ToString();

		public DOLookupExternal Category
		{
			get { return _category; }
			set { _category = value; }
		}

		/// <summary>
		/// An unassigned Category gives an empty string instead of a NullReferenceException.
		/// DealershipCaption and ActionedByContactCaption follow the same rule.
		/// </summary>
		public string CategoryCaption => Category == null ? string.Empty : Category.Caption;

		public DOContactBase Dealership
		{
			get { return _dealership; }
			set { _dealership = value; }
		}

		public string DealershipCaption => Dealership == null ? string.Empty : Dealership.Caption;

		public DOContactBase Supplier
		{
			get { return _supplier; }
			set { _supplier = value; }
		}

		public DOVehicle Vehicle
		{
			get { return _vehicle; }
			set { _vehicle = value; }
		}

		public DOContactBase ActionedByContact
		{
			get { return _actionedByContact; }
			set { _actionedByContact = value; }
		}

		public string ActionedByContactCaption => ActionedByContact == null ? string.Empty : ActionedByContact.Caption;
	}
}
