using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Export;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
	/// <summary>
	/// The Export tab's spec editor and its "Create new export" item, on the stand-in database.
	/// </summary>
	public class ExportCreateTests
	{
		private static readonly string ConnectionString = SqlStandInTests.ConnectionString;

		private static DAWorkflow Database()
		{
			return new DAWorkflow(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(ConnectionString), null);
		}

		private static DOLookupInternal PersistType(ExportPersistType member)
		{
			return new BFEnvironment(new ApplicationUserContext("key", ConnectionString)).SelectLookupInternal(LookupInternalCollection.ExportPersistType, (int)member);
		}

		// The editor's Bind counts the spec's vehicles on a thread of its own (BindExportVehicles), which
		// reads the dealerships into the shared cache; left running past the test, it stored a list read
		// before the next test saved its dealership (the Facebook feed then met a vehicle with no Company).
		private static void AwaitVehicleSummary(ExportParamStandard editor)
		{
			PumpUntil(() => !Field<System.Threading.Thread>(editor, "_thread").IsAlive, 30);
		}

		// A spec of the command type, saved, read again and bound in the spec editor shown on host.
		private static ExportParamStandard BoundEditor(Form host, string name, ExportPersistType persistType, out DOExportSpec spec)
		{
			ApplicationUserContext userContext = new ApplicationUserContext("key", ConnectionString);
			DOExportSpec saved = new DOExportSpec { ExportSpecId = Guid.NewGuid(), Name = name, PersistTypeId = PersistType(persistType).LookupInternalId, Active = true };
			new BFInterface(userContext).SaveExportSpec(null, saved);
			spec = new BFInterface(userContext).SelectExportSpec(saved.ExportSpecId);
			ExportParamStandard editor = new ExportParamStandard(userContext, spec);
			host.Controls.Add(editor);
			editor.Bind(spec);
			host.Show();
			return editor;
		}

		// The spec editor: a changed command type shows its fields at once, and Save's Fill keeps the
		// new type on the spec that the tab holds.
		[Fact]
		public void ChangedCommandTypeShowsItsFieldsAndIsKeptOnTheSpec()
		{
			using (Form host = new Form())
			{
				ExportParamStandard editor = BoundEditor(host, "Command type", ExportPersistType.OutputWindows, out DOExportSpec spec);
				Field<TabControl>(editor, "tabControl").SelectedTab = Field<TabPage>(editor, "tabPageProcessDefinition");
				Assert.False(Field<Control>(editor, "exportFtpDefinitionControl").Visible);

				Field<AppComboBox>(editor, "exportPersistTypeEditor").SelectedGuid = PersistType(ExportPersistType.FTP).LookupInternalId;
				Assert.True(Field<Control>(editor, "exportFtpDefinitionControl").Visible);

				editor.Fill(spec);
				Assert.Equal((int)ExportPersistType.FTP, spec.PersistType.Member);
				AwaitVehicleSummary(editor);
			}
		}

		// The spec editor: the user name that the Dealerbase web service command type shows (as the
		// Dealerbase FTP type does) is kept by Save's Fill.
		[Fact]
		public void DealerbaseWebServiceUserNameIsKeptOnTheSpec()
		{
			using (Form host = new Form())
			{
				ExportParamStandard editor = BoundEditor(host, "Dealerbase web service", ExportPersistType.DealerbaseWebService, out DOExportSpec spec);
				Field<AppTextBox>(Field<Control>(editor, "dealerBaseAdminControl"), "acEUDealerbaseUsername").Value = "dbuser2";

				editor.Fill(spec);
				Assert.Equal("dbuser2", spec.PersistTypeFTPUsername);
				AwaitVehicleSummary(editor);
			}
		}

		// The spec editor's vehicle summary, worked out on a thread of its own, ends quietly when the editor goes (as
		// Home's tab switch disposes it): it failed on its own thread at a message box for the disposed view, and then
		// the view's Dispose aborted it, which, caught in a query, left Mono's pooled connection out of step (a later
		// reader met the aborted one's rows) and showed its error in a box on that thread.
		[Fact]
		public void DisposedSpecEditorEndsItsVehicleSummaryUnaborted()
		{
			ApplicationUserContext userContext = new ApplicationUserContext("key", ConnectionString);
			DOExportSpec spec = new BFInterface(userContext).SelectExportSpec(ExtenSpecKey.DealerzoneExportSpec);
			System.Threading.Thread worker;
			using (Form host = new Form())
			{
				ExportParamStandard editor = new ExportParamStandard(userContext, spec);
				host.Controls.Add(editor);
				host.Show();
				editor.Bind(spec);
				worker = Field<System.Threading.Thread>(editor, "_thread");
			}
			Assert.True(worker.Join(30000));
			Assert.Equal(System.Threading.ThreadState.Stopped, worker.ThreadState);
			Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), form => form.GetType().Name == "MessageBoxForm");
		}

		// Save on the Export tab: the list shows the spec's new name and synopsis at once (it kept the old
		// ones until the tab was opened again).
		[Fact]
		public void SavedSpecShowsItsNewNameInTheList()
		{
			ApplicationUserContext userContext = LogInAdministrator("Export list");
			DOExportSpec spec = new DOExportSpec { ExportSpecId = Guid.NewGuid(), Name = "List spec", PersistTypeId = PersistType(ExportPersistType.OutputWindows).LookupInternalId, Active = true };
			new BFInterface(userContext).SaveExportSpec(null, spec);
			using (Form host = new Form())
			{
				TabExport tab = new TabExport();
				host.Controls.Add(tab);
				tab.Initialize(userContext);
				tab.Bind(null);
				host.Show();
				ExportHeaderItem item = Field<TabPage>(tab, "tbExportTypes").Controls.OfType<ExportHeaderItem>().Single(i => i.ExportSpec.ExportSpecId == spec.ExportSpecId);
				Invoke(tab, "ExportHeaderItem_ExportSelected", item, new Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventArgs(item.ExportSpec));
				PumpUntil(() => Field<Panel>(tab, "pnlContent").Controls.OfType<ExportParamStandard>().Any(), 30);
				ExportParamStandard editor = Field<Panel>(tab, "pnlContent").Controls.OfType<ExportParamStandard>().Single();
				Field<AppTextBox>(editor, "exportNameEditor").Value = "Renamed spec";
				Field<AppTextBox>(editor, "exportSynopsysEditor").Value = "Weekly feed";
				Invoke(tab, "SaveExport", null, EventArgs.Empty);
				Assert.Equal(new[] { "Weekly feed", "Renamed spec" }, item.Controls.OfType<Label>().Select(label => label.Text).ToArray());
				AwaitVehicleSummary(editor);
			}
		}

		// Create new export: a server task is queued for an FTP spec the user may use.
		[Fact]
		public void CreateNewExportQueuesAServerExportRun()
		{
			DOExportSpec spec = new DOExportSpec { ExportSpecId = Guid.NewGuid(), Name = "Server run", PersistTypeId = PersistType(ExportPersistType.FTP).LookupInternalId, Active = true };
			spec.PersistTypeFTPServer = "ftp.example.test";
			spec.PersistTypeFTPUsername = "export";
			spec.PersistTypeFTPPassword = "export-password";
			new BFInterface(new ApplicationUserContext("key", ConnectionString)).SaveExportSpec(null, spec);
			DOContact user = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.User, Username = "export" + Guid.NewGuid().ToString("N"), SecurityRights = spec.ExportSpecId.ToString(), Active = true };
			Database().Save(null, user);
			TestState.InvalidateCaches();
			ApplicationUserContext userContext = new ApplicationUserContext("key", ConnectionString);
			userContext.OwnerId = user.ContactId;

			using (Form host = new Form())
			{
				TabExport tab = new TabExport();
				host.Controls.Add(tab);
				tab.Initialize(userContext);
				tab.Bind(null);
				ExportHeaderItem newExport = Field<Panel>(tab, "pnlExportHeaderItemHolder").Controls.OfType<ExportHeaderItem>().Single();
				// Its confirmation is closed as it shows.
				var answer = new Timer { Interval = 200 };
				answer.Tick += (s, e) =>
				{
					foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != host).ToList())
						open.Close();
				};
				answer.Start();
				try
				{
					typeof(TabExport).GetMethod("NewExportHeaderItem_Selected", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tab, new object[] { newExport, new Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventArgs(newExport.ExportSpec) });
				}
				finally
				{
					answer.Stop();
				}
			}

			DOBaseCollection plans = Database().SelectWhere(typeof(DOTaskPlan), "CustomField1 = {0}", spec.ExportSpecId.ToString());
			DOTaskPlan plan = Assert.Single(plans.OfType<DOTaskPlan>());
			Assert.Single(Database().SelectWhere(typeof(DOTask), "TaskPlanId = {0}", plan.TaskPlanId));
		}

		// The seeded Export tab lists the Facebook export and not the Dealerzone spec, which no listing agent runs;
		// the Dealerzone client still reads that spec's proxy setting (the countries come through it).
		[Fact]
		public void ExportTabListsNoDealerzoneSpecWhichTheDealerzoneClientStillReads()
		{
			ApplicationUserContext userContext = LogInAdministrator("Exports");
			using (Form host = new Form())
			{
				TabExport tab = new TabExport();
				host.Controls.Add(tab);
				tab.Initialize(userContext);
				tab.Bind(null);
				string[] listed = Field<TabPage>(tab, "tbExportTypes").Controls.OfType<ExportHeaderItem>().Select(item => item.ExportSpec.Name).ToArray();
				Assert.Contains("Facebook", listed);
				Assert.DoesNotContain("Dealerzone", listed);
			}
			try
			{
				Assert.NotEmpty(new BFDealerzone(userContext).GetCountries());
			}
			finally
			{
				TestState.ClearAmbientTransaction();
			}
		}

		// Create on the seeded Dealerbase spec: the agent signs Seed Motors in at the Dealerbase stand-in with the
		// seed's user; past the sign-in it stops where it sets the bearer header, whose name is a hidden string.
		[Fact]
		public void DealerbaseCreateSignsInAtTheStandIn()
		{
			ApplicationUserContext userContext = new ApplicationUserContext("key", ConnectionString);
			BFInterface exports = new BFInterface(userContext);
			DOExportSpec spec = exports.SelectExportSpec(ExtenSpecKey.ListingAgent_Dealerbase);
			Exception stopped = Record.Exception(() => exports.RunExport(spec, (sender, progress) => { }));
			Assert.IsType<ArgumentException>(stopped);
			Assert.Contains("DealerbaseApiClientEx.UpdateHeader", stopped.StackTrace);
		}

		// Create on a spec that fails at once (the seeded Dealerzone spec, which no listing agent runs): the
		// monitor shows the failure in a box of the screen's thread, whose OK closes it, and the run ends (shown
		// from the run's thread before the monitor had its window, the box and the monitor were made there: the
		// monitor stayed blank and the box took no click).
		[Fact]
		public void FailedCreateShowsItsErrorOnTheScreensThread()
		{
			ApplicationUserContext userContext = new ApplicationUserContext("key", ConnectionString);
			DOExportSpec spec = new BFInterface(userContext).SelectExportSpec(ExtenSpecKey.DealerzoneExportSpec);
			var boxThreads = new System.Collections.Generic.List<bool>();
			using (Form host = new Form())
			using (var answer = new Timer { Interval = 100 })
			{
				answer.Tick += (s, e) =>
				{
					Form box = Application.OpenForms.Cast<Form>().ToList().FirstOrDefault(form => form.GetType().Name == "MessageBoxForm" && form.Visible);
					if (box == null)
						return;
					boxThreads.Add(box.InvokeRequired);
					box.DialogResult = DialogResult.OK;
				};
				// The tab's Create fills the spec from its editor, then opens the monitor on it.
				ExportParamStandard editor = new ExportParamStandard(userContext, spec);
				host.Controls.Add(editor);
				editor.Bind(spec);
				editor.Fill(spec);
				answer.Start();
				using (ExportMonitorForm monitor = new ExportMonitorForm(userContext, spec))
				{
					monitor.Show();
					PumpUntil(() => boxThreads.Count > 0 && !monitor.IsAlive, 30);
					Assert.Equal(new[] { false }, boxThreads);
					Assert.False(monitor.IsAlive);
				}
				AwaitVehicleSummary(editor);
			}
		}

		// A vehicle's Dealerbase overrides: the dialog loads the manufacturers of the listing category of
		// the vehicle's class (caravans were asked as boats, boats as motorhomes, and a motorcycle threw).
		[Fact]
		public void OverrideMappingLoadsTheListingCategoryOfTheClass()
		{
			using (var form = new Welvorio.RichClient.MC3Desktop.Tools.ExportVehicleOverrideMappingForm())
			{
				Assert.Equal(DealerbaseApiClientEx.CategoryType.Camper, Invoke(form, "GetCategoryType", VehicleClass.Caravan));
				Assert.Equal(DealerbaseApiClientEx.CategoryType.Boat, Invoke(form, "GetCategoryType", VehicleClass.Boat));
				Assert.Equal(DealerbaseApiClientEx.CategoryType.Motorcycle, Invoke(form, "GetCategoryType", VehicleClass.Motorcycle));
			}
		}

		// A bus's Dealerbase overrides opened with no listing manager set up, then Default: the dialog says
		// why its lists stay disabled, and that a bus has no listing category (each failed load went unseen).
		[Fact]
		public void OverrideMappingShowsWhyItsListsCannotLoad()
		{
			ApplicationUserContext userContext = new ApplicationUserContext("key", ConnectionString);
			DOVehicle vehicle = new BFVehicle(userContext).CreateVehicle(VehicleClass.Bus, VehiclePurchaseType.ReceivedIn, userContext.OwnerCompanyId);
			DOExportSpec spec = new DOExportSpec { ExportSpecId = Guid.NewGuid(), Name = "Overrides", PersistTypeId = PersistType(ExportPersistType.DealerbaseWebService).LookupInternalId, Active = true };
			var shown = new List<string>();
			using (Answer(DialogResult.OK, shown))
			using (var form = new Welvorio.RichClient.MC3Desktop.Tools.ExportVehicleOverrideMappingForm(userContext, vehicle, spec, null))
			{
				form.Show();
				PumpUntil(() => shown.Count > 0);
				Field<AppButton>(form, "btnDefaultOverrides").PerformClick();
				PumpUntil(() => shown.Count > 1);
				Assert.Equal(new[] { "The listing manager extension is not set up.", "The vehicle class Bus has no listing category." }, shown);
			}
		}
	}
}
