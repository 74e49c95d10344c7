/*
 * Represents a purchase order result row with no backing table. It adds vehicle and supplier
 * captions and a row count to DOAccPurchaseOrder. The two caption setters assign directly, without
 * StopPersistence or dirty marking, while RowCnt follows the usual skip-if-unchanged, then
 * mark-dirty pattern.
 */
using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable]
    [DatabaseTable("")]
    public sealed class DOAccPurchaseOrderResult : DOAccPurchaseOrder
    {
        /// <summary>
        /// Delegates with init = true, so a parameterless construction always runs initialisation.
        /// </summary>
        public DOAccPurchaseOrderResult()
            : this(true)
        {
        }

        public DOAccPurchaseOrderResult(bool init)
            : base(init)
        {
            Initialize(init);
        }

        /// <summary>
        /// Assigning VehicleCaption or SupplierCaption never marks the object dirty, even when the
        /// value changes.
        /// </summary>
        private string _VehicleCaption;

        [DatabaseField("VehicleCaption")]
        public string VehicleCaption
        {
            get
            {
                return _VehicleCaption;
            }
            set
            {
                _VehicleCaption = value;
            }
        }

        private string _SupplierCaption;

        [DatabaseField("SupplierCaption")]
        public string SupplierCaption
        {
            get
            {
                return _SupplierCaption;
            }
            set
            {
                _SupplierCaption = value;
            }
        }

        /// <summary>
        /// RowCnt is the only property added here that goes through StopPersistence and marks the
        /// object dirty.
        /// </summary>
        private Int32 _RowCnt;
        [DatabaseField("RowCnt")]
        public Int32 RowCnt
        {
            get
            {
                return _RowCnt;
            }
            set
            {
                if (StopPersistence(_RowCnt, value))
                    return;

                _RowCnt = value;

                SetPersistenceStatusDirty();
            }
        }
    }
    
}
