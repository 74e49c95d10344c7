using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

using GarveRo.Core.Common.Constants;


namespace GarveRo.Core.DataObjects
{
	#region class DOBaseGeneric

	/// <summary>
	/// Root abstract class for data objects.
	/// </summary>
	[Serializable()]
	public abstract class DOBaseGeneric
	{
		#region Private Fields

		/// <summary>
		/// Status as of the last load or save; SetPersistenceStatusDirty never changes it, so it
		/// stays New until SetOriginalPersistenceStatusClean runs.
		/// </summary>
		private ObjectPersistenceStatus _originalPersistenceStatus;
		private ObjectPersistenceStatus _persistenceStatus;
        private ObjectPersistenceStatus _previousPersistenceStatus;

		#endregion


        #region Constructors

        /// <summary>
        /// Every object starts New in both status fields; a loader or saver must call the
        /// SetXxxClean methods to mark it as persisted.
        /// </summary>
        protected DOBaseGeneric()
        {
            SetPersistenceStatusNew();
        }

        #endregion


        #region Public Properties

        /// <summary>
        /// Gets the persistence status of the object when it was retrieved from the database.
        /// </summary>
        /// <value>The status of the object as retrieved from the database.</value>
        public ObjectPersistenceStatus OriginalPersistenceStatus
        {
            get { return _originalPersistenceStatus; }
        }

        /// <summary>
        /// Gets the persistence status of the object.
        /// </summary>
        /// <value>The status of the object.</value>
        public ObjectPersistenceStatus PersistenceStatus
        {
            get { return _persistenceStatus; }
        }

        /// <summary>
        /// Gets the persistence status of the object before the current set.
        /// </summary>
        /// <value>The status of the object before the current set.</value>
        public ObjectPersistenceStatus PreviousPersistenceStatus
        {
            get { return _previousPersistenceStatus; }
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// Sets the original persistence status flag to clean.
        /// </summary>
        /// <param name="recursive">True if the flag should be propagated to all child objects.</param>
        /// <remarks>Usually called internally after an object is retrieved from the database, or after an object is persisted.</remarks>
        public void SetOriginalPersistenceStatusClean(bool recursive)
        {
            // Only the original status is set here; the current status is left as it was.
            _originalPersistenceStatus = ObjectPersistenceStatus.Clean;

            // Recursion goes through public properties, so children reachable only through
            // non-public members keep their status.
            if (recursive)
                SetOriginalPersistenceStatusCleanLoop(this, recursive);
        }

        /// <summary>
        /// Sets the persistence status flag to clean.
        /// </summary>
        /// <param name="recursive">True if the flag should be propagated to all child objects.</param>
        /// <remarks>Usually called internally after an object is persisted.</remarks>
        public void SetPersistenceStatusClean(bool recursive)
        {
            // This overwrites Dirty as well as New, so call it only once the object really matches
            // the database.
            _persistenceStatus = ObjectPersistenceStatus.Clean;

            if (recursive)
                SetPersistenceStatusCleanLoop(this, recursive);
        }

        /// <summary>
        /// Sets the previous persistence status flag to the current status.
        /// </summary>
        /// <remarks>Usually called internally before modifying a database field of a persistent object that will affect the object's persistence status.</remarks>
        public void SetPreviousPersistenceStatus()
        {
            // Call this before a field change so the status before the change can be compared with
            // the status after it.
            _previousPersistenceStatus = _persistenceStatus;
        }

        /// <summary>
        /// Sets the persistence status flag to new.
        /// </summary>
        /// <remarks>Usually called internally as an object is constructed.</remarks>
        public void SetPersistenceStatusNew()
        {
            _originalPersistenceStatus = ObjectPersistenceStatus.New;
            _persistenceStatus = ObjectPersistenceStatus.New;
        }

        /// <summary>
        /// Gives every public instance property marked with DatabaseFieldAttribute a non-null
        /// default. Types not listed below, such as Guid, nullable types or other classes, are left
        /// untouched.
        /// </summary>
        protected void InitializePersistenceFields()
        {
            foreach (PropertyInfo propertyInfo in this.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                // Requires exactly one matching attribute, counting inherited ones; a property
                // with none, or with two, is skipped.
                if (propertyInfo.GetCustomAttributes(typeof(DatabaseFieldAttribute), true).Length == 1)
                {
                    object initialValue = null;

                    // The match is on the exact type, so long, short or double properties get no
                    // default.
                    if (propertyInfo.PropertyType == typeof(Int32))
                        initialValue = 0;
                    else if (propertyInfo.PropertyType == typeof(decimal))
                        initialValue = decimal.Zero;
                    else if (propertyInfo.PropertyType == typeof(bool))
                        initialValue = false;
                    else if (propertyInfo.PropertyType == typeof(DateTime))
                        initialValue = GeneralConstants.MinimumDate;
                    else if (propertyInfo.PropertyType == typeof(string))
                        initialValue = String.Empty;
                    else if (propertyInfo.PropertyType == typeof(byte[]))
                        initialValue = new byte[0];
                    else if (propertyInfo.PropertyType.BaseType == typeof(Enum))
                        initialValue = Enum.GetValues(propertyInfo.PropertyType).GetValue(0);

                    // Null means the type had no default above, and the property setter is then
                    // not called at all.
                    if (initialValue != null)
                        propertyInfo.SetValue(this, initialValue, null);
                }
            }
        }

        /// <summary>
        /// Sets the persistence status flag to dirty.
        /// </summary>
        /// <remarks>Usually called internally after a persisted object is modified.</remarks>
        protected void SetPersistenceStatusDirty()
        {
            // Only Clean moves to Dirty; a New object stays New, so a later save still treats it
            // as an insert.
            if (_persistenceStatus == ObjectPersistenceStatus.Clean)
                _persistenceStatus = ObjectPersistenceStatus.Dirty;
        }

        #endregion


        #region Comparison Methods

        /// <summary>
        /// Each overload returns true when old and new values are equal, so the caller can skip
        /// both the assignment and the dirty flag.
        /// </summary>
        protected bool StopPersistence(Guid val1, Guid val2)
        {
            return (val1 == val2);
        }

        protected bool StopPersistence(string val1, string val2)
        {
            // Ordinal comparison, so values that differ only in case or culture count as different
            // and lead to a save.
            return (val1 == val2);
        }

        protected bool StopPersistence(int val1, int val2)
        {
            return (val1 == val2);
        }

        protected bool StopPersistence(decimal val1, decimal val2)
        {
            return (val1 == val2);
        }

        protected bool StopPersistence(bool val1, bool val2)
        {
            return (val1 == val2);
        }

        protected bool StopPersistence(DateTime val1, DateTime val2)
        {
            // DateTime equality compares ticks only; two values that differ only in Kind compare
            // as equal.
            return (val1 == val2);
        }

        protected bool StopPersistence(byte[] val1, byte[] val2)
        {
            // Two nulls count as equal; one null against one array, even an empty one, counts as
            // different.
            if (val1 == null && val2 == null)
                return true;
            else if (val1 != null && val2 != null)
            {
                // Compares byte by byte. For example, {1,2} against {1,3} returns false at index
                // 1.
                if (val1.Length != val2.Length)
                    return false;

                for (int i = 0; i < val1.Length; i++)
                {
                    if (val1[i] != val2[i])
                        return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// With an enum on either side, both values are unboxed as int; a null or a non-int operand
        /// throws InvalidCastException. Otherwise == compares references, so two boxed values that
        /// are equal count as different.
        /// </summary>
        protected bool StopPersistence(object val1, object val2)
        {
            if (val1 is Enum || val2 is Enum)
                return ((int)val1 == (int)val2);

            return (val1 == val2);
        }

        #endregion


        #region Private Methods

        private void SetOriginalPersistenceStatusCleanLoop(DOBaseGeneric baseObject, bool recursive)
        {
            foreach (PropertyInfo propertyInfo in baseObject.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                // The child test uses DOBase but the cast is to DOBaseGeneric, so a DOBase
                // property value must also derive from DOBaseGeneric.
                if (typeof(DOBase).IsAssignableFrom(propertyInfo.PropertyType))
                {
                    // Reads the property getter; if the getter loads data lazily, walking the tree
                    // triggers that load.
                    DOBaseGeneric child = (DOBaseGeneric)propertyInfo.GetValue(baseObject, null);
                    // A child that points back to an ancestor would recurse without end, since
                    // visited objects are not tracked.
                    if (child != null)
                        child.SetOriginalPersistenceStatusClean(recursive);
                }
                else if (typeof(DOBaseCollection).IsAssignableFrom(propertyInfo.PropertyType))
                {
                    DOBaseGenericCollection children = (DOBaseGenericCollection)propertyInfo.GetValue(baseObject, null);
                    if (children != null)
                        children.SetOriginalPersistenceStatusClean(recursive);
                }
            }
        }

        /// <summary>
        /// This mirrors SetOriginalPersistenceStatusCleanLoop but resets the current status.
        /// </summary>
        private void SetPersistenceStatusCleanLoop(DOBaseGeneric baseObject, bool recursive)
        {
            foreach (PropertyInfo propertyInfo in baseObject.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (typeof(DOBase).IsAssignableFrom(propertyInfo.PropertyType))
                {
                    DOBaseGeneric child = (DOBaseGeneric)propertyInfo.GetValue(baseObject, null);
                    if (child != null)
                        child.SetPersistenceStatusClean(recursive);
                }
                else if (typeof(DOBaseCollection).IsAssignableFrom(propertyInfo.PropertyType))
                {
                    DOBaseGenericCollection children = (DOBaseGenericCollection)propertyInfo.GetValue(baseObject, null);
                    if (children != null)
                        children.SetPersistenceStatusClean(recursive);
                }
            }
        }

        #endregion
    }

	#endregion
}
