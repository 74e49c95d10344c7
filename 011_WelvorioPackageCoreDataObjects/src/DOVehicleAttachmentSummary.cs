using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// DO For VehicleAttachment
    /// </summary>
    [Serializable]
    [DatabaseTable("")]
    public class DOVehicleAttachmentSummary : DOBaseCustom
    {
        #region Fields
        /// <summary>
        /// Fields are protected so derived summaries can read and set them without going through
        /// the dirty-tracked setters.
        /// </summary>
        protected Guid _vehicleAttachmentId;
        protected Guid _vehicleId;
        protected Guid _posterId;
        protected int _sequence;
        protected Guid _fullAttachmentId;
        protected string _attachmentUrl;
        protected string _attachmentThumbnailUrl;
        #endregion
        
        /// <summary>
        /// Instantiates a new instance of this Data Object
        /// </summary>
        public DOVehicleAttachmentSummary() : this(true) { }

        /// <summary>
        /// Instantiates a new instance of this Data Object and
        /// optionally initializes it
        /// </summary>
        public DOVehicleAttachmentSummary(bool init) : base(init) { Initialize(init); }

        /// <summary>
        /// The VehicleAttachment Id is the default primary key column for this entity
        /// </summary>
        public override Guid Id
        {
            get
            {
                // Id forwards to VehicleAttachmentId, so both share one change check.
                return VehicleAttachmentId;
            }
            set
            {
                VehicleAttachmentId = value;
            }
        }

        #region Database Fields
        /// <summary>
        /// The vehicle attachment Id (PK)
        /// </summary>
        [DatabaseField("VehicleAttachmentId", IsGuid=true)]
        public Guid VehicleAttachmentId 
        {
            get { return _vehicleAttachmentId;  }
            set
            {
                // An equal value returns early and the summary stays clean.
                if (StopPersistence(_vehicleAttachmentId, value)) { return; }
                _vehicleAttachmentId = value;
                SetPersistenceStatusDirty();
            }
        }   

        /// <summary>
        /// Refers to the parent vehicle
        /// </summary>
        [DatabaseField("VehicleId")]
        public Guid VehicleId 
        {
            get { return _vehicleId;  }
            set
            {
                // Changing the parent vehicle id marks the record dirty only when the id really
                // changes.
                if (StopPersistence(_vehicleId, value)) { return; }
                _vehicleId = value;
                SetPersistenceStatusDirty();
            }
        }   

        /// <summary>
        /// Refers to the poster
        /// </summary>
        [DatabaseField("PosterId")]
        public Guid PosterId 
        {
            get { return _posterId;  }
            set
            {
                // Same guard for the poster id: only a real change marks the record dirty.
                if (StopPersistence(_posterId, value)) { return; }
                _posterId = value;
                SetPersistenceStatusDirty();
            }
        }   

        /// <summary>
        /// Integer value for ordering attachments
        /// </summary>
        [DatabaseField("Sequence")]
        public int Sequence 
        {
            get { return _sequence;  }
            set
            {
                // Sequence orders attachments; a change marks the record dirty, an equal value
                // does not.
                if (StopPersistence(_sequence, value)) { return; }
                _sequence = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// FullAttachmentId
        /// </summary>
        [DatabaseField("FullAttachmentId")]
        public Guid FullAttachmentId
        {
            get { return _fullAttachmentId; }
            set
            {
                // The full attachment id is tracked for changes like the other keys.
                if (StopPersistence(_fullAttachmentId, value)) { return; }
                _fullAttachmentId = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Attachment Url
        /// </summary>
        [DatabaseField("AttachmentUrl")]
        public string AttachmentUrl
        {
            // The URL property has no change guard of its own.
            get
            {
                return _attachmentUrl;
            }
            set
            {
                // Unlike the id fields, setting the URL never marks the object dirty, so a URL
                // change alone leaves the summary looking unchanged.
                _attachmentUrl = value;
            }
        }

        /// <summary>
        /// Attachment Thumbnail Url
        /// </summary>
        [DatabaseField("AttachmentThumbnailUrl")]
        public string AttachmentThumbnailUrl
        {
            get
            {
                return _attachmentThumbnailUrl;
            }
            set
            {
                // The thumbnail URL is likewise untracked: assigning it does not change the
                // persistence status.
                _attachmentThumbnailUrl = value;
            }
        }
        #endregion
    }
}
