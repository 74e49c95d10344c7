/*
 * Represents one purchase invoice row of the AccPurchaseInvoice table. Each persisted property
 * setter follows the same pattern: it returns early when StopPersistence(old, new) is true, and
 * otherwise stores the value and calls SetPersistenceStatusDirty. The invoice also holds a lazily
 * created item collection, an attached supplier contact and two item totals that are not mapped to
 * database fields. RemoveEmptyItems and ResetItemSequence work over the same InvoiceItems
 * collection. Calling them in that order drops blank lines first and then closes the numbering
 * gaps the removals leave.
 */
using System;
using System.Collections.Generic;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable]
    [DatabaseTable("AccPurchaseInvoice")]
    public class DOAccPurchaseInvoice : DOBaseCustom
    {
        /// <summary>
        /// The {0} placeholder takes the contents of an IN list of invoice ids.
        /// </summary>
        public const string FilterIds = "AccPurchaseInvoiceId in ({0})";
		/// <summary>
		/// Despite its name, this filter matches on the SupplierId column.
		/// </summary>
		public const string FilterCustomer = "SupplierId = {0}";

        /// <summary>
        /// Delegates with init = true, so a parameterless construction always runs initialisation.
        /// </summary>
        public DOAccPurchaseInvoice()
            : this(true)
        {
        }

        public DOAccPurchaseInvoice(bool init)
            : base(init)
        {
            Initialize(init);
        }

        /// <summary>
        /// Id forwards to AccPurchaseInvoiceId, so base-class identity writes go through the same
        /// StopPersistence and dirty-marking path as a direct assignment.
        /// </summary>
        public override Guid Id
        {
            get
            {
                return AccPurchaseInvoiceId;
            }
            set
            {
                AccPurchaseInvoiceId = value;
            }
        }

        
        public override string Caption
        {
            get
            {
                // The invoice's Reference is substituted into the label template returned by
                // Strings.GetLbl_366.
                return string.Format(Strings.GetLbl_366(), Reference);
            }
        }

         #region Properties

        private Guid _AccPurchaseInvoiceId;

        [DatabaseField("AccPurchaseInvoiceId", IsGuid = true)]
        public Guid AccPurchaseInvoiceId
        {
            get
            {
                return _AccPurchaseInvoiceId;
            }
            set
            {
                // When StopPersistence returns true, the field keeps its old value and the object
                // is not marked dirty.
                if (StopPersistence(_AccPurchaseInvoiceId, value))
                    return;
                
                _AccPurchaseInvoiceId = value;

                SetPersistenceStatusDirty();
            }
        }

        private DateTime _invoiceDate;

        [DatabaseField("InvoiceDate")]
        public DateTime InvoiceDate
        {
            get
            {
                return _invoiceDate;
            }
            set
            {
                if (StopPersistence(_invoiceDate, value))
                    return;

                _invoiceDate = value;

                SetPersistenceStatusDirty();
                
            }
        }

        private Guid _SupplierId;

        [DatabaseField("SupplierId")]
        public Guid SupplierId
        {
            get
            {
                return _SupplierId;
            }
            set
            {
                if (StopPersistence(_SupplierId, value))
                    return;

                _SupplierId = value;

                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// The getter never returns null: a missing collection is replaced by a new empty one on
        /// first read. Assigning null makes the next read create a fresh empty collection.
        /// </summary>
        private DOBaseCollection _InvoiceItems;

        [ReflectionHint(Copy = true)]
        public DOBaseCollection InvoiceItems
        {
            get
            {
                if (_InvoiceItems == null)
                    _InvoiceItems = new DOBaseCollection();
                return _InvoiceItems;
            }
            set
            {
                _InvoiceItems = value;
            }
        }

        /// <summary>
        /// Supplier is not a database field, so it has to be attached separately for SupplierName
        /// to return a name.
        /// </summary>
        private DOContactBase _Supplier;

        public DOContactBase Supplier
        {
            get
            {
                return _Supplier;
            }
            set
            {
                _Supplier = value;
            }
        }

        /// <summary>
        /// The name is derived from Supplier, or is empty when no supplier is attached. The setter
        /// discards its value, and derived types can override the property with stored data.
        /// </summary>
        public virtual string SupplierName
        {
            get
            {
                return Supplier != null ? Supplier.Name : string.Empty;
            }
            set {}
        }

        /// <summary>
        /// Neither total carries a DatabaseField attribute or marks the object dirty, so values set
        /// here live only in memory.
        /// </summary>
        private decimal _itemTotalExclAmount;

        public virtual decimal ItemTotalExclAmount
        {
            get
            {
                return this._itemTotalExclAmount;
            }
            set
            {
                this._itemTotalExclAmount = value;
            }
        }
        
        private decimal _itemTotalTaxAmount;

        public virtual decimal ItemTotalTaxAmount
        {
            get
            {
                return this._itemTotalTaxAmount;
            }
            set
            {
                this._itemTotalTaxAmount = value;
            }
        }

        /// <summary>
        /// The sum goes through the virtual getters, so overrides feed it too. For example, 100.00
        /// excl and 15.00 tax give 115.00.
        /// </summary>
        public virtual decimal ItemTotalInclAmount
        {
            get
            {
                return this.ItemTotalExclAmount + this.ItemTotalTaxAmount;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// The loop walks backwards so that removing an entry does not shift the items still to be
        /// visited. Entries that are not DOAccPurchaseInvoiceItem are kept. For example, with three
        /// items where index 1 is empty, indexes 2, 1 and 0 are checked and only the middle one is
        /// removed by its Id.
        /// </summary>
        public void RemoveEmptyItems()
        {
            // Remove all empty items
            for (int i = this.InvoiceItems.Count - 1; i >= 0; i--)
            {
                DOAccPurchaseInvoiceItem invoiceItem = this.InvoiceItems[i] as DOAccPurchaseInvoiceItem;
                if (invoiceItem != null &&
                    invoiceItem.IsEmpty)
                {
                    this.InvoiceItems.Remove(invoiceItem.Id);
                }
            }
        }

        /// <summary>
        /// Sequence becomes each item's position in the collection. A new value is written only
        /// when it differs, so items already in place are not touched. For example, after the
        /// middle item of sequences 0, 1, 2 is removed, the remaining 0, 2 become 0, 1. Non-item
        /// entries still occupy an index but are skipped.
        /// </summary>
        public void ResetItemSequence()
        {
            // Renumber the items in their current order
            for (int i = 0; i < this.InvoiceItems.Count; i++)
            {
                DOAccPurchaseInvoiceItem invoiceItem = this.InvoiceItems[i] as DOAccPurchaseInvoiceItem;
                if (invoiceItem != null && invoiceItem.Sequence != i)
                {
                    invoiceItem.Sequence = i;
                }
            }
        }

        #endregion
    }
}
