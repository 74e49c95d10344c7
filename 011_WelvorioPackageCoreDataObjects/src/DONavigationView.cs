/*
 * Maps a NavigationView row that describes a navigation view: its title, type, query text, and the
 * target object and context it applies to. The database-bound setters pass through StopPersistence
 * and flag the object dirty. The remaining properties have no DatabaseField attribute and are
 * plain in-memory values (column names, captions and descriptive text); callers fill them in, and
 * GetColumnIndexByCaption reads them. The filter constants are query fragments, and two of them
 * are composite format strings whose placeholders must be filled before use.
 */
namespace Welvorio.Package.Core.DataObjects
{
    #region Using Directives

    using System;
    using GarveRo.Core.DataObjects;

    #endregion

    [Serializable, DatabaseTable("NavigationView")]
    public sealed class DONavigationView : DOBase
    {
        #region Constants

        // see enum NavigationViewType
        public const string FilterExcludeNone = "NavigationViewId != '00000000-0000-0000-0000-000000000000' order by Title";
        /// <summary>
        /// Callers supply three ViewType values for {0} to {2}, the TargetObject for {3} and the
        /// context for {4} through string.Format; the resulting clause keeps only Active=1 rows,
        /// ordered by Title.
        /// </summary>
        public const string FilterReportTarget = "ViewType in ({0},{1},{2}) "
            + " and TargetObject={3} and TargetObjectContext={4}"
            + " and Active=1 order by Title";
        /// <summary>
        /// Unlike FilterReportTarget, this takes only the three ViewType placeholders and adds no
        /// Active test and no ordering.
        /// </summary>
        public const string FilterReports = "ViewType in ({0},{1},{2})";

        #endregion

        #region Constructors

        public DONavigationView()
            : this(true)
        {
        }

        public DONavigationView(bool init)
            : base(init)
        {
            Initialize(init);
        }

        #endregion

        #region Properties

        public override Guid Id
        {
            get { return this.NavigationViewId; }
            set { this.NavigationViewId = value; }
        }

        public override string FormCaption
        {
            // FormCaption defers to Caption, which returns Title, so both show the title text.
            get { return Caption; }
        }

        public override string Caption
        {
            get { return Title; }
        }

        #endregion

        #region Database Bound Properties

        private Guid navigationViewId;

        [DatabaseField("NavigationViewId", IsGuid = true)]
        public Guid NavigationViewId
        {
            get { return this.navigationViewId; }
            set { if (base.StopPersistence(this.navigationViewId, value)) { return; } this.navigationViewId = value; SetPersistenceStatusDirty(); }
        }

        private string title;

        [DatabaseField("Title")]
        public string Title
        {
            get { return this.title; }
            set { if (base.StopPersistence(this.title, value)) { return; } this.title = value; SetPersistenceStatusDirty(); }
        }

        private NavigationViewType viewType;

        [DatabaseField("ViewType")]
        public NavigationViewType ViewType
        {
            get { return this.viewType; }
            set { if (base.StopPersistence(this.viewType, value)) { return; } this.viewType = value; SetPersistenceStatusDirty(); }
        }

        private string query;

        [DatabaseField("Query")]
        public string Query
        {
            get { return this.query; }
            set { if (base.StopPersistence(this.query, value)) { return; } this.query = value; SetPersistenceStatusDirty(); }
        }

        private NavigationContainerTargetObject targetObject;

        [DatabaseField("TargetObject")]
        public NavigationContainerTargetObject TargetObject
        {
            get { return this.targetObject; }
            set { if (base.StopPersistence(this.targetObject, value)) { return; } this.targetObject = value; SetPersistenceStatusDirty(); }
        }

        private string targetObjectId;

        [DatabaseField("TargetObjectId")]
        public string TargetObjectId
        {
            get { return this.targetObjectId; }
            set { if (base.StopPersistence(this.targetObjectId, value)) { return; } this.targetObjectId = value; SetPersistenceStatusDirty(); }
        }

        private string targetObjectSequence;

        [DatabaseField("TargetObjectSequence")]
        public string TargetObjectSequence
        {
            get { return this.targetObjectSequence; }
            set { if (base.StopPersistence(this.targetObjectSequence, value)) { return; } this.targetObjectSequence = value; SetPersistenceStatusDirty(); }
        }

        private string targetObjectActive;

        [DatabaseField("TargetObjectActive")]
        public string TargetObjectActive
        {
            get { return this.targetObjectActive; }
            set { if (base.StopPersistence(this.targetObjectActive, value)) { return; } this.targetObjectActive = value; SetPersistenceStatusDirty(); }
        }

        private NavigationContainerTargetObjectContext targetObjectContext;

        [DatabaseField("TargetObjectContext")]
        public NavigationContainerTargetObjectContext TargetObjectContext
        {
            get { return this.targetObjectContext; }
            set { if (base.StopPersistence(this.targetObjectContext, value)) { return; } this.targetObjectContext = value; SetPersistenceStatusDirty(); }
        }

        public override object[] GetLockKeys()
        {
            // The lock keys are the eight listed values, with Description and Active inherited
            // rather than declared here; NavigationViewId, ViewType and TargetObjectSequence are
            // not among them.
            return new object[] { Title, Description, Query, TargetObject, TargetObjectId, TargetObjectActive, TargetObjectContext, Active };
        }

        #endregion

        #region Non-Database Bound Properties

        /// <summary>
        /// From here down the setters are plain: assigning a value neither checks StopPersistence
        /// nor marks the object dirty.
        /// </summary>
        private string key;

        public string Key
        {
            get { return this.key; }
            set { this.key = value; }
        }

        private string columnNames;

        /// <summary>
        /// ColumnNames and the arrays below are independent fields, and nothing here keeps the
        /// string form and its array forms in step.
        /// </summary>
        public string ColumnNames
        {
            get { return this.columnNames; }
            set { this.columnNames = value; }
        }

        private string[] columnNamesArray;

        public string[] ColumnNamesArray
        {
            get { return this.columnNamesArray; }
            set { this.columnNamesArray = value; }
        }

        private string[] columnNamesArrayEditable;

        public string[] ColumnNamesArrayEditable
        {
            get { return this.columnNamesArrayEditable; }
            set { this.columnNamesArrayEditable = value; }
        }

        private string[] columnNamesArrayEditableGrouped;

        public string[] ColumnNamesArrayEditableGrouped
        {
            get { return this.columnNamesArrayEditableGrouped; }
            set { this.columnNamesArrayEditableGrouped = value; }
        }

        private string columnCaptions;

        public string ColumnCaptions
        {
            get { return this.columnCaptions; }
            set { this.columnCaptions = value; }
        }

        private string[] columnCaptionsArray;

        public string[] ColumnCaptionsArray
        {
            get { return this.columnCaptionsArray; }
            set { this.columnCaptionsArray = value; }
        }

        private string[] columnSummaryArray;

        public string[] ColumnSummaryArray
        {
            get { return this.columnSummaryArray; }
            set { this.columnSummaryArray = value; }
        }

        public int GetColumnIndexByCaption(string columnCaption)
        {
            // A linear scan that returns the first index whose caption matches under ordinal,
            // case-sensitive equality. ColumnCaptionsArray must be set first, because a null array
            // throws NullReferenceException at Length. For example, captions
            // {"Name","Code","Name"} give 0 for "Name" and -1 for "name".
            for (int i = 0; i < ColumnCaptionsArray.Length; i++)
            {
                if (ColumnCaptionsArray[i] == columnCaption)
                {
                    return i;
                }
            }
            return -1;
        }

        private string viewTypeDesc;

        /// <summary>
        /// ViewTypeDesc, TargetObjectDesc and TargetObjectContextDesc are caller-supplied display
        /// text kept alongside the stored enum values.
        /// </summary>
        public string ViewTypeDesc
        {
            get { return this.viewTypeDesc; }
            set { this.viewTypeDesc = value; }
        }

        private string targetObjectDesc;

        public string TargetObjectDesc
        {
            get { return this.targetObjectDesc; }
            set { this.targetObjectDesc = value; }
        }

        private string targetObjectContextDesc;

        public string TargetObjectContextDesc
        {
            get { return this.targetObjectContextDesc; }
            set { this.targetObjectContextDesc = value; }
        }

        #endregion
    }
}
