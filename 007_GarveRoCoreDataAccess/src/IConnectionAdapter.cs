/*
 * Declares what a database connection does with data objects, each named by its CLR type:
 * transactions, batched writes, reads returned as IDataReader, stored procedure calls, record
 * counts and schema discovery. A write names its batch by the Guid that BeginBatch returns. That
 * same Guid is later passed to CommitBatch or RollbackBatch to finish the batch. The Discovery
 * members check for, create and drop a data object's table, its columns, foreign keys and unique
 * indexes.
 */
using System;
using System.Data;
using GarveRo.Core.DataObjects;

namespace GarveRo.Core.DataAccess
{
    /// <summary>
    /// A connection to the database that reads and writes data objects. Batches collect writes
    /// and run them together on commit; a transaction is owned by the caller that began it.
    /// </summary>
    public interface IConnectionAdapter
    {
        bool BeginTransaction();
        void CommitTransaction(bool transactionOwner);
        void RollbackTransaction(bool transactionOwner);

        Guid BeginBatch();
        void CommitBatch(Guid batchId);
        void RollbackBatch(Guid batchId);

        void Insert(DOBase dataObject, Guid batchId);
        void Update(DOBase dataObject, Guid batchId);
        void Delete(DOBase dataObject, Guid batchId);

        /// <summary>
        /// Every reader these members return is an IDisposable, so the caller disposes it once
        /// reading is done.
        /// </summary>
        IDataReader Select(Type dataObjectType);
        IDataReader Select(Type dataObjectType, Guid id);
        IDataReader SelectPage(Type dataObjectType, string whereCondition, string orderFieldName, int pageNumber, int pageSize);
        IDataReader SelectWhere(Type dataObjectType, string whereCondition);
        IDataReader SelectOrderBy(Type dataObjectType, string orderBy);

        DataSet ExecuteDataSet(string query);
        void ExecuteStoredProcedure(string name, params object[] args);
        object ExecuteScalarStoredProcedure(string name, params object[] args);
        IDataReader ExecuteDataReaderStoredProcedure(string name, params object[] args);

        int RecordCount(Type dataObjectType);
        /// <summary>
        /// Unlike the overload above, this one counts only the rows that whereCondition selects.
        /// </summary>
        int RecordCount(Type dataObjectType, string whereCondition);

        string[] Encode(params object[] args);
        /// <summary>
        /// Returns the insert text for the whole collection as a string rather than running it.
        /// </summary>
        string GetQueryInsert(DOBaseCollection dataObjects);

        bool DiscoveryTableExists(Type dataObjectType);
        void DiscoveryTableCreate(Type dataObjectType);
        void DiscoveryTableDelete(Type dataObjectType);
        void DiscoveryTableAddColumn(Type dataObjectType, string columnName, object columnValue);
        bool DiscoveryForeignKeyExists(Type dataObjectType, string memberName);
        void DiscoveryForeignKeyCreate(Type dataObjectType, string memberName, Type memberReference);
        void DiscoveryForeignKeyDelete(Type dataObjectType, string memberName);
        bool DiscoveryIndexExists(Type dataObjectType, string memberName);
        void DiscoveryIndexUniqueCreate(Type dataObjectType, string memberName);
        void DiscoveryIndexDelete(Type dataObjectType, string memberName);
        void DiscoverySQLInject(string sql);
        void DiscoverySQLInjectLong(string sql);
    }
}
