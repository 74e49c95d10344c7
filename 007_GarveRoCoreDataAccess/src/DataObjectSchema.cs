/*
 * Holds the mapping of one data object type to its database table: the table name, the id field's
 * name and property, and two parallel sets of field arrays, one leaving out the id field and one
 * including it. The arrays are stored and handed back as the same references, not copies, so a
 * caller that modifies one changes the schema for every later user. Within each set, the name,
 * type and PropertyInfo at the same index describe the same field when the setter is given aligned
 * arrays.
 */
using System;
using System.Reflection;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;

namespace GarveRo.Core.DataAccess
{
    public class DataObjectSchema
    {
        private string tableName;
        /// <summary>
        /// The database field name of the id, which DataObjectSchemaManager takes from the
        /// attribute's PropertyName rather than the property's own name; it stays null for a type
        /// with no id field.
        /// </summary>
        private string idFieldName;
        private PropertyInfo idFieldInfo;

        // Instance: Excluding Id
        private string[] fieldNameArrayExcludingId;
        private Type[] fieldReferenceArrayExcludingId;
        private PropertyInfo[] fieldInfoArrayExcludingId;

        // Instance: Including Id
        private string[] fieldNameArrayIncludingId;
        private Type[] fieldReferenceArrayIncludingId;
        private PropertyInfo[] fieldInfoArrayIncludingId;

        public DataObjectSchema()
        {
        }

        public string TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }

        public string IdFieldName
        {
            get { return idFieldName; }
            set { idFieldName = value; }
        }

        public PropertyInfo IdFieldInfo
        {
            get { return idFieldInfo; }
            set { idFieldInfo = value; }
        }

        public string[] GetFieldNameArrayExcludingId()
        {
            return fieldNameArrayExcludingId;
        }

        public Type[] GetFieldReferenceArrayExcludingId()
        {
            return fieldReferenceArrayExcludingId;
        }

        public PropertyInfo[] GetFieldInfoArrayExcludingId()
        {
            return fieldInfoArrayExcludingId;
        }

        public void SetFieldArrayExcludingId(string[] fieldNameArray, Type[] fieldReferenceArray, PropertyInfo[] fieldInfoArray)
        {
            // Replaces all three arrays of the excluding-id set in one call, keeping them together
            // as one set.
            fieldNameArrayExcludingId = fieldNameArray;
            fieldReferenceArrayExcludingId = fieldReferenceArray;
            fieldInfoArrayExcludingId = fieldInfoArray;
        }

        public string[] GetFieldNameArrayIncludingId()
        {
            return fieldNameArrayIncludingId;
        }

        public Type[] GetFieldReferenceArrayIncludingId()
        {
            return fieldReferenceArrayIncludingId;
        }

        public PropertyInfo[] GetFieldInfoArrayIncludingId()
        {
            return fieldInfoArrayIncludingId;
        }

        public void SetFieldArrayIncludingId(string[] fieldNameArray, Type[] fieldReferenceArray, PropertyInfo[] fieldInfoArray)
        {
            fieldNameArrayIncludingId = fieldNameArray;
            fieldReferenceArrayIncludingId = fieldReferenceArray;
            fieldInfoArrayIncludingId = fieldInfoArray;
        }
    }
}
