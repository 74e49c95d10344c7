using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog.Country;
using Welvorio.RichClient.MC3Controls.View.Accounting;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Contact;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Constants;
using Xunit;

namespace Dealership.Tests
{
	/// <summary>
	/// The lists as a logged-in user sees them: the Opportunities search, the Contacts tab's Find
	/// and Edit, a contact's sold vehicles, the Countries wizard's list and the grid's hidden columns.
	/// </summary>
	public class ListLayoutsTests
	{
		// The Opportunities tab's Find (BFTrade.SearchOpportunities through spOpportunitySearch?) lists a saved opportunity by its number.
		[Fact]
		public void OpportunitiesFindListsASavedOpportunity()
		{
			SaleTabsTests.AsDealershipUser((userContext, dealershipId) =>
			{
				var customer = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.Private, ParentId = dealershipId, FirstName = "Ana", Name = "Layouts " + Guid.NewGuid().ToString("N"), Active = true };
				SaleTabsTests.Database().Save(null, customer);
				var opportunity = new DOOpportunity { OpportId = Guid.NewGuid(), OpportNo = new Random().Next(2600000, 2699999), CustomerId = customer.ContactId, CompanyId = dealershipId, SalesPersonId = userContext.OwnerId, OpenDate = DateTime.Today, StatusEnum = OpportunityStatus.Open, Name = "Layouts opportunity", Active = true };
				SaleTabsTests.Database().Save(null, opportunity);

				DOBaseCollection found = new BFTrade(userContext).SearchOpportunities(OpportunityView.AllOpenOpportunities, opportunity.OpportNo.ToString(), OpportunityStatus.All, Guid.Empty, Guid.Empty, dealershipId);
				DOOpportunityResult row = (DOOpportunityResult)found.Get(opportunity.OpportId);
				Assert.Equal(customer.Name, row.CustomerName);
			});
		}

		// The Opportunities tab's Find draws an open opportunity whose next action is ten days overdue in
		// its DisplayColor (red), and shows neither the layout's key (Id) nor its DisplayColor as a column.
		[Fact]
		public void OpportunitiesTabDrawsAnOverdueOpportunityInItsColourWithNoKeyOrColourColumn()
		{
			SaleTabsTests.AsDealershipUser((userContext, dealershipId) =>
			{
				var customer = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.Private, ParentId = dealershipId, FirstName = "Ana", Name = "Overdue " + Guid.NewGuid().ToString("N"), Active = true };
				SaleTabsTests.Database().Save(null, customer);
				var opportunity = new DOOpportunity { OpportId = Guid.NewGuid(), OpportNo = new Random().Next(5300000, 5399999), CustomerId = customer.ContactId, CompanyId = dealershipId, SalesPersonId = userContext.OwnerId, OpenDate = DateTime.Today.AddDays(-20), NextActDate = DateTime.Now.AddDays(-10), StatusEnum = OpportunityStatus.Open, Name = "Overdue opportunity", Active = true };
				SaleTabsTests.Database().Save(null, opportunity);

				using (var form = new Form())
				using (var tab = new TabOpportunities())
				{
					form.Controls.Add(tab);
					tab.Initialize(userContext);
					tab.Bind(null);
					SaleTabsTests.Field<AppComboBox>(tab, "_cmbDealer").SelectedGuid = dealershipId;
					typeof(TabOpportunities).GetMethod("_btnSearch_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tab, new object[] { null, EventArgs.Empty });
					var list = SaleTabsTests.Field<ViewContainer>(tab, "_viewContainer");
					TestState.PumpUntil(() => list.HasItem(opportunity.OpportId), 60);
					var view = SaleTabsTests.Field<AppDataView>(list, "grdView");
					DataGridView grid = view.GetViewState();
					Assert.False(grid.Columns["Id"].Visible);
					Assert.False(grid.Columns["DisplayColor"].Visible);
					Assert.Equal(Color.Red.ToArgb(), grid.Rows[Array.IndexOf(view.GetRows(), opportunity.OpportId)].DefaultCellStyle.BackColor.ToArgb());
				}
			});
		}

		// A sale invoice's Payments tab lists a payment in the payments' layout (date, amount, reference), and the
		// run export's pending items list shows the export items' columns.
		[Fact]
		public void AccountingListsShowTheirOwnColumns()
		{
			var userContext = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
			var invoice = new DOAccSaleInvoice();
			invoice.Payments.Add(new DOAccSalePayment { PaymentDate = DateTime.Today, PaymentAmount = 100m, Reference = "Payment receipt" });
			using (var form = new Form())
			using (var payments = new SaleInvoicePayments())
			using (var pending = new AccExportInvoices())
			{
				form.Controls.Add(payments);
				form.Controls.Add(pending);
				payments.Initialize(userContext);
				payments.Bind(invoice);
				pending.Initialize(userContext);
				ViewContainer pendingList = SaleTabsTests.Field<ViewContainer>(pending, "vctInvoices");
				pendingList.RefreshView(new DOBaseCollection { new DOAccExportItem { AccExportItemId = Guid.NewGuid(), AccountName = "200", Active = true } });
				DataGridView grid = SaleTabsTests.Field<AppDataView>(SaleTabsTests.Field<ViewContainer>(payments, "viewContainer"), "grdView").GetViewState();
				Assert.Equal("Payment Amount", grid.Columns["PaymentAmount"].HeaderText);
				grid = SaleTabsTests.Field<AppDataView>(pendingList, "grdView").GetViewState();
				Assert.Equal("Account", grid.Columns["AccountName"].HeaderText);
			}
		}

		// A contact saved through the contact form is found by the Contacts tab's Find (any type: the combo's
		// first entry), as the DOContactResult its layout reads, and the tab's Edit hands that contact on.
		[Fact]
		public void ContactSavedThroughItsFormIsFoundAndEditedFromTheContactsTab()
		{
			SaleTabsTests.AsDealershipUser((userContext, dealershipId) =>
			{
				BFCompany company = new BFCompany(userContext);
				DOContact contact = company.CreateContact(ContactType.Private);
				contact.FirstName = "Quill";
				contact.Name = "Testerson " + Guid.NewGuid().ToString("N");
				using (var contactForm = new Welvorio.RichClient.MC3Desktop.Contact.ContactForm(userContext, contact))
				{
					contactForm.Save();
				}

				using (var form = new Form())
				using (var tab = new TabContacts())
				{
					form.Controls.Add(tab);
					tab.Initialize(userContext);
					tab.Bind(null);
					SaleTabsTests.Field<AppTextBox>(tab, "_txtSearch").Value = contact.Name;
					typeof(TabContacts).GetMethod("btnSearch_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tab, new object[] { null, EventArgs.Empty });
					var grid = SaleTabsTests.Field<ViewContainer>(tab, "_viewContainer");
					TestState.PumpUntil(() => grid.HasItem(contact.ContactId), 60);
					grid.SetHighlightedItem(contact.ContactId);
					Assert.Equal(contact.FirstName, ((DOContactResult)grid.GetHighlightedObject()).FirstName);

					DOBase edited = null;
					tab.CommandInvoked += (sender, e) => edited = e.DataObject;
					typeof(TabContacts).GetMethod("InvokeSubscribers", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tab, new object[] { ViewCommands.ContactEdit });
					Assert.Equal(contact.ContactId, edited.Id);
				}
			});
		}

		// A contact's sold vehicles (the contact form's vehicles tab, 012 PartyVehicles) list the vehicle of a
		// sale the contact is the customer of.
		[Fact]
		public void ContactsSoldVehiclesListTheVehicleOfItsSale()
		{
			SaleTabsTests.AsDealershipUser((userContext, dealershipId) =>
			{
				var database = SaleTabsTests.Database();
				var customer = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.Private, ParentId = dealershipId, FirstName = "Ana", Name = "Layouts customer", Active = true };
				database.Save(null, customer);
				var vehicle = new DOVehicle { VehicleId = Guid.NewGuid(), VehicleClass = VehicleClass.PassengerVehicle, RecordType = VehicleRecordType.VehicleNormal, StockNo = 2600000 + new Random().Next(10000), CompanyId = dealershipId, PurchaseDate = DateTime.Today, Active = true };
				database.Save(null, vehicle);
				var sale = new DOSale { SaleId = Guid.NewGuid(), SaleNo = 2601, RecordType = SaleRecordType.Sale, CompanyId = dealershipId, SalesPersonId = userContext.OwnerId, SaleDate = DateTime.Today, Name = "Layouts sale" };
				database.Save(null, sale);
				database.Save(null, new DOSaleCustomer { SaleCustomerId = Guid.NewGuid(), SaleId = sale.SaleId, ContactId = customer.ContactId });
				database.Save(null, new DOSaleVehicle { SaleVehicleId = Guid.NewGuid(), SaleId = sale.SaleId, VehicleId = vehicle.VehicleId, SaleVehicleType = SaleVehicleType.Sale, SalePriceAmount = 9000m });

				using (var form = new Form())
				using (var view = new PartyVehicles())
				{
					form.Controls.Add(view);
					view.Initialize(userContext);
					view.Bind(customer);
					view.PopulateForm();
					Assert.True(SaleTabsTests.Field<ViewContainer>(view, "ucVpSold").HasItem(vehicle.VehicleId));
				}
			});
		}

		// A country saved through the Countries wizard's edit step is listed by its list step (layout "BasicCountry").
		[Fact]
		public void CountriesListShowsACountrySavedThroughItsWizard()
		{
			var userContext = new ApplicationUserContext("key", SqlStandInTests.ConnectionString + ";Application Name=ListLayoutsTests");
			var wizardContext = new WizardContextCountry(userContext, VehicleClass.None);
			wizardContext.CurrentEntity = new BFEnvironment(userContext).CreateCountry();
			wizardContext.CurrentEntity.Name = "Layouts " + Guid.NewGuid().ToString("N");
			wizardContext.CurrentEntity.Active = true;
			using (var form = new Form())
			using (var edit = new WizardStepCountryEdit(userContext, wizardContext))
			using (var list = new WizardStepCountryList(userContext, wizardContext))
			{
				form.Controls.Add(edit);
				form.Controls.Add(list);
				edit.WizardOpening(AppWizardButton.Next);
				edit.Next();
				list.WizardOpening(AppWizardButton.Back);
				var grid = SaleTabsTests.Field<ViewContainer>(SaleTabsTests.Field<ListAction>(list, "listAction"), "grid");
				Assert.True(grid.HasItem(wizardContext.CurrentEntity.Id));
			}
		}

		// The advert texts' list (Manage Vehicle Assignments > All Classes > Advert Texts) shows its columns.
		[Fact]
		public void AdvertTextsListShowsItsColumns()
		{
			using (var wizard = new Welvorio.RichClient.MC3Controls.Dialog.AdvertText.WizardAdvertText(new ApplicationUserContext("key", SqlStandInTests.ConnectionString), VehicleClass.None))
			{
				wizard.Show();
				ListAction list = System.Linq.Enumerable.Single(System.Linq.Enumerable.OfType<ListAction>(TestState.AllControls(wizard)));
				DataGridView grid = SaleTabsTests.Field<AppDataView>(SaleTabsTests.Field<ViewContainer>(list, "grid"), "grdView").GetViewState();
				Assert.Equal("Text", grid.Columns["Description"].HeaderText);
			}
		}

		// The grid reads the class-code captions: a Hidden:: column is not shown, and Mask:Field:Heading
		// shows Field's text under Heading.
		[Fact]
		public void HiddenColumnIsNotShown()
		{
			var userContext = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
			var vehicle = new DOVehicleResult { VehicleId = Guid.NewGuid(), Active = true };
			using (var form = new Form())
			using (var view = new AppDataView())
			{
				form.Controls.Add(view);
				view.NavigationView = new BFEnvironment(userContext).BuildNavigationDefinition(ViewDefinitionSource.ClassCode, ViewDefinitions.PartyVehicleSales, null);
				view.SourceList = new DOBaseCollection { vehicle };
				var grid = (DataGridView)view.Controls[0];
				Assert.False(grid.Columns["OdometerCaption"].Visible);
				Assert.Equal("Odometer", grid.Columns["OdoReading"].HeaderText);
				Assert.Equal(vehicle.OdometerCaption, grid.Rows[0].Cells["OdoReading"].Value as string ?? string.Empty);
			}
		}

		// An open task's CompletedDate is the data layer's MaximumDate (BRWorkflow's save): the task viewer's
		// list shows it blank, as AppDateTimeBox does, and a real date as a date.
		[Fact]
		public void TaskViewerShowsAnOpenTasksCompletedDateBlank()
		{
			var userContext = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
			var task = new DOTask { StartDate = new DateTime(2024, 3, 5), CompletedDate = GarveRo.Core.Common.Constants.GeneralConstants.MaximumDate };
			using (var form = new Form())
			using (var view = new AppDataView())
			{
				form.Controls.Add(view);
				view.NavigationView = new BFEnvironment(userContext).BuildNavigationDefinition(ViewDefinitionSource.ClassCode, ViewDefinitions.TaskSearch, null);
				view.SourceList = new DOBaseCollection { task };
				DataGridViewRow row = view.GetViewState().Rows[0];
				Assert.Equal(string.Empty, row.Cells["CompletedDate"].FormattedValue);
				Assert.NotEqual(string.Empty, row.Cells["StartDate"].FormattedValue);
			}
		}
	}
}
