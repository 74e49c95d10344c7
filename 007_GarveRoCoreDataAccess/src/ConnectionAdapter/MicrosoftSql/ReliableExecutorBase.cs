/*
 * Runs one SQL command under two retry policies. Execute runs EstablishConnection through the
 * connection policy. EstablishConnection takes a new ReliableSqlConnection or the given
 * transaction's connection, opens it if it is closed, and runs the subclass's IssueQueryCommand
 * through the command policy. The connection policy retries only on SqlException numbers in
 * Custom_SqlDatabaseTransientErrorDetectionStrategy's list, while the command policy never
 * retries. Subclasses build the command with CreateCommand and AttachParameters. A connection
 * opened here is closed again unless NeverCloseConnection is overridden to return true.
 */
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.WindowsAzure.TransientFaultHandling.SqlAzure;
using Microsoft.Practices.TransientFaultHandling;

namespace GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql
{
	/// <summary>
	/// T is the type IssueQueryCommand produces and Execute returns.
	/// </summary>
	public abstract class ReliableExecutorBase<T>
	{
		/// <summary>
		/// Reassigned on each EstablishConnection attempt; CreateCommand reads it, so commands
		/// should be created only from within IssueQueryCommand.
		/// </summary>
		protected IDbConnection _Connection;
		protected SqlTransaction _Transaction;

		protected RetryPolicy _ConnectionRetryPolicy;
		protected RetryPolicy _CommandRetryPolicy;

		/// <summary>
		/// Bound in InitialiseFields and handed to the retry policies' ExecuteAction.
		/// </summary>
		protected System.Func<T> EstablishConnection_action, IssueQueryCommand_action;

		private string connectionString;
		private CommandType commandType;
		private string commandText;
		private int commandTimeOut;
		private System.Data.SqlClient.SqlParameter[] commandParameters;

		protected abstract T IssueQueryCommand();


		#region Constructors
		public ReliableExecutorBase(string connectionString, CommandType commandType, string commandText, int commandTimeOut, SqlParameter[] commandParameters)
		{
			this._Transaction = null;

			this.ConnectionString = connectionString;
			this.CommandType = commandType;
			this.CommandText = commandText;
			this.CommandTimeOut = commandTimeOut;
			this.CommandParameters = commandParameters;

			this.InitialiseFields();
		}
		/// <summary>
		/// ConnectionString stays null here, because GetConnection takes the transaction's own
		/// connection.
		/// </summary>
		public ReliableExecutorBase(SqlTransaction transaction, CommandType commandType, string commandText, int commandTimeOut, SqlParameter[] commandParameters)
		{
			this._Transaction = transaction;

			this.ConnectionString = null;
			this.CommandType = commandType;
			this.CommandText = commandText;
			this.CommandTimeOut = commandTimeOut;
			this.CommandParameters = commandParameters;

			this.InitialiseFields();
		}
		#endregion


		#region Properties
		public string ConnectionString
		{
			get { return this.connectionString; }
			set { this.connectionString = value; }
		}
		public CommandType CommandType
		{
			get { return this.commandType; }
			set { this.commandType = value; }
		}
		public string CommandText
		{
			get { return this.commandText; }
			set { this.commandText = value; }
		}
		public int CommandTimeOut
		{
			get { return this.commandTimeOut; }
			set { this.commandTimeOut = value; }
		}
		public SqlParameter[] CommandParameters
		{
			get { return this.commandParameters; }
			set { this.commandParameters = value; }
		}
		#endregion


		protected virtual bool NeverCloseConnection { get { return false; } }
		
		public T Execute()
		{
			// A listed error from the command itself also lands here and reruns the whole attempt.
			// Without a transaction that means a fresh connection; with one, the same connection
			// is reused.
			T result = this._ConnectionRetryPolicy.ExecuteAction<T>(this.EstablishConnection_action);

			return result;
		}
		protected T EstablishConnection()
		{
			this._Connection = this.GetConnection();

			bool openedNewConnection = false;

			// A transaction's connection is normally already open, so it is neither opened nor
			// closed here.
			if( this._Connection.State == ConnectionState.Closed )
			{
				openedNewConnection = true;
				this._Connection.Open();
			}
			else openedNewConnection = false;

			// If the command throws, a connection opened here is closed before the error is
			// passed on.
			T result;
			try
			{
				// The command policy never retries, so a failure goes straight to the catch and
				// then to the connection policy.
				result = _CommandRetryPolicy.ExecuteAction<T>(this.IssueQueryCommand_action);
			}
			catch
			{
				if( openedNewConnection )
				{
					this._Connection.Close();
					this._Connection.Dispose();
				}
				throw;
			}

			// With NeverCloseConnection true, a connection opened here stays open in _Connection
			// after success.
			if( openedNewConnection && !this.NeverCloseConnection )
			{
				this._Connection.Close();
				this._Connection.Dispose();
			}

			return result;
		}

		/// <summary>
		/// Runs from the base constructors, so an override executes before the derived constructor
		/// body.
		/// </summary>
		protected virtual void InitialiseFields()
		{
			_ConnectionRetryPolicy = new RetryPolicy(new Custom_SqlDatabaseTransientErrorDetectionStrategy(), NewBackoffStrategy);

			_CommandRetryPolicy = new RetryPolicy(new ForcePersistent_SqlCommandTransientErrorDetectionStrategy(), NewBackoffStrategy);

			EstablishConnection_action = EstablishConnection;
			IssueQueryCommand_action = IssueQueryCommand;
		}


		protected IDbConnection GetConnection()
		{
			if( this._Transaction == null )
			{
				return new ReliableSqlConnection(this.ConnectionString, this._ConnectionRetryPolicy, this._CommandRetryPolicy);
			}
			else return this._Transaction.Connection;
		}
		protected IDbCommand CreateCommand()
		{
			IDbCommand result = this._Connection.CreateCommand();

			if( this._Transaction != null )
			{
				result.Transaction = this._Transaction;
			}

			return result;
		}

		/// <summary>
		/// Null entries and a null array add nothing. Only Input and InputOutput parameters get the
		/// null-to-DBNull change, because ADO.NET does not send a null Value as SQL NULL.
		/// </summary>
		protected void AttachParameters(SqlCommand command, SqlParameter[] commandParameters)
		{
			if( command == null )
				throw new System.ArgumentNullException("command");

			if( commandParameters != null )
			{
				foreach( SqlParameter p in commandParameters )
				{
					if( p != null )
					{

						// Check for derived output value with no value assigned
						if( ( p.Direction == ParameterDirection.InputOutput ) || ( p.Direction == ParameterDirection.Input ) )
						{
							if( p.Value == null )
							{
								p.Value = System.DBNull.Value;
							}
						}

						command.Parameters.Add(p);
					}
				}
			}
		}


		/// <summary>
		/// Returns an unopened connection that uses the shared static policies, not an executor's
		/// own.
		/// </summary>
		public static ReliableSqlConnection GetConnection(string connectionString)
		{
			var result = new ReliableSqlConnection(connectionString, ConnectionRetryPolicy, CommandRetryPolicy);

			return result;
		}


		private static ExponentialBackoff exponentialBackoff;
		private static ExponentialBackoff NewBackoffStrategy
		{
			get
			{
				if( exponentialBackoff == null )
				{
					// Allows at most 3 retries, with delays between 2 and 12 seconds and a
					// 4-second growth step.
					exponentialBackoff = new ExponentialBackoff("DefaultExponentialBackoff", 3, System.TimeSpan.FromMilliseconds(2000), System.TimeSpan.FromMilliseconds(12000), System.TimeSpan.FromMilliseconds(4000));
				}

				return exponentialBackoff;
			}
		}


		/// <summary>
		/// Created lazily on first use and shared by all executors, for the static GetConnection
		/// only.
		/// </summary>
		static RetryPolicy connectionRetryPolicy;
		protected static RetryPolicy ConnectionRetryPolicy
		{
			get
			{
				if( connectionRetryPolicy == null )
					connectionRetryPolicy = new RetryPolicy(new Custom_SqlDatabaseTransientErrorDetectionStrategy(), NewBackoffStrategy);

				return connectionRetryPolicy;
			}
		}

		static RetryPolicy commandRetryPolicy;
		protected static RetryPolicy CommandRetryPolicy
		{
			get
			{
				if( commandRetryPolicy == null )
					commandRetryPolicy = new RetryPolicy(new ForcePersistent_SqlCommandTransientErrorDetectionStrategy(), NewBackoffStrategy);

				return commandRetryPolicy;
			}
		}

	}
}
