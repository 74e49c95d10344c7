/*
 * Maps one row of the AccCustomItem table to a serializable object holding a type, direction,
 * category, origin type and id, date, tax status and rate, two amounts, and party, dealership,
 * vehicle, sale, account and group fields. Every mapped property uses one setter pattern:
 * StopPersistence is given the old and new value, and only when it returns false is the value
 * stored and SetPersistenceStatusDirty called. The public constants are filter strings with
 * numbered placeholders that the caller supplies. Id forwards to AccCustomItemId, so base-class
 * code that works through Id reads and writes that same field.
 */
using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// DatabaseTable names the table, and each DatabaseField attribute below names the column its
    /// property maps to.
    /// </summary>
    [Serializable, DatabaseTable("AccCustomItem")]
    public class DOAccCustomItem : DOBaseCustom
    {
        /// <summary>
        /// Chains to the bool overload with true, so new DOAccCustomItem() behaves exactly like
        /// DOAccCustomItem(true).
        /// </summary>
        public DOAccCustomItem()
            : this(true)
        {
        }

        /// <summary>
        /// C# runs the base constructor with the same flag before this body, so base setup has
        /// finished by the time Initialize is called.
        /// </summary>
        public DOAccCustomItem(bool init)
            : base(init)
        {
            Initialize(init);
        }

        #region Public Properties, required

        /// <summary>
        /// This filters on AccCustomItemId, so it matches ids of this record type.
        /// </summary>
        public const string FilterIds = "AccCustomItemId in ({0})";
        /// <summary>
        /// Tests only OriginId; OriginType is not part of the condition, so items from different
        /// origin types that share an id would all match.
        /// </summary>
        public const string FilterOriginId = "OriginId = {0}";
        /// <summary>
        /// In the In variant, {0} sits inside the parentheses and must be a list of values, while
        /// the = variants take a single value.
        /// </summary>
        public const string FilterOriginIds= "OriginId in ({0})";
        /// <summary>
        /// The PartyId, VehicleId and SaleId filters each test equality on their one column against
        /// {0}.
        /// </summary>
        public const string FilterPartyId = "PartyId = {0}";
        public const string FilterVehicleId = "VehicleId = {0}";
        public const string FilterSaleId = "SaleId = {0}";

        /// <summary>
        /// Selects items where either amount is nonzero, ItemDate is strictly before {0}, and the
        /// item's own id does not appear as an OriginId in AccExportItem. Example: ItemAmount 0
        /// with ItemTaxAmount 12.50, dated the day before {0}, qualifies until an AccExportItem row
        /// with that OriginId exists; an item with both amounts 0, or dated exactly {0}, never
        /// qualifies.
        /// </summary>
        public const string FilterInvoiceItemsPendingExport = "(ItemAmount != 0 or ItemTaxAmount != 0) and ItemDate < {0} and AccCustomItemId not in (select OriginId from AccExportItem)";

        /// <summary>
        /// Both accessors go through AccCustomItemId, so setting Id also runs its StopPersistence
        /// check and marks the object dirty.
        /// </summary>
        public override Guid Id
        {
            get { return AccCustomItemId; }
            set { AccCustomItemId = value; }
        }

        /// <summary>
        /// Of the mapped fields in this class, only this one is marked IsGuid = true, although
        /// OriginId, PartyId and the other link ids are also Guids.
        /// </summary>
        [DatabaseField("AccCustomItemId", IsGuid = true)]
        public Guid AccCustomItemId
        {
            get { return _AccCustomItemId; }
            set
            {
                // When StopPersistence returns true, the setter leaves both the field and the
                // dirty status unchanged. Otherwise it stores the value and then marks the object
                // dirty, and every setter below follows this same order.
                if (StopPersistence(_AccCustomItemId, value)) return;
                _AccCustomItemId = value;
                SetPersistenceStatusDirty();
            }
        }
        private Guid _AccCustomItemId;

        [DatabaseField("ItemType")]
        public AccExportItemType ItemType
        {
            get { return _ItemType; }
            set
            {
                if (StopPersistence(_ItemType, value)) return;
                _ItemType = value;
                SetPersistenceStatusDirty();
            }
        }
        private AccExportItemType _ItemType;

        [DatabaseField("ItemDirection")]
        public AccExportItemDirection ItemDirection
        {
            get { return _ItemDirection; }
            set
            {
                if (StopPersistence(_ItemDirection, value)) return;
                _ItemDirection = value;
                SetPersistenceStatusDirty();
            }
        }
        private AccExportItemDirection _ItemDirection;

        [DatabaseField("Category")]
        public AccExportCategory Category
        {
            get { return _Category; }
            set
            {
                if (StopPersistence(_Category, value)) return;
                _Category = value;
                SetPersistenceStatusDirty();
            }
        }
        private AccExportCategory _Category;

        /// <summary>
        /// OriginType is stored beside OriginId, but unlike OriginId it appears in none of the
        /// filter constants.
        /// </summary>
        [DatabaseField("OriginType")]
        public DataObjectType OriginType
        {
            get { return _OriginType; }
            set
            {
                if (StopPersistence(_OriginType, value)) return;
                _OriginType = value;
                SetPersistenceStatusDirty();
            }
        }
        private DataObjectType _OriginType;

        [DatabaseField("OriginId")]
        public Guid OriginId
        {
            get { return _OriginId; }
            set
            {
                if (StopPersistence(_OriginId, value)) return;
                _OriginId = value;
                SetPersistenceStatusDirty();
            }
        }
        private Guid _OriginId;

        /// <summary>
        /// This is the column FilterInvoiceItemsPendingExport compares with its cutoff, using a
        /// strict less-than.
        /// </summary>
        [DatabaseField("ItemDate")]
        public DateTime ItemDate
        {
            get { return _ItemDate; }
            set
            {
                if (StopPersistence(_ItemDate, value)) return;
                _ItemDate = value;
                SetPersistenceStatusDirty();
            }
        }
        private DateTime _ItemDate;

        [DatabaseField("ItemTaxStatusEnum")]
        public TaxStatusEnum ItemTaxStatusEnum
        {
            get { return _ItemTaxStatusEnum; }
            set
            {
                if (StopPersistence(_ItemTaxStatusEnum, value)) return;
                _ItemTaxStatusEnum = value;
                SetPersistenceStatusDirty();
            }
        }
        private TaxStatusEnum _ItemTaxStatusEnum;

        /// <summary>
        /// The rate is stored on its own; nothing in this class derives ItemTaxAmount from it or
        /// checks that the two agree.
        /// </summary>
        [DatabaseField("ItemTaxRate")]
        public decimal ItemTaxRate
        {
            get { return _ItemTaxRate; }
            set
            {
                if (StopPersistence(_ItemTaxRate, value)) return;
                _ItemTaxRate = value;
                SetPersistenceStatusDirty();
            }
        }
        private decimal _ItemTaxRate;

        /// <summary>
        /// ItemAmount and ItemTaxAmount are the two values the pending-export filter tests against
        /// zero; one nonzero value is enough.
        /// </summary>
        [DatabaseField("ItemAmount")]
        public decimal ItemAmount
        {
            get { return _ItemAmount; }
            set
            {
                if (StopPersistence(_ItemAmount, value)) return;
                _ItemAmount = value;
                SetPersistenceStatusDirty();
            }
        }
        private decimal _ItemAmount;

        [DatabaseField("ItemTaxAmount")]
        public decimal ItemTaxAmount
        {
            get { return _ItemTaxAmount; }
            set
            {
                if (StopPersistence(_ItemTaxAmount, value)) return;
                _ItemTaxAmount = value;
                SetPersistenceStatusDirty();
            }
        }
        private decimal _ItemTaxAmount;

        [DatabaseField("PartyId")]
        public Guid PartyId
        {
            get { return _PartyId; }
            set
            {
                if (StopPersistence(_PartyId, value)) return;
                _PartyId = value;
                SetPersistenceStatusDirty();
            }
        }
        private Guid _PartyId;

        /// <summary>
        /// PartyName and PartyReference are held as text beside PartyId, and nothing here keeps
        /// them in step with it.
        /// </summary>
        [DatabaseField("PartyName")]
        public string PartyName
        {
            get { return _PartyName; }
            set
            {
                if (StopPersistence(_PartyName, value)) return;
                _PartyName = value;
                SetPersistenceStatusDirty();
            }
        }
        private string _PartyName;

        [DatabaseField("PartyReference")]
        public string PartyReference
        {
            get { return _PartyReference; }
            set
            {
                if (StopPersistence(_PartyReference, value)) return;
                _PartyReference = value;
                SetPersistenceStatusDirty();
            }
        }
        private string _PartyReference;

        [DatabaseField("DealershipId")]
        public Guid DealershipId
        {
            get { return _DealershipId; }
            set
            {
                if (StopPersistence(_DealershipId, value)) return;
                _DealershipId = value;
                SetPersistenceStatusDirty();
            }
        }
        private Guid _DealershipId;

        [DatabaseField("VehicleId")]
        public Guid VehicleId
        {
            get { return _VehicleId; }
            set
            {
                if (StopPersistence(_VehicleId, value)) return;
                _VehicleId = value;
                SetPersistenceStatusDirty();
            }
        }
        private Guid _VehicleId;

        [DatabaseField("SaleId")]
        public Guid SaleId
        {
            get { return _SaleId; }
            set
            {
                if (StopPersistence(_SaleId, value)) return;
                _SaleId = value;
                SetPersistenceStatusDirty();
            }
        }
        private Guid _SaleId;

        /// <summary>
        /// AccountName is kept as text, whereas the other links are stored as Guid ids.
        /// </summary>
        [DatabaseField("AccountName")]
        public string AccountName
        {
            get { return _AccountName; }
            set
            {
                if (StopPersistence(_AccountName, value)) return;
                _AccountName = value;
                SetPersistenceStatusDirty();
            }
        }
        private string _AccountName;

        /// <summary>
        /// GroupId has no matching filter constant in this class.
        /// </summary>
        [DatabaseField("GroupId")]
        public Guid GroupId
        {
            get { return _GroupId; }
            set
            {
                if (StopPersistence(_GroupId, value)) return;
                _GroupId = value;
                SetPersistenceStatusDirty();
            }
        }
        private Guid _GroupId;

        #endregion

    }
}
