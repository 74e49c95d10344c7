namespace Welvorio.Package.Core.DataObjects
{
    using System;
    using System.Linq;
    using System.Collections.Generic;

    using GarveRo.Core.Common.Constants;
    using GarveRo.Core.DataObjects;
    
    /// <summary>
    /// Subclass of DataObject class, for Invoice Table
    /// </summary>
    [Serializable]
    [DatabaseTable("AccSaleInvoice")]
    public class DOAccSaleInvoice : DOBaseAddress
    {
        #region Properties

        /// <summary>
        /// Filter value for invoice ids
        /// </summary>
        public const string FilterIds = "AccSaleInvoiceId in ({0})";

        /// <summary>
        /// Filter value for CustomerId
        /// </summary>
        public const string FilterCustomer = "CustomerId = {0}";

        /// <summary>
        /// Filter value for invoices pending export
        /// </summary>
        public const string FilterInvoiceItemsPendingExport = "AccSaleInvoiceId in (select AccSaleInvoiceId from AccSaleInvoice where InvoiceDate < {0} and DiscountAmount != 0) and AccSaleInvoiceId not in (select OriginId from AccExportItem)";


        Guid _mAccSaleInvoiceId;

        /// <summary>
        /// Gets or sets Invoice Key value
        /// </summary>
        [DatabaseField("AccSaleInvoiceId", IsGuid=true)]
        public Guid AccSaleInvoiceId
        {
            get { return _mAccSaleInvoiceId; }
            set
            {
                // The property is left unchanged when StopPersistence reports a stop; otherwise
                // the new value is stored and the object is marked dirty so it is written back.
                if(StopPersistence(_mAccSaleInvoiceId, value)) return;
                _mAccSaleInvoiceId = value;
                SetPersistenceStatusDirty();
            }
        }


        int _mInvoiceNo;

        /// <summary>
        /// Gets or sets the invoice number
        /// </summary>
        [DatabaseField("InvoiceNo")]
        public int InvoiceNo
        {
            get { return _mInvoiceNo; }
            set
            {
                if(StopPersistence(_mInvoiceNo, value)) return;
                _mInvoiceNo = value;
                SetPersistenceStatusDirty();
            }
        }
        

        DateTime _mInvoiceDate;

        /// <summary>
        /// Gets or sets invoice date 
        /// </summary>
        [DatabaseField("InvoiceDate")]
        public DateTime InvoiceDate
        {
            get { return _mInvoiceDate; }
            set
            {
                if(StopPersistence(_mInvoiceDate, value)) return;
                _mInvoiceDate = value;
                SetPersistenceStatusDirty();
            }
        }


        DateTime _mDueDate;

        /// <summary>
        /// Gets or sets invoice due date
        /// </summary>
        [DatabaseField("DueDate")]
        public DateTime DueDate
        {
            get { return _mDueDate; }
            set
            {
                if(StopPersistence(_mDueDate, value)) return;
                _mDueDate = value;
                SetPersistenceStatusDirty();
            }
        }


        Guid _mCompanyId;

        /// <summary>
        /// Gets or sets the company key
        /// </summary>
        [DatabaseField("CompanyId")]
        public Guid CompanyId
        {
            get { return _mCompanyId; }
            set
            {
                if(StopPersistence(_mCompanyId, value)) return;
                _mCompanyId = value;
                SetPersistenceStatusDirty();
            }
        }


        Guid _mSalesPersonId;

        /// <summary>
        /// Gets or sets the sales person key
        /// </summary>
        [DatabaseField("SalesPersonId")]
        public Guid SalesPersonId
        {
            get { return _mSalesPersonId; }
            set
            {
                if(StopPersistence(_mSalesPersonId, value)) return;
                _mSalesPersonId = value;
                SetPersistenceStatusDirty();
            }
        }


        Guid _mCustomerId;

        /// <summary>
        /// Gets or sets the customer key
        /// </summary>
        [DatabaseField("CustomerId")]
        public Guid CustomerId
        {
            get { return _mCustomerId; }
            set
            {
                if(StopPersistence(_mCustomerId, value)) return;
                _mCustomerId = value;
                SetPersistenceStatusDirty();
            }
        }


        string _mCustomerName;

        /// <summary>
        /// Gets or sets customer display name
        /// </summary>
        [DatabaseField("CustomerName")]
        public string CustomerName
        {
            get { return _mCustomerName; }
            set
            {
                if(StopPersistence(_mCustomerName, value)) return;
                _mCustomerName = value;
                SetPersistenceStatusDirty();
            }
        }


        decimal _mDiscountAmount;

        /// <summary>
        /// Gets or sets the invoice-level discount
        /// </summary>
        [DatabaseField("DiscountAmount")]
        public decimal DiscountAmount
        {
            get { return _mDiscountAmount; }
            set
            {
                if(StopPersistence(_mDiscountAmount, value)) return;
                _mDiscountAmount = value;
                SetPersistenceStatusDirty();
            }
        }


        decimal _mDiscountTaxAmount;

        /// <summary>
        /// Gets or sets the invoice-level discount tax amount
        /// </summary>
        [DatabaseField("DiscountTaxAmount")]
        public decimal DiscountTaxAmount
        {
            get { return _mDiscountTaxAmount; }
            set
            {
                if(StopPersistence(_mDiscountTaxAmount, value)) return;
                _mDiscountTaxAmount = value;
                SetPersistenceStatusDirty();
            }
        }


        TaxStatusEnum _mDiscountTaxStatusEnum;

        /// <summary>
        /// Gets or sets the invoice-level tax status
        /// </summary>
        [DatabaseField("DiscountTaxStatusEnum")]
        public TaxStatusEnum DiscountTaxStatusEnum
        {
            get { return _mDiscountTaxStatusEnum; }
            set
            {
                if(StopPersistence(_mDiscountTaxStatusEnum, value)) return;
                _mDiscountTaxStatusEnum = value;
                SetPersistenceStatusDirty();
            }
        }


        decimal _mDiscountTaxRate;

        /// <summary>
        /// Gets or sets the invoice-level tax rate
        /// </summary>
        [DatabaseField("DiscountTaxRate")]
        public decimal DiscountTaxRate
        {
            get { return _mDiscountTaxRate; }
            set
            {
                if(StopPersistence(_mDiscountTaxRate, value)) return;
                _mDiscountTaxRate = value;
                SetPersistenceStatusDirty();
            }
        }


        DOBaseCollection _mInvoiceItems;

        /// <summary>
        /// Gets or sets the item lines of the invoice
        /// </summary>
        [ReflectionHint(Copy=true)]
        public DOBaseCollection InvoiceItems
        {
            get
            {
                // Created on first read, so callers never see null; a null assigned through the
                // setter is replaced on the next read.
                if(_mInvoiceItems == null) _mInvoiceItems = new DOBaseCollection();
                return _mInvoiceItems;
            }
            set { _mInvoiceItems = value; }
        }


        DOBaseCollection _payments;

        /// <summary>
        /// Gets or sets the payments of the invoice
        /// </summary>
        [ReflectionHint(Copy = true)]
        public DOBaseCollection Payments
        {
            get
            {
                // Created on first read, like InvoiceItems, so the payment totals can iterate
                // without a null check.
                if (_payments == null) _payments = new DOBaseCollection();
                return _payments;
            }
            set { _payments = value; }
        }


        /// <summary>
        /// Not mapped to a database field, so it is carried only in memory and setting it does not
        /// mark the invoice dirty.
        /// </summary>
        DOContact _mSalesPerson;

        /// <summary>
        /// Gets or sets the sales person associated with this sale invoice
        /// </summary>
        public DOContact SalesPerson
        {
            get { return _mSalesPerson; }
            set { _mSalesPerson = value; }
        }


        /// <summary>
        /// Gets the sales person caption
        /// </summary>
        public string SalesPersonCaption
        {
            get
            {
                // Returns an empty string rather than null when no sales person is loaded, so
                // display bindings need no null check.
                if (SalesPerson == null) return string.Empty;
                return SalesPerson.Caption;
            }
        }

        /// <summary>
        /// Gets the sales person reference
        /// </summary>
        public string SalesPersonReference
        {
            get
            {
                if (SalesPerson == null) return string.Empty;
                return SalesPerson.Reference;
            }
        }


        /// <summary>
        /// Not mapped and not dirty-tracked; whoever loads the invoice must fill it from the item
        /// lines, or it stays zero.
        /// </summary>
        decimal _itemTotalExclAmount;

        /// <summary>
        /// Gets or sets the total amount of items
        /// </summary>
        /// <remarks>This is a calculated value, based on the invoice items</remarks>
        public virtual decimal ItemTotalExclAmount
        {
            get { return _itemTotalExclAmount; }
            set { _itemTotalExclAmount = value; }
        }


        decimal _itemTotalTaxAmount;

        /// <summary>
        /// Gets or sets the tax amount by the items
        /// </summary>
        /// <remarks>This is a calculated value, based on the invoice items</remarks>
        public virtual decimal ItemTotalTaxAmount
        {
            get { return _itemTotalTaxAmount; }
            set { _itemTotalTaxAmount = value; }
        }


        /// <summary>
        /// Has no DatabaseField attribute, yet it goes through StopPersistence and marks the object
        /// dirty like the mapped fields.
        /// </summary>
        decimal _mExpenseTotalExclAmount;

        /// <summary>
        /// Gets or sets the total amount of all expenses
        /// </summary>
        public virtual decimal ExpenseTotalExclAmount
        {
            get { return _mExpenseTotalExclAmount; }
            set
            {
                if(StopPersistence(_mExpenseTotalExclAmount, value)) return;
                _mExpenseTotalExclAmount = value;
                SetPersistenceStatusDirty();
            }
        }


        decimal _mExpenseTotalTaxAmount;

        /// <summary>
        /// Gets or sets the total tax amount of all expnses
        /// </summary>
        public virtual decimal ExpenseTotalTaxAmount
        {
            get { return _mExpenseTotalTaxAmount; }
            set
            {
                if(StopPersistence(_mExpenseTotalTaxAmount, value)) return;
                _mExpenseTotalTaxAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Gets the total amount paid
        /// </summary>
        public virtual decimal PaymentTotalAmount
        {
            get
            {
                // Summed fresh from Payments on every read; with no payments the total is zero.
                decimal totalAmount = 0;

                // Every entry in Payments must be a DOAccSalePayment, or the foreach cast throws
                // InvalidCastException.
                foreach (DOAccSalePayment payment in Payments)
                {
                    totalAmount += payment.PaymentAmount;
                }

                return totalAmount;
            }
            // The setter does nothing, so assigned values are discarded and the getter always
            // recomputes.
            set
            {
            }
        }


        /// <summary>
        /// Gets the latest payment date
        /// </summary>
        public virtual DateTime PaymentLatestDate
        {
            get
            {
                // With no payments this stays at GeneralConstants.MinimumDate, which callers can
                // check for "never paid".
                DateTime result = GeneralConstants.MinimumDate;

                foreach (DOAccSalePayment payment in Payments)
                {
                    // Strict greater-than keeps the first of several payments that share the
                    // latest date.
                    if (payment.PaymentDate > result)
                    {
                        result = payment.PaymentDate;
                    }
                }

                return result;
            }
            // The setter does nothing; the value always comes from Payments.
            set
            {
            }
        }


        public virtual decimal ItemTotalInclAmount
        {
            get
            {
                // For example, 100.00 excl plus 15.00 tax gives 115.00 incl.
                return ItemTotalExclAmount + ItemTotalTaxAmount;
            }
        }

        public decimal ExpenseTotalInclAmount
        {
            get
            {
                return ExpenseTotalExclAmount + ExpenseTotalTaxAmount;
            }
        }


        public decimal ProfitGrossAmount
        {
            get
            {
                // Gross profit is measured tax-inclusive: items 115.00 incl less expenses 57.50
                // incl gives 57.50.
                return ItemTotalInclAmount - ExpenseTotalInclAmount;
            }
        }

        public decimal ProfitNetAmount
        {
            get
            {
                // Net profit is measured tax-exclusive: 100.00 less 50.00 gives 50.00.
                return ItemTotalExclAmount - ExpenseTotalExclAmount;
            }
        }


        /// <summary>
        /// Gets the amount outstanding
        /// </summary>
        public decimal PaymentOutstanding
        {
            get
            {
                // Goes negative on overpayment, for example 115.00 minus 120.00 gives -5.00.
                return ItemTotalInclAmount - PaymentTotalAmount;
            }
        }


        /// <summary>
        /// Gets the invoice status
        /// </summary>
        public string StatusCaption
        {
            get
            {
                // Inactive wins over every payment state.
                if (!Active) return Properties.Resources.Inactive;
                
                // Checked first, so an invoice with a zero total and no payments reads Unpaid, not
                // Paid.
                if (PaymentTotalAmount == decimal.Zero)
                {
                    return Properties.Resources.Unpaid;
                }
                else if (PaymentTotalAmount >= ItemTotalInclAmount)
                {
                    return Properties.Resources.Paid;
                }
                else
                {
                    // For example, 115.00 invoiced with 40.00 paid shows PartPaidX with 75.00.
                    return string.Format(Properties.Resources.PartPaidX, PaymentOutstanding);
                }
            }
        }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public DOAccSaleInvoice() : this(true) {}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="init">Set to TRUE to Initialize</param>
        public DOAccSaleInvoice(bool init) : base(init)
		{
			// Also runs Initialize for this level of the hierarchy, after the base constructor has
			// run its own.
			Initialize(init);
		}

        /// <summary>
        /// Overloaded GUID id
        /// </summary>
        public override Guid Id
        {
            // Maps the generic Id onto the table key, so setting Id also marks the object dirty.
            get { return AccSaleInvoiceId; }
            set { AccSaleInvoiceId = value; }
        }

        /// <summary>
        /// Overloaded caption
        /// </summary>
        public override string Caption
        {
            get
            {
                return string.Format(Properties.Resources.Invoice_0, InvoiceNo);
            }
        }


        /// <summary>
        /// Removes empty (not used) invoice-items
        /// </summary>
        public void RemoveEmptyItems()
        {
            // Walks backwards so removing an entry does not shift items that are still to be
            // visited.
            for (int k = InvoiceItems.Count - 1; k >= 0; k--)
            {
                // Entries that are not DOAccSaleInvoiceItem are kept and skipped.
                DOAccSaleInvoiceItem doInvoiceItem = InvoiceItems[k] as DOAccSaleInvoiceItem;

                if (doInvoiceItem != null && doInvoiceItem.IsEmpty)
                {
                    // Removal is by Id, so items sharing an Id would all be affected by one call.
                    InvoiceItems.Remove(doInvoiceItem.Id);
                }
            }
        }

        /// <summary>
        /// Resets the sequence number, to make it start at 0
        /// </summary>
        public void ResetItemSsequence()
        {
            // Renumbers to 0..Count-1 in current collection order; run it after RemoveEmptyItems
            // to close the gaps.
            for (int k = 0; k < InvoiceItems.Count; k++)
            {
                DOAccSaleInvoiceItem doInvoiceItem = InvoiceItems[k] as DOAccSaleInvoiceItem;

                // Assigns only when the number differs, so items already in place are not marked
                // dirty.
                if (doInvoiceItem != null && doInvoiceItem.Sequence != k)
                {
                    doInvoiceItem.Sequence = k;
                }
            }
        }
    }
}
