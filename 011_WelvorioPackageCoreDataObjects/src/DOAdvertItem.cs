using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// AdvertItem interleaving Vehicle and Advert data, the target is Print Columns
    /// </summary>
    [Serializable]
    [DatabaseTable("AdvertItem")]
    public class DOAdvertItem : DOBaseCustom
    {
        #region Constants
        /// <summary>
        /// Filter Fields
        /// </summary>
        public const string FilterAdvert = "AdvertId = {0} order by Sequence";
        #endregion

        #region Fields
        /// <summary>
        /// The key fields below all go through StopPersistence, so only real changes make the item
        /// dirty.
        /// </summary>
        private Guid _advertItemId;
        private Guid _advertId;
        private Guid _vehicleId;
        /// <summary>
        /// Retail price is held as text, so any formatting or symbols stored with it reach the
        /// print output unchanged.
        /// </summary>
        private string _retailPrice;
        /// <summary>
        /// Sequence fixes the item's place within its advert; FilterAdvert relies on it through its
        /// order by clause.
        /// </summary>
        private int _sequence;
        
        /// <summary>
        /// Navigation references below are not database fields and are never tracked as dirty; they
        /// must be loaded or set separately from AdvertId and VehicleId.
        /// </summary>
        private DOAdvert _advert;
        private DOVehicle _vehicle;
        #endregion

        /// <summary>
        /// Instantiates a new instance of this Data Object
        /// </summary>
        public DOAdvertItem() : this(true) { }

        /// <summary>
        /// Instantiates a new instance of this Data Object and
        /// optionally initializes it
        /// </summary>
        public DOAdvertItem(bool init) : base(init) { Initialize(init); }

        /// <summary>
        /// The Advert Item Id is the default primary key column for this entity
        /// </summary>
        public override Guid Id
        {
            get
            {
                // Id and AdvertItemId share one backing value, so setting either goes through the
                // same dirty check.
                return AdvertItemId;
            }
            set
            {
                AdvertItemId = value;
            }
        }

        /// <summary>
        /// Gets the caption of this Data Object
        /// </summary>
        public override string Caption
        {
            get
            {
                // Every advert item returns the same fixed caption, whatever vehicle or advert it
                // holds.
                return StringsHelper.GetAdvertItemCaption();
            }
        }

        #region Database Fields
        /// <summary>
        /// The advert Item Id (PK)
        /// </summary>
        [DatabaseField("AdvertItemId", IsGuid=true)]
        public Guid AdvertItemId 
        {
            get { return _advertItemId;  }
            set
            {
                // An equal value returns before assignment, so the item is not marked dirty.
                if (StopPersistence(_advertItemId, value)) { return; }
                _advertItemId = value;
                SetPersistenceStatusDirty();
            }
        }   

        /// <summary>
        /// The advert Id
        /// </summary>
        [DatabaseField("AdvertId")]
        public Guid AdvertId 
        {
            get { return _advertId;  }
            set
            {
                // Changing the advert id does not update the Advert reference; the two can
                // disagree until reloaded.
                if (StopPersistence(_advertId, value)) { return; }
                _advertId = value;
                SetPersistenceStatusDirty();
            }
        }   

        /// <summary>
        /// The Vehicle Id for this Advert
        /// </summary>
        [DatabaseField("VehicleId")]
        public Guid VehicleId 
        {
            get { return _vehicleId;  }
            set
            {
                // Changing the vehicle id likewise leaves the Vehicle reference stale.
                if (StopPersistence(_vehicleId, value)) { return; }
                _vehicleId = value;
                SetPersistenceStatusDirty();
            }
        }   

        /// <summary>
        /// The Retail Price 
        /// </summary>
        [DatabaseField("RetailPrice")]
        public string RetailPrice 
        {
            get { return _retailPrice;  }
            set
            {
                if (StopPersistence(_retailPrice, value)) { return; }
                _retailPrice = value;
                SetPersistenceStatusDirty();
            }
        }   

        /// <summary>
        /// The position in the advert where this item appears
        /// </summary>
        [DatabaseField("Sequence")]
        public int Sequence 
        {
            get { return _sequence;  }
            set
            {
                // Reordering items marks them dirty only when the new sequence differs from the
                // old one.
                if (StopPersistence(_sequence, value)) { return; }
                _sequence = value;
                SetPersistenceStatusDirty();
            }
        }   
        #endregion

        #region Data Object Relationship Properties
        /// <summary>
        /// The advert to which this advert item belongs
        /// </summary>
        public DOAdvert Advert
        {
            get { return _advert; }
            set { _advert = value; }
        }
        /// <summary>
        /// Gets or sets the vehicle of this advert item
        /// </summary>
        public DOVehicle Vehicle
        {
            get { return _vehicle; }
            set { _vehicle = value; }
        }
        #endregion
    }
}
