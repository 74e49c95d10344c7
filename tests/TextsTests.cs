using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarveRo.Core.Common.Exceptions;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog.Country;
using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Tools;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Desktop;
using Welvorio.RichClient.MC3Desktop.Administration.Dealership;
using Welvorio.RichClient.MC3Desktop.Administration.User;
using Welvorio.RichClient.MC3Desktop.Tools;
using Welvorio.RichClient.MC3Desktop.Vehicle;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;
using static Dealership.Tests.TestState;
using Timer = System.Windows.Forms.Timer;

namespace Dealership.Tests
{
	/// <summary>
	/// Texts that showed a member's name instead of what it says: the Countries
	/// list's Frequently Used column, a task's title in the reminder, the user form's e-mail check and
	/// the dealership wizard's step titles and Update button.
	/// </summary>
	public class TextsTests
	{
		// The text in column of the grid's row whose key column holds text.
		private static string Cell(Control parent, string key, string text, string column)
		{
			DataGridView grid = AllControls(parent).OfType<DataGridView>().Single();
			return Convert.ToString(grid.Rows.Cast<DataGridViewRow>().Single(row => Convert.ToString(row.Cells[key].Value).Contains(text)).Cells[column].Value);
		}

		// Home's Add Country: the list reads Yes for a frequently used country (Sequence 0), else No.
		[Fact]
		public void CountriesListReadsYesForAFrequentlyUsedCountryElseNo()
		{
			var userContext = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
			var environment = new BFEnvironment(userContext);
			string name = "texts " + Guid.NewGuid().ToString("N");
			foreach (int sequence in new[] { 0, 1 })
			{
				DOCountry country = environment.CreateCountry();
				country.Name = name + sequence;
				country.Sequence = sequence;
				country.Active = true;
				environment.SaveCountry(null, country);
			}
			TestState.InvalidateCaches();
			using (var wizard = new WizardCountry(userContext, VehicleClass.None))
			{
				wizard.Show();
				Assert.Equal("Yes", Cell(wizard, "Name", name + 0, "FrequentlyUsedCaption"));
				Assert.Equal("No", Cell(wizard, "Name", name + 1, "FrequentlyUsedCaption"));
			}
		}

		// Vehicle form › Mechanical › Turbo › <Add New...>: the add dialog reads a title and Save
		// and Close, not its holder's member names.
		[Fact]
		public void LookupAddDialogReadsATitleSaveAndClose()
		{
			ApplicationUserContext context = TestState.LogInAdministrator("Texts");
			DOVehicle vehicle = new BFVehicle(context).CreateVehicle(VehicleClass.PassengerVehicle, VehiclePurchaseType.ReceivedIn, context.OwnerCompanyId);
			string texts = null;
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(context, vehicle))
			using (var timer = new Timer { Interval = 100 })
			{
				form.Show();
				timer.Tick += (sender, e) =>
				{
					EditLookupExternalDialog dialog = Application.OpenForms.OfType<EditLookupExternalDialog>().FirstOrDefault();
					if (dialog == null)
						return;
					timer.Stop();
					texts = string.Join("|", Field<AppLabel>(dialog, "lblTitle").Caption.Trim(), Field<AppButton>(dialog, "btnSave").Caption, Field<AppButton>(dialog, "btnClose").Caption);
					dialog.Close();
				};
				timer.Start();
				Invoke(form, "InvokeCommandBase", form, new CommandEventArgs(UIMenuItems.TurboNew));
			}
			Assert.Equal("List entry|Save|Close", texts);
		}

		// A task saved through the task form is listed by the reminder dialog Home's minute tick
		// opens, titled by its type and name.
		[Fact]
		public void ReminderShowsTheTasksTypeAndName()
		{
			ApplicationUserContext userContext = TestState.LogInAdministrator("Texts");
			var bfWorkflow = new BFWorkflow(userContext);
			DOTask task = bfWorkflow.CreateTask(TaskType.ClientTask, TaskStatus.Pending, TaskPriority.Normal);
			task.Name = "Call " + Guid.NewGuid().ToString("N");
			using (var form = new TaskForm(userContext, task))
			{
				form.Save();
			}
			using (var home = new Home(userContext))
			{
				typeof(Home).GetMethod("TimerMinuteCallback", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(home, new object[] { null });
				ReminderDialog dialog = Application.OpenForms.OfType<ReminderDialog>().Single();
				try
				{
					Assert.Equal(task.TaskTypeCaption + ": " + task.Name, Cell(dialog, "Caption", task.Name, "Caption"));
				}
				finally
				{
					dialog.Close();
					dialog.Dispose();
				}
			}
		}

		// Home's dealership wizard (WizardDealership): the list step is titled Dealerships, and its last
		// (extension) step Extensions with Next captioned Update.
		[Fact]
		public void DealershipWizardReadsItsStepTitlesAndUpdateButton()
		{
			var context = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
			using (var wizard = new WizardDealership(context, VehicleClass.None))
			{
				wizard.Show();
				Assert.Equal("Dealerships", wizard.Title);
				var wizardContext = (WizardContextDealership)typeof(AppWizardBase<DOCompany>)
					.GetProperty("WizContext", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wizard);
				wizardContext.CurrentEntity = new BFCompany(context).CreateCompany(ContactType.Dealership);
				wizardContext.OnNavigateWizardStep((int)WizardContextDealership.StepId.EntityDealershipExtension);
				Assert.Equal("Extensions", wizard.Title);
				Assert.Equal("Update", AllControls(wizard).OfType<AppButton>().Single(button => button.Name == "btnNext").Caption);
			}
		}

		// Add User's edit step refuses an e-mail address that is not one with a sentence naming it.
		[Fact]
		public void UserFormRefusesAnInvalidEmailWithASentence()
		{
			var context = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
			var wizardContext = new WizardContextUser(context, VehicleClass.None);
			wizardContext.CurrentEntity = new BFCompany(context).CreateContact(ContactType.BusinessUnitContact);
			wizardContext.CurrentOperationId = (int)WizardContextUser.OperationId.Add;
			using (var form = new Form())
			using (var edit = new WizardStepUserEdit(context, wizardContext))
			{
				form.Controls.Add(edit);
				edit.WizardOpened(AppWizardButton.Next);
				AllControls(edit).OfType<AppTextBox>().First(box => box.Name == "Email").Value = "nope";
				var refused = Assert.Throws<ValidationException>(() => edit.Next());
				Assert.Equal("Invalid e-mail address: nope. Use the format name@example.com.", refused.Message);
			}
		}
	}
}
