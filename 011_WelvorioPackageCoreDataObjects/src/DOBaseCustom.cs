/*
 * Abstract DOBase layer that reports Name as the Caption and maps CreatedBy and ModifiedBy to
 * database fields. Each setter stores the value only when StopPersistence lets the write through,
 * and then marks the object dirty.
 */
using System;

using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable]
    public abstract class DOBaseCustom : DOBase
    {
        public DOBaseCustom()
            : this(true)
        {
        }

        public DOBaseCustom(bool init)
            : base(init)
        {
            Initialize(init);
        }

        public override string Caption => Name;

        [DatabaseField("CreatedBy")]
        public override Guid CreatedBy
        {
            get => _createdBy;
            set
            {
                // A true result from StopPersistence skips both the store and the dirty mark, so
                // the field keeps its old value.
                if (StopPersistence(_createdBy, value)) return;
                _createdBy = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("ModifiedBy")]
        public override Guid ModifiedBy
        {
            get => _modifiedBy;
            set
            {
                if (StopPersistence(_modifiedBy, value)) return;
                _modifiedBy = value;
                SetPersistenceStatusDirty();
            }
        }
    }
}
