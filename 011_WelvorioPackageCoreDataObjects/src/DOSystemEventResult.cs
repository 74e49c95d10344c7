namespace Welvorio.Package.Core.DataObjects
{
    using System;

    using GarveRo.Core.DataObjects;

    /// <summary>
    /// Subclass of DataObject class, for the SystemEvent table
    /// </summary>
    [Serializable]
    [DatabaseTable("SystemEvent")]
    public class DOSystemEventResult : DOSystemEvent
    {
        /// <summary>
        /// Constructor. 
        /// </summary>
        public DOSystemEventResult() : this(true) {}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="init">Set to TRUE to initialize</param>
        public DOSystemEventResult(bool init) : base(init)
		{ 
			// Maps to the same SystemEvent table as its base and only runs this level's
			// initialisation.
			Initialize(init); 
		}
    }
}
