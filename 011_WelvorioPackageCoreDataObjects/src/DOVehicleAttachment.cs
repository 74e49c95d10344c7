/*
 * Maps rows of the VehicleAttachment table. It adds the attachment's own key, its vehicle, a URL
 * and a checksum to the shared attachment fields, and supplies filter format strings for querying
 * those rows. Each filter has a {0} placeholder: the single-value forms take one value, and the in
 * (...) forms take a comma-separated list placed inside the parentheses. A separate comparer
 * orders attachment objects by their inherited Sequence.
 */
using System;
using System.Collections;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Summary description for DOVehicleAttachment.
    /// </summary>
    [Serializable]
    [DatabaseTable("VehicleAttachment")]
    public sealed class DOVehicleAttachment : DOAttachmentBase
    {
        #region XSD Constants

        /// <summary>
        /// All attachments belonging to vehicle with thumbnail types
        /// </summary>
        public const string FilterVehicleImageThumbs = "VehicleId = {0} and AttachmentType in (10,20) order by Sequence";

        /// <summary>
        /// Primary thumbnail attachments belonging to vehicle
        /// </summary>
        public const string FilterVehicleImageThumbsPrimary = "VehicleId = {0} and AttachmentType = 10 order by Sequence";

        /// <summary>
        /// Images for multiple vehicles
        /// </summary>
        public const string FilterVehiclesImageThumbs = "VehicleId in ({0}) and AttachmentType in (10,20) order by Sequence";

        /// <summary>
        /// All attachments belonging to vehicle
        /// </summary>
        public const string FilterVehicleId = "VehicleId = {0}";

        /// <summary>
        /// Find by the parent id
        /// </summary>
        public const string FilterVehicleChildImage = "ParentId = {0}";

        /// <summary>
        /// Find by multiple parent ids
        /// </summary>
        public const string FilterVehicleChildImages = "ParentId in ({0})";

        /// <summary>
        /// Find by Id IN
        /// </summary>
        public const string FilterIdIn = "VehicleAttachmentId in ({0})";

        public const string BlobDirectoryBase = "VehicleAttachments";

        #endregion

        #region Fields

        private Guid _vehicleAttachmentId;
        private Guid _vehicleId;
        private string _attachmentUrl;
        private string _attachmentChecksum;

        #endregion

        #region Constructors

        public DOVehicleAttachment()
            : this(true)
        {
        }

        public DOVehicleAttachment(bool init)
            : base(init)
        {
            Initialize(init);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Routes the inherited Id to VehicleAttachmentId, so Id assignments pass through that
        /// setter's StopPersistence check and dirty marking.
        /// </summary>
        public override Guid Id
        {
            get { return VehicleAttachmentId; }
            set { VehicleAttachmentId = value; }
        }

        /// <summary>
        /// Caption returns the inherited Name, not FileName.
        /// </summary>
        public override string Caption => Name;

        [DatabaseField("VehicleAttachmentId", IsGuid = true)]
        public Guid VehicleAttachmentId
        {
            get { return _vehicleAttachmentId; }
            set
            {
                if (StopPersistence(_vehicleAttachmentId, value))
                    return;
                _vehicleAttachmentId = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("VehicleId")]
        public Guid VehicleId
        {
            get { return _vehicleId; }
            set
            {
                if (StopPersistence(_vehicleId, value))
                    return;
                _vehicleId = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("AttachmentUrl")]
        public string AttachmentUrl
        {
            get { return _attachmentUrl; }
            set
            {
                if (StopPersistence(_attachmentUrl, value))
                    return;

                _attachmentUrl = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Has no database field attribute, and its setter does no dirty marking, so changing only
        /// the checksum leaves the persistence status as it was.
        /// </summary>
        public string AttachmentChecksum
        {
            get => _attachmentChecksum;
            set => _attachmentChecksum = value;
        }

        #endregion
    }

    /// <summary>
    /// Non-generic comparer, usable with sorts that take an IComparer, such as ArrayList.Sort.
    /// </summary>
    public class VehicleAttachmentSequenceComparer : IComparer
    {
        #region IComparer Members

        public int Compare(object object1, object object2)
        {
            // The as casts yield null, instead of throwing, for null arguments or objects of any
            // other type.
            DOVehicleAttachment obj1 = object1 as DOVehicleAttachment;
            DOVehicleAttachment obj2 = object2 as DOVehicleAttachment;

            // Sequences are compared only when both arguments are attachments: Sequence 3 against
            // 5 gives a negative result, so the first sorts earlier.
            if (obj1 != null && obj2 != null)
            {
                return obj1.Sequence.CompareTo(obj2.Sequence);
            }
            // Any pair with a null or non-attachment argument counts as equal, so such items get
            // no defined place relative to the rest in a sort.
            return 0;
        }
        #endregion
    }
}
