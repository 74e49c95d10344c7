using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Repesents a an advert and the matching Advert Items
    /// </summary>
    [Serializable]
    [DatabaseTable("Advert")]
    public class DOAdvert : DOBaseCustom
    {
        /// <summary>
        /// Only the first three fields are stored columns; the item collection and spec are
        /// relationships filled in elsewhere.
        /// </summary>
        private Guid _advertId;
        private Guid _advertSpecId;
        private DateTime _advertDate;
        private DOBaseCollection _advertItems;
        private DOAdvertSpec _advertSpec;

        /// <summary>
        /// Instantiates a new instance of this Data Object
        /// </summary>
        public DOAdvert() : this(true) { }

        /// <summary>
        /// Instantiates a new instance of this Data Object and
        /// optionally initializes it
        /// </summary>
        public DOAdvert(bool init) : base(init) { Initialize(init); }

        /// <summary>
        /// The Advert Id is the default primary key column for this entity
        /// </summary>
        public override Guid Id
        {
            // Id forwards to AdvertId, so both paths share the same change tracking.
            get { return AdvertId; }
            set { AdvertId = value; }
        }

        #region Database Fields
        /// <summary>
        /// Gets or sets the value of the AdvertId property for this instance
        /// </summary>
        [DatabaseField("AdvertId", IsGuid=true)]
        public Guid AdvertId 
        {
            get { return _advertId;  }
            set
            {
                // Assigning the same id is a no-op and leaves the persistence status as it was.
                if (StopPersistence(_advertId, value)) { return; }
                _advertId = value;
                SetPersistenceStatusDirty();
            }
        }   

        /// <summary>
        /// Gets or sets the value of the AdvertSpecId property for this instance
        /// </summary>
        [DatabaseField("AdvertSpecId")]
        public Guid AdvertSpecId 
        {
            get { return _advertSpecId;  }
            set
            {
                // Changing the spec id does not refresh AdvertSpec, so AdvertSpecCaption can still
                // show the old spec.
                if (StopPersistence(_advertSpecId, value)) { return; }
                _advertSpecId = value;
                SetPersistenceStatusDirty();
            }
        }   

        /// <summary>
        /// Gets or sets the value of the AdvertDate property for this instance
        /// </summary>
        [DatabaseField("AdvertDate")]
        public DateTime AdvertDate 
        {
            get { return _advertDate;  }
            set
            {
                if (StopPersistence(_advertDate, value)) { return; }
                _advertDate = value;
                SetPersistenceStatusDirty();
            }
        }   
        #endregion

        #region Data Object Relationship Properties
        /// <summary>
        /// Gets or sets the AdvertItems collection
        /// </summary>
        [ReflectionHint(Copy = true)]
        public DOBaseCollection AdvertItems
        {
            get
            {
                // Created lazily on first read, so callers never get null from this getter even
                // when nothing was loaded.
                if ( _advertItems == null )
                {
                    // An empty collection created here is not marked dirty and holds no items
                    // until some are added.
                    _advertItems = new DOBaseCollection();
                }
                return _advertItems;
            }
            // Assigning null is allowed; the next read replaces it with a new empty collection.
            set { _advertItems = value; }
        }
        /// <summary>
        /// The advert spec for this advert
        /// </summary>
        public DOAdvertSpec AdvertSpec
        {
            get { return _advertSpec; }
            set { _advertSpec = value; }
        }
        /// <summary>
        /// Gets the caption of the advert specification for this advert
        /// </summary>
        public string AdvertSpecCaption
        {
            get
            {
                // Without a loaded spec the caption is an empty string rather than null, so
                // callers can show it directly.
                if ( AdvertSpec == null )
                {
                    return string.Empty;
                }
                else
                {
                    return AdvertSpec.Caption;
                }
            }
        }
        #endregion

    }
}
