using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// A vehicle involved in a sale transaction.
	/// </summary>
	[Serializable]
	[DatabaseTableAttribute("SaleVehicle")]
	public class DOSaleVehicle : DOBaseCustom
	{
		/// <summary>
		/// The id.
		/// </summary>
		private Guid _SaleVehicleId = Guid.Empty;

		/// <summary>
		/// The related Sale Id.
		/// </summary>
		private Guid _SaleId = Guid.Empty;

		/// <summary>
		/// The related Vehicle Id.
		/// </summary>
		private Guid _VehicleId = Guid.Empty;

		/// <summary>
		/// The vehicle's trade type in the sale.
		/// </summary>
		private SaleVehicleType _SaleVehicleType;

		/// <summary>
		/// The vehicles price tax status.
		/// </summary>
		private TaxStatusEnum _SalePriceTaxStatusEnum;

		/// <summary>
		/// The vehicles price tax rate.
		/// </summary>
		private decimal _SalePriceTaxRate;

		/// <summary>
		/// The vehicles price amount.
		/// </summary>
		private decimal _SalePriceAmount;

		/// <summary>
		/// The vehicles price tax amount.
		/// </summary>
		private decimal _SalePriceTaxAmount;

		/// <summary>
		/// The vehicles fee1 tax status.
		/// </summary>
		private TaxStatusEnum _Fee1TaxStatusEnum;

		/// <summary>
		/// The vehicles fee1 tax rate.
		/// </summary>
		private decimal _Fee1TaxRate;

		/// <summary>
		/// The vehicles fee1 amount.
		/// </summary>
		private decimal _Fee1Amount;

		/// <summary>
		/// The vehicles fee1 tax amount.
		/// </summary>
		private decimal _Fee1TaxAmount;

		/// <summary>
		/// The vehicles writeback tax status.
		/// </summary>
		private TaxStatusEnum _WritebackTaxStatusEnum;

		/// <summary>
		/// The vehicles writeback tax rate.
		/// </summary>
		private decimal _WritebackTaxRate;
		
		/// <summary>
		/// The vehicles writeback amount.
		/// </summary>
		private decimal _WritebackAmount;

		/// <summary>
		/// The vehicles writeback tax amount.
		/// </summary>
		private decimal _WritebackTaxAmount;

		/// <summary>
		/// Contains model description of the vehicle in its state at time of sale.
		/// </summary>
		private string _AltModel;

		/// <summary>
		/// Contains additional model description of the vehicle in its state at time of sale.
		/// </summary>
		private string _AltVariant;

		/// <summary>
		/// Determine if the sale vehicle will not be considered when creating correspondence for an AMPD.
		/// </summary>
		private bool _DisableAmpdCorrespond;

		/// <summary>
		/// A sale object for the sale vehicle.
		/// </summary>
		private DOSale _Sale;

		/// <summary>
		/// A vehicle object for the sale vehicle.
		/// </summary>
		private DOVehicle _Vehicle;

		/// <summary>
		/// If and how the vehicle should be removed through an over-write.
		/// </summary>
		private RemovedVehicleAction _RemovedVehicleAction;

		/// <summary>
		/// Filter texts take ids already formatted for SQL. Lists for an in clause must already be
		/// joined.
		/// </summary>
		public const string FilterIds = "SaleVehicleId in ({0})";
		public const string FilterSale = "SaleId = {0}";
		public const string FilterSaleIds = "SaleId in ({0})";
		/// <summary>
		/// Limits the match to vehicles whose sale has RecordType 0.
		/// FilterMultipleVehicleActivityType below applies no such limit.
		/// </summary>
		public const string FilterVehicleSaleType = "VehicleId = {0} and SaleVehicleType = {1} and SaleId in (select SaleId from Sale where RecordType = 0)";
		public const string FilterMultipleVehicleSaleType = "VehicleId in ({0}) and SaleVehicleType = {1} and SaleId in (select SaleId from Sale where RecordType = 0)";
		public const string FilterMultipleVehicleActivityType = "VehicleId in ({0}) and SaleVehicleType = {1}";
		/// <summary>
		/// {0} is the cut-off date. It applies to lines with a non-zero price or price tax, on
		/// sales with RecordType 0 and SaleStatusEnum 1. The date compared is AccDate, or SaleDate
		/// when AccDate holds '1900-01-01'. Sales that already have an AccExportItem row are left
		/// out.
		/// </summary>
		public const string FilterInvoiceItemsPendingExport = "(SalePriceAmount != 0 or SalePriceTaxAmount != 0) and SaleId in (select SaleId from Sale where RecordType = 0 and SaleStatusEnum = 1 and (case AccDate when '1900-01-01' then SaleDate else AccDate end) < {0} and SaleId not in (select SaleId from AccExportItem))";
		/// <summary>
		/// Takes the type first and the sale id list second, which is the reverse of the other
		/// filters' slot order.
		/// </summary>
		public const string FilterSaleTypeSaleIds = "SaleVehicleType = {0} and SaleId in ({1})";

		/// <summary>
		/// The base constructor.
		/// </summary>
		public DOSaleVehicle()
			: this(true)
		{
		}

		/// <summary>
		/// A Welvorio constructor.
		/// </summary>
		/// <param name="init">False if the system should init for a property to property copy.</param>
		public DOSaleVehicle(bool init)
			: base(init)
		{
			// Runs after the base constructor, so this object's own setup always follows the base
			// setup for the same init flag.
			this.Initialize(init);
		}

		/// <summary>
		/// The generic Id maps straight onto SaleVehicleId, so setting either one goes through the
		/// same persistence check.
		/// </summary>
		public override Guid Id
		{
			get
			{
				return this.SaleVehicleId;
			}
			set
			{
				this.SaleVehicleId = value;
			}
		}
		
		public override string Caption
		{
			get
			{
				// Empty until a Vehicle object is assigned. VehicleId alone does not produce a
				// caption.
				return this.Vehicle == null ? string.Empty : this.Vehicle.Caption;
			}
		}
		
		/// <summary>
		/// Owning Id.
		/// </summary>
		[DatabaseFieldAttribute("SaleVehicleId", IsGuid = true)]
		public Guid SaleVehicleId
		{
			get
			{
				return this._SaleVehicleId;
			}
			set
			{
				// When StopPersistence reports that nothing needs storing, the value is left as it
				// is and the record is not marked dirty.
				if (this.StopPersistence(this._SaleVehicleId, value))
				{
					return;
				}
				this._SaleVehicleId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// The related Sale Id.
		/// </summary>
		[DatabaseFieldAttribute("SaleId")]
		public Guid SaleId
		{
			get
			{
				return this._SaleId;
			}
			set
			{
				if (this.StopPersistence(this._SaleId, value))
				{
					return;
				}
				this._SaleId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// The related Vehicle Id.
		/// </summary>
		[DatabaseFieldAttribute("VehicleId")]
		public Guid VehicleId
		{
			get
			{
				return this._VehicleId;
			}
			set
			{
				if (this.StopPersistence(this._VehicleId, value))
				{
					return;
				}
				this._VehicleId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// The vehicle's trade type in the sale.
		/// </summary>
		[DatabaseFieldAttribute("SaleVehicleType")]
		public SaleVehicleType SaleVehicleType
		{
			get
			{
				return this._SaleVehicleType;
			}
			set
			{
				if (this.StopPersistence(this._SaleVehicleType, value))
				{
					return;
				}
				this._SaleVehicleType = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// The vehicles price tax status.
		/// </summary>
		[DatabaseFieldAttribute("SalePriceTaxStatusEnum")]
		public TaxStatusEnum SalePriceTaxStatusEnum
		{
			get
			{
				return this._SalePriceTaxStatusEnum;
			}
			set
			{
				if (this.StopPersistence(this._SalePriceTaxStatusEnum, value))
				{
					return;
				}
				this._SalePriceTaxStatusEnum = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// The vehicles price tax rate.
		/// </summary>
		[DatabaseFieldAttribute("SalePriceTaxRate")]
		public decimal SalePriceTaxRate
		{
			get
			{
				return this._SalePriceTaxRate;
			}
			set
			{
				if (this.StopPersistence(this._SalePriceTaxRate, value))
				{
					return;
				}
				// The rate and the tax amount are stored separately, and no setter here recomputes
				// one from the other. Changing a rate or an amount leaves its tax amount as it
				// was.
				this._SalePriceTaxRate = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// The vehicles price amount.
		/// </summary>
		[DatabaseFieldAttribute("SalePriceAmount")]
		public decimal SalePriceAmount
		{
			get
			{
				return this._SalePriceAmount;
			}
			set
			{
				if (this.StopPersistence(this._SalePriceAmount, value))
				{
					return;
				}
				this._SalePriceAmount = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// The vehicles price tax amount.
		/// </summary>
		[DatabaseFieldAttribute("SalePriceTaxAmount")]
		public decimal SalePriceTaxAmount
		{
			get
			{
				return this._SalePriceTaxAmount;
			}
			set
			{
				if (this.StopPersistence(this._SalePriceTaxAmount, value))
				{
					return;
				}
				this._SalePriceTaxAmount = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// The vehicles fee1 tax status.
		/// </summary>
		[DatabaseFieldAttribute("Fee1TaxStatusEnum")]
		public TaxStatusEnum Fee1TaxStatusEnum
		{
			get
			{
				return this._Fee1TaxStatusEnum;
			}
			set
			{
				if (this.StopPersistence(this._Fee1TaxStatusEnum, value))
				{
					return;
				}
				this._Fee1TaxStatusEnum = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// The vehicles fee1 tax rate.
		/// </summary>
		[DatabaseFieldAttribute("Fee1TaxRate")]
		public decimal Fee1TaxRate
		{
			get
			{
				return this._Fee1TaxRate;
			}
			set
			{
				if (this.StopPersistence(this._Fee1TaxRate, value))
				{
					return;
				}
				this._Fee1TaxRate = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// The vehicles fee1 amount.
		/// </summary>
		[DatabaseFieldAttribute("Fee1Amount")]
		public decimal Fee1Amount
		{
			get
			{
				return this._Fee1Amount;
			}
			set
			{
				if (this.StopPersistence(this._Fee1Amount, value))
				{
					return;
				}
				this._Fee1Amount = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// The vehicles fee1 tax amount.
		/// </summary>
		[DatabaseFieldAttribute("Fee1TaxAmount")]
		public decimal Fee1TaxAmount
		{
			get
			{
				return this._Fee1TaxAmount;
			}
			set
			{
				if (this.StopPersistence(this._Fee1TaxAmount, value))
				{
					return;
				}
				this._Fee1TaxAmount = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// The vehicles writeback tax status.
		/// </summary>
		[DatabaseFieldAttribute("WritebackTaxStatusEnum")]
		public TaxStatusEnum WritebackTaxStatusEnum
		{
			get
			{
				return this._WritebackTaxStatusEnum;
			}
			set
			{
				if (this.StopPersistence(this._WritebackTaxStatusEnum, value))
				{
					return;
				}
				this._WritebackTaxStatusEnum = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// The vehicles writeback tax rate.
		/// </summary>
		[DatabaseFieldAttribute("WritebackTaxRate")]
		public decimal WritebackTaxRate
		{
			get
			{
				return this._WritebackTaxRate;
			}
			set
			{
				if (this.StopPersistence(this._WritebackTaxRate, value))
				{
					return;
				}
				this._WritebackTaxRate = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// The vehicles writeback amount.
		/// </summary>
		[DatabaseFieldAttribute("WritebackAmount")]
		public decimal WritebackAmount
		{
			get
			{
				return this._WritebackAmount;
			}
			set
			{
				if (this.StopPersistence(this._WritebackAmount, value))
				{
					return;
				}
				this._WritebackAmount = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// The vehicles writeback tax amount.
		/// </summary>
		[DatabaseFieldAttribute("WritebackTaxAmount")]
		public decimal WritebackTaxAmount
		{
			get
			{
				return this._WritebackTaxAmount;
			}
			set
			{
				if (this.StopPersistence(this._WritebackTaxAmount, value))
				{
					return;
				}
				this._WritebackTaxAmount = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Contains model description of the vehicle in its state at time of sale.
		/// </summary>
		[DatabaseFieldAttribute("AltModel")]
		public string AltModel
		{
			get
			{
				return this._AltModel;
			}
			set
			{
				if (this.StopPersistence(this._AltModel, value))
				{
					return;
				}
				this._AltModel = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Contains additional model description of the vehicle in its state at time of sale.
		/// </summary>
		[DatabaseFieldAttribute("AltVariant")]
		public string AltVariant
		{
			get
			{
				return this._AltVariant;
			}
			set
			{
				if (this.StopPersistence(this._AltVariant, value))
				{
					return;
				}
				this._AltVariant = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Determine if the sale vehicle will not be considered when creating correspondence for an AMPD.
		/// </summary>
		[DatabaseFieldAttribute("DisableAmpdCorrespond")]
		public bool DisableAmpdCorrespond
		{
			get
			{
				return this._DisableAmpdCorrespond;
			}
			set
			{
				if (this.StopPersistence(this._DisableAmpdCorrespond, value))
				{
					return;
				}
				this._DisableAmpdCorrespond = value;
				this.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// The sale for this sale vehicle.
		/// </summary>
		public DOSale Sale
		{
			// Sale, Vehicle and RemovedVehicleAction carry no database field and do not mark the
			// record dirty, so changing them alone is not saved.
			get
			{
				return this._Sale;
			}
			set
			{
				this._Sale = value;
			}
		}

		/// <summary>
		/// The vehicle for this sale vehicle.
		/// </summary>
		public DOVehicle Vehicle
		{
			get
			{
				return this._Vehicle;
			}
			set
			{
				this._Vehicle = value;
			}
		}

		/// <summary>
		/// If and how the vehicle should be removed through an over-write.
		/// </summary>
		public RemovedVehicleAction RemovedVehicleAction
		{
			get
			{
				return this._RemovedVehicleAction;
			}
			set
			{
				this._RemovedVehicleAction = value;
			}
		}
	}
}
