using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Report;
using Welvorio.RichClient.MC3Controls.View.Tools;
using Welvorio.RichClient.MC3Desktop;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;

namespace Dealership.Tests
{
	/// <summary>
	/// A command that a view or the tab strip raises meets the branch of Home's InvokeCommand that
	/// does its work.
	/// </summary>
	public class CommandTests
	{
		// The lookup row that a new task takes for its type, status or priority.
		private static void EnsureLookup(DAEnvironment database, LookupInternalCollection collection, int member)
		{
			if (database.SelectWhere(typeof(DOLookupInternal), "Collection = {0} and Member = {1}", (int)collection, member).Count == 0)
			{
				database.Save(null, new DOLookupInternal { LookupInternalId = Guid.NewGuid(), Collection = collection, Member = member, Active = true });
			}
		}

		// The tab strip's "new task" (Commands.CrmNewTask) meets Home's new-task branch
		// (Constants.CommandToolApplicationTaskAdd), which hands a TaskForm to LaunchForm; LaunchForm
		// shows it owned by Home. Home is built with its designer constructor: the user constructor
		// also binds the banner from the licence, which this database has none of.
		[Fact]
		public void TabStripNewTaskLaunchesTheTaskFormFromHome()
		{
			var database = new DAEnvironment(new UserSessionContextBase("key", SqlStandInTests.ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(SqlStandInTests.ConnectionString), null);
			EnsureLookup(database, LookupInternalCollection.TaskType, (int)TaskType.ClientTask);
			EnsureLookup(database, LookupInternalCollection.TaskStatus, (int)TaskStatus.Pending);
			EnsureLookup(database, LookupInternalCollection.TaskPriority, (int)TaskPriority.Normal);
			TestState.InvalidateCaches();
			var userContext = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
			userContext.OwnerContact = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.User, Active = true };

			using (var home = new Home { CurrentUserContext = userContext })
			{
				var strip = (TabHeaderStrip)typeof(Home).GetField("mainTabHeaderPanel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(home);
				((ToolStripMenuItem)typeof(TabHeaderStrip).GetField("mnuNewTask", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(strip)).PerformClick();

				Form launched = home.OwnedForms.Single();
				Assert.IsType<TaskForm>(launched);
				launched.Dispose();
			}
		}

		// A print command (Constants.CommandReportCin with a vehicle's id) finds its seeded report spec
		// (ExternalConstants.ReportSpecId_CIN) and shows it in the report viewer, owned by Home.
		[Fact]
		public void PrintCommandShowsItsReportInTheReportViewer()
		{
			var userContext = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
			userContext.OwnerContact = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.User, Active = true };

			using (var home = new Home { CurrentUserContext = userContext })
			{
				typeof(Home).GetMethod("InvokeCommand", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(home, new object[] { home, new CommandEventArgs(Welvorio.RichClient.MC3Desktop.Constants.CommandReportCin, Guid.NewGuid()) });

				Form launched = home.OwnedForms.Single();
				Assert.IsType<ReportForm>(launched);
				launched.Dispose();
			}
		}
	}
}
