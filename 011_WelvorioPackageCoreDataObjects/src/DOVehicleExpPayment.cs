/*
 * Holds one payment made against a vehicle expense, mapped to VehicleExpPayment table columns
 * through DatabaseField attributes, with the same guarded, dirty-marking setter on each column
 * property. PaymentAmount, ExchangeRate and BaseAmount are stored as separate columns, and nothing
 * here derives one from the others.
 */
using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	[Serializable]
	[DatabaseTable("VehicleExpPayment")]
	public sealed class DOVehicleExpPayment : DOBaseCustom
	{
		#region CONSTANTS

		/// <summary>
		/// Filter templates for string.Format: FilterVehicle and FilterVehicleExp take a single
		/// value, while FilterVehicleExpenses takes a comma-separated list placed inside the
		/// parentheses.
		/// </summary>
		public const string FilterVehicle = "VehicleId = {0}";
		public const string FilterVehicleExp = "VehicleExpId = {0}";
		public const string FilterVehicleExpenses = "VehicleExpId in ({0})";

		#endregion

		#region FIELDS

		private Guid     _vehicleExpPaymentId;
		private Guid     _vehicleExpId;
		private Guid     _vehicleId;
		private DateTime _paymentDate;
		private decimal  _paymentAmount;
		private decimal  _exchangeRate;
		private decimal  _baseAmount;

		#endregion

		#region CONSTRUCTORS

		/// <summary>
		/// Forwards to the main constructor with init set to true.
		/// </summary>
		public DOVehicleExpPayment() : this(true) {}

		public DOVehicleExpPayment(bool init) : base(init)
		{
			Initialize(init);
		}

		#endregion

		#region DATABASE FIELDS

		/// <summary>ID (Primary Key)</summary>
		[DatabaseField("VehicleExpPaymentId", IsGuid = true)]
		public Guid VehicleExpPaymentId
		{
			get => _vehicleExpPaymentId;
			set
			{
				// When StopPersistence returns true the setter returns early, so neither the field
				// nor the persistence status changes.
				if(StopPersistence(_vehicleExpPaymentId, value))
				{
					return;
				}

				_vehicleExpPaymentId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("VehicleExpId")]
		public Guid VehicleExpId
		{
			get => _vehicleExpId;
			set
			{
				if(StopPersistence(_vehicleExpId, value))
				{
					return;
				}

				_vehicleExpId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("VehicleId")]
		public Guid VehicleId
		{
			get => _vehicleId;
			set
			{
				if(StopPersistence(_vehicleId, value))
				{
					return;
				}

				_vehicleId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("PaymentDate")]
		public DateTime PaymentDate
		{
			get => _paymentDate;
			set
			{
				if(StopPersistence(_paymentDate, value))
				{
					return;
				}

				_paymentDate = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("PaymentAmount")]
		public decimal PaymentAmount
		{
			get => _paymentAmount;
			set
			{
				if(StopPersistence(_paymentAmount, value))
				{
					return;
				}

				_paymentAmount = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("ExchangeRate")]
		public decimal ExchangeRate
		{
			get => _exchangeRate;
			set
			{
				if(StopPersistence(_exchangeRate, value))
				{
					return;
				}

				_exchangeRate = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("BaseAmount")]
		public decimal BaseAmount
		{
			get => _baseAmount;
			set
			{
				if(StopPersistence(_baseAmount, value))
				{
					return;
				}

				_baseAmount = value;
				SetPersistenceStatusDirty();
			}
		}

		#endregion
		#region ADD ON PROPERTIES

		/// <summary>
		/// Holds the loaded related expense; assigning it does not update VehicleExpId and does not
		/// mark the object dirty.
		/// </summary>
		public DOVehicleExp VehicleExpense { get; set; }

		#endregion
		#region BASE

		public override Guid Id
		{
			get => VehicleExpPaymentId;
			set => VehicleExpPaymentId = value;
		}

		/// <summary>
		/// A new object gets its caption from Resx.NewObjectCaptionFormat, passed to string.Format
		/// with no arguments, while a saved one shows the inherited Reference.
		/// </summary>
		public override string Caption =>
			PersistenceStatus == ObjectPersistenceStatus.New ? string.Format(Resx.NewObjectCaptionFormat) : Reference;

		#endregion
	}
}
