/*
 * Holds the fields shared by persisted attachment records: parent and poster identifiers,
 * attachment type, bytes, file name and sequence. Each property marked as a database field follows
 * one pattern: the setter calls StopPersistence with the old and new value and returns early,
 * unchanged, when that call yields true; otherwise it stores the value and calls
 * SetPersistenceStatusDirty. FullAttachment and DynamicAttachment have no database mapping and
 * skip that dirty marking. ApplicableAttachment chooses between the dynamic bytes and the stored
 * bytes each time it is read.
 */
using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable]
    public abstract class DOAttachmentBase : DOBaseCustom
    {
        #region Fields

        /// <summary>
        /// Protected so derived record classes can read these directly; writing the fields directly
        /// bypasses the setters and so never calls SetPersistenceStatusDirty.
        /// </summary>
        protected Guid _parentId;
        protected AttachmentType _attachmentType;
        protected byte[] _attachment;
        protected string _fileName;
        /// <summary>
        /// Unlike its neighbours this field is private, so derived classes reach it only through
        /// PosterId.
        /// </summary>
        private Guid _posterId;
        protected int _sequence;
        private DOVehicleAttachment _fullAttachment = null;
        private byte[] _dynamicAttachment;

        #endregion

        #region Constructors

        public DOAttachmentBase()
            : this(true)
        {
        }

        /// <summary>
        /// The init flag goes to the base constructor first and then to Initialize; the
        /// parameterless constructor passes true.
        /// </summary>
        public DOAttachmentBase(bool init)
            : base(init)
        {
            Initialize(init);
        }

        #endregion

        #region Properties

        [DatabaseField("ParentId")]
        public Guid ParentId
        {
            get { return _parentId; }
            set
            {
                if (StopPersistence(_parentId, value))
                    return;
                _parentId = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("AttachmentType")]
        public AttachmentType AttachmentType
        {
            get { return _attachmentType; }
            set
            {
                if (StopPersistence(_attachmentType, value))
                    return;
                _attachmentType = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("Attachment")]
        public byte[] Attachment
        {
            get { return _attachment; }
            set
            {
                if (StopPersistence(_attachment, value))
                    return;
                _attachment = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("FileName")]
        public string FileName
        {
            get { return _fileName; }
            set
            {
                if (StopPersistence(_fileName, value))
                    return;
                _fileName = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("PosterId")]
        public Guid PosterId
        {
            get { return _posterId; }
            set
            {
                if (StopPersistence(_posterId, value))
                    return;
                _posterId = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("Sequence")]
        public int Sequence
        {
            get { return _sequence; }
            set
            {
                if (StopPersistence(_sequence, value))
                    return;
                _sequence = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// The setter only stores the reference, so assigning this alone does not mark the record
        /// dirty.
        /// </summary>
        [ReflectionHint(Copy = true)]
        public DOVehicleAttachment FullAttachment
        {
            get { return _fullAttachment; }
            set { _fullAttachment = value; }
        }

        public byte[] DynamicAttachment
        {
            get => _dynamicAttachment;
            set => _dynamicAttachment = value;
        }

        /// <summary>
        /// Returns DynamicAttachment when it holds at least one byte, otherwise the stored
        /// Attachment; for example a dynamic array of length 0 falls through to Attachment, which
        /// may itself be null.
        /// </summary>
        public byte[] ApplicableAttachment
        {
            get
            {
                if(DynamicAttachment != null && DynamicAttachment.Length > 0)
                    return DynamicAttachment;

                return Attachment;
            }
        }

        #endregion

        /// <summary>
        /// The description that the vehicle form (015 VehicleFormBase) gives the vehicle images it
        /// copies into the cloud documents; its text is not in the source, so it is empty.
        /// </summary>
        public const string ELBELIO_ENGINEER = "";
    }
}
