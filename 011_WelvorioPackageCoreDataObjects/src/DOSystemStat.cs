/*
 * Maps one row of the SystemStat table to a serializable object holding a category and
 * subcategory, a start and end date, dealership, party, vehicle and sale ids, and six string and
 * six decimal value slots. The setters share one pattern: StopPersistence is given the old and new
 * value, and only when it returns false is the field stored and SetPersistenceStatusDirty called.
 * The filter constants select stats by category pair, by exact date range, by vehicle, or the
 * newest stat for a category pair, with numbered placeholders filled by the caller.
 * ReferrerGroupName is read-only, is derived from StatStr3 and, unlike the mapped properties,
 * carries no DatabaseField attribute.
 */
using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable, DatabaseTable("SystemStat")]
    public class DOSystemStat : DOBaseCustom
    {
        // Select the last stat in a series of the same type.
        public const string FilterLastStat = "SystemStatId = (select top 1 SystemStatId from SystemStat where Category = {0} AND SubCategory = {1} ORDER BY EndDate DESC)";

        // Select the stat that was for a specified range
        public const string FilterSelectByCategory = "Category = {0} AND SubCategory = {1}";
        /// <summary>
        /// All four values must match exactly, so a stat whose StartDate or EndDate differs from
        /// {2} or {3}, even by time of day, is not found.
        /// </summary>
        public const string FilterSelectByCategoryAndDate = "Category = {0} AND SubCategory = {1} AND StartDate = {2} AND EndDate = {3}";
        /// <summary>
        /// The placeholder order differs from the other filters: the vehicle id is {0}, and the
        /// category pair moves to {1} and {2}.
        /// </summary>
        public const string FilterSelectByVehicleAndCategory = "VehicleId = {0} AND Category = {1} AND SubCategory = {2}";

        /// <summary>
        /// Returns every stat in the category pair with exactly that EndDate, so several rows can
        /// come back. FilterLastStat, by contrast, keeps a single row through select top 1 ordered
        /// by EndDate DESC; when several rows share the newest EndDate, that ORDER BY does not
        /// decide which one it keeps.
        /// </summary>
        public const string FilterLastStatsEndDate = "Category = {0} AND SubCategory = {1} AND EndDate = {2}";

        /// <summary>
        /// Chains to the bool overload with true, so new DOSystemStat() behaves like
        /// DOSystemStat(true).
        /// </summary>
        public DOSystemStat()
            : this(true)
        {
        }

        /// <summary>
        /// The base constructor receives init and finishes before Initialize runs here.
        /// </summary>
        public DOSystemStat(bool init)
            : base(init)
        {
            Initialize(init);
        }

        #region Public Properties, required

        /// <summary>
        /// Both accessors go through SystemStatId, so assigning Id also runs its StopPersistence
        /// check and dirty marking.
        /// </summary>
        public override Guid Id
        {
            get { return SystemStatId; }
            set { SystemStatId = value; }
        }

        /// <summary>
        /// Only this field carries IsGuid = true, although DealershipId, PartyId, VehicleId and
        /// SaleId are also Guids.
        /// </summary>
        [DatabaseField("SystemStatId", IsGuid = true)]
        public Guid SystemStatId
        {
            get { return _SystemStatId; }
            set
            {
                // When StopPersistence returns true, the field and the dirty status stay
                // unchanged. Otherwise the value is stored and then the object is marked dirty,
                // and every setter below repeats this order.
                if (StopPersistence(_SystemStatId, value))
                    return;
                _SystemStatId = value;
                SetPersistenceStatusDirty();
            }
        }
        private Guid _SystemStatId;

        /// <summary>
        /// Category and SubCategory form the pair that every category filter tests, and both must
        /// match.
        /// </summary>
        [DatabaseField("Category")]
        public SystemStatCategory Category
        {
            get { return _Category; }
            set
            {
                if (StopPersistence(_Category, value))
                    return;
                _Category = value;
                SetPersistenceStatusDirty();
            }
        }
        private SystemStatCategory _Category;

        [DatabaseField("SubCategory")]
        public SystemStatSubCategory SubCategory
        {
            get { return _SubCategory; }
            set
            {
                if (StopPersistence(_SubCategory, value))
                    return;
                _SubCategory = value;
                SetPersistenceStatusDirty();
            }
        }
        private SystemStatSubCategory _SubCategory;

        /// <summary>
        /// StartDate and EndDate are set independently, with no check that StartDate precedes
        /// EndDate; the newest-stat filter orders by EndDate alone.
        /// </summary>
        [DatabaseField("StartDate")]
        public DateTime StartDate
        {
            get { return _StartDate; }
            set
            {
                if (StopPersistence(_StartDate, value))
                    return;
                _StartDate = value;
                SetPersistenceStatusDirty();
            }
        }
        private DateTime _StartDate;

        [DatabaseField("EndDate")]
        public DateTime EndDate
        {
            get { return _EndDate; }
            set
            {
                if (StopPersistence(_EndDate, value))
                    return;
                _EndDate = value;
                SetPersistenceStatusDirty();
            }
        }
        private DateTime _EndDate;

        /// <summary>
        /// Of the dealership, party, vehicle and sale ids, only VehicleId is used by a filter
        /// constant in this class.
        /// </summary>
        [DatabaseField("DealershipId")]
        public Guid DealershipId
        {
            get { return _DealershipId; }
            set
            {
                if (StopPersistence(_DealershipId, value))
                    return;
                _DealershipId = value;
                SetPersistenceStatusDirty();
            }
        }
        private Guid _DealershipId;

        [DatabaseField("PartyId")]
        public Guid PartyId
        {
            get { return _PartyId; }
            set
            {
                if (StopPersistence(_PartyId, value))
                    return;
                _PartyId = value;
                SetPersistenceStatusDirty();
            }
        }
        private Guid _PartyId;

        [DatabaseField("VehicleId")]
        public Guid VehicleId
        {
            get { return _VehicleId; }
            set
            {
                if (StopPersistence(_VehicleId, value))
                    return;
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
                if (StopPersistence(_SaleId, value))
                    return;
                _SaleId = value;
                SetPersistenceStatusDirty();
            }
        }
        private Guid _SaleId;

        /// <summary>
        /// StatStr1 to StatStr6 and StatDec1 to StatDec6 are generic slots. Apart from StatStr3,
        /// which ReferrerGroupName reads, nothing in this class gives them a meaning.
        /// </summary>
        [DatabaseField("StatStr1")]
        public string StatStr1
        {
            get { return _StatStr1; }
            set
            {
                if (StopPersistence(_StatStr1, value))
                    return;
                _StatStr1 = value;
                SetPersistenceStatusDirty();
            }
        }
        private string _StatStr1;

        [DatabaseField("StatStr2")]
        public string StatStr2
        {
            get { return _StatStr2; }
            set
            {
                if (StopPersistence(_StatStr2, value))
                    return;
                _StatStr2 = value;
                SetPersistenceStatusDirty();
            }
        }
        private string _StatStr2;

        /// <summary>
        /// Referrer Name on Phone lead
        /// </summary>
        [DatabaseField("StatStr3")]
        public string StatStr3
        {
            get { return _StatStr3; }
            set
            {
                if (StopPersistence(_StatStr3, value))
                    return;
                _StatStr3 = value;  
                SetPersistenceStatusDirty();
            }
        }
        private string _StatStr3;

        [DatabaseField("StatStr4")]
        public string StatStr4
        {
            get { return _StatStr4; }
            set
            {
                if (StopPersistence(_StatStr4, value))
                    return;
                _StatStr4 = value;
                SetPersistenceStatusDirty();
            }
        }
        private string _StatStr4;

        [DatabaseField("StatStr5")]
        public string StatStr5
        {
            get { return _StatStr5; }
            set
            {
                if (StopPersistence(_StatStr5, value))
                    return;
                _StatStr5 = value;
                SetPersistenceStatusDirty();
            }
        }
        private string _StatStr5;

        [DatabaseField("StatStr6")]
        public string StatStr6
        {
            get { return _StatStr6; }
            set
            {
                if (StopPersistence(_StatStr6, value))
                    return;
                _StatStr6 = value;
                SetPersistenceStatusDirty();
            }
        }
        private string _StatStr6;

        /// <summary>
        /// The decimal slots use the same setter pattern as the string slots above.
        /// </summary>
        [DatabaseField("StatDec1")]
        public decimal StatDec1
        {
            get { return _StatDec1; }
            set
            {
                if (StopPersistence(_StatDec1, value))
                    return;
                _StatDec1 = value;
                SetPersistenceStatusDirty();
            }
        }
        private decimal _StatDec1;

        [DatabaseField("StatDec2")]
        public decimal StatDec2
        {
            get { return _StatDec2; }
            set
            {
                if (StopPersistence(_StatDec2, value))
                    return;
                _StatDec2 = value;
                SetPersistenceStatusDirty();
            }
        }
        private decimal _StatDec2;

        [DatabaseField("StatDec3")]
        public decimal StatDec3
        {
            get { return _StatDec3; }
            set
            {
                if (StopPersistence(_StatDec3, value))
                    return;
                _StatDec3 = value;
                SetPersistenceStatusDirty();
            }
        }
        private decimal _StatDec3;

        [DatabaseField("StatDec4")]
        public decimal StatDec4
        {
            get { return _StatDec4; }
            set
            {
                if (StopPersistence(_StatDec4, value))
                    return;
                _StatDec4 = value;
                SetPersistenceStatusDirty();
            }
        }
        private decimal _StatDec4;

        [DatabaseField("StatDec5")]
        public decimal StatDec5
        {
            get { return _StatDec5; }
            set
            {
                if (StopPersistence(_StatDec5, value))
                    return;
                _StatDec5 = value;
                SetPersistenceStatusDirty();
            }
        }
        private decimal _StatDec5;

        [DatabaseField("StatDec6")]
        public decimal StatDec6
        {
            get { return _StatDec6; }
            set
            {
                if (StopPersistence(_StatDec6, value))
                    return;
                _StatDec6 = value;
                SetPersistenceStatusDirty();
            }
        }
        private decimal _StatDec6;

        /// <summary>
        /// Reduces the referrer text in StatStr3 to a group name: text that contains either
        /// referral type name collapses to that name, and any other text passes through unchanged.
        /// </summary>
        public string ReferrerGroupName
        {
            get
            {
                // A null StatStr3 becomes the empty string, so IndexOf is never called on null,
                // and the property then returns "".
                string groupName = StatStr3 ?? string.Empty;    // REFERRER NAME

                // The test is case-insensitive and matches anywhere in the text, so "usedcars
                // online" yields "Cars". Cars is checked before AutoTrader, so text containing
                // both names yields "Cars".
                if ( groupName.IndexOf(TiLeadReferralType.Cars.ToString(), StringComparison.InvariantCultureIgnoreCase) >= 0 )
                    groupName = TiLeadReferralType.Cars.ToString();
                else if ( groupName.IndexOf(TiLeadReferralType.AutoTrader.ToString(), StringComparison.InvariantCultureIgnoreCase) >= 0 )
                    groupName = TiLeadReferralType.AutoTrader.ToString();

                // The result is either one of the two enum member names or the original text, so
                // "Walk-in" stays "Walk-in".
                return groupName;
            }
        }

        #endregion

    }
}
