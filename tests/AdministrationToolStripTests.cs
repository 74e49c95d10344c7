using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Parts;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Desktop.Administration.Options;
using Welvorio.RichClient.MC3Desktop.Administration.User;
using Welvorio.RichClient.MC3Desktop.Administration.VehicleTemplate;
using Welvorio.RichClient.MC3Desktop.Parts;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
	/// <summary>
	/// The administration windows of Home's tool strips, through the forms Home opens.
	/// </summary>
	public class AdministrationToolStripTests
	{
		private static readonly string ConnectionString = SqlStandInTests.ConnectionString;

		private static T Named<T>(Control parent, string name) where T : Control
		{
			return AllControls(parent).OfType<T>().First(control => control.Name == name);
		}

		// Add User: the wizard's new user (Add, the user's details, then Next through more details,
		// roles and rights, which saves) is a user of the users list; given a password by the
		// password dialog, it logs in.
		[Fact]
		public void UserAddedThroughTheWizardIsListedAndCanLogIn()
		{
			ApplicationUserContext context = new ApplicationUserContext("key", ConnectionString);
			string username = "tessa" + Guid.NewGuid().ToString("N");
			using (var wizard = new WizardUser(context, VehicleClass.None))
			{
				wizard.Show();
				Named<Button>(wizard, "btnAdd").PerformClick();
				Named<AppTextBox>(wizard, "FirstName").Value = "Tessa";
				Named<AppTextBox>(wizard, "LastName").Value = "Tester";
				Named<AppTextBox>(wizard, "Username").Value = username;
				Named<AppTextBox>(wizard, "Email").Value = "tessa@example.com";
				for (int step = 0; step < 4; step++)
				{
					Named<Button>(wizard, "btnNext").PerformClick();
				}
			}

			BFCompany company = new BFCompany(context);
			DOContact user = company.SelectUsersAdmin(false).Cast<DOContact>().Single(contact => contact.Username == username);
			Assert.Equal(ContactType.User, user.ContactType);
			using (var dialog = new ChangePasswordDialog(context, user))
			{
				dialog.Show();
				Named<AppTextBox>(dialog, "currentPassword").Value = "Tessa-pass1";
				Named<AppTextBox>(dialog, "confirmPassword").Value = "Tessa-pass1";
				Named<Button>(dialog, "btnOk").PerformClick();
			}
			company.SaveContact(null, user);

			// The start's login: the Elbelio stand-in's account 1001, then the stored hash.
			BFCompany login = new BFCompany(new ApplicationUserContext("key", ConnectionString));
			Guid client = Welvorio.Utilities.Common.Constants.GeneralConstants.ClientId_ElbelioDesktop;
			Assert.ThrowsAny<Exception>(() => login.Login(username, "wrong", "domain", "person", "machine", UserInterface.ElbeLioDesktop, client, 1001, "device-1", null, false, MfaType.Undefined, Guid.Empty));
			UserSessionContextBase session = login.Login(username, "Tessa-pass1", "domain", "person", "machine", UserInterface.ElbeLioDesktop, client, 1001, "device-1", null, false, MfaType.Undefined, Guid.Empty);
			Assert.Equal(user.Id, session.OwnerId);
		}

		// Open Parts Inbox: a saved part of the inbox's dealership is found by its name, with the
		// quantity of its stocktake, and a double-click on its row opens it in the part form, whose
		// stocktake line shows the quantity with two places and its date; a search of any dealership
		// leaves out the none part (empty id, seeded).
		[Fact]
		public void PartsInboxListsASavedPartAndOpensIt()
		{
			ApplicationUserContext context = new ApplicationUserContext("key", ConnectionString);
			using (var form = new PartInboxForm(context, new DOContact()))
			{
				form.Show();
				PartInboxSearch search = AllControls(form).OfType<PartInboxSearch>().Single();
				BFPart parts = new BFPart(context);
				DOPart part = parts.CreatePart();
				part.PartId = Guid.NewGuid();
				part.Name = "Workshop oil filter " + part.PartId.ToString("N");
				part.Active = true;
				part.DealershipId = Named<AppComboBox>(search, "cboSupplier").SelectedGuid;
				DOPartStocktake stocktake = parts.CreatePartStocktake(part);
				stocktake.StockQty = 12m;
				part.PartStocktakes.Add(stocktake);
				part.StockQty = stocktake.StockQty;
				part.StockDate = stocktake.StockDate;
				parts.SavePart(null, part);

				Named<AppTextBox>(search, "txtPartNumber").Value = part.Name;
				Named<Button>(search, "btnSearch").PerformClick();

				ViewContainer results = AllControls(search).OfType<ViewContainer>().Single();
				DOPartResult listed = (DOPartResult)results.GetObjects().Get(part.Id);
				Assert.Equal(12m, listed.QuantityOnHand);
				Assert.Null(parts.SearchParts(Guid.Empty, Guid.Empty, string.Empty, true).Get(Guid.Empty));

				DOPart opened = null;
				string stocktakeLine = null;
				WhileOpen<PartForm>(() => Invoke(AllControls(results).OfType<DataGridView>().Single(), "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 0)), partForm =>
				{
					opened = (DOPart)partForm.CurrentDataObject;
					stocktakeLine = Field<AppLabel>(Field<PartDetail>(partForm, "partDetail"), "lblStockTake").Caption;
					partForm.DialogResult = DialogResult.Cancel;
				});
				Assert.Equal(part.Name, opened?.Name);
				Assert.Equal(string.Format("{0:F2} units counted on {1:d}", 12m, opened.StockDate), stocktakeLine);
			}
		}

		// The part form's stocktake button (Details...) keeps the height it is laid out in (a lower
		// button shows no caption under Mono).
		[Fact]
		public void PartFormKeepsItsStocktakeButtonsHeight()
		{
			ApplicationUserContext context = new ApplicationUserContext("key", ConnectionString);
			using (var form = new PartForm(context, new BFPart(context).CreatePart()))
			{
				form.Show();
				Assert.Equal(22, Field<AppButton>(Field<PartDetail>(form, "partDetail"), "btnAddStockTake").Height);
			}
		}

		// The configuration form's Inventory tab button (Check Now) keeps the height it is laid out in
		// (a lower button shows no caption under Mono).
		[Fact]
		public void ConfigurationFormKeepsItsButtonsHeight()
		{
			using (var form = new ConfigurationForm(new ApplicationUserContext("key", ConnectionString)))
			{
				form.Show();
				Assert.Equal(22, Named<AppButton>(form, "cbSilvanus").Height);
			}
		}

		// The parts inbox list's menu, Configure Font...: the rows and column headers show in the font picked
		// in the font dialog.
		[Fact]
		public void PartsInboxConfigureFontShowsTheListInThePickedFont()
		{
			using (var form = new PartInboxForm(new ApplicationUserContext("key", ConnectionString), new DOContact()))
			{
				form.Show();
				ViewContainer results = AllControls(form).OfType<ViewContainer>().Single();
				System.Drawing.Font picked = new System.Drawing.Font(results.Font.FontFamily, 14, System.Drawing.FontStyle.Bold);
				var timer = new Timer { Interval = 200 };
				timer.Tick += (sender, e) =>
				{
					Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.GetType().Name == "DialogForm" && open.Visible);
					if (dialog == null)
						return;
					timer.Stop();
					((FontDialog)dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Font = picked;
					AllControls(dialog).OfType<Button>().Single(button => button.Text == "OK").PerformClick();
				};
				timer.Start();
				Invoke(results, "OnMenuItemSelected", new Guid[0], AppMenuItem.ListMenuCommand_ConfigureFont);
				timer.Dispose();
				DataGridView grid = AllControls(results).OfType<DataGridView>().Single();
				Assert.Equal(new[] { picked, picked }, new[] { grid.DefaultCellStyle.Font, grid.ColumnHeadersDefaultCellStyle.Font });
			}
		}

		// The parts inbox's List All: the typed search is emptied and every part is listed (a part of no
		// dealership, whose name is not the one typed, too), and no new part's form opens: the results' menu's New opens it.
		[Fact]
		public void PartsInboxListAllListsEveryPart()
		{
			ApplicationUserContext context = new ApplicationUserContext("key", ConnectionString);
			using (var form = new PartInboxForm(context, new DOContact()))
			{
				form.Show();
				PartInboxSearch search = AllControls(form).OfType<PartInboxSearch>().Single();
				DOPart part = TestState.SavePart(new BFPart(context), "Workshop brake pad");
				AppTextBox partNumber = Named<AppTextBox>(search, "txtPartNumber");
				partNumber.Value = "no such part " + Guid.NewGuid().ToString("N");
				Named<Button>(search, "btnSearch").PerformClick();
				ViewContainer results = AllControls(search).OfType<ViewContainer>().Single();
				Assert.Null(results.GetObjects().Get(part.Id));

				bool partFormOpened = false;
				WhileOpen<PartForm>(() => Named<Button>(search, "btnList").PerformClick(), partForm =>
				{
					partFormOpened = true;
					partForm.DialogResult = DialogResult.Cancel;
				});
				Assert.False(partFormOpened);
				Assert.Equal(string.Empty, partNumber.Value);
				Assert.NotNull(results.GetObjects().Get(part.Id));

				// The results' menu raises New, which opens a new part's form.
				var menu = new ContextMenuStrip();
				Invoke(results, "OnDataGridMenuCreated", new Guid[0], menu);
				string command = menu.Items.OfType<AppMenuItem>().First().Command;
				WhileOpen<PartForm>(() => Invoke(results, "OnMenuItemSelected", new Guid[0], command), partForm =>
				{
					partFormOpened = true;
					partForm.DialogResult = DialogResult.Cancel;
				});
				Assert.True(partFormOpened);
			}
		}

		// A part's Supplier <Add New...>: the inbox's part form asks Home for a new supplier's form, whose
		// saved supplier becomes the part's preferred supplier.
		[Fact]
		public void PartSupplierAddNewOpensANewSuppliersForm()
		{
			ApplicationUserContext context = TestState.LogInAdministrator("PartSupplier");
			string name = "Workshop parts supplier " + Guid.NewGuid().ToString("N");
			Guid supplierId = Guid.Empty;
			using (var form = new PartInboxForm(context, new DOContact()))
			{
				form.Show();
				ViewContainer results = AllControls(form).OfType<ViewContainer>().Single();
				var menu = new ContextMenuStrip();
				Invoke(results, "OnDataGridMenuCreated", new Guid[0], menu);
				WhileOpen<PartForm>(() => Invoke(results, "OnMenuItemSelected", new Guid[0], menu.Items.OfType<AppMenuItem>().First().Command), partForm =>
				{
					ComboBox list = AllControls(Named<AppComboBox>(partForm, "cmbSupplier")).OfType<ComboBox>().Single();
					WhileOpen<Welvorio.RichClient.MC3Desktop.Contact.CompanyForm>(() => list.SelectedItem = list.Items.Cast<object>().Single(item => item.ToString() == "<Add New...>"), company =>
					{
						Named<AppTextBox>(company, "companyNameTextBox").Value = name;
						((Button)company.AcceptButton).PerformClick();
					});
					supplierId = ((DOPart)partForm.CurrentDataObject).PrefSupplierId;
					partForm.DialogResult = DialogResult.Cancel;
				});
			}
			Assert.Equal(name, new BFCompany(context).SelectSuppliers(SalesStatus.All, Guid.Empty, false).Get(supplierId)?.Name);
		}

		// A part's usage history: a vehicle expense of the part is listed with the text its expense
		// form writes (the expense's Description), a stocktake with its form's comment; an approved
		// purchase order's expense (an estimate) is no movement: 3 counted, 2 used, 4 ordered leave 1.
		[Fact]
		public void PartUsageHistoryShowsAVehicleExpensesDescription()
		{
			ApplicationUserContext context = TestState.LogInAdministrator("Usage");
			BFPart parts = new BFPart(context);
			DOPart part = TestState.SavePart(parts, "Workshop spark plug");
			DOPart counted = (DOPart)part.Copy();
			DOPartStocktake stocktake = parts.CreatePartStocktake(counted);
			stocktake.StockQty = counted.StockQty = 3m;
			stocktake.StockDate = counted.StockDate = DateTime.Today.AddDays(-1);
			stocktake.Comment = "Counted on the shelf";
			counted.PartStocktakes.Add(stocktake);
			parts.SavePart(part, counted);
			BFVehicle vehicles = new BFVehicle(context);
			var vehicle = new DOVehicle { VehicleClass = VehicleClass.PassengerVehicle, RecordType = VehicleRecordType.VehicleNormal, CompanyId = context.OwnerCompanyId, StockNo = 5300000 + new Random().Next(100000), PurchaseDate = DateTime.Today, Active = true };
			vehicles.SaveVehicle(null, vehicle);
			DOVehicle original = vehicles.SelectVehicle(vehicle.VehicleId, true);
			vehicle = (DOVehicle)original.Copy();
			DOVehicleExp expense = vehicles.CreateVehicleExpense(vehicle, VehicleExpenseType.StandardExpense);
			expense.PartId = part.PartId;
			expense.PartQty = 2m;
			expense.Description = "Plugs replaced before sale";
			vehicle.VehicleExpenses.Add(expense);
			vehicles.SaveVehicle(original, vehicle);
			BFAccounting accounting = new BFAccounting(context);
			DOAccPurchaseOrder order = accounting.CreatePurchaseOrder(vehicles.SelectVehicle(vehicle.VehicleId, true), new DOCompany { ContactId = Guid.NewGuid() }, true);
			order.PartId = part.PartId;
			order.PartQty = 4m;
			order.OrderStatus = PurchaseOrderStatus.Approved;
			accounting.SavePurchaseOrder(null, order, null);

			Assert.Equal(new[] { "Counted on the shelf", "Plugs replaced before sale" }, parts.SearchPartUsage(part.PartId).Cast<DOPartUsage>().Select(usage => usage.UsageDesc));
			Assert.Equal(1m, ((DOPartResult)parts.SearchParts(Guid.Empty, Guid.Empty, part.Name, true).Get(part.Id)).QuantityOnHand);
		}

		// Add Vehicle Template: the edit step offers the vehicle classes, and a template named there
		// and given its vehicle (the options button's vehicle form makes it; here one saved ahead,
		// as that form's stock number needs the configuration counters) is saved by the step's Save
		// and listed by the list step.
		[Fact]
		public void VehicleTemplateIsSavedAndListed()
		{
			ApplicationUserContext context = new ApplicationUserContext("key", ConnectionString);
			DOVehicle vehicle = new DOVehicle { VehicleId = Guid.NewGuid(), RecordType = VehicleRecordType.Template, VehicleClass = VehicleClass.PassengerVehicle, Active = true };
			new DAEnvironment(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(ConnectionString), null).Save(null, vehicle);
			string name = "Vehicle template " + vehicle.VehicleId.ToString("N");
			using (var wizard = new WizardVehicleTemplate(context, VehicleClass.None))
			{
				wizard.Show();
				Named<Button>(wizard, "btnAdd").PerformClick();
				var view = AllControls(wizard).OfType<Welvorio.RichClient.MC3Controls.View.Administration.VehicleTemplate>().Single();
				Assert.True(((AppComboBox)view.GetType().GetField("vehicleTypeComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view)).CountItems() > 0);
				AllControls(wizard).OfType<AppTextBox>().First().Value = name;
				var wizardContext = (WizardContextVehicleTemplate)typeof(AppWizardBase<DOVehicleTemplate>).GetProperty("WizContext", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wizard);
				wizardContext.CurrentEntity.Vehicle = new BFVehicle(context).SelectVehicle(vehicle.VehicleId, true);
				Named<Button>(wizard, "btnNext").PerformClick();

				ViewContainer list = AllControls(wizard).OfType<ViewContainer>().Single();
				Assert.Contains(list.GetObjects().Cast<DOVehicleTemplate>(), template => template.Name == name && template.VehicleId == vehicle.VehicleId);
			}
		}

		// Vehicle Templates: a template added after another was opened for edit and left is saved as
		// new, with no original, so its vehicle gets the status history a first save records.
		[Fact]
		public void VehicleTemplateAddedAfterAnEditIsSavedAsNew()
		{
			ApplicationUserContext context = new ApplicationUserContext("key", ConnectionString);
			var vehicles = new BFVehicle(context);
			DOVehicleTemplate edited = vehicles.CreateVehicleTemplate();
			edited.Name = "Edited " + Guid.NewGuid().ToString("N");
			edited.Vehicle = new DOVehicle { VehicleId = Guid.NewGuid(), RecordType = VehicleRecordType.Template, VehicleClass = VehicleClass.PassengerVehicle, Active = true };
			vehicles.SaveVehicleTemplate(null, edited);
			DAEnvironment database = new DAEnvironment(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(ConnectionString), null);
			DOVehicle vehicle = new DOVehicle { VehicleId = Guid.NewGuid(), RecordType = VehicleRecordType.Template, VehicleClass = VehicleClass.PassengerVehicle, Active = true };
			database.Save(null, vehicle);
			using (var wizard = new WizardVehicleTemplate(context, VehicleClass.None))
			{
				wizard.Show();
				AllControls(wizard).OfType<ListAction>().Single().SelectedObject = vehicles.SelectVehicleTemplate(edited.VehicleTemplateId);
				Named<Button>(wizard, "btnEdit").PerformClick();
				wizard.Close();
				Named<Button>(wizard, "btnAdd").PerformClick();
				AllControls(wizard).OfType<AppTextBox>().First().Value = "Added " + vehicle.VehicleId.ToString("N");
				var wizardContext = (WizardContextVehicleTemplate)typeof(AppWizardBase<DOVehicleTemplate>).GetProperty("WizContext", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wizard);
				wizardContext.CurrentEntity.Vehicle = vehicles.SelectVehicle(vehicle.VehicleId, true);
				Named<Button>(wizard, "btnNext").PerformClick();
			}
			Assert.NotEmpty(database.SelectWhere(typeof(DOVehicleStatusHis), "vehicleid = {0}", vehicle.VehicleId));
		}

		// Sale Lookups › Special Conditions › Add: the description's box is as tall as its view
		// lays it out (Mono's text box took its one-line height back when the step was shown).
		[Fact]
		public void SpecialConditionDescriptionBoxShowsItsFullHeight()
		{
			using (var wizard = new Welvorio.RichClient.MC3Desktop.Administration.SpecialCondition.WizardSpecialCondition(new ApplicationUserContext("key", ConnectionString), VehicleClass.None))
			{
				wizard.Show();
				Named<Button>(wizard, "btnAdd").PerformClick();
				AppTextBox description = Named<AppTextBox>(wizard, "_textBoxDescription");
				Assert.Equal(description.TextBoxHeight, AllControls(description).OfType<TextBox>().Single().Height);
			}
		}
	}
}
