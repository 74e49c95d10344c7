// Stand-in for SQL Server (stubs/TdsServer): one client's session on MariaDB. Runs each statement
// of a batch (translated by SqlTranslator) through MySqlConnector and writes its result sets and
// row counts as TDS tokens.
using System;
using System.Collections.Generic;
using System.Data;
using MySqlConnector;

namespace TdsServer
{
	public sealed class MariaDbSession : IDisposable
	{
		private readonly MySqlConnection connection;
		private int rowCount;
		private long transactionId;

		public MariaDbSession(string host, int port, string user, string password, string database)
		{
			MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder();
			builder.Server = host;
			builder.Port = (uint)port;
			builder.UserID = user;
			builder.Password = password;
			builder.Database = database;
			builder.Pooling = false;
			builder.AllowUserVariables = true;
			builder.IgnoreCommandTransaction = true;
			builder.GuidFormat = MySqlGuidFormat.Char36;
			builder.DefaultCommandTimeout = 0;
			builder.NoBackslashEscapes = true;
			connection = new MySqlConnection(builder.ConnectionString);
			connection.Open();
			Run("set session sql_mode = 'MSSQL,NO_BACKSLASH_ESCAPES'");
		}

		public string Database
		{
			get { return connection.Database; }
		}

		/// <summary>The 8-byte descriptor of the open transaction (empty when none).</summary>
		public byte[] TransactionDescriptor
		{
			get { return transactionId == 0 ? new byte[0] : BitConverter.GetBytes(transactionId); }
		}

		public void BeginTransaction()
		{
			Run("start transaction");
			// SQL Server issues its own transaction descriptor; here the start time's ticks serve,
			// and a nonzero value is what marks a transaction as open.
			transactionId = DateTime.UtcNow.Ticks;
		}

		public void EndTransaction(bool commit)
		{
			Run(commit ? "commit" : "rollback");
			transactionId = 0;
		}

		/// <summary>Connection reset from SqlClient's pool: back to a fresh session's state.</summary>
		public void Reset()
		{
			// Only an open transaction is rolled back and SET ROWCOUNT cleared. User variables and
			// other session settings stay on the MariaDB connection, whereas SQL Server's
			// connection reset restores the whole session.
			if (transactionId != 0) EndTransaction(false);
			rowCount = 0;
		}

		private void Run(string sql)
		{
			using (MySqlCommand command = new MySqlCommand(sql, connection))
			{
				command.ExecuteNonQuery();
			}
		}

		private string ConstraintType(string table, string name)
		{
			using (MySqlCommand command = new MySqlCommand("select constraint_type from information_schema.table_constraints where table_schema = database() and table_name = @table and constraint_name = @name", connection))
			{
				command.Parameters.AddWithValue("@table", table);
				command.Parameters.AddWithValue("@name", name);
				return command.ExecuteScalar() as string;
			}
		}

		/// <summary>
		/// Runs a batch statement by statement, each answered with its result sets and a done token
		/// (doneToken: DONE for a batch, DONEINPROC for an RPC). A MariaDB error ends the batch.
		/// </summary>
		public void Execute(string batch, IList<KeyValuePair<string, object>> parameters, TdsWriter writer, byte doneToken)
		{
			foreach (string statement in SqlTranslator.Split(batch))
			{
				TranslatedStatement translated = SqlTranslator.Translate(statement, ref rowCount, ConstraintType);
				if (translated.Sql == null)
				{
					writer.DoneToken(doneToken, TdsWriter.DoneMore, 0, 0);
					continue;
				}
				ExecuteStatement(translated, parameters, writer, doneToken);
			}
		}

		public void ExecuteStatement(TranslatedStatement statement, IList<KeyValuePair<string, object>> parameters, TdsWriter writer, byte doneToken)
		{
			using (MySqlCommand command = new MySqlCommand(statement.Sql, connection))
			{
				if (parameters != null)
				{
					foreach (KeyValuePair<string, object> parameter in parameters)
					{
						command.Parameters.AddWithValue(parameter.Key, parameter.Value);
					}
				}

				int recordsAffected;
				using (MySqlDataReader reader = command.ExecuteReader())
				{
					do
					{
						if (reader.FieldCount == 0) continue;
						long rows = 0;
						if (statement.Assigns)
						{
							while (reader.Read()) rows++;
						}
						else
						{
							TdsColumn[] columns = GetColumns(reader);
							writer.ColumnMetadata(columns);
							object[] values = new object[reader.FieldCount];
							while (reader.Read())
							{
								reader.GetValues(values);
								writer.Row(columns, values);
								rows++;
							}
						}
						writer.DoneToken(doneToken, TdsWriter.DoneMore | TdsWriter.DoneCount, TdsWriter.CmdSelect, rows);
					}
					while (reader.NextResult());
					recordsAffected = reader.RecordsAffected;
				}

				string verb = statement.Sql.TrimStart().Split(' ', '\n', '\r', '\t')[0].ToLowerInvariant();
				if (verb == "insert" || verb == "update" || verb == "delete" || verb == "replace")
				{
					writer.DoneToken(doneToken, TdsWriter.DoneMore | TdsWriter.DoneCount, 0, Math.Max(recordsAffected, 0));
				}
				else if (verb != "select")
				{
					if (verb == "use") writer.EnvChange(1, connection.Database, string.Empty);
					writer.DoneToken(doneToken, TdsWriter.DoneMore, 0, 0);
				}
			}
		}

		/// <summary>SQL Server types of the result columns.</summary>
		private static TdsColumn[] GetColumns(MySqlDataReader reader)
		{
			DataTable schema = reader.GetSchemaTable();
			TdsColumn[] columns = new TdsColumn[reader.FieldCount];
			for (int i = 0; i < columns.Length; i++)
			{
				TdsColumn column = new TdsColumn { Name = reader.GetName(i), Type = TdsType.NVarChar };
				Type type = reader.GetFieldType(i);
				// SQL Server has no unsigned integer types, so each unsigned MariaDB type is
				// widened: ushort to int, uint to bigint, ulong to decimal.
				if (type == typeof(int) || type == typeof(ushort)) { column.Type = TdsType.IntN; column.Size = 4; }
				else if (type == typeof(long) || type == typeof(uint))
				{
					column.Type = TdsType.IntN;
					column.Size = 8;
					// COUNT() is int in SQL Server (bigint in MariaDB); its column has no name there.
					if (column.Name.StartsWith("count(", StringComparison.OrdinalIgnoreCase))
					{
						column.Size = 4;
						column.Name = string.Empty;
					}
				}
				else if (type == typeof(short) || type == typeof(sbyte)) { column.Type = TdsType.IntN; column.Size = 2; }
				else if (type == typeof(byte)) { column.Type = TdsType.IntN; column.Size = 1; }
				else if (type == typeof(bool)) { column.Type = TdsType.BitN; column.Size = 1; }
				else if (type == typeof(double)) { column.Type = TdsType.FloatN; column.Size = 8; }
				else if (type == typeof(float)) { column.Type = TdsType.FloatN; column.Size = 4; }
				else if (type == typeof(Guid)) { column.Type = TdsType.Guid; column.Size = 16; }
				else if (type == typeof(DateTime)) { column.Type = TdsType.DateTimeN; column.Size = 8; }
				else if (type == typeof(byte[])) { column.Type = TdsType.VarBinary; }
				else if (type == typeof(decimal) || type == typeof(ulong))
				{
					column.Type = TdsType.DecimalN;
					// The precision is clamped to SQL Server's range of 1 to 38, and the scale is
					// clamped to that precision.
					column.Precision = (byte)Math.Min(38, Math.Max(1, ToInt(schema.Rows[i]["NumericPrecision"], 38)));
					column.Scale = (byte)Math.Min(column.Precision, ToInt(schema.Rows[i]["NumericScale"], 0));
				}
				columns[i] = column;
			}
			return columns;
		}

		private static int ToInt(object value, int fallback)
		{
			return value == null || value is DBNull ? fallback : Convert.ToInt32(value);
		}

		public void Dispose()
		{
			connection.Dispose();
		}
	}
}
