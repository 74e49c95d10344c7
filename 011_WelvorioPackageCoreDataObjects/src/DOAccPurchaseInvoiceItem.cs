/*
 * Represents one line of a purchase invoice in the AccPurchaseInvoiceItem table, linked to its
 * invoice by AccPurchaseInvoiceId and ordered by Sequence. Each line carries references to a
 * dealership, part, vehicle and category, per-unit quantity, tax status, tax rate, amount and tax
 * amount, and an OriginType/OriginId pair for the IDOHasOrigin contract. Each persisted setter
 * skips the write when StopPersistence reports no change, and otherwise marks the object dirty.
 * The in-memory Vehicle and OriginEntity references are not persisted and have to be attached by
 * the caller. The parent invoice uses IsEmpty to decide which lines to drop.
 */
using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable]
    [DatabaseTable("AccPurchaseInvoiceItem")]
    public class DOAccPurchaseInvoiceItem : DOBaseCustom, IDOHasOrigin
    {
        /// <summary>
        /// The {0} placeholder takes the contents of an IN list of item ids.
        /// </summary>
        public const string FilterIds = "AccPurchaseInvoiceItemId in ({0})";
        /// <summary>
        /// Two placeholders are used: {0} takes the origin type value and {1} takes the IN list of
        /// origin ids, matching the OriginType and OriginId columns.
        /// </summary>
        public const string FilterOriginIds = "OriginType = {0} and OriginId in ({1})";
		/// <summary>
		/// The trailing order by Sequence makes loaded items arrive in line order, which is the
		/// order ResetItemSequence later renumbers in.
		/// </summary>
		public const string FilterPurchaseInvoice = "AccPurchaseInvoiceId = {0} order by Sequence";

		// Invoice items pending export are only those of invoices dated before the given date
		// that have not yet been exported.
		public const string FilterInvoiceItemsPendingExport = "AccPurchaseInvoiceId in (select AccPurchaseInvoiceId from AccPurchaseInvoice where VehicleId = '00000000-0000-0000-0000-000000000000' and InvoiceDate < {0}) and AccPurchaseInvoiceItemId not in (select OriginId from AccExportItem)";
        /// <summary>
        /// Delegates with init = true, so a parameterless construction always runs initialisation.
        /// </summary>
        public DOAccPurchaseInvoiceItem()
            : this(true)
        {
        }

        public DOAccPurchaseInvoiceItem(bool init)
            : base(init)
        {
            Initialize(init);
        }

        /// <summary>
        /// Id forwards to AccPurchaseInvoiceItemId, so identity writes also go through
        /// StopPersistence and dirty marking.
        /// </summary>
        public override Guid Id
        {
            get
            {
                return AccPurchaseInvoiceItemId;
            }
            set
            {
                AccPurchaseInvoiceItemId = value;
            }
        }
        
        public override string Caption
        {
            get
            {
                // Every item returns the same fixed label, independent of its contents.
                return Strings.GetLbl_201();
            }
        }

         #region Properties

        private Guid _AccPurchaseInvoiceItemId;

        [DatabaseField("AccPurchaseInvoiceItemId", IsGuid = true)]
        public Guid AccPurchaseInvoiceItemId
        {
            get
            {
                return _AccPurchaseInvoiceItemId;
            }
            set
            {
                if (StopPersistence(_AccPurchaseInvoiceItemId, value))
                    return;
                
                _AccPurchaseInvoiceItemId = value;
                
                SetPersistenceStatusDirty();
            }
        }

        private Guid _AccPurchaseInvoiceId;

        /// <summary>
        /// This is the foreign key to the owning invoice. Unlike the item's own key, it is declared
        /// without IsGuid = true.
        /// </summary>
        [DatabaseField("AccPurchaseInvoiceId")]
        public Guid AccPurchaseInvoiceId
        {
            get
            {
                return _AccPurchaseInvoiceId;
            }
            set
            {
                if (StopPersistence(_AccPurchaseInvoiceId, value))
                    return;

                _AccPurchaseInvoiceId = value;

                SetPersistenceStatusDirty();
            }
        }

        private Guid _DealershipId;

        [DatabaseField("DealershipId")]
        public Guid DealershipId
        {
            get
            {
                return _DealershipId;
            }
            set
            {
                if (StopPersistence(_DealershipId, value))
                    return;

                _DealershipId = value;

                SetPersistenceStatusDirty();
            }
        }

        private Guid _PartId;

        [DatabaseField("PartId")]
        public Guid PartId
        {
            get
            {
                return _PartId;
            }
            set
            {
                if (StopPersistence(_PartId, value))
                    return;

                _PartId = value;

                SetPersistenceStatusDirty();
            }
        }

        private Guid _VehicleId;

        [DatabaseField("VehicleId")]
        public Guid VehicleId
        {
            get
            {
                return _VehicleId;
            }
            set
            {
                if (StopPersistence(_VehicleId, value))
                    return;

                _VehicleId = value;

                SetPersistenceStatusDirty();
            }
        }

        private Guid _categoryId;

        [DatabaseField("CategoryId")]
        public Guid CategoryId
        {
            get
            {
                return _categoryId;
            }
            set
            {
                if (StopPersistence(_categoryId, value))
                    return;

                _categoryId = value;

                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// UnitQty, UnitAmount and UnitTaxAmount are stored as given. Nothing in this class
        /// multiplies them into line totals or derives tax from UnitTaxRate.
        /// </summary>
        private decimal _unitQty;

        [DatabaseField("UnitQty")]
        public decimal UnitQty
        {
            get
            {
                return _unitQty;
            }
            set
            {
                if (StopPersistence(_unitQty, value))
                    return;

                _unitQty = value;

                SetPersistenceStatusDirty();
            }
        }

        private TaxStatusEnum _unitTaxStatusEnum;

        [DatabaseField("UnitTaxStatusEnum")]
        public TaxStatusEnum UnitTaxStatusEnum
        {
            get
            {
                return _unitTaxStatusEnum;
            }
            set
            {
                if (StopPersistence(_unitTaxStatusEnum, value))
                    return;

                _unitTaxStatusEnum = value;

                SetPersistenceStatusDirty();
            }
        }

        private decimal _unitTaxRate;

        [DatabaseField("UnitTaxRate")]
        public decimal UnitTaxRate
        {
            get
            {
                return _unitTaxRate;
            }
            set
            {
                if (StopPersistence(_unitTaxRate, value))
                    return;

                _unitTaxRate = value;

                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// UnitAmount is one of the three values IsEmpty checks, so a non-zero amount alone keeps a
        /// line from counting as empty.
        /// </summary>
        private decimal _unitAmount;

        [DatabaseField("UnitAmount")]
        public decimal UnitAmount
        {
            get
            {
                return _unitAmount;
            }
            set
            {
                if (StopPersistence(_unitAmount, value))
                    return;

                _unitAmount = value;

                SetPersistenceStatusDirty();
            }
        }
        
        private decimal _unitTaxAmount;

        [DatabaseField("UnitTaxAmount")]
        public decimal UnitTaxAmount
        {
            get
            {
                return this._unitTaxAmount;
            }
            set
            {
                if (StopPersistence(_unitTaxAmount, value))
                    return;

                _unitTaxAmount = value;

                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// The backing field is named _OriginTypeEnum but maps to the OriginType column.
        /// </summary>
        private DataObjectType _OriginTypeEnum;

        [DatabaseField("OriginType")]
        public DataObjectType OriginType
        {
            get
            {
                return _OriginTypeEnum;
            }
            set
            {
                if (StopPersistence(_OriginTypeEnum, value))
                    return;

                _OriginTypeEnum = value;

                SetPersistenceStatusDirty();
            }
        }
        
        /// <summary>
        /// Together with OriginType, this identifies the record the line came from. FilterOriginIds
        /// queries the two columns as a pair.
        /// </summary>
        private Guid _OriginId;

        [DatabaseField("OriginId")]
        public Guid OriginId
        {
            get
            {
                return _OriginId;
            }
            set
            {
                if (StopPersistence(_OriginId, value))
                    return;

                _OriginId = value;

                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Sequence is the line's position within its invoice. The parent's ResetItemSequence
        /// rewrites it to match the collection index.
        /// </summary>
        private int _sequence;

           [DatabaseField("Sequence")]
        public int Sequence
        {
            get
            {
                return _sequence;
            }
            set
            {
                if (StopPersistence(_sequence, value))
                    return;

                _sequence = value;

                SetPersistenceStatusDirty();
            }
        }
        #endregion

        #region Extra Properties

        /// <summary>
        /// IsEmpty is true only when all three hold: no vehicle, a description that is blank after
        /// trimming, and a zero unit amount. UnitQty, PartId and CategoryId are not considered. For
        /// example, a line with Description "  ", no vehicle and UnitAmount 0 is empty even if
        /// UnitQty is 5.
        /// </summary>
        public bool IsEmpty
        {
            get { return this.VehicleId == Guid.Empty &&
                         this.Description.Trim().Length == 0 &&
                         this.UnitAmount == 0; }
        }

        /// <summary>
        /// The vehicle is an in-memory reference only. Whether a line counts as empty depends on
        /// VehicleId, not on this property.
        /// </summary>
        private DOVehicle _vehicle;
        public DOVehicle Vehicle
        {
            get
            {
                return _vehicle;
            }
            set
            {
                _vehicle = value;
            }
        }
        
        /// <summary>
        /// The origin entity is not persisted, so OriginShortCaption stays empty until a caller
        /// attaches it.
        /// </summary>
        private DOBase _originEntity;

        public DOBase OriginEntity
        {
            get
            {
                return this._originEntity;
            }
            set
            {
                this._originEntity = value;
            }
        }
        
        /// <summary>
        /// The result is non-empty only when an origin entity is attached and OriginType is
        /// PurchaseOrder. If that entity is not a DOAccPurchaseOrder, only the label is returned,
        /// with no order number.
        /// </summary>
        public string OriginShortCaption
        {
            get
            {
                if (this.OriginEntity != null &&
                    this.OriginType == DataObjectType.PurchaseOrder)
                {
                    DOAccPurchaseOrder postDO = this.OriginEntity as DOAccPurchaseOrder;
                    return Strings.GetLbl_1562() + (postDO != null ? postDO.OrderNo.ToString() : string.Empty);
                }
                return string.Empty;
            }
        }


		#endregion
    }
}
