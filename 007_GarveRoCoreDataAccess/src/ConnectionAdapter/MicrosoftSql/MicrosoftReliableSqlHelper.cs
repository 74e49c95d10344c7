/*
 * Static one-call entry points for the four executors: each overload builds a fresh executor from
 * its arguments and returns what its Execute yields, except the non-query overloads, which drop
 * it. Every operation comes in two forms, one taking a connection string and one taking an
 * existing SqlTransaction whose connection the command runs on.
 */
namespace GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql
{
	using System.Data;
	using System.Data.SqlClient;

	/// <summary>
	/// Holds no state; every call creates its own executor, so calls share no command, connection
	/// string or settings.
	/// </summary>
	public class MicrosoftReliableSqlHelper
	{
		public static DataSet ExecuteDataSet(SqlTransaction transaction, System.Data.CommandType commandType, string commandText, int commandTimeOut, SqlParameter[] commandParameters)
		{
			ReliableDataSetExecutor Executor = new ReliableDataSetExecutor(transaction, commandType, commandText, commandTimeOut, commandParameters);
			return Executor.Execute();
		}

		public static DataSet ExecuteDataSet(string connectionString, System.Data.CommandType commandType, string commandText, int commandTimeOut, SqlParameter[] commandParameters)
		{
			ReliableDataSetExecutor Executor = new ReliableDataSetExecutor(connectionString, commandType, commandText, commandTimeOut, commandParameters);
			return Executor.Execute();
		}

		public static void ExecuteNonQuery(SqlTransaction transaction, System.Data.CommandType commandType, string commandText, int commandTimeOut, SqlParameter[] commandParameters)
		{
			ReliableNonQueryExecutor Executor = new ReliableNonQueryExecutor(transaction, commandType, commandText, commandTimeOut, commandParameters);
			// For non-queries the executor's result is always null, so nothing is passed back.
			Executor.Execute();
		}

		public static void ExecuteNonQuery(string connectionString, System.Data.CommandType commandType, string commandText, int commandTimeOut, SqlParameter[] commandParameters)
		{
			ReliableNonQueryExecutor Executor = new ReliableNonQueryExecutor(connectionString, commandType, commandText, commandTimeOut, commandParameters);
			// The executor works from the connection string alone; the caller keeps no connection
			// after this returns.
			Executor.Execute();
		}

		public static object ExecuteScalar(SqlTransaction transaction, System.Data.CommandType commandType, string commandText, int commandTimeOut, SqlParameter[] commandParameters)
		{
			ReliableScalarExecutor Executor = new ReliableScalarExecutor(transaction, commandType, commandText, commandTimeOut, commandParameters);
			return Executor.Execute();
		}

		public static object ExecuteScalar(string connectionString, System.Data.CommandType commandType, string commandText, int commandTimeOut, SqlParameter[] commandParameters)
		{
			ReliableScalarExecutor Executor = new ReliableScalarExecutor(connectionString, commandType, commandText, commandTimeOut, commandParameters);
			return Executor.Execute();
		}

		/// <summary>
		/// The reader runs on the transaction's connection and is opened without CloseConnection,
		/// so closing the reader leaves that connection open for later commands in the same
		/// transaction.
		/// </summary>
		public static SqlDataReader ExecuteReader(SqlTransaction transaction, System.Data.CommandType commandType, string commandText, int commandTimeOut, SqlParameter[] commandParameters)
		{
			ReliableDataReaderExecutor Executor = new ReliableDataReaderExecutor(transaction, commandType, commandText, commandTimeOut, commandParameters);
			return Executor.Execute();
		}

		/// <summary>
		/// The reader is opened with CommandBehavior.CloseConnection, so the caller's Close or
		/// Dispose of the reader is what closes the connection made from the connection string.
		/// </summary>
		public static SqlDataReader ExecuteReader(string connectionString, System.Data.CommandType commandType, string commandText, int commandTimeOut, SqlParameter[] commandParameters)
		{
			ReliableDataReaderExecutor Executor = new ReliableDataReaderExecutor(connectionString, commandType, commandText, commandTimeOut, commandParameters);
			return Executor.Execute();
		}

	}
}
