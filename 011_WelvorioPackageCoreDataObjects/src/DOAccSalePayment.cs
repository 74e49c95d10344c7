/*
 * Maps one row of AccSalePayment, a payment linked to a sale invoice through AccSaleInvoiceId.
 * Every mapped setter uses the same StopPersistence guard and dirty flag. Two filter constants
 * give SQL conditions for loading payments by invoice, or by customer and date range. Invoice and
 * IsChildPayment are in-memory values with no column mapping.
 */
using System;
using GarveRo.Core;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	[Serializable()]
	[DatabaseTable("AccSalePayment")]
	public class DOAccSalePayment : DOBaseCustom
	{
		public const string FilterSaleInvoice = "AccSaleInvoiceId = {0}";
		/// <summary>
		/// Takes three placeholders: {0} is the customer key, {1} an inclusive start and {2} an
		/// exclusive end on PaymentDate. Both the payment and its invoice must have Active = 1. A
		/// range from the first of one month to the first of the next therefore takes each payment
		/// in that month exactly once.
		/// </summary>
		public const string FilterCustomerPaymentDate = "AccSaleInvoiceId in (select AccSaleInvoiceId from AccSaleInvoice where CustomerId = {0} and Active = 1) and PaymentDate >= {1} and PaymentDate < {2} and Active = 1";
		private Guid _accSalePaymentId;
		private Guid _accSaleInvoiceId;
		private DateTime _paymentDate;
		private decimal _paymentAmount;
		private Guid _transMethodId;
		private DOAccSaleInvoice _invoice;
		private bool _isChildPayment;

		public DOAccSalePayment() : this(true) { }

		public DOAccSalePayment(bool init) : base(init)
		{
			Initialize(init);
		}

		public override Guid Id
		{
			get { return AccSalePaymentId; }
			set { AccSalePaymentId = value; }
		}

		/// <summary>
		/// Both captions format the short date in the current culture together with the inherited
		/// Reference, each through its own localised format.
		/// </summary>
		public override string Caption => string.Format(AppLocalizationHelper.Get("_PaymentCaptionFormat"), PaymentDate.ToShortDateString(), Reference);

		public override string FormCaption => string.Format(AppLocalizationHelper.Get("_PaymentFormCaptionFormat"), PaymentDate.ToShortDateString(), Reference);

		[DatabaseField("AccSalePaymentId", IsGuid = true)]
		public Guid AccSalePaymentId
		{
			get { return _accSalePaymentId; }
			set
			{
				if (StopPersistence(_accSalePaymentId, value)) return;
				_accSalePaymentId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("AccSaleInvoiceId")]
		public Guid AccSaleInvoiceId
		{
			get { return _accSaleInvoiceId; }
			set
			{
				if (StopPersistence(_accSaleInvoiceId, value)) return;
				_accSaleInvoiceId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("PaymentDate")]
		public DateTime PaymentDate
		{
			get { return _paymentDate; }
			set
			{
				if (StopPersistence(_paymentDate, value)) return;
				_paymentDate = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("PaymentAmount")]
		public decimal PaymentAmount
		{
			get { return _paymentAmount; }
			set
			{
				if (StopPersistence(_paymentAmount, value)) return;
				_paymentAmount = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("TransMethodId")]
		public Guid TransMethodId
		{
			get { return _transMethodId; }
			set
			{
				if (StopPersistence(_transMethodId, value)) return;
				_transMethodId = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Invoice is not loaded from AccSaleInvoiceId here. Setting it or IsChildPayment does not
		/// mark the object dirty.
		/// </summary>
		public DOAccSaleInvoice Invoice
		{
			get { return _invoice; }
			set { _invoice = value; }
		}

		public bool IsChildPayment
		{
			get { return _isChildPayment; }
			set { _isChildPayment = value; }
		}
	}
}
