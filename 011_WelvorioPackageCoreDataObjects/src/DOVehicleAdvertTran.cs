/*
 * Maps one row of the VehicleAdvertTran table to an object. Each persisted column is a property
 * tagged with DatabaseField. Its setter skips the write when StopPersistence returns true;
 * otherwise it stores the value and marks the object dirty, so the base class can tell it changed.
 * The Filter constants are SQL where-clause templates whose numbered placeholders callers fill,
 * selecting transactions by advert, end-date range, channel type or company. A second group of
 * properties carries related data for UI binding; they have no column mapping and bypass dirty
 * tracking.
 */
using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable]
    [DatabaseTable("VehicleAdvertTran")]
    public class DOVehicleAdvertTran : DOBaseCustom
    {
        #region Filters

        /// <summary>
        /// Orders results with the newest CreatedDate first, and is the only filter here that
        /// carries its own sort clause.
        /// </summary>
        public const string FilterAll = "VehicleAdvertTranId != '00000000-0000-0000-0000-000000000000' order by CreatedDate desc";
        public const string FilterVehicleAdvert = "VehicleAdvertId = {0}";
        /// <summary>
        /// Both bounds are inclusive and only EndDate is tested, so a transaction that began before
        /// {0} but ended inside the range still matches.
        /// </summary>
        public const string FilterDateRange = "EndDate >= {0} and EndDate <= {1}";
        /// <summary>
        /// {2} is placed inside an in list, so it takes one or more comma-separated channel type
        /// values rather than a single value; the date test is the same as in FilterDateRange.
        /// </summary>
        public const string FilterDateRangeChannelType = "EndDate >= {0} and EndDate <= {1} and VehicleAdvertId in (select VehicleAdvertId from VehicleAdvert where AdvertChannelType in ({2}))";
        /// <summary>
        /// {0} is a channel type and {1} a company id. The innermost query finds the greatest
        /// EndDate among active, non-deleted transactions for that company's vehicles on that
        /// channel, and top 1 then returns a single transaction with that EndDate even if several
        /// share it.
        /// </summary>
        public const string FilterLatestEndDate = "vehicleadverttranid = (select top 1 vehicleadverttranid from VehicleAdvertTran vat2 where vat2.EndDate =  (select max(vat.endDate) from vehicleadverttran vat inner join vehicleadvert va on va.vehicleadvertid = vat.vehicleadvertid inner join vehicle v on v.vehicleid = va.VehicleId where va.advertchanneltype={0} and vat.Active=1 and vat.Deleted=0 and v.CompanyId = {1}))";

        /// <summary>
        /// Matches an exact EndDate ({0}) on one channel ({1}), limited to active, non-deleted
        /// rows.
        /// </summary>
        public const string FilterEndDateAndChannel =
            "vehicleadverttranid in (select vat.vehicleadverttranid from vehicleadverttran vat inner join vehicleadvert va on va.vehicleadvertid = vat.vehicleadvertid where vat.EndDate = {0} and va.advertchanneltype={1} and vat.Active=1 and vat.Deleted=0)";

        /// <summary>
        /// Unlike FilterDateRange, the whole transaction must lie inside the range: StartDate at or
        /// after {0} and EndDate at or before {1}, for channel {2}, active and non-deleted only.
        /// </summary>
        public const string FilterStartAndEndDateAndChannel =
            "vehicleadverttranid in (select vat.vehicleadverttranid from vehicleadverttran vat inner join vehicleadvert va on va.vehicleadvertid = vat.vehicleadvertid where vat.StartDate >= {0} and vat.EndDate <= {1} and va.advertchanneltype={2} and vat.Active=1 and vat.Deleted=0)";

        #endregion

        private Guid m_VehicleAdvertTranId = Guid.Empty;

        /// <summary>
        /// Id
        /// </summary>
        public override Guid Id
        {
            get
            {
                return (VehicleAdvertTranId);
            }
            // Routes writes through VehicleAdvertTranId, so setting the base Id also gets the
            // StopPersistence check and dirty marking.
            set
            {
                VehicleAdvertTranId = value;
            }
        }

        private Guid m_VehicleAdvertId = Guid.Empty;
        /// <summary>
        /// Both dates start at DateTime.MinValue until they are loaded or set.
        /// </summary>
        private DateTime m_StartDate = DateTime.MinValue;
        private DateTime m_EndDate = DateTime.MinValue;
        /// <summary>
        /// Held as decimal and starting at zero, so spend amounts add without binary rounding.
        /// </summary>
        private decimal m_AmountSpent = 0.0M;
        private int m_ClickCount = 0;
        private int m_ImpressionCount = 0;
        /// <summary>
        /// Neither flag field has an initializer, so both start at the enum's zero value.
        /// </summary>
        private AdvertisingEventFlags m_AdvertisingEventFlags;
        private AdvertFeatureFlags m_FeatureStatus;
        private int m_FavoriteCount = 0;
        private int m_EmailCount = 0;

        //UI Binding Properties
        private DOVehicleAdvert m_VehicleAdvert = null;
        private string m_GroupById;
        private string m_GroupByCaption;

        /// <summary>
        /// Default construction always passes true, so the base constructor and Initialize receive
        /// the init flag set.
        /// </summary>
        public DOVehicleAdvertTran()
          : this(true)
        {
            // Do nothing special
        }

        /// <summary>
        /// init goes first to the base constructor and then to Initialize, so base setup runs
        /// before this class's own initialization.
        /// </summary>
        public DOVehicleAdvertTran(bool init)
          : base(init)
        {
            Initialize(init);
        }


        #region Data Properties

        [DatabaseField("VehicleAdvertTranId", IsGuid = true)]
        public Guid VehicleAdvertTranId
        {
            get
            {
                return m_VehicleAdvertTranId;
            }
            set
            {
                // When StopPersistence returns true the setter returns at once, leaving both the
                // field and the dirty flag unchanged; every persisted setter below follows this
                // same order of check, assign, mark dirty.
                if (StopPersistence(m_VehicleAdvertTranId, value))
                { return; }
                m_VehicleAdvertTranId = value; ;
                // Marking dirty after the assignment is what flags the object as changed; a setter
                // without this call would change the value without the object being flagged.
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("VehicleAdvertId")]
        public Guid VehicleAdvertId
        {
            get
            {
                return m_VehicleAdvertId;
            }
            set
            {
                if (StopPersistence(m_VehicleAdvertId, value))
                { return; }
                m_VehicleAdvertId = value; ;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("StartDate")]
        public DateTime StartDate
        {
            get
            {
                return m_StartDate;
            }
            set
            {
                if (StopPersistence(m_StartDate, value))
                { return; }
                m_StartDate = value; ;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("EndDate")]
        public DateTime EndDate
        {
            get
            {
                return m_EndDate;
            }
            set
            {
                if (StopPersistence(m_EndDate, value))
                { return; }
                m_EndDate = value; ;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("AmountSpent")]
        public decimal AmountSpent
        {
            get
            {
                return m_AmountSpent;
            }
            set
            {
                if (StopPersistence(m_AmountSpent, value))
                { return; }
                m_AmountSpent = value; ;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("ClickCount")]
        public int ClickCount
        {
            get
            {
                return m_ClickCount;
            }
            set
            {
                if (StopPersistence(m_ClickCount, value))
                { return; }
                m_ClickCount = value; ;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("ImpressionCount")]
        public int ImpressionCount
        {
            get
            {
                return m_ImpressionCount;
            }
            set
            {
                if (StopPersistence(m_ImpressionCount, value))
                { return; }
                m_ImpressionCount = value; ;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Advert events recorded for an advert
        /// </summary>
        [DatabaseField("AdvertisingEventFlags")]
        public AdvertisingEventFlags AdvertisingEventFlags
        {
            get
            {
                return m_AdvertisingEventFlags;
            }
            set
            {
                // The whole flags value is passed to StopPersistence, so a caller combining bits
                // must assign the combined value back to this property for the change to be
                // tracked.
                if (StopPersistence(m_AdvertisingEventFlags, value))
                { return; }
                m_AdvertisingEventFlags = value; ;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// State of the featured status of an advert for this transaction
        /// </summary>
        [DatabaseField("FeatureStatus")]
        public AdvertFeatureFlags FeatureStatus
        {
            get
            {
                return m_FeatureStatus;
            }
            set
            {
                if (StopPersistence(m_FeatureStatus, value))
                { return; }
                m_FeatureStatus = value; ;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("FavoriteCount")]
        public int FavoriteCount
        {
            get
            {
                return m_FavoriteCount;
            }
            set
            {
                if (StopPersistence(m_FavoriteCount, value))
                { return; }
                m_FavoriteCount = value; ;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("EmailCount")]
        public int EmailCount
        {
            get
            {
                return m_EmailCount;
            }
            set
            {
                if (StopPersistence(m_EmailCount, value))
                { return; }
                m_EmailCount = value; ;
                SetPersistenceStatusDirty();
            }
        }

        #endregion

        #region UI Binding Properties

        /// <summary>
        /// Has no DatabaseField attribute and no dirty marking, so assigning an advert here neither
        /// changes VehicleAdvertId nor flags the object; nothing in this class keeps the two in
        /// step.
        /// </summary>
        public DOVehicleAdvert VehicleAdvert
        {
            get { return m_VehicleAdvert; }
            set { m_VehicleAdvert = value; }
        }

        /// <summary>
        /// Plain string with no column mapping, null until set; changing it never marks the object
        /// dirty.
        /// </summary>
        public string GroupById
        {
            get
            {
                return m_GroupById;
            }
            set
            {
                m_GroupById = value;
            }
        }

        /// <summary>
        /// Like GroupById, this exists only on the object, so any value set here is not persisted
        /// and is lost when the row is reloaded.
        /// </summary>
        public string GroupByCaption
        {
            get
            {
                return m_GroupByCaption;
            }
            set
            {
                m_GroupByCaption = value;
            }
        }

        #endregion
    }
}
