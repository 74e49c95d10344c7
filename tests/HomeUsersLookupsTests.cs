using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Contact;
using Welvorio.RichClient.MC3Controls.View.Vehicle;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Desktop;
using Welvorio.RichClient.MC3Desktop.Administration.Manufacturer;
using Welvorio.RichClient.MC3Desktop.Administration.Model;
using Welvorio.RichClient.MC3Desktop.Administration.User;
using Welvorio.RichClient.MC3Desktop.Administration.UserRole;
using Welvorio.RichClient.MC3Desktop.Vehicle;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Constants;
using Xunit;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
	/// <summary>
	/// Home, users and the make and model lookups, through the forms
	/// Home opens.
	/// </summary>
	public class HomeUsersLookupsTests
	{
		private static T Named<T>(Control parent, string name) where T : Control
		{
			return AllControls(parent).OfType<T>().First(control => control.Name == name);
		}

		// Add User: on the rights step the tree takes the focus as a click on a right gives it (under
		// Mono its Enter handler's Select raised Enter again, until the stack overflowed and the program
		// ended); a right ticked there is saved with the user, who is listed, and is shown ticked
		// when the user is opened again.
		[Fact]
		public void RightsTickedInAddUserAreSavedListedAndShownAgain()
		{
			ApplicationUserContext context = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
			string username = "rights" + Guid.NewGuid().ToString("N");
			Guid[] ticked;
			using (var wizard = new WizardUser(context, VehicleClass.None))
			{
				wizard.Show();
				Named<Button>(wizard, "btnAdd").PerformClick();
				Named<AppTextBox>(wizard, "FirstName").Value = "Tessa";
				Named<AppTextBox>(wizard, "LastName").Value = "Rights";
				Named<AppTextBox>(wizard, "Username").Value = username;
				for (int step = 0; step < 3; step++)
				{
					Named<Button>(wizard, "btnNext").PerformClick();
				}
				AppTreeView rights = AllControls(wizard).OfType<AppTreeView>().Single();
				TreeView inner = AllControls(rights).OfType<TreeView>().Single();
				inner.Focus();
				TreeNode[] nodes = inner.Nodes.Cast<TreeNode>().Where(node => node.Text == "AdminCurrency").ToArray();
				foreach (TreeNode node in nodes)
				{
					node.Checked = true;
				}
				ticked = nodes.Select(node => ((DOBase)node.Tag).Id).ToArray();
				Named<Button>(wizard, "btnNext").PerformClick();

				Assert.Contains(AllControls(wizard).OfType<ViewContainer>().Single().GetObjects().Cast<DOContact>(), user => user.Username == username);
			}

			DOContact saved = new BFCompany(context).SelectUsersAdmin(false).Cast<DOContact>().Single(user => user.Username == username);
			var wizardContext = new WizardContextUser(context, VehicleClass.None);
			wizardContext.CurrentEntity = saved;
			wizardContext.CurrentOperationId = (int)WizardContextUser.OperationId.Edit;
			using (var step = new WizardStepUserRights(context, wizardContext))
			{
				step.WizardOpened(AppWizardButton.Next);
				Assert.Equal(ticked.OrderBy(id => id), AllControls(step).OfType<AppTreeView>().Single().CheckedObjectIds.OrderBy(id => id));
			}
		}

		// Add User's first step: the password reset tick box shows its whole caption on its one line (it read
		// "Require a password reset at the next", the last word wrapped out of the box's 17 height); the tick and the
		// box's padding take 20.
		[Fact]
		public void UserStepShowsThePasswordResetCaptionWhole()
		{
			ApplicationUserContext context = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
			using (var wizard = new WizardUser(context, VehicleClass.None))
			{
				wizard.Show();
				Named<Button>(wizard, "btnAdd").PerformClick();
				AppCheckBox reset = Named<AppCheckBox>(wizard, "mustResetTemp");
				CheckBox box = AllControls(reset).OfType<CheckBox>().Single();

				Assert.True(TextRenderer.MeasureText(reset.Caption, box.Font).Width + 20 <= reset.Width, reset.Caption);
			}
		}

		// Closing Home, as its close box, Exit and Restart do, closes it: under Mono the
		// Application.Exit it calls raised Home's closing again, until the stack overflowed, and Home
		// stayed open.
		[Fact]
		public void ClosingHomeClosesIt()
		{
			var home = new Home(TestState.LogInAdministrator("Home"));
			// Shown without its Load handler (the roles dialog and the session timers of a login).
			home.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), home, "Home_Load");
			home.Show();
			home.Close();
			// Takes up the quit message that Application.Exit posts.
			Application.DoEvents();

			Assert.True(home.IsDisposed);
		}

		// Manage Vehicle Assignments › Car › Manufacturer, then Model: a make added through the
		// manufacturer wizard and a model added under it through the model wizard (their edit steps
		// disabled Next, which nothing enabled again, so neither could be saved) are picked on a new
		// vehicle's form (whose model list starts with the lookups' none entry: without it the form
		// stopped at "SelectedIndex" once a make had a model), which saves them; opened again, the
		// form shows them.
		[Fact]
		public void MakeAndModelAddedThroughTheirWizardsArePickedOnASavedVehicle()
		{
			ApplicationUserContext context = TestState.LogInAdministrator("Lookups");
			// The lookups' none entry (db/seed.sql), which the vehicle form's model list starts with,
			// on a database made before it was seeded.
			using (var connection = new SqlConnection(SqlStandInTests.ConnectionString))
			{
				connection.Open();
				var none = new SqlCommand("insert into LookupExternal (LookupExternalId, ParentId, Collection, VehicleClass, Code, CustomField1, CustomField2, Sequence, CreatedBy, ModifiedBy, Name, Reference, Comment, Description, CreatedDate, ModifiedDate, Active, Deleted, [Lock], [Version]) select @p0, @p0, @p1, 0, '', '', '', 0, @p0, @p0, '', '', '', '', @p2, @p2, 1, 0, 0, 0 where not exists (select 1 from LookupExternal where LookupExternalId = @p0)", connection);
				none.Parameters.AddWithValue("@p0", Guid.Empty);
				none.Parameters.AddWithValue("@p1", (int)LookupExternalCollection.CommonLookups);
				none.Parameters.AddWithValue("@p2", new DateTime(1900, 1, 1));
				none.ExecuteNonQuery();
			}
			TestState.InvalidateCaches();
			string makeName = "Kestrel " + Guid.NewGuid().ToString("N");
			using (var wizard = new WizardManufacturer(context, VehicleClass.Car))
			{
				wizard.Show();
				Named<Button>(wizard, "btnAdd").PerformClick();
				Named<AppTextBox>(wizard, "textBoxManufacturer").Value = makeName;
				Named<Button>(wizard, "btnNext").PerformClick();
			}
			var environment = new BFEnvironment(context);
			DOLookupExternal make = environment.SelectLookupExternalCollectionAdmin(VehicleClass.Car, LookupExternalCollection.VehicleManufacturer).Cast<DOLookupExternal>().Single(lookup => lookup.Name == makeName);
			using (var wizard = new WizardModel(context, VehicleClass.Car))
			{
				wizard.Show();
				TreeAction tree = AllControls(wizard).OfType<TreeAction>().Single();
				tree.SelectedObject = make;
				tree.AddButton.PerformClick();
				Named<AppTextBox>(wizard, "textBoxModel").Value = "Glider";
				Named<Button>(wizard, "btnNext").PerformClick();
			}
			DOLookupExternal model = ((DOLookupExternal)environment.SelectLookupExternal(make.Id)).Branches.Cast<DOLookupExternal>().Single(lookup => lookup.Name == "Glider");

			DOVehicle vehicle = new BFVehicle(context).CreateVehicle(VehicleClass.PassengerVehicle, VehiclePurchaseType.ReceivedIn, context.OwnerCompanyId);
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(context, vehicle))
			{
				var basics = Field<PassengerVehicleBasics>(form, "viewBasicDetails");
				Field<AppComboBox>(basics, "cboManuId").SelectedGuid = make.Id;
				Field<AppComboBox>(basics, "cboModelId").SelectedGuid = model.Id;
				form.Save();
			}

			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(context, new BFVehicle(context).SelectVehicle(vehicle.VehicleId, false)))
			{
				var basics = Field<PassengerVehicleBasics>(form, "viewBasicDetails");
				Assert.Equal(make.Id, Field<AppComboBox>(basics, "cboManuId").SelectedGuid);
				Assert.Equal(model.Id, Field<AppComboBox>(basics, "cboModelId").SelectedGuid);
			}
		}

		// Manage Contact Assignments › Responsible for Task (the user role wizard): a role saved with
		// two notification groups ticked is opened again with those two ticked. The seeded group list
		// held All (-1) and the members added for the rules, whose bits the groups share, and the
		// role editor ticks every group whose bits the role's meet; BusinessManager and VehicleXchange
		// made AllGroups (65540), which the editor showed as its All box ticked.
		[Fact]
		public void RoleIsOpenedAgainWithTheNotificationGroupsItWasSavedWith()
		{
			ApplicationUserContext context = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
			// A database made before the seed left those rows out.
			using (var connection = new SqlConnection(SqlStandInTests.ConnectionString))
			{
				connection.Open();
				var rows = new SqlCommand("delete from LookupInternal where Collection = @p0 and Member in (-1, 65537, 65538, 65539, 65540)", connection);
				rows.Parameters.AddWithValue("@p0", (int)LookupInternalCollection.NotificationGroup);
				rows.ExecuteNonQuery();
			}
			TestState.InvalidateCaches();
			string name = "role " + Guid.NewGuid().ToString("N");
			string[] ticked = { "BusinessManager", "VehicleXchange" };
			using (var wizard = new WizardUserRole(context, VehicleClass.None))
			{
				wizard.Show();
				Named<Button>(wizard, "btnAdd").PerformClick();
				Named<AppTextBox>(wizard, "mileName").Value = name;
				var groups = Named<AppCheckedListBox>(wizard, "mileNotificationGroup");
				for (int i = 0; i < groups.Items.Count; i++)
				{
					groups.SetItemChecked(i, ticked.Contains(((DOLookupInternal)groups.Items[i]).Name));
				}
				Named<Button>(wizard, "btnNext").PerformClick();
			}

			var wizardContext = new WizardContextUserRole(context, VehicleClass.None);
			wizardContext.CurrentEntity = new BFEnvironment(context).SelectLookupExternalCollectionAdmin(VehicleClass.None, LookupExternalCollection.UserRole).Cast<DOLookupExternal>().Single(role => role.Name == name);
			using (var step = new WizardStepUserRoleEdit(context, wizardContext))
			{
				step.WizardOpened(AppWizardButton.Next);
				Assert.Equal(ticked, Named<AppCheckedListBox>(step, "mileNotificationGroup").SelectedValues.Cast<DOLookupInternal>().Select(group => group.Name).OrderBy(group => group));
			}
		}

		// Users › a user › Edit › Roles › Preferences: the list is the notification categories (the
		// added ContactEmailNotification read an empty list, 20000117), one per ExternalConstants
		// group id, seeded; one unticked stays unticked after OK and opening again.
		[Fact]
		public void NotificationPreferencesListTheCategoriesAndKeepOneUnticked()
		{
			ApplicationUserContext context = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
			Guid category = ExternalConstants.NotificationGroupId_ImportPurchasedVehicles;
			EnsureNotificationCategory(category, "ImportPurchasedVehicles");
			var user = new DOContactExtUser();
			using (var form = new ContactExtensionNotificationPreferencesForm(context, user))
			{
				form.Show();
				var list = AllControls(form).OfType<AppCheckedListBox>().Single();
				list.SetItemChecked(list.Items.Cast<DOBase>().ToList().FindIndex(item => item.Id == category), false);
				Named<AppButton>(form, "App00AcceptButton").PerformClick();
			}
			using (var form = new ContactExtensionNotificationPreferencesForm(context, user))
			{
				form.Show();
				var list = AllControls(form).OfType<AppCheckedListBox>().Single();
				Assert.Equal(new[] { category }, list.DeselectedGuids);
			}
		}
	}
}
