/*
 * Maps one row of the ConfigImage table to a data object holding image defaults: a format
 * identifier, a file extension, thumbnail and full-size widths and heights, and a per-vehicle
 * image limit. Every mapped property uses the same setter pattern: it returns early when
 * StopPersistence yields true for the old and new value, and otherwise stores the value and calls
 * SetPersistenceStatusDirty. The inherited Id is routed to ConfigImageId, so code that works
 * through Id on the base type reads and writes this table's key column.
 */
using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable]
    [DatabaseTable("ConfigImage")]
    public sealed class DOConfigImage : DOBaseCustom
    {
        #region XSD Constants

        /// <summary>
        /// A ready-made filter clause selecting rows whose Active column equals 1; no property in
        /// this class maps that column.
        /// </summary>
        public const string FilterActive = "Active = 1";

        #endregion

        #region Fields

        private Guid _configImageId;
        private Guid _defImageFormat;
        private string _defImageExt;
        private int _defThumbWidth;
        private int _defThumbHeight;
        private int _defFullWidth;
        private int _defFullHeight;
        private int _vehImageLimit;

        #endregion

        public DOConfigImage()
            : this(true)
        {
        }

        public DOConfigImage(bool init)
            : base(init)
        {
            Initialize(init);
        }

        #region Properties

        /// <summary>
        /// Both accessors delegate to ConfigImageId, so setting Id goes through the same
        /// StopPersistence check and dirty marking as setting the key property.
        /// </summary>
        public override Guid Id
        {
            get { return ConfigImageId; }
            set { ConfigImageId = value; }
        }

        /// <summary>
        /// IsGuid flags this key column as a Guid; it is the field that Id reads and writes.
        /// </summary>
        [DatabaseField("ConfigImageId", IsGuid = true)]
        public Guid ConfigImageId
        {
            get { return _configImageId; }
            set
            {
                if (StopPersistence(_configImageId, value))
                    return;
                _configImageId = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("DefImageFormat")]
        public Guid DefImageFormat
        {
            get { return _defImageFormat; }
            set
            {
                if (StopPersistence(_defImageFormat, value))
                    return;
                _defImageFormat = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("DefImageExt")]
        public string DefImageExt
        {
            get { return _defImageExt; }
            set
            {
                if (StopPersistence(_defImageExt, value))
                    return;
                _defImageExt = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// The four size setters accept any int, including zero or negative values; no range check
        /// is made before the value is stored.
        /// </summary>
        [DatabaseField("DefThumbWidth")]
        public int DefThumbWidth
        {
            get { return _defThumbWidth; }
            set
            {
                if (StopPersistence(_defThumbWidth, value))
                    return;
                _defThumbWidth = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("DefThumbHeight")]
        public int DefThumbHeight
        {
            get { return _defThumbHeight; }
            set
            {
                if (StopPersistence(_defThumbHeight, value))
                    return;
                _defThumbHeight = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("DefFullWidth")]
        public int DefFullWidth
        {
            get { return _defFullWidth; }
            set
            {
                if (StopPersistence(_defFullWidth, value))
                    return;
                _defFullWidth = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("DefFullHeight")]
        public int DefFullHeight
        {
            get { return _defFullHeight; }
            set
            {
                if (StopPersistence(_defFullHeight, value))
                    return;
                _defFullHeight = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Stored as given with no bound check; nothing in this class enforces the limit against a
        /// vehicle's attachments.
        /// </summary>
        [DatabaseField("VehImageLimit")]
        public int VehImageLimit
        {
            get { return _vehImageLimit; }
            set
            {
                if (StopPersistence(_vehImageLimit, value))
                    return;
                _vehImageLimit = value;
                SetPersistenceStatusDirty();
            }
        }

        #endregion
    }
}
