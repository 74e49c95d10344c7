/*
 * Runs one data object through save, read by Id, read by filter, update and delete against SQL
 * Server, and checks that a failing query reaches the caller as SqlException. ConfigVersionDA
 * binds DABase to a fresh session and a MicrosoftSqlConnectionAdapter on the shared connection
 * string, with UTC as its time zone. The cycle's steps depend on order: the first save creates the
 * row that later steps find by its Id.
 */
using System;
using System.Data.SqlClient;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Xunit;

namespace Dealership.Tests
{
	/// <summary>
	/// Reads and saves through MicrosoftSqlConnectionAdapter and DABase, over SqlClient, to the SQL
	/// Server stand-in (stubs/TdsServer) and its MariaDB, both started by stubs/TdsServer/start.sh.
	/// </summary>
	public class SqlStandInTests
	{
		// The stand-in's port from stubs/TdsServer/App.config; TDS_PORT overrides it.
		internal static readonly string ConnectionString = "Data Source=127.0.0.1," + (Environment.GetEnvironmentVariable("TDS_PORT") ?? "14330") +
			";Initial Catalog=Dealership;User ID=dealership;Password=dealership;Encrypt=False;Connect Timeout=5";

		private sealed class ConfigVersionDA : DABase
		{
			public ConfigVersionDA()
				: base(new UserSessionContextBase(Guid.NewGuid(), Guid.NewGuid(), string.Empty, ConnectionString, UserInterface.Unknown),
					new MicrosoftSqlConnectionAdapter(ConnectionString), TimeZoneInfo.Utc)
			{
			}

			/// <summary>
			/// Validate accepts any object, so nothing here rejects the saved values.
			/// </summary>
			public override void Validate(DOBase doBase)
			{
			}
		}

		[Fact]
		public void SavesReadsUpdatesAndDeletesADataObject()
		{
			ConfigVersionDA da = new ConfigVersionDA();
			DOConfigVersion saved = new DOConfigVersion();
			saved.ConfigVersionId = Guid.NewGuid();
			// The apostrophe checks that the name round-trips through SQL, both when saved and as
			// a filter parameter.
			saved.Name = "It's 3.1";
			saved.Major = 3;
			saved.Minor = 1;
			saved.Active = true;
			// Save takes the previous state first: null for a new row, a copy made before the
			// change when updating.
			da.Save(null, saved);

			DOConfigVersion byId = (DOConfigVersion)da.SelectById(typeof(DOConfigVersion), saved.Id);
			Assert.Equal("It's 3.1", byId.Name);
			Assert.Equal(3, byId.Major);
			Assert.True(byId.Active);
			Assert.Equal(saved.CreatedBy, byId.CreatedBy);

			// {0} and {1} are filled from the trailing arguments, so the quoted name needs no
			// escaping here.
			DOBaseCollection byWhere = da.SelectWhere(typeof(DOConfigVersion), "[ConfigVersionId] = {0} and [Name] = {1}", saved.Id, "It's 3.1");
			Assert.Single(byWhere);

			DOConfigVersion old = (DOConfigVersion)byId.Copy();
			byId.Minor = 2;
			da.Save(old, byId);
			Assert.Equal(2, ((DOConfigVersion)da.SelectById(typeof(DOConfigVersion), saved.Id)).Minor);

			da.Delete(byId);
			Assert.Null(da.SelectById(typeof(DOConfigVersion), saved.Id));
		}

		[Fact]
		public void SqlErrorReachesTheCallerAsSqlException()
		{
			// The unknown column makes the query fail, and the test expects SqlException itself,
			// not a wrapper.
			SqlException error = Assert.Throws<SqlException>(() => new ConfigVersionDA().SelectWhere(typeof(DOConfigVersion), "[NoSuchColumn] = 1"));
			Assert.Contains("NoSuchColumn", error.Message);
		}
	}
}
