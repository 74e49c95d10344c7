/*
 * A data object for a ConfigVersion row that holds a four-part version number in separate Major,
 * Minor, MajorRevision and MinorRevision columns. DatabaseVersion packs those columns into a
 * System.Version and unpacks one back into them. ApplicationVersion reads the version of the
 * assembly this class is compiled into. Each column setter uses the same StopPersistence check and
 * dirty marking.
 */
using System;
using System.Reflection;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// Data object wrapper class
	/// </summary>
	[Serializable, DatabaseTable("ConfigVersion")]
	public class DOConfigVersion : DOBaseCustom
	{
        /// <summary>
        /// Filter text that selects only active rows.
        /// </summary>
        public const string FilterActive = "Active = 1";

        public DOConfigVersion() : this(true) { }

        public DOConfigVersion(bool init)
            : base(init)
        {
            Initialize(init);
        }

        #region " Id "

        public override Guid Id
        {
            get
            {
                return ConfigVersionId;
            }
            set
            {
                ConfigVersionId = value;
            }
        }

        #endregion

        #region " Caption "

        /// <summary>
        /// Formats the parts in the order Major, Minor, MajorRevision, MinorRevision, which differs
        /// from the order the fields are declared in.
        /// </summary>
        public override string Caption
        {
            get
            {
                return string.Format(Strings.VersionNumberFormatString,
                    Major, Minor, MajorRevision, MinorRevision);
            }
        }

        #endregion

        #region "ConfigVersionId"
        private Guid configVersionId;
        [DatabaseField("ConfigVersionId", IsGuid = true)]
        public Guid ConfigVersionId
        {
            get { return this.configVersionId; }
            set
            {
                if (StopPersistence(this.configVersionId, value)) return;
                this.configVersionId = value;
                SetPersistenceStatusDirty();
            }
        }
        #endregion

        #region "Major"
        private int major;
        [DatabaseField("Major")]
        public int Major
        {
            get { return this.major; }
            set
            {
                if (StopPersistence(this.major, value)) return;
                this.major = value;
                SetPersistenceStatusDirty();
            }
        }
        #endregion

        #region "MajorRevision"
        private int majorRevision;
        [DatabaseField("MajorRevision")]
        public int MajorRevision
        {
            get { return this.majorRevision; }
            set
            {
                if (StopPersistence(this.majorRevision, value)) return;
                this.majorRevision = value;
                SetPersistenceStatusDirty();
            }
        }
        #endregion

        #region "Minor"
        private int minor;
        [DatabaseField("Minor")]
        public int Minor
        {
            get { return this.minor; }
            set
            {
                if (StopPersistence(this.minor, value)) return;
                this.minor = value;
                SetPersistenceStatusDirty();
            }
        }
        #endregion

        #region "MinorRevision"
        private int minorRevision;
        [DatabaseField("MinorRevision")]
        public int MinorRevision
        {
            get { return this.minorRevision; }
            set
            {
                if (StopPersistence(this.minorRevision, value)) return;
                this.minorRevision = value;
                SetPersistenceStatusDirty();
            }
        }
        #endregion

        public Version ApplicationVersion
        {
            get
            {
                // GetExecutingAssembly returns the assembly that contains this code, which is not
                // necessarily the entry application.
                return Assembly.GetExecutingAssembly().GetName().Version;
            }
        }

        public Version DatabaseVersion
        {
            get
            {
                // System.Version's build and revision slots take MajorRevision and MinorRevision,
                // so columns 2, 5, 10 and 3 give 2.5.10.3. The constructor throws if any part is
                // negative.
                return new Version(Major, Minor, MajorRevision, MinorRevision);
            }
            // Expects a non-null, four-part Version. A Version built from two parts has Build and
            // Revision of -1, which would be stored and would then make the getter throw. Each
            // assignment goes through its property setter, so every part that changes marks the
            // object dirty.
            set
            {
                Major = value.Major;
                Minor = value.Minor;
                MajorRevision = value.Build;
                MinorRevision = value.Revision;
            }
        }
    }
}
