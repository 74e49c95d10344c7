/*
 * Runs the data layer's SQL Server work. Each public operation asks a lazily created
 * MicrosoftSqlQueryAdapter for the SQL text of an insert, update, delete, select, count,
 * stored-procedure call or schema change, then hands that text to one of four private Execute
 * helpers. Those helpers send it through MicrosoftReliableSqlHelper, using the open SqlTransaction
 * when BeginTransaction has set one and the connection string otherwise. As a result, every
 * statement issued between BeginTransaction and CommitTransaction or RollbackTransaction joins the
 * same transaction. Writes can instead be deferred: BeginBatch hands out an id, writes given that
 * id append their SQL to a per-id string, and CommitBatch sends the whole string in one call. The
 * transaction, its connection and the batch list are instance state shared by all these methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Caching;
using GarveRo.Core.DataObjects;
using ai;

namespace GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql
{

    /// <summary>
    /// Holds at most one open transaction and any number of pending batches per instance; a new
    /// instance starts with neither.
    /// </summary>
    public class MicrosoftSqlConnectionAdapter : IConnectionAdapter
    {

        /// <summary>
        /// Command timeout, in seconds, passed with every statement except those sent through
        /// DiscoverySQLInjectLong.
        /// </summary>
        private int TimeOutInSeconds = 1800;
        /// <summary>
        /// Timeout used only by DiscoverySQLInjectLong.
        /// </summary>
        private int LongTermTimeOutInSeconds = 600;
        private MicrosoftSqlQueryAdapter queryAdapter;
        private string connectionString;
        /// <summary>
        /// Set by BeginTransaction together with transaction and cleared together with it on commit
        /// or rollback; null whenever no transaction is active.
        /// </summary>
        private SqlConnection connection;
        private SqlTransaction transaction;
        /// <summary>
        /// Maps each open batch id to the SQL text appended so far; created on first use through
        /// BatcheCaches, and ids stay in it until CommitBatch succeeds or RollbackBatch removes
        /// them.
        /// </summary>
        private SortedList<Guid, string> batches;

        public MicrosoftSqlConnectionAdapter(string connectionString)
        {
            ConnectionString = connectionString;
        }

        // Operations
        private MicrosoftSqlQueryAdapter __QueryAdapter
        {
            get
            {
                // Created on first use and then reused for every query this instance builds.
                if (queryAdapter == null)
                {
                    queryAdapter = new MicrosoftSqlQueryAdapter();
                }
                return queryAdapter;
            }
        }

        private string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; }
        }

        private SqlConnection Connection
        {
            get { return connection; }
            set { connection = value; }
        }

        private SqlTransaction Transaction
        {
            get { return transaction; }
            set { transaction = value; }
        }

        private SortedList<Guid, string> BatcheCaches
        {
            get
            {
                if (batches == null)
                {
                    batches = new SortedList<Guid, string>();
                }
                return batches;
            }
        }

        private bool __IsTransactionActive
        {
            get
            {
                // A transaction counts as active exactly while the Transaction field is non-null,
                // which BeginTransaction sets and commit or rollback clear.
                return Transaction != null;
            }
        }

        private object ExecuteScalar(CommandType commandType, string commandText, int commandTimeout, params SqlParameter[] commandParameters)
        {
            // Inside a transaction the statement is sent on that transaction so it becomes part of
            // the pending work; outside one the helper is given the connection string instead.
            if (__IsTransactionActive)
            {
                return MicrosoftReliableSqlHelper.ExecuteScalar(Transaction, commandType, commandText, commandTimeout, commandParameters);
            }

            return MicrosoftReliableSqlHelper.ExecuteScalar(ConnectionString, commandType, commandText, commandTimeout, commandParameters);
        }

        private SqlDataReader ExecuteReader(CommandType commandType, string commandText, int commandTimeout, params SqlParameter[] commandParameters)
        {
            if (__IsTransactionActive)
            {
                return MicrosoftReliableSqlHelper.ExecuteReader(Transaction, commandType, commandText, commandTimeout, commandParameters);
            }

            return MicrosoftReliableSqlHelper.ExecuteReader(ConnectionString, commandType, commandText, commandTimeout, commandParameters);
        }

        private DataSet ExecuteDataSet(CommandType commandType, string commandText, int commandTimeout, params SqlParameter[] commandParameters)
        {
            if (__IsTransactionActive)
            {
                return MicrosoftReliableSqlHelper.ExecuteDataSet(Transaction, commandType, commandText, commandTimeout, commandParameters);
            }

            return MicrosoftReliableSqlHelper.ExecuteDataSet(ConnectionString, commandType, commandText, commandTimeout, commandParameters);
        }

        private void ExecuteNonQuery(CommandType commandType, string commandText, int commandTimeout, params SqlParameter[] commandParameters)
        {
            if (__IsTransactionActive)
            {
                MicrosoftReliableSqlHelper.ExecuteNonQuery(Transaction, commandType, commandText, commandTimeout, commandParameters);
                return;
            }

            MicrosoftReliableSqlHelper.ExecuteNonQuery(ConnectionString, commandType, commandText, commandTimeout, commandParameters);
        }

        // All Operations

        public bool BeginTransaction()
        {
            // Returns false without touching the open transaction, so a caller that gets false can
            // pass it as transactionOwner and leave committing or rolling back to the caller that
            // got true.
            if (__IsTransactionActive)
            {
                return false;
            }

            // The connection is kept in a field because the transaction is bound to it, and it
            // must stay open until commit or rollback.
            Connection = new SqlConnection(ConnectionString);
            try
            {
                Connection.Open();
                Transaction = Connection.BeginTransaction();
            }
            catch
            {
                // If opening or starting the transaction fails, the new connection is disposed and
                // the field cleared so the adapter stays in its no-transaction state; the original
                // exception is then rethrown.
                Connection.Dispose();
                Connection = null;
                throw;
            }

            return true;
        }

        public void CommitTransaction(bool transactionOwner)
        {
            // Does nothing for a caller that is not the owner or when no transaction is active.
            if (transactionOwner && __IsTransactionActive)
            {
                try
                {
                    Transaction.Commit();
                }
                finally
                {
                    // Runs even when Commit throws: the connection is closed and both fields are
                    // cleared, so later statements go back to the connection string and
                    // BeginTransaction can start again, while the commit exception still reaches
                    // the caller.
                    Connection.Close();
                    Transaction = null;
                    Connection = null;
                }
            }
        }

        public void RollbackTransaction(bool transactionOwner)
        {
            if (transactionOwner && __IsTransactionActive)
            {
                try
                {
                    // A SqlException from Rollback is swallowed, so rollback never reports a
                    // database error to the caller; any other exception still propagates after the
                    // finally block.
                    Transaction.Rollback();
                }
                catch (SqlException)
                {
                }
                finally
                {
                    // Same cleanup as in CommitTransaction, so the adapter is back in its
                    // no-transaction state either way.
                    Connection.Close();
                    Transaction = null;
                    Connection = null;
                }
            }
        }

        public Guid BeginBatch()
        {
            Guid batchId = Guid.NewGuid();

            // Starts with an empty string; writes passing this id append to it.
            BatcheCaches.Add(batchId, string.Empty);

            return batchId;
        }

        public void CommitBatch(Guid batchId)
        {
            if (BatcheCaches.ContainsKey(batchId))
            {
                // A batch with nothing appended is removed without sending anything to the
                // database.
                if (!string.IsNullOrEmpty(BatcheCaches[batchId]))
                {
                    // The public ExecuteNonQuery(string) is used, so the batch runs inside the
                    // active transaction if there is one. Example: an Insert then an Update on the
                    // same id send the insert text followed directly by the update text as one
                    // command.
                    ExecuteNonQuery(BatcheCaches[batchId]);
                }
                // Reached only if execution succeeded; if it throws, the batch and its text stay
                // in the list.
                BatcheCaches.Remove(batchId);
            }
            else
            {
                // Committing an id that BeginBatch did not return, or one already committed or
                // rolled back, throws ArgumentException.
                throw new ArgumentException(ak.aH());
            }
        }

        public void RollbackBatch(Guid batchId)
        {
            // Only discards the pending text, since nothing was sent to the database for it; an
            // unknown id is ignored rather than reported.
            if (BatcheCaches.ContainsKey(batchId))
            {
                BatcheCaches.Remove(batchId);
            }
        }

        private void __BatchCacheAppend(Guid batchId, string query)
        {
            if (BatcheCaches.ContainsKey(batchId))
            {
                // Text is concatenated exactly as produced by the query adapter, with nothing
                // inserted between statements.
                BatcheCaches[batchId] += query;
            }
            else
            {
                // Appending to an unknown id throws ArgumentException with a message formatted
                // with the query text.
                throw new ArgumentException(string.Format(ak.ah(), query));
            }
        }

        public void Insert(DOBase dataObject, Guid batchId)
        {
            string query = __QueryAdapter.GetQueryInsert(dataObject);

            // Guid.Empty means no batch, so the statement is sent at once; any other id must
            // belong to an open batch or __BatchCacheAppend throws.
            if (batchId != Guid.Empty)
            {
                __BatchCacheAppend(batchId, query);
            }
            else
            {
                // ExecuteScalar is used only to send the statement; its result is discarded.
                ExecuteScalar(CommandType.Text, query, TimeOutInSeconds);
            }
        }

        public void Insert(DOBaseCollection dataObjects, Guid batchId)
        {
            string query = __QueryAdapter.GetQueryInsert(dataObjects);

            if (batchId != Guid.Empty)
            {
                __BatchCacheAppend(batchId, query);
            }
            else
            {
                ExecuteScalar(CommandType.Text, query, TimeOutInSeconds);
            }
        }

        public void Update(DOBase dataObject, Guid batchId)
        {
            string query = __QueryAdapter.GetQueryUpdate(dataObject);

            if (batchId != Guid.Empty)
            {
                __BatchCacheAppend(batchId, query);
            }
            else
            {
                ExecuteScalar(CommandType.Text, query, TimeOutInSeconds);
            }
        }

        public void Delete(DOBase dataObject, Guid batchId)
        {
            string query = __QueryAdapter.GetQueryDelete(dataObject);

            if (batchId != Guid.Empty)
            {
                __BatchCacheAppend(batchId, query);
            }
            else
            {
                ExecuteScalar(CommandType.Text, query, TimeOutInSeconds);
            }
        }

        public IDataReader Select(Type dataObjectType)
        {
            string query = __QueryAdapter.GetQuerySelect(dataObjectType);
            // The reader is returned open; closing it is left to the caller.
            return ExecuteReader(CommandType.Text, query, TimeOutInSeconds);
        }

        public IDataReader SelectPage(Type dataObjectType, string whereCondition, string orderFieldName, int pageNumber, int pageSize)
        {
            string query = __QueryAdapter.GetQuerySelectPage(dataObjectType, whereCondition, orderFieldName, pageNumber, pageSize);
            return ExecuteReader(CommandType.Text, query, TimeOutInSeconds);
        }

        public IDataReader Select(Type dataObjectType, Guid id)
        {
            string query = __QueryAdapter.GetQuerySelectById(dataObjectType, id);
            return ExecuteReader(CommandType.Text, query, TimeOutInSeconds);
        }

        public IDataReader SelectWhere(Type dataObjectType, string whereCondition)
        {
            string query = __QueryAdapter.GetQuerySelectWhere(dataObjectType, whereCondition);
            return ExecuteReader(CommandType.Text, query, TimeOutInSeconds);
        }

        public IDataReader SelectOrderBy(Type dataObjectType, string orderBy)
        {
            string query = __QueryAdapter.GetQuerySelectOrderBy(dataObjectType, orderBy);
            return ExecuteReader(CommandType.Text, query, TimeOutInSeconds);
        }

        public void ExecuteNonQuery(string query)
        {
            ExecuteNonQuery(CommandType.Text, query, TimeOutInSeconds);
        }

        public DataSet ExecuteDataSet(string query)
        {
            return ExecuteDataSet(CommandType.Text, query, TimeOutInSeconds);
        }

        public void ExecuteStoredProcedure(string name, params object[] args)
        {
            // Each argument is first turned into its string form by Encode, and the call is sent
            // as plain text rather than as CommandType.StoredProcedure.
            string[] inputValues = Encode(args);

            string query = __QueryAdapter.GetQueryStoredProcedure(name, inputValues);
            ExecuteNonQuery(CommandType.Text, query, TimeOutInSeconds);
        }

        public object ExecuteScalarStoredProcedure(string name, params object[] args)
        {
            string[] inputValues = Encode(args);
            string query = __QueryAdapter.GetQueryStoredProcedure(name, inputValues);
            return ExecuteScalar(CommandType.Text, query, TimeOutInSeconds);
        }

        public IDataReader ExecuteDataReaderStoredProcedure(string name, params object[] args)
        {
            string[] inputValues = Encode(args);
            string query = __QueryAdapter.GetQueryStoredProcedure(name, inputValues);
            return ExecuteReader(CommandType.Text, query, TimeOutInSeconds);
        }

        public int RecordCount(Type dataObjectType)
        {
            string query = __QueryAdapter.GetQueryRecordCount(dataObjectType);
            // The cast unboxes the scalar, so it succeeds only when the query returns an int; a
            // null or DBNull result, or a boxed number of another type, throws.
            return (int)ExecuteScalar(CommandType.Text, query, TimeOutInSeconds);
        }

        public int RecordCount(Type dataObjectType, string whereCondition)
        {
            string query = __QueryAdapter.GetQueryRecordCount(dataObjectType, whereCondition);
            return (int)ExecuteScalar(CommandType.Text, query, TimeOutInSeconds);
        }

        public string Encode(Type type, object valueObject)
        {
            return __QueryAdapter.GetFieldValueString(type, valueObject);
        }

        public string[] Encode(params object[] args)
        {
            // One output string per argument, in the same order; an empty argument list yields an
            // empty array.
            string[] outputValues = new string[args.Length];

            for (int i = 0; i < args.Length; i++)
            {
                // A null argument has no runtime type, so it is encoded as a string-typed null.
                // Example: Encode(7, null) returns the encoding of 7 as Int32 followed by the
                // encoding of null as String.
                if (args[i] == null)
                {
                    outputValues[i] = Encode(typeof(string), args[i]);
                }
                else
                {
                    outputValues[i] = Encode(args[i].GetType(), args[i]);
                }
            }

            return outputValues;
        }

        public bool DiscoveryTableExists(Type dataObjectType)
        {
            string query = __QueryAdapter.DiscoveryTableExists(dataObjectType);
            // True for any positive count from the query, false for zero.
            return (int)ExecuteScalar(CommandType.Text, query, TimeOutInSeconds) > 0;
        }

        public void DiscoveryTableCreate(Type dataObjectType)
        {
            string query = __QueryAdapter.DiscoveryTableCreate(dataObjectType);
            ExecuteScalar(CommandType.Text, query, TimeOutInSeconds);
        }

        public void DiscoveryTableDelete(Type dataObjectType)
        {
            string query = __QueryAdapter.DiscoveryTableDelete(dataObjectType);
            ExecuteScalar(CommandType.Text, query, TimeOutInSeconds);
        }

        public void DiscoveryTableAddColumn(Type dataObjectType, string columnName, object columnValue)
        {
            // The column change takes two statements sent one after the other; the second is built
            // and sent only if the first did not throw.
            string query1 = __QueryAdapter.DiscoveryTableAddColumn1(dataObjectType, columnName, columnValue);
            ExecuteNonQuery(CommandType.Text, query1, TimeOutInSeconds);
            string query2 = __QueryAdapter.DiscoveryTableAddColumn2(dataObjectType, columnName, columnValue);
            ExecuteNonQuery(CommandType.Text, query2, TimeOutInSeconds);
        }

        public bool DiscoveryForeignKeyExists(Type dataObjectType, string memberName)
        {
            string query = __QueryAdapter.DiscoveryForeignKeyExists(dataObjectType, memberName);
            return (int)ExecuteScalar(CommandType.Text, query, TimeOutInSeconds) > 0;
        }

        public void DiscoveryForeignKeyCreate(Type dataObjectType, string memberName, Type memberReference)
        {
            string query = __QueryAdapter.DiscoveryForeignKeyCreate(dataObjectType, memberName, memberReference);
            ExecuteScalar(CommandType.Text, query, TimeOutInSeconds);
        }

        public void DiscoveryForeignKeyDelete(Type dataObjectType, string memberName)
        {
            string query = __QueryAdapter.DiscoveryForeignKeyDelete(dataObjectType, memberName);
            ExecuteScalar(CommandType.Text, query, TimeOutInSeconds);
        }

        public bool DiscoveryIndexExists(Type dataObjectType, string memberName)
        {
            string query = __QueryAdapter.DiscoveryIndexExists(dataObjectType, memberName);
            return (int)ExecuteScalar(CommandType.Text, query, TimeOutInSeconds) > 0;
        }

        public void DiscoveryIndexUniqueCreate(Type dataObjectType, string memberName)
        {
            string query = __QueryAdapter.DiscoveryIndexUniqueCreate(dataObjectType, memberName);
            ExecuteScalar(CommandType.Text, query, TimeOutInSeconds);
        }

        public void DiscoveryIndexDelete(Type dataObjectType, string memberName)
        {
            string query = __QueryAdapter.DiscoveryIndexDelete(dataObjectType, memberName);
            ExecuteScalar(CommandType.Text, query, TimeOutInSeconds);
        }

        public void DiscoverySQLInject(string sql)
        {
            // Sends the given text unchanged, with the standard timeout and within the active
            // transaction if there is one.
            ExecuteNonQuery(CommandType.Text, sql, TimeOutInSeconds);
        }

        public void DiscoverySQLInjectLong(string sql)
        {
            // Same as DiscoverySQLInject but with LongTermTimeOutInSeconds as the timeout.
            ExecuteNonQuery(CommandType.Text, sql, LongTermTimeOutInSeconds);
        }

        public string GetQueryInsert(DOBaseCollection dataObjects)
        {
            // Returns the insert text for a collection without running it.
            return __QueryAdapter.GetQueryInsert(dataObjects);
        }
    }

}
