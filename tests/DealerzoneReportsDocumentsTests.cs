using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Report;
using Welvorio.RichClient.MC3Controls.View.Vehicle;
using Welvorio.RichClient.MC3Desktop;
using Welvorio.RichClient.MC3Desktop.Tools;
using Welvorio.RichClient.MC3Desktop.Vehicle;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
	/// <summary>
	/// Faults found using the Dealerzone calls, the report viewer, the document browser and the fuel
	/// label: stock vehicles of a dealership of the test's own, whose user has the
	/// Dealerzone stand-in's login.
	/// </summary>
	public class DealerzoneReportsDocumentsTests
	{
		private static DOVehicle StockVehicle(ApplicationUserContext userContext, string regNo)
		{
			var bfEnvironment = new BFEnvironment(userContext);
			var vehicle = new DOVehicle { VehicleClass = VehicleClass.PassengerVehicle, CompanyId = userContext.OwnerCompanyId, StockNo = 4200000 + new Random().Next(100000), RegNo = regNo, RetailPriceAmount = 15000m, Active = true };
			vehicle.VehicleStatusId = bfEnvironment.SelectLookupInternal(LookupInternalCollection.VehicleStatus, (int)VehicleStatus.OnYard).LookupInternalId;
			vehicle.PurchaseTypeId = bfEnvironment.SelectLookupInternal(LookupInternalCollection.VehiclePurchaseType, (int)VehiclePurchaseType.Trade).LookupInternalId;
			new BFVehicle(userContext).SaveVehicle(null, vehicle);
			return new BFVehicle(userContext).SelectVehicle(vehicle.VehicleId, true);
		}

		// Dealerzone calls in a row on the screen's thread (its WinForms context): the history check
		// dialog opened again and again answers each time, and the trader acquisition dialog after it.
		// On a kept-alive connection Mono's HttpWebRequest resumed the call on that context, which WCF
		// blocks while it waits: the call hung until the binding's five-minute timeout.
		[Fact]
		public void DealerzoneCallsInARowAnswerOnTheScreensThread()
		{
			SynchronizationContext context = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			try
			{
				ApplicationUserContext userContext = TestState.LogInAdministrator("Dealerzone");
				DOVehicle vehicle = StockVehicle(userContext, "DZC123");
				for (int check = 0; check < 3; check++)
				{
					using (var dialog = new DealerzoneVehicleCheckForm(userContext, vehicle, false, true, true))
					{
						dialog.Show();
						Assert.Contains("Mazda Axela", Field<AppLabel>(dialog, "lRego").Caption);
					}
				}
				using (var dialog = new DealerzoneTraderAcquisitionForm(userContext, vehicle, false, true, true))
				{
					dialog.Show();
					Assert.True(Field<AppButton>(dialog, "ReverseButton").Visible);
				}
			}
			finally
			{
				SynchronizationContext.SetSynchronizationContext(context);
				TestState.ClearAmbientTransaction();
			}
		}

		// Show › TelvaRex Vehicle Report of two vehicles opens a viewer for each, each running the report
		// on its own vehicle: the viewer was keyed by the report spec, so the second print brought the
		// first vehicle's viewer forward, and the spec the rules cache carried the last print's vehicle.
		[Fact]
		public void TelvaRexReportOfTwoVehiclesOpensAViewerForEach()
		{
			ApplicationUserContext userContext = TestState.LogInAdministrator("Reports");
			DOVehicle first = StockVehicle(userContext, "RPTVHA");
			DOVehicle second = StockVehicle(userContext, "RPTVHB");
			using (var home = new Home { CurrentUserContext = userContext })
			{
				MethodInfo invokeCommand = typeof(Home).GetMethod("InvokeCommand", BindingFlags.NonPublic | BindingFlags.Instance);
				foreach (DOVehicle vehicle in new[] { first, second })
				{
					invokeCommand.Invoke(home, new object[] { home, new CommandEventArgs(Welvorio.RichClient.MC3Desktop.Constants.CommandReportTelvaRexVehicle, vehicle.VehicleId) });
				}

				ReportForm[] viewers = home.OwnedForms.OfType<ReportForm>().ToArray();
				Assert.Equal(new[] { first.VehicleId, second.VehicleId }, viewers.Select(viewer => ((DOReportSpec)viewer.CurrentDataObject).ReportArguments.Cast<DOReportParam>().Select(argument => argument.ParamValue).OfType<DOVehicle>().Single().VehicleId));
				foreach (ReportForm viewer in viewers)
				{
					viewer.Dispose();
				}
			}
		}

		// Home › Reports › the seeded salesperson's stock list (a stock report: the Inventory page) ›
		// Search runs it in the report viewer with no message (no seeded spec was of a type the tab
		// lists, and one saved through Add Report has no layout: "Root element is missing.").
		[Fact]
		public void SeededReportRunsFromTheReportsTabIntoTheViewer()
		{
			ApplicationUserContext userContext = TestState.LogInAdministrator("ReportsTab");
			SynchronizationContext context = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			var shown = new System.Collections.Generic.List<string>();
			System.Windows.Forms.Timer answer = null;
			try
			{
				using (var home = new Home { CurrentUserContext = userContext })
				{
					Invoke(home, "HomeTabInitialize", new TabChangedEventArgs(TabHeaderEnum.Reports, null, string.Empty));
					TabReports tab = Field<Panel>(home, "panelContent").Controls.OfType<TabReports>().Single();
					ReportHeaderItem header = AllControls(tab).OfType<ReportHeaderItem>().Single(item => item.ReportSpec.Id == Welvorio.Utilities.Common.Constants.ExternalConstants.ReportSpecId_SalespersonStockList);
					Assert.Same(Field<TabPage>(tab, "page_vehicleLevel"), header.Parent);
					answer = Answer(DialogResult.OK, shown);
					Invoke(header, "OnClick", EventArgs.Empty);
					Invoke(tab, "_buttonSearch_Click", null, EventArgs.Empty);

					ReportForm viewer = home.OwnedForms.OfType<ReportForm>().Single();
					var view = Field<GrapeCity.ActiveReports.Viewer.Win.Viewer>(Field<ReportDocument>(viewer, "reportDocument"), "reportViewer");
					object blank = view.Document;
					PumpUntil(() => view.Document != blank || shown.Count > 0, 60);
					Assert.Empty(shown);
					Assert.NotSame(blank, view.Document);
					viewer.Dispose();
				}
			}
			finally
			{
				answer?.Dispose();
				SynchronizationContext.SetSynchronizationContext(context);
			}
		}

		// Home › Reports › the seeded salesperson's stock list shows its parameter sets' inputs in order
		// (dealership, make, price range); the values chosen there go with Search to the viewer, among
		// the report's arguments.
		[Fact]
		public void SeededReportsChosenParametersGoToTheViewer()
		{
			ApplicationUserContext userContext = TestState.LogInAdministrator("ReportParams");
			// A car make, as Manage Vehicle Assignments › Car › Manufacturer saves it (makes are kept per class).
			var environment = new BFEnvironment(userContext);
			DOLookupExternal make = environment.CreateLookupExternal(VehicleClass.PassengerVehicle, LookupExternalCollection.VehicleManufacturer);
			make.Name = "Report make " + Guid.NewGuid().ToString("N");
			environment.SaveLookupExternal(null, make);
			TestState.InvalidateCaches();
			SynchronizationContext context = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			var shown = new System.Collections.Generic.List<string>();
			System.Windows.Forms.Timer answer = null;
			try
			{
				using (var home = new Home { CurrentUserContext = userContext })
				{
					Invoke(home, "HomeTabInitialize", new TabChangedEventArgs(TabHeaderEnum.Reports, null, string.Empty));
					TabReports tab = Field<Panel>(home, "panelContent").Controls.OfType<TabReports>().Single();
					ReportHeaderItem header = AllControls(tab).OfType<ReportHeaderItem>().Single(item => item.ReportSpec.Id == Welvorio.Utilities.Common.Constants.ExternalConstants.ReportSpecId_SalespersonStockList);
					answer = Answer(DialogResult.OK, shown);
					Invoke(header, "OnClick", EventArgs.Empty);
					TabPage detail = Field<TabPage>(tab, "_detailPage");
					PumpUntil(() => detail.Controls.Count > 0 || shown.Count > 0, 30);
					Assert.Empty(shown);
					ReportParamViewBase[] panels = detail.Controls.OfType<ReportParamViewBase>().OrderBy(panel => panel.Top).ToArray();
					Assert.Equal(new[] { typeof(ReportParamDealership2), typeof(ReportParamVehicleManufacturer), typeof(ReportParamVehiclePriceRange) }, panels.Select(panel => panel.GetType()));

					AllControls(panels[0]).OfType<AppComboBox>().First().SelectedGuid = userContext.OwnerCompanyId;
					AllControls(panels[1]).OfType<AppComboBox>().Single().SelectedGuid = make.Id;
					AppTextBox[] range = AllControls(panels[2]).OfType<AppTextBox>().OrderBy(box => box.Left).ToArray();
					range[0].Value = "10000";
					range[1].Value = "20000";
					Invoke(tab, "_buttonSearch_Click", null, EventArgs.Empty);

					ReportForm viewer = home.OwnedForms.OfType<ReportForm>().Single();
					DOReportParam[] arguments = ((DOReportSpec)viewer.CurrentDataObject).ReportArguments.Cast<DOReportParam>().ToArray();
					Assert.Equal(userContext.OwnerCompanyId, ((DOContactBase)arguments.Single(argument => argument.Name == "Dealership").ParamValue).ContactId);
					Assert.Equal(make.Id, ((DOBase)arguments.Single(argument => argument.Name == "Manufacturer").ParamValue).Id);
					Assert.Equal(10000m, Convert.ToDecimal(arguments.Single(argument => argument.Name == "MinValue").ParamValue));
					Assert.Equal(20000m, Convert.ToDecimal(arguments.Single(argument => argument.Name == "MaxValue").ParamValue));
					viewer.Dispose();
				}
			}
			finally
			{
				answer?.Dispose();
				SynchronizationContext.SetSynchronizationContext(context);
			}
		}

		// Home › Reports › the seeded salesperson's stock list picked again after a Search shows the
		// dealership chosen for that Search (its list's name is a hidden string, empty, so the tab's
		// saved inputs left it out and the list showed its first dealership again).
		[Fact]
		public void SeededReportPickedAgainShowsTheDealershipChosen()
		{
			ApplicationUserContext userContext = TestState.LogInAdministrator("ReportRestore");
			SynchronizationContext context = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			var shown = new System.Collections.Generic.List<string>();
			System.Windows.Forms.Timer answer = null;
			try
			{
				using (var home = new Home { CurrentUserContext = userContext })
				{
					Invoke(home, "HomeTabInitialize", new TabChangedEventArgs(TabHeaderEnum.Reports, null, string.Empty));
					TabReports tab = Field<Panel>(home, "panelContent").Controls.OfType<TabReports>().Single();
					ReportHeaderItem header = AllControls(tab).OfType<ReportHeaderItem>().Single(item => item.ReportSpec.Id == Welvorio.Utilities.Common.Constants.ExternalConstants.ReportSpecId_SalespersonStockList);
					answer = Answer(DialogResult.OK, shown);
					TabPage detail = Field<TabPage>(tab, "_detailPage");
					Invoke(header, "OnClick", EventArgs.Empty);
					PumpUntil(() => AllControls(detail).OfType<ReportParamDealership2>().Any() || shown.Count > 0, 30);
					AppComboBox dealerships = AllControls(detail.Controls.OfType<ReportParamDealership2>().Single()).OfType<AppComboBox>().First();
					Guid chosen = new BFCompany(userContext).SelectDealerships(Guid.Empty, true).Cast<DOBase>().Select(dealership => dealership.Id).First(id => id != Guid.Empty && id != dealerships.SelectedGuid);
					dealerships.SelectedGuid = chosen;
					Invoke(tab, "_buttonSearch_Click", null, EventArgs.Empty);
					home.OwnedForms.OfType<ReportForm>().Single().Dispose();

					Invoke(header, "OnClick", EventArgs.Empty);
					PumpUntil(() => !AllControls(detail).Contains(dealerships) && AllControls(detail).OfType<ReportParamDealership2>().Any() || shown.Count > 0, 30);
					Assert.Empty(shown);
					Assert.Equal(chosen, AllControls(detail.Controls.OfType<ReportParamDealership2>().Single()).OfType<AppComboBox>().First().SelectedGuid);
				}
			}
			finally
			{
				answer?.Dispose();
				SynchronizationContext.SetSynchronizationContext(context);
			}
		}

		// A finance report's dealership list, for the seed's dealer, whose finance scope is all dealerships,
		// offers another dealership (it held the dealer's own alone; the own-dealership scope threw).
		[Fact]
		public void FinanceReportDealershipListOffersAllDealershipsUnderTheAllScope()
		{
			var session = new UserSessionContextBase("key", SqlStandInTests.ConnectionString, UserInterface.Unknown);
			var database = new DAEnvironment(session, new MicrosoftSqlConnectionAdapter(SqlStandInTests.ConnectionString), null);
			var other = new DOCompany { ContactId = Guid.NewGuid(), ContactType = ContactType.Dealership, Name = "Finance scope " + Guid.NewGuid().ToString("N"), Active = true };
			other.ParentId = other.ContactId;
			database.Save(null, other);
			if (database.SelectWhere(typeof(DOLookupInternal), "Collection = {0}", (int)LookupInternalCollection.SecurityScopeFinance).Count == 0)
				database.Save(null, new DOLookupInternal { LookupInternalId = Guid.NewGuid(), Collection = LookupInternalCollection.SecurityScopeFinance, Member = (int)SecurityScopeFinance.AllowAll, Name = "AllowAll", Active = true });
			new BREnvironment(session).InvalidateCache();
			var userContext = new ApplicationUserContext("key", SqlStandInTests.ConnectionString) { OwnerId = new Guid("5eed0000-0000-4000-8000-000000000011"), OwnerCompanyId = new Guid("5eed0000-0000-4000-8000-000000000010") };
			var set = new DOReportParamSet { Name = "Dealership", ReportSpec = new DOReportSpec { SpecScopeFlagsFinance = true } };
			using (var panel = new ReportParamDealership2(userContext, set))
			{
				panel.SetValues(set);
				Assert.True(AllControls(panel).OfType<AppComboBox>().First().Contains(other.ContactId));
			}
		}

		// The vehicle key information panel's two Condition boxes give the report a parameter each (both
		// were named Condition: the report had two of that name, one ticked and one not).
		[Fact]
		public void VehicleKeyInfoConditionBoxesGiveAParameterEach()
		{
			var set = new DOReportParamSet { Sequence = 1 };
			using (var panel = new ReportParamVehicleKeyInfo(new ApplicationUserContext("key", SqlStandInTests.ConnectionString), set))
			{
				panel.SetValues(set);
				Field<AppCheckBox>(panel, "cbConditionSection").Value = false;
				DOReportParam[] values = panel.GetValues().Cast<DOReportParam>().ToArray();
				Assert.Equal(values.Length, values.Select(value => value.Name).Distinct().Count());
				Assert.Equal(true, values.Single(value => value.Name == "Condition").ParamValue);
			}
		}

		// Home › Reports › a report with a lookup list parameter (LookupExternalMulti, here task colours)
		// builds its panel, and the colours ticked under its multiple entry go to the report (the entry's
		// id was parsed from a hidden string, which is empty: "Unrecognized Guid format.", and the tab's
		// load stopped at "Loading...").
		[Fact]
		public void ReportsTabLookupListPanelGivesTheTickedLookups()
		{
			ApplicationUserContext userContext = TestState.LogInAdministrator("ReportLookupList");
			using (var tab = new TabReports { CurrentUserContext = userContext })
			{
				var set = new DOReportParamSet { ParamSetType = ReportParamSetType.LookupExternalMulti, Sequence = 1, Name = "Colour", Comment = ((int)LookupExternalCollection.TaskColor).ToString() };
				var panel = (ReportParamLookupExternalMulti)Invoke(tab, "CreateReportParamView", set);
				Field<AppComboBox>(panel, "_my").SelectedGuid = Field<Guid>(panel, "_multipleGuid");
				AppCheckBox[] ticked = AllControls(panel).OfType<AppCheckBox>().Take(2).ToArray();
				foreach (AppCheckBox colour in ticked)
					colour.Value = true;
				DOReportParam argument = panel.GetValues().Cast<DOReportParam>().Single();
				Assert.Equal(ticked.Select(colour => ((DOBase)colour.Tag).Id), ((DOBaseCollection)argument.ParamValue).Cast<DOBase>().Select(colour => colour.Id));
			}
		}

		// Home › Reports › a lookup list parameter picked again shows the lookup chosen for the last
		// Search (the tab saves and restores the inputs by name, and the list's name is a hidden string,
		// empty, so its choice was left out and the list showed its first entry again).
		[Fact]
		public void ReportsTabLookupListPanelPickedAgainShowsTheLookupChosen()
		{
			ApplicationUserContext userContext = TestState.LogInAdministrator("ReportLookupRestore");
			var set = new DOReportParamSet { ParamSetType = ReportParamSetType.LookupExternalMulti, Sequence = 1, Name = "Colour", Comment = ((int)LookupExternalCollection.TaskColor).ToString() };
			using (var tab = new TabReports { CurrentUserContext = userContext })
			{
				var searched = (ReportParamLookupExternalMulti)Invoke(tab, "CreateReportParamView", set);
				Guid chosen = ((DOBase)AllControls(searched).OfType<AppCheckBox>().Last().Tag).Id;
				Field<AppComboBox>(searched, "_my").SelectedGuid = chosen;
				Invoke(tab, "SaveUserVariableFields", searched, "TabReportsLookupRestore");
				var again = (ReportParamLookupExternalMulti)Invoke(tab, "CreateReportParamView", set);
				again.ApplyUserVariableField((DODictionary)Invoke(tab, "SelectUserVariableFields", "TabReportsLookupRestore"));
				Assert.Equal(chosen, Field<AppComboBox>(again, "_my").SelectedGuid);
			}
		}

		// Home › Reports › a date range parameter set to Custom dates shows those dates again when the
		// report is picked again (the tab saved and restored text, check and combo boxes only, so the
		// date boxes came back at today).
		[Fact]
		public void ReportsTabDateRangePanelPickedAgainShowsTheCustomDates()
		{
			ApplicationUserContext userContext = TestState.LogInAdministrator("ReportDatesRestore");
			var set = new DOReportParamSet { ParamSetType = ReportParamSetType.StartDate, Sequence = 1, Name = "Sold", Comment = string.Empty };
			using (var tab = new TabReports { CurrentUserContext = userContext })
			{
				var searched = (ReportParamStartDate)Invoke(tab, "CreateReportParamView", set);
				Field<AppComboBox>(searched, "pDateRange").SelectedGuid = Guid.Empty;
				Field<AppDateTimeBox>(searched, "pStartDate").Value = new DateTime(2026, 3, 2);
				Field<AppDateTimeBox>(searched, "pEndDate").Value = new DateTime(2026, 4, 30);
				Invoke(tab, "SaveUserVariableFields", searched, "TabReportsDatesRestore");
				var again = (ReportParamStartDate)Invoke(tab, "CreateReportParamView", set);
				again.ApplyUserVariableField((DODictionary)Invoke(tab, "SelectUserVariableFields", "TabReportsDatesRestore"));
				Assert.Equal(new[] { new DateTime(2026, 3, 2), new DateTime(2026, 4, 30) }, again.GetValues().Cast<DOReportParam>().Select(argument => (DateTime)argument.ParamValue));
			}
		}

		// The document browser lists a record's document with its size (BRAzure's listing left
		// LengthCaption, the Size column's text, unset).
		[Fact]
		public void DocumentBrowserListsADocumentWithItsSize()
		{
			ApplicationUserContext userContext = TestState.LogInAdministrator("Documents");
			DOVehicle vehicle = StockVehicle(userContext, "DOCVEH");
			new BFAzure(userContext).UploadDocument(vehicle, "service-invoice.txt", new byte[3 * 1024], DocumentCategory.None, "Service invoice");
			using (var browser = new DocumentBrowserForm(userContext, vehicle))
			{
				var list = Field<ListView>(Field<AppDocumentList>(browser, "DocumentList"), "AppDocumentList_ListView");
				ListViewItem listed = Assert.Single(list.Items.Cast<ListViewItem>());
				Assert.Equal("Service invoice", listed.SubItems[0].Text);
				Assert.Equal("3 KB", listed.SubItems[3].Text);
			}
		}

		// Document browser of a signing request, whose documents it shows read-only (Add off): a file dropped onto the list
		// is not taken (the drop asked for its details and uploaded it).
		[Fact]
		public void DocumentBrowserOfASigningRequestTakesNoDroppedFile()
		{
			ApplicationUserContext userContext = TestState.LogInAdministrator("Documents");
			using (var browser = new DocumentBrowserForm(userContext, new DOSigningRequest { SigningRequestId = Guid.NewGuid() }))
			{
				var documents = Field<AppDocumentList>(browser, "DocumentList");
				var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { "contract.txt" }), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move);
				bool asked = false;
				WhileOpen<Welvorio.RichClient.MC3Controls.Dialog.CloudDocumentMetaDataDialog>(() => Invoke(documents, "AppDocumentList_ListView_DragDrop", documents, drop), dialog => { asked = true; dialog.Close(); });
				Assert.False(asked);
			}
		}

		// Print vehicle documents: the vehicle form's first report button, which prints the CIN, reads
		// CIN (it read Reports, beside the Reports drop-down of the other prints).
		[Fact]
		public void VehicleFormCinButtonReadsCin()
		{
			ApplicationUserContext userContext = TestState.LogInAdministrator("CinButton");
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, StockVehicle(userContext, "CINVEH")))
			{
				ToolStripItem cin = Field<ToolStrip>(form, "mainTool").Items[UIMenuItems.VehicleReportVIN];
				Assert.Equal("CIN", cin.Text);
			}
		}

		// Leaving a Reg No that the MOT fuel label service knows fills the passenger form's fuel label at
		// once (the form raised FuelSaverDataUpdated, which nothing handles, and bound the label only
		// when opened again).
		[Fact]
		public void RegNoTheFuelLabelServiceKnowsFillsTheLabelAtOnce()
		{
			ApplicationUserContext userContext = TestState.LogInAdministrator("FuelLabel");
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, StockVehicle(userContext, "FUELVH")))
			{
				var basics = Field<PassengerVehicleBasics>(form, "viewBasicDetails");
				AppTextBox regNo = Field<AppTextBox>(basics, "txtRegNo");
				regNo.Value = "ABC123";
				// Leaving the Reg No looks it up (then warns of another vehicle with that Reg No, as
				// one saved by another test or by hand may have).
				basics.GetType().GetMethod("SavePossibleVINRego", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(basics, new object[] { true });
				Assert.Equal("3.8 litres per 100km", Field<AppLabel>(basics, "lblFuelSaverLabel").Caption);
			}
		}

		// Dealerzone registration: the account's second address line shows in Address 2 and is saved from it
		// (Address 2 showed the first line, and the save wrote Address 2's box over Address 1).
		[Fact]
		public void DealerzoneRegisterKeepsBothAddressLines()
		{
			ApplicationUserContext userContext = TestState.LogInAdministrator("DzRegister");
			var account = new DODealerzoneAccount { Address1 = "12 Main Road", Address2 = "Unit 3", PrimaryUser = new DODealerzoneUser(), PrimaryDealership = new DODealerzoneDealership() };
			var saved = new DODealerzoneAccount { PrimaryUser = new DODealerzoneUser(), PrimaryDealership = new DODealerzoneDealership() };
			try
			{
				using (var view = new Welvorio.RichClient.MC3Controls.View.Extensions.DealerzoneRegister())
				{
					view.Initialize(userContext);
					view.Bind(account);
					view.Fill(saved);
				}
			}
			finally
			{
				TestState.ClearAmbientTransaction();
			}
			Assert.Equal(new[] { "12 Main Road", "Unit 3" }, new[] { saved.Address1, saved.Address2 });
		}
	}
}
