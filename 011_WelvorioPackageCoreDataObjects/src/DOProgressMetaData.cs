namespace Welvorio.Package.Core.DataObjects
{
    using System;

    using GarveRo.Core.DataObjects;
    
    /// <summary>
    /// Subclass of DataObject class, to store metainfo for a progress monitor.
    /// This data should not be stored in the database
    /// </summary>
    [Serializable]
    [DatabaseTable("")]
    public sealed class DOProgressMetaData : DOBaseCustom
    {
        #region Properties


        Guid _progressMetaDataId;

        /// <summary>
        /// Gets or sets the key for the progress meta data entity
        /// </summary>
        [DatabaseField("ProgressMetaDataId", IsGuid = true)]
        public Guid ProgressMetaDataId
        {
            get { return _progressMetaDataId; }
            set
            {
                if (StopPersistence(_progressMetaDataId, value)) return;
                _progressMetaDataId = value;
                SetPersistenceStatusDirty();
            }
        }


        /// <summary>
        /// Neither this field nor the delegate is mapped or dirty-tracked.
        /// </summary>
        DOBase _dataObject;
        
        /// <summary>
        /// Gets or sets the DataObject this progress monitor is handling
        /// </summary>
         public DOBase DataObject
        {
            get{return _dataObject;}
            set{_dataObject = value;}
        }
        
        
        /// <summary>
        /// Holding a delegate means a target object is referenced too; [Serializable] serialization
        /// will then try to serialize that target.
        /// </summary>
        ProcessMonitorDelegate _processMonitorDelegate;
        
        /// <summary>
        /// Gets or sets the callback function that will be called upon completion of the progress monitor
        /// </summary>
         public ProcessMonitorDelegate ProcessMonitorDelegate
        {
            get{return _processMonitorDelegate;}
            set{_processMonitorDelegate = value;}
        }
        
        
        bool _autoClose;
        
        /// <summary>
        /// Gets or set if the progress monitor screen should automatically close upon completion
        /// </summary>
         public bool AutoClose
        {
            get{return _autoClose;}
            set{_autoClose = value;}
        }


        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public DOProgressMetaData() : this(true) {}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="init">Set to TRUE to Initialize</param>
        public DOProgressMetaData(bool init) : base(init)
        {
            Initialize(init);
        }


        /// <summary>
        /// Overloads Id
        /// </summary>
        public override Guid Id
        {
            // Routes through ProgressMetaDataId, so setting Id marks the object dirty even though
            // the class carries an empty table name.
            get { return ProgressMetaDataId; }
            set { ProgressMetaDataId = value; }
        }
    }
}
