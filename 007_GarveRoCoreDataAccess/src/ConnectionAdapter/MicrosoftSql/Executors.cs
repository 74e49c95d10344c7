/*
 * Four executors follow one pattern: each gets a command from CreateCommand and refuses it unless
 * it is a SqlCommand. It then copies the inherited command type, text and timeout onto it,
 * attaches the parameters when there are any, runs it in its own way and returns the result from
 * IssueQueryCommand. Every executor has two constructors, one for a connection string and one for
 * an existing SqlTransaction, and both pass straight to the base. The dataset executor reads all
 * results before returning. The reader executor instead hands back a live SqlDataReader that still
 * needs its connection.
 */
namespace GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql
{
	using System;
	using System.Data;
	using System.Data.SqlClient;

	/// <summary>
	/// Returns every result set of the command as a table in one DataSet, read in full before the
	/// method returns, so the caller needs no open connection afterwards.
	/// </summary>
	public class ReliableDataSetExecutor : ReliableExecutorBase<DataSet>
	{
		public ReliableDataSetExecutor(string connectionString, CommandType commandType, string commandText, int commandTimeOut, SqlParameter[] commandParameters)
			: base(connectionString, commandType, commandText, commandTimeOut, commandParameters)
		{
		}

		public ReliableDataSetExecutor(SqlTransaction transaction, CommandType commandType, string commandText, int commandTimeOut, SqlParameter[] commandParameters)
			: base(transaction, commandType, commandText, commandTimeOut, commandParameters)
		{
		}

		protected override DataSet IssueQueryCommand()
		{
			// Created outside the using block so it outlives the command's disposal and can be
			// returned.
			DataSet ResultDataSet = new DataSet();
			using (IDbCommand DBCommand = this.CreateCommand())
			{
				SqlCommand Command = DBCommand as SqlCommand;
				// CreateCommand gives an IDbCommand, but the SqlDataAdapter below needs a
				// SqlCommand, so a command from any other provider is refused with a plain
				// Exception.
				if (null == Command)
				{
					throw new Exception(Resources.ExecutionFailureOfNonSqlException);
				}

				Command.CommandType = base.CommandType;
				Command.CommandText = base.CommandText;
				Command.CommandTimeout = base.CommandTimeOut;
				// A null or empty parameter array leaves the command without parameters; only a
				// non-empty one is attached.
				if ((base.CommandParameters != null) && (base.CommandParameters.Length > 0))
				{
					this.AttachParameters(Command, base.CommandParameters);
				}

				// Create the DataAdapter & DataSet
				using (SqlDataAdapter ResultDataAdapter = new SqlDataAdapter(Command))
				{
					// Fill the DataSet using default values for DataTable names, etc.
					ResultDataAdapter.Fill(ResultDataSet);
				}

			}
			return ResultDataSet;
		}
	}

	/// <summary>
	/// Runs the command for its side effects; the affected-row count from ExecuteNonQuery is
	/// discarded and the result is always null.
	/// </summary>
	public class ReliableNonQueryExecutor : ReliableExecutorBase<object>
	{
		public ReliableNonQueryExecutor(string connectionString, CommandType commandType, string commandText, int commandTimeOut, SqlParameter[] commandParameters)
			: base(connectionString, commandType, commandText, commandTimeOut, commandParameters)
		{
		}

		public ReliableNonQueryExecutor(SqlTransaction transaction, CommandType commandType, string commandText, int commandTimeOut, SqlParameter[] commandParameters)
			: base(transaction, commandType, commandText, commandTimeOut, commandParameters)
		{
		}

		protected override object IssueQueryCommand()
		{
			using (IDbCommand DBCommand = this.CreateCommand())
			{
				SqlCommand Command = DBCommand as SqlCommand;
				if (null == Command)
				{
					throw new Exception(Resources.ExecutionFailureOfNonSqlException);
				}

				Command.CommandType = base.CommandType;
				Command.CommandText = base.CommandText;
				Command.CommandTimeout = base.CommandTimeOut;
				if ((base.CommandParameters != null) && (base.CommandParameters.Length > 0))
				{
					this.AttachParameters(Command, base.CommandParameters);
				}

				Command.ExecuteNonQuery();
			}
			return null;
		}
	}

	/// <summary>
	/// Returns the first column of the first row, or null when the command yields no rows.
	/// </summary>
	public class ReliableScalarExecutor : ReliableExecutorBase<object>
	{
		public ReliableScalarExecutor(string connectionString, CommandType commandType, string commandText, int commandTimeOut, SqlParameter[] commandParameters)
			: base(connectionString, commandType, commandText, commandTimeOut, commandParameters)
		{
		}

		public ReliableScalarExecutor(SqlTransaction transaction, CommandType commandType, string commandText, int commandTimeOut, SqlParameter[] commandParameters)
			: base(transaction, commandType, commandText, commandTimeOut, commandParameters)
		{
		}

		protected override object IssueQueryCommand()
		{
			object Value = null;
			using (IDbCommand DBCommand = this.CreateCommand())
			{
				SqlCommand Command = DBCommand as SqlCommand;
				if (null == Command)
				{
					throw new Exception(Resources.ExecutionFailureOfNonSqlException);
				}

				Command.CommandType = base.CommandType;
				Command.CommandText = base.CommandText;
				Command.CommandTimeout = base.CommandTimeOut;
				if ((base.CommandParameters != null) && (base.CommandParameters.Length > 0))
				{
					this.AttachParameters(Command, base.CommandParameters);
				}

				// Called through the IDbCommand reference, which is the same object as Command, so
				// the settings and parameters above apply.
				Value = DBCommand.ExecuteScalar();
			}
			return Value;
		}
	}

	/// <summary>
	/// Returns an open SqlDataReader that the caller reads and closes; unlike the other executors,
	/// its result is consumed after this method returns.
	/// </summary>
	public class ReliableDataReaderExecutor : ReliableExecutorBase<SqlDataReader>
	{
		public ReliableDataReaderExecutor(string connectionString, CommandType commandType, string commandText, int commandTimeOut, SqlParameter[] commandParameters)
			: base(connectionString, commandType, commandText, commandTimeOut, commandParameters)
		{
		}

		public ReliableDataReaderExecutor(SqlTransaction transaction, CommandType commandType, string commandText, int commandTimeOut, SqlParameter[] commandParameters)
			: base(transaction, commandType, commandText, commandTimeOut, commandParameters)
		{
		}

		/// <summary>
		/// Overrides the inherited flag with true: the returned reader still reads over the
		/// connection after IssueQueryCommand returns, so that connection has to stay open.
		/// </summary>
		protected override bool NeverCloseConnection { get { return true; } }

		protected override SqlDataReader IssueQueryCommand()
		{
			SqlDataReader ResultReader = null;
			using (IDbCommand DBCommand = this.CreateCommand())
			{
				SqlCommand Command = DBCommand as SqlCommand;
				if (null == Command)
				{
					throw new Exception(Resources.ExecutionFailureOfNonSqlException);
				}

				Command.CommandType = base.CommandType;
				Command.CommandText = base.CommandText;
				Command.CommandTimeout = base.CommandTimeOut;
				if ((base.CommandParameters != null) && (base.CommandParameters.Length > 0))
				{
					this.AttachParameters(Command, base.CommandParameters);
				}

				// Without a transaction the connection belongs to this call, so
				// CommandBehavior.CloseConnection ties its closing to the reader's Close; with a
				// transaction the connection is shared with the transaction's owner and stays open
				// after the reader closes.
				if (Command.Transaction == null)
				ResultReader = Command.ExecuteReader(CommandBehavior.CloseConnection);
				else
				ResultReader = Command.ExecuteReader();
			}
			return ResultReader;
		}
	}
}
