/*
 * Builds and caches one DataObjectSchema per data object type by reading its
 * DatabaseTableAttribute and the DatabaseFieldAttribute on its public instance properties.
 * GetSchema looks the type up by its full name in a process-wide synchronized list and, on a miss,
 * calls LoadSchema under a lock. Each type's schema is therefore built once and then shared by all
 * callers. LoadSchema puts every attributed property into the including-id arrays, and puts it
 * either into the id field slot or into the excluding-id arrays, depending on the attribute's
 * IsGuid flag.
 */
using System;
using System.Collections;
using System.Reflection;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;
using ai;

namespace GarveRo.Core.DataAccess
{
    // Singleton
    public sealed class DataObjectSchemaManager
    {
        /// <summary>
        /// Keyed by Type.FullName; the Synchronized wrapper makes single reads and writes
        /// thread-safe, while the lock in GetSchema makes the check-then-load step atomic.
        /// </summary>
        private static SortedList schemaList = SortedList.Synchronized(new SortedList());

        /// <summary>
        /// Private so no instance can be made; all members are static.
        /// </summary>
        private DataObjectSchemaManager()
        {
        }

        private static SortedList __SchemaList
        {
            get { return DataObjectSchemaManager.schemaList; }
        }

        public static DataObjectSchema GetSchema(Type dataObjectType)
        {
            DataObjectSchema schema = (DataObjectSchema)__SchemaList[dataObjectType.FullName];
            // A missing key reads as null from a non-generic SortedList, which is how a miss is
            // detected without a separate ContainsKey call.
            if (schema == null)
            {
                lock (typeof (DataObjectSchemaManager))
                {
                    // Checked again inside the lock because another thread may have stored the
                    // schema between the first read and acquiring the lock.
                    schema = (DataObjectSchema) __SchemaList[dataObjectType.FullName];
                    if (schema == null)
                    {
                        __SchemaList[dataObjectType.FullName] = LoadSchema(dataObjectType);
                        schema = (DataObjectSchema) __SchemaList[dataObjectType.FullName];
                    }
                }
            }
            return schema;
        }

        private static DataObjectSchema LoadSchema(Type dataObjectType)
        {
            object[] attributeArray = dataObjectType.GetCustomAttributes(typeof(DatabaseTableAttribute), false);
            // A type without DatabaseTableAttribute cannot be mapped, so a DataAccessException
            // naming the type is thrown and nothing is cached.
            if (attributeArray.Length == 0)
            {
                throw new DataAccessException(string.Format(ak.I(), dataObjectType.ToString()));
            }

            DataObjectSchema schema = new DataObjectSchema();

            DatabaseTableAttribute tableAttribute = (DatabaseTableAttribute) attributeArray[0];
            schema.TableName = tableAttribute.TableName;

            ArrayList tmpList_FieldName_ExcludingId = new ArrayList();
            ArrayList tmpList_FieldReference_ExcludingId = new ArrayList();
            ArrayList tmpList_FieldInfo_ExcludingId = new ArrayList();

            ArrayList tmpList_FieldName_IncludingId = new ArrayList();
            ArrayList tmpList_FieldReference_IncludingId = new ArrayList();
            ArrayList tmpList_FieldInfo_IncludingId = new ArrayList();

            // Iterate over Public properties.
            PropertyInfo[] infoArray = dataObjectType.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            foreach (PropertyInfo propertyInfo in infoArray)
            {
                // Determine if the property represents a DataBase Field [DatabaseField].
                object[] attributeArray_DatabaseField = propertyInfo.GetCustomAttributes(typeof(DatabaseFieldAttribute), true);
                // Properties without a DatabaseFieldAttribute are skipped; the attribute is
                // searched on inherited declarations too.
                if (attributeArray_DatabaseField.Length == 1)
                {
                    DatabaseFieldAttribute attribute_DatabaseField = (DatabaseFieldAttribute) attributeArray_DatabaseField[0];
                    // If several properties are marked IsGuid, each overwrites the previous one,
                    // so the one met last becomes the id.
                    if (attribute_DatabaseField.IsGuid)
                    {
                        schema.IdFieldName = attribute_DatabaseField.PropertyName;
                        schema.IdFieldInfo = propertyInfo;
                    }
                    else
                    {
                        tmpList_FieldName_ExcludingId.Add(attribute_DatabaseField.PropertyName);
                        tmpList_FieldInfo_ExcludingId.Add(propertyInfo);
                    }
                    // Runs for id and non-id fields alike, so the including-id arrays hold every
                    // mapped field in the order GetProperties returned them. Example: properties
                    // Id (IsGuid), Name and Age give excluding-id names Name, Age and including-id
                    // names Id, Name, Age, using each attribute's PropertyName.
                    tmpList_FieldName_IncludingId.Add(attribute_DatabaseField.PropertyName);
                    tmpList_FieldInfo_IncludingId.Add(propertyInfo);
                }
            }

            schema.SetFieldArrayExcludingId((string[])tmpList_FieldName_ExcludingId.ToArray(typeof(string)), (Type[])tmpList_FieldReference_ExcludingId.ToArray(typeof(Type)),
                                            (PropertyInfo[])tmpList_FieldInfo_ExcludingId.ToArray(typeof(PropertyInfo)));

            schema.SetFieldArrayIncludingId((string[])tmpList_FieldName_IncludingId.ToArray(typeof(string)), (Type[])tmpList_FieldReference_IncludingId.ToArray(typeof(Type)),
                                            (PropertyInfo[])tmpList_FieldInfo_IncludingId.ToArray(typeof(PropertyInfo)));

            return schema;
        }
    }
}
