/*
 * Represents an invoice result row with no backing table. It overrides SupplierName and the two
 * item totals so that they are read from query columns instead of being derived or held in memory.
 * Their setters now go through StopPersistence and dirty marking. Because the base
 * ItemTotalInclAmount calls the virtual getters, it sums these stored values.
 */
using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable]
    [DatabaseTable("")]
    public class DOAccPurchaseInvoiceResult : DOAccPurchaseInvoice
    {
        /// <summary>
        /// Delegates with init = true, so a parameterless construction always runs initialisation.
        /// </summary>
        public DOAccPurchaseInvoiceResult()
            : this(true)
        {
        }

        public DOAccPurchaseInvoiceResult(bool init)
            : base(init)
        {
            Initialize(init);
        }

        #region Properties
        /// <summary>
        /// The supplier name is held directly here, so a loaded row shows a name without any
        /// Supplier contact being attached.
        /// </summary>
        private string _supplierName;
        [DatabaseField("SupplierName")]
        public override string SupplierName
        {
            get
            {
                return this._supplierName;
            }
            set
            {
                if (StopPersistence(_supplierName, value))
                    return;

                this._supplierName = value;

                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// This field is separate from the base class's private field of the same name. While this
        /// override is in effect, the base field is not read.
        /// </summary>
        private decimal _itemTotalExclAmount;
        [DatabaseField("ItemTotalExclAmount")]
        public override decimal ItemTotalExclAmount
        {
            get
            {
                return this._itemTotalExclAmount;
            }
            set
            {
                if (StopPersistence(_itemTotalExclAmount, value))
                    return;

                this._itemTotalExclAmount = value;

                SetPersistenceStatusDirty();
            }
        }

        private decimal _itemTotalTaxAmount;
        [DatabaseField("ItemTotalTaxAmount")]
        public override decimal ItemTotalTaxAmount
        {
            get
            {
                return this._itemTotalTaxAmount;
            }
            set
            {
                if (StopPersistence(_itemTotalTaxAmount, value))
                    return;

                this._itemTotalTaxAmount = value;

                SetPersistenceStatusDirty();
            }
        }

        #endregion
    }
        
    }
