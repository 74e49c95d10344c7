using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>Result of a DONotification.</summary>
    [Serializable, DatabaseTable("Notification")]
    public class DONotificationResult : DONotification
    {
        private Int32 _RowCnt;

        /// <summary>Initializes a new instance of the DONotificationResult class.</summary>
        public DONotificationResult()
            : this(true)
        {
        }

        /// <summary>Initializes a new instance of the DONotificationResult class.</summary>
        /// 
        /// <param name="init">true to initialise the default value.</param>
        public DONotificationResult(bool init)
            : base(init)
        {
            // Initialize runs after the DONotification constructor chain, so defaults for RowCnt
            // apply after the inherited ones.
            this.Initialize(init);
        }

        /// <summary>Gets or sets the row count.</summary>
        /// 
        /// <value>The row count.</value>
        [DatabaseField("RowCnt")]
        public Int32 RowCnt
        {
            get
            {
                return _RowCnt;
            }
            set
            {
                if (this.StopPersistence(_RowCnt, value))
                    return;

                _RowCnt = value;

                this.SetPersistenceStatusDirty();
            }
        }
    }
}
