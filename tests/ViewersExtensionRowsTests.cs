using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Contact;
using Welvorio.RichClient.MC3Controls.View.Report;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Desktop;
using Welvorio.RichClient.MC3Desktop.Administration.Dealership;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Constants;
using Xunit;
using static Dealership.Tests.TestState;
using Constants = Welvorio.RichClient.MC3Desktop.Constants;
using Timer = System.Windows.Forms.Timer;

namespace Dealership.Tests
{
	/// <summary>Report viewers of a vehicle and the dealership wizard's extension rows.</summary>
	public class ViewersExtensionRowsTests
	{
		private static Guid StockVehicle(ApplicationUserContext userContext, string regNo)
		{
			var bfEnvironment = new BFEnvironment(userContext);
			var vehicle = new DOVehicle { VehicleClass = VehicleClass.PassengerVehicle, CompanyId = userContext.OwnerCompanyId, StockNo = 4500000 + new Random().Next(100000), RegNo = regNo, RetailPriceAmount = 15000m, Active = true };
			vehicle.VehicleStatusId = bfEnvironment.SelectLookupInternal(LookupInternalCollection.VehicleStatus, (int)VehicleStatus.OnYard).LookupInternalId;
			vehicle.PurchaseTypeId = bfEnvironment.SelectLookupInternal(LookupInternalCollection.VehiclePurchaseType, (int)VehiclePurchaseType.Trade).LookupInternalId;
			new BFVehicle(userContext).SaveVehicle(null, vehicle);
			return vehicle.VehicleId;
		}

		// CIN and TelvaRex of one vehicle and CIN of a second open a viewer each, and CIN of the first
		// again brings its viewer forward: the viewer was keyed by the vehicle alone, so TelvaRex
		// brought the CIN viewer forward.
		[Fact]
		public void EachReportOfEachVehicleHasItsViewer()
		{
			ApplicationUserContext userContext = TestState.LogInAdministrator("Viewers");
			Guid first = StockVehicle(userContext, "VWRVHA"), second = StockVehicle(userContext, "VWRVHB");
			Guid cin = new BFEnvironment(userContext).SelectReportSpec(ExternalConstants.ReportSpecId_CIN).Id;
			Guid telvaRex = new BFEnvironment(userContext).SelectReportSpec(ExternalConstants.ReportSpecId_TelvaRexVehicleReport).Id;
			using (var home = new Home { CurrentUserContext = userContext })
			{
				MethodInfo invokeCommand = typeof(Home).GetMethod("InvokeCommand", BindingFlags.NonPublic | BindingFlags.Instance);
				foreach (var print in new[] { (Constants.CommandReportCin, first), (Constants.CommandReportTelvaRexVehicle, first), (Constants.CommandReportCin, second), (Constants.CommandReportCin, first) })
				{
					invokeCommand.Invoke(home, new object[] { home, new CommandEventArgs(print.Item1, print.Item2) });
				}

				ReportForm[] viewers = home.OwnedForms.OfType<ReportForm>().ToArray();
				Assert.Equal(new[] { (cin, first), (telvaRex, first), (cin, second) }, viewers.Select(viewer => (viewer.CurrentDataObject.Id, ((DOReportSpec)viewer.CurrentDataObject).ReportArguments.Cast<DOReportParam>().Select(argument => argument.ParamValue).OfType<DOVehicle>().Single().VehicleId)));
				foreach (ReportForm viewer in viewers)
				{
					viewer.Dispose();
				}
			}
		}

		// The dealership wizard's extension step (as Administration's dealership wizard shows it) of a new dealership.
		private static void InExtensionStep(Action<DealershipExtension> use)
		{
			var context = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
			var wizardContext = new WizardContextDealership(context, VehicleClass.None);
			wizardContext.CurrentEntity = new BFCompany(context).CreateCompany(ContactType.Dealership);
			using (var host = new Form())
			using (var step = new WizardStepDealershipExtension(context, wizardContext))
			{
				host.Controls.Add(step);
				host.Show();
				step.WizardOpened(AppWizardButton.Next);
				use(Field<DealershipExtension>(step, "dealershipExtension1"));
			}
		}

		private static string Caption(DealershipExtension view, AppButton edit)
		{
			return view.Controls.OfType<AppLabel>().Where(label => label.Top == edit.Top).OrderBy(label => label.Left).First().Caption;
		}

		// Dealership wizard › extension step: AdConnect's Edit shows the whole AdConnect view in its dialog, the
		// right column's lists and the FaceBook group's last rows (the dialog was narrower and lower than the view).
		[Fact]
		public void AdConnectDialogShowsItsViewWhole()
		{
			var cut = new List<string>();
			InExtensionStep(view => WhileOpen<ContactExtensionDealershipAdConnectConfigForm>(() => Invoke(view, "buttonAdConnect_Click", view, EventArgs.Empty), form =>
			{
				Control config = AllControls(form).OfType<ContactExtensionDealershipAdConnectConfig>().Single();
				cut.AddRange(AllControls(config).Where(c => c.Visible && !form.ClientRectangle.Contains(form.RectangleToClient(c.RectangleToScreen(c.ClientRectangle)))).Select(c => c.Name));
				form.Close();
			}));
			Assert.Empty(cut);
		}

		// Dealership wizard › extension step: each enabled row's Edit opens the dialog its caption names
		// (six were wired to other rows' handlers: the Autobase dialog opened from "MyCarcheck:"…);
		// the Website and TelvaRex dialogs are titled by what they configure.
		[Fact]
		public void EachExtensionRowsEditOpensItsCaptionsDialog()
		{
			InExtensionStep(view =>
			{
				AppButton[] edits = view.Controls.OfType<AppButton>().Where(edit => edit.Enabled).ToArray();
				var titles = new Dictionary<string, string>();
				Assert.Equal(9, edits.Length);
				foreach (AppButton edit in edits)
				{
					Form dialog = null;
					using (var close = new Timer { Interval = 100 })
					{
						close.Tick += (sender, e) => { dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal); dialog?.Close(); };
						close.Start();
						edit.PerformClick();
					}
					Assert.Contains(dialog.GetType().Name.Replace("ContactExtensionDealership", "").Replace("ConfigForm", ""), Caption(view, edit));
					titles[dialog.GetType().Name] = dialog.Text;
				}
				Assert.Equal("Website configuration", titles["ContactExtensionDealershipWebsiteConfigForm"]);
				// The TelvaRex dialog, whose row is off for a new dealership, as its Edit opens it.
				var context = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
				using (var telvaRex = new ContactExtensionDealershipTelvaRexConfigForm(context, new BFCompany(context).CreateCompany(ContactType.Dealership).ContactExtDealership))
				{
					telvaRex.Show();
					Assert.Equal("TelvaRex configuration", telvaRex.Text);
				}
			});
		}

		// The Autobase dialog's Update… opens the Autobase ID form at its designed size (under Mono its
		// AutoSize with GrowAndShrink over docked children shrank it to about 6×39 pixels).
		[Fact]
		public void AutobaseIdFormOpensAtItsDesignedSize()
		{
			Size size = Size.Empty;
			InExtensionStep(view =>
			{
				AppButton edit = view.Controls.OfType<AppButton>().Where(button => button.Enabled).First(button => Caption(view, button).StartsWith("Autobase"));
				bool updated = false;
				using (var click = new Timer { Interval = 100 })
				{
					click.Tick += (sender, e) =>
					{
						Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Modal);
						if (dialog is ContactExtensionDealershipAutobaseIdConfigForm)
						{
							size = dialog.Size;
							dialog.Close();
						}
						else if (dialog != null && !updated)
						{
							updated = true;
							AppButton update = AllControls(dialog).OfType<AppButton>().Single(button => button.Name == "btnCreate");
							dialog.BeginInvoke(new Action(update.PerformClick));
						}
						else if (!size.IsEmpty)
						{
							dialog?.Close();
						}
					};
					click.Start();
					edit.PerformClick();
				}
			});
			Assert.True(size.Width >= 407 && size.Height >= 121, size.ToString());
		}
	}
}
