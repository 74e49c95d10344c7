using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// A description of an advert format
    /// </summary>
    [Serializable]
    [DatabaseTable("AdvertSpec")]
    public sealed class DOAdvertSpec : DOBaseCustom
    {
        #region Constants
        /// <summary>
        /// Filter Fields
        /// </summary>
        public const string FilterLastModified = "ModifiedDate = (select max(ModifiedDate) from AdvertSpec)";
        #endregion

        #region Fields
        /// <summary>
        /// The template enums are stored columns; the two lookups below are only display data and
        /// are never persisted from here.
        /// </summary>
        private Guid _advertSpecId;
        private AdvertEditTemplate _editTemplate;
        private AdvertPrintTemplate _printTemplate;
        private string _exportFolder;
        private string _exportEmail;

        /// <summary>
        /// These lookups are not kept in step with EditTemplate and PrintTemplate; setting an enum
        /// leaves the matching lookup unchanged.
        /// </summary>
        private DOLookupInternal _editTemplateLookup;
        private DOLookupInternal _printTemplateLookup;
        #endregion

        /// <summary>
        /// Instantiates a new instance of this Data Object
        /// </summary>
        public DOAdvertSpec() : this(true) { }

        /// <summary>
        /// Instantiates a new instance of this Data Object and
        /// optionally initializes it
        /// </summary>
        public DOAdvertSpec(bool init) : base(init) { Initialize(init); }

        /// <summary>
        /// The Advert Spec Id is the default primary key column for this entity
        /// </summary>
        public override Guid Id
        {
            // Id and AdvertSpecId read and write the same value.
            get { return AdvertSpecId; }
            set { AdvertSpecId = value ; }
        }

        #region Database Fields
        /// <summary>
        /// Gets or sets the value of the AdvertSpecId property for this instance
        /// </summary>
        [DatabaseField("AdvertSpecId", IsGuid=true)]
        public Guid AdvertSpecId 
        {
            get { return _advertSpecId;  }
            set
            {
                // An equal value returns early so the spec stays clean.
                if (StopPersistence(_advertSpecId, value)) { return; }
                _advertSpecId = value;
                SetPersistenceStatusDirty();
            }
        }   

        /// <summary>
        /// The Edit Template
        /// </summary>
        [DatabaseField("EditTemplate")]
        public AdvertEditTemplate EditTemplate 
        {
            get { return _editTemplate;  }
            set
            {
                // Only a real change of template marks the spec dirty.
                if (StopPersistence(_editTemplate, value)) { return; }
                _editTemplate = value;
                SetPersistenceStatusDirty();
            }
        }   

        /// <summary>
        /// The Print Template
        /// </summary>
        [DatabaseField("PrintTemplate")]
        public AdvertPrintTemplate PrintTemplate 
        {
            get { return _printTemplate;  }
            set
            {
                // Changing the print template does not clear PrintTemplateLookup, so its caption
                // can lag until reloaded.
                if (StopPersistence(_printTemplate, value)) { return; }
                _printTemplate = value;
                SetPersistenceStatusDirty();
            }
        }   

        /// <summary>
        /// ExportFolder
        /// </summary>
        [DatabaseField("ExportFolder")]
        public string ExportFolder 
        {
            get { return _exportFolder;  }
            set
            {
                // Folder text is stored exactly as given, with no check of its shape.
                if (StopPersistence(_exportFolder, value)) { return; }
                _exportFolder = value;
                SetPersistenceStatusDirty();
            }
        }   

        /// <summary>
        /// ExportEmail
        /// </summary>
        [DatabaseField("ExportEmail")]
        public string ExportEmail 
        {
            get { return _exportEmail;  }
            set
            {
                // Address text is stored exactly as given, with no check of its format.
                if (StopPersistence(_exportEmail, value)) { return; }
                _exportEmail = value;
                SetPersistenceStatusDirty();
            }
        }   
        #endregion

        #region Data Object Relationship Properties
        /// <summary>
        /// Gets or sets the Edit Template Lookup for this advert spec
        /// </summary>
        public DOLookupInternal EditTemplateLookup
        {
            // Plain relationship property with no dirty tracking.
            get { return _editTemplateLookup; }
            set { _editTemplateLookup = value; }
        }
        /// <summary>
        /// Gets the edit template caption
        /// </summary>
        public string EditTemplateCaption
        {
            get
            {
                // A missing lookup gives an empty caption instead of null, so display code needs
                // no null check.
                if (this.EditTemplateLookup == null)
                {
                    return string.Empty;
                }
                else
                {
                    return this.EditTemplateLookup.Caption;
                }
            }
        }
        /// <summary>
        /// Gets or sets the print template lookup
        /// </summary>
        public DOLookupInternal PrintTemplateLookup
        {
            // Plain relationship property with no dirty tracking.
            get { return _printTemplateLookup; }
            set { _printTemplateLookup = value; }
        }
        /// <summary>
        /// Gets the print template caption
        /// </summary>
        public string PrintTemplateCaption
        {
            get
            {
                // As with the edit caption, no lookup means an empty string.
                if (this.PrintTemplateLookup == null)
                {
                    return string.Empty;
                }
                else
                {
                    return this.PrintTemplateLookup.Caption;
                }
            }
        }
        #endregion

   }
}
