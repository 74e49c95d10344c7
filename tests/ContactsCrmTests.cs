using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GarveRo.Core.Common.Cryptography;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Contact;
using Welvorio.RichClient.MC3Controls.View.Tools;
using Welvorio.RichClient.MC3Desktop;
using Welvorio.RichClient.MC3Desktop.Contact;
using Welvorio.RichClient.MC3Desktop.Opportunity;
using Welvorio.RichClient.MC3Desktop.Tools;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Constants;
using Xunit;
using Timer = System.Windows.Forms.Timer;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
	/// <summary>
	/// Contacts, CRM and opportunities as a user reaches them: the contact form's employer, the
	/// Contacts tab's items, the contact form's opportunity menu, the tab strip's quick actions, a vehicle's
	/// activity history and the finance calculator.
	/// </summary>
	public class ContactsCrmTests
	{
		/// <summary>A system administrator of a dealership of the test's own, logged in; the seed's configuration.</summary>
		private static ApplicationUserContext LogIn()
		{
			return TestState.LogInAdministrator("Crm");
		}

		private static DOContact SavedContact(ApplicationUserContext userContext)
		{
			var company = new BFCompany(userContext);
			DOContact contact = company.CreateContact(ContactType.Private);
			contact.FirstName = "Ana";
			contact.Name = "Crm" + Guid.NewGuid().ToString("N");
			company.SaveContactBase(null, contact);
			return company.SelectContact(contact.Id);
		}

		// Runs action while a timer notes the form of type TForm it opens and closes the modal forms.
		private static TForm Opened<TForm>(Action action) where TForm : Form
		{
			TForm found = null;
			var timer = new Timer { Interval = 200 };
			timer.Tick += (sender, e) =>
			{
				found = Application.OpenForms.OfType<TForm>().FirstOrDefault();
				foreach (Form open in Application.OpenForms.Cast<Form>().Where(open => open.Modal).ToList())
				{
					open.Close();
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Dispose();
			}
			return found;
		}

		// Contact form › Opportunities › the split menu's Email and Workup items open an e-mail activity and the
		// finance calculator for the contact.
		[Fact]
		public void ContactFormOpportunityMenuOpensAnEmailActivityAndTheCalculator()
		{
			ApplicationUserContext userContext = LogIn();
			DOContact contact = SavedContact(userContext);
			using (var form = new ContactForm(userContext, contact))
			{
				form.Show();
				var search = Field<OpportunitySearch>(form, "ucOpportunities");
				OpportunityActivityFormBase activity = Opened<OpportunityActivityFormBase>(() => Field<ToolStripMenuItem>(search, "mnuViewEmailOpportunity").PerformClick());
				Assert.IsType<OpportunityOutgoingEmailForm>(activity);
				Assert.Equal(contact.Id, ((DOOpportunityActivity)activity.CurrentDataObject).CustomerId);
				Assert.NotNull(Opened<FinanceCalculatorForm>(() => Field<ToolStripMenuItem>(search, "mnuViewWorkupOpportunity").PerformClick()));
			}
		}
	
		// Contact form › Employer › Add opens a new company (its form's OK links it), and the employer the
		// contact is saved with is there when the contact is opened again.
		[Fact]
		public void EmployerAddedFromTheContactFormIsThereOnReopening()
		{
			ApplicationUserContext userContext = LogIn();
			DOContact contact = SavedContact(userContext);
			string name = "Employer " + Guid.NewGuid().ToString("N");
			using (var form = new ContactForm(userContext, contact))
			{
				form.Show();
				var timer = new Timer { Interval = 200 };
				timer.Tick += (sender, e) =>
				{
					CompanyForm companyForm = Application.OpenForms.OfType<CompanyForm>().FirstOrDefault();
					if (companyForm == null)
					{
						// Any other dialog (a search) is not the new company's form.
						foreach (Form other in Application.OpenForms.Cast<Form>().Where(open => open.Modal).ToList())
							other.Close();
						return;
					}
					timer.Stop();
					var company = (DOCompany)companyForm.CurrentDataObject;
					company.Name = name;
					companyForm.Rebind(company);
					Invoke(companyForm, "OnFormAccept");
				};
				timer.Start();
				Field<ToolStripMenuItem>(Field<ContactBasics>(form, "ucBasics"), "miAddEmployer").PerformClick();
				timer.Dispose();
				form.Save();
			}
			DOContactBase reopened = new BFCompany(userContext).SelectContactBase(contact.Id, true);
			Assert.NotNull(reopened.Employer);
			Assert.Equal(name, reopened.Employer.Name);
		}

		// Contact form › Admin: a new contact opens with no correspondence box ticked and no preference; the
		// no-correspondence box it is saved with is ticked when it is opened again.
		[Fact]
		public void NoCorrespondenceTickedOnTheAdminTabIsThereOnReopening()
		{
			ApplicationUserContext userContext = LogIn();
			DOContact contact = SavedContact(userContext);
			using (var form = new ContactForm(userContext, contact))
			{
				form.Show();
				var admin = Field<ContactAdminDetails>(form, "ucAdmin");
				Assert.DoesNotContain(Field<Control>(admin, "groupBoxCorrespondence").Controls.OfType<AppCheckBox>(), box => box.Value);
				Assert.Equal(0, (int)contact.CorrespondPref);
				Field<AppCheckBox>(admin, "checkBoxNoCorrespondence").Value = true;
				form.Save();
			}
			using (var form = new ContactForm(userContext, new BFCompany(userContext).SelectContact(contact.Id)))
			{
				form.Show();
				Assert.True(Field<AppCheckBox>(Field<ContactAdminDetails>(form, "ucAdmin"), "checkBoxNoCorrespondence").Value);
			}
		}

		// Contacts tab: Add › Edit opens the highlighted contact in Home, and the row menu's Deactivate disables it.
		[Fact]
		public void ContactsTabEditsAndDisablesTheSelectedContact()
		{
			ApplicationUserContext userContext = LogIn();
			DOContact contact = SavedContact(userContext);
			SynchronizationContext previous = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			try
			{
				using (var home = new Home { CurrentUserContext = userContext })
				using (var form = new Form())
				using (var tab = new TabContacts())
				{
					form.Controls.Add(tab);
					tab.Initialize(userContext);
					tab.Bind(null);
					tab.CommandInvoked += (sender, e) => Invoke(home, "InvokeCommand", sender, e);
					Field<AppTextBox>(tab, "_txtSearch").Value = contact.Name;
					Invoke(tab, "btnSearch_Click", null, EventArgs.Empty);
					var grid = Field<ViewContainer>(tab, "_viewContainer");
					PumpUntil(() => grid.HasItem(contact.Id), 60);
					grid.SetHighlightedItem(contact.Id);

					Field<ToolStripMenuItem>(tab, "_mnuEdit").PerformClick();
					ContactForm opened = home.OwnedForms.OfType<ContactForm>().Single();
					Assert.Equal(contact.Id, opened.CurrentDataObject.Id);
					opened.Dispose();

					var menu = new ContextMenuStrip();
					Invoke(tab, "viewContainer_ContextMenuOpening", menu, new[] { contact.Id }, contact.Id);
					var deactivate = (AppMenuItem)menu.Items.Find(ViewCommands.ContactDeactivate, false).Single();
					Invoke(grid, "OnMenuItemSelected", new[] { contact.Id }, deactivate.Command);
				}
			}
			finally
			{
				SynchronizationContext.SetSynchronizationContext(previous);
			}
			Assert.False(new BFCompany(userContext).SelectContact(contact.Id).Active);
		}

		// The tab strip's quick actions New Document and New Customer Note open the document browser and a note.
		[Fact]
		public void QuickActionsOpenTheDocumentBrowserAndANote()
		{
			ApplicationUserContext userContext = LogIn();
			using (var home = new Home { CurrentUserContext = userContext })
			{
				var strip = Field<TabHeaderStrip>(home, "mainTabHeaderPanel");
				Field<ToolStripMenuItem>(strip, "mnuNewCustomerNote").PerformClick();
				Assert.IsType<OpportunityNoteForm>(home.OwnedForms.Single());
				home.OwnedForms.Single().Dispose();
				try
				{
					// The document browser signs in at the Dealerzone stand-in first.
					Field<ToolStripMenuItem>(strip, "mnuNewDocument").PerformClick();
					Assert.IsType<DocumentBrowserForm>(home.OwnedForms.Single());
					home.OwnedForms.Single().Dispose();
				}
				finally
				{
					TestState.ClearAmbientTransaction();
				}
			}
		}

		// A text message activity's save sends the message first, as the activity form calls the rules' SendSMS, through
		// the Dealerzone service (its stand-in had no SendSms: "No such operation").
		[Fact]
		public void TextMessageActivitySendsItsMessageThroughDealerzone()
		{
			ApplicationUserContext userContext = LogIn();
			DOContact contact = SavedContact(userContext);
			try
			{
				new BFEnvironment(userContext).SendSMS("dealer@seedmotors.example", contact.Id, "021 555 0135", "Your car is ready");
			}
			finally
			{
				TestState.ClearAmbientTransaction();
			}
		}

		// Contact form › Send SMS: the message is linked to the contact's latest sale (it took the oldest).
		[Fact]
		public void SmsToAContactIsLinkedToItsLatestSale()
		{
			ApplicationUserContext userContext = LogIn();
			DOContact contact = SavedContact(userContext);
			var sales = new[] { DateTime.Today.AddYears(-2), DateTime.Today }.Select(date => new DOSale { SaleId = Guid.NewGuid(), SaleNo = 7401, RecordType = SaleRecordType.Sale, CompanyId = userContext.OwnerCompanyId, SalesPersonId = userContext.OwnerId, SaleDate = date, Name = "Sms sale" }).ToArray();
			foreach (DOSale sale in sales)
			{
				SaleTabsTests.Database().Save(null, sale);
				SaleTabsTests.Database().Save(null, new DOSaleCustomer { SaleCustomerId = Guid.NewGuid(), SaleId = sale.SaleId, ContactId = contact.ContactId });
			}
			using (var form = new ContactForm(userContext, contact))
			{
				form.Show();
				var basics = Field<ContactBasics>(form, "ucBasics");
				Guid linked = Guid.Empty;
				WhileOpen<Welvorio.RichClient.MC3Controls.Dialog.SMSDialog>(() => Invoke(basics, "btnSendSms_Click", basics, EventArgs.Empty), dialog =>
				{
					linked = dialog.RelatedSales.Cast<DOBase>().Select(sale => sale.Id).FirstOrDefault();
					dialog.Close();
				});
				Assert.Equal(sales[1].SaleId, linked);
			}
		}

		// Vehicle form › Activities: the activity history lists the vehicle's activities in its layout's columns.
		[Fact]
		public void ActivityHistoryListsTheVehiclesActivitiesInItsColumns()
		{
			ApplicationUserContext userContext = LogIn();
			DOContact customer = SavedContact(userContext);
			var vehicle = new DOVehicle { VehicleId = Guid.NewGuid(), VehicleClass = VehicleClass.PassengerVehicle, CompanyId = userContext.OwnerCompanyId };
			var activity = new DOOpportunityActivity { OpportActivityId = Guid.NewGuid(), ActivityType = OpportunityActivityType.Note, CustomerId = customer.Id, VehicleId = vehicle.Id, CompanyId = userContext.OwnerCompanyId, Name = "Price asked", StartDate = DateTime.Today, Active = true };
			SaleTabsTests.Database().Save(null, activity);
			using (var form = new OpportunityActivitiesForm(userContext, vehicle))
			{
				var grid = Field<AppDataView>(Field<ViewContainer>(Field<Welvorio.RichClient.MC3Controls.View.Opportunity.OpportunityActivitySearch>(form, "m_cOpportunityActivitySearch"), "vcrSearchResults"), "grdView").GetViewState();
				DataGridViewColumn title = grid.Columns.Cast<DataGridViewColumn>().Single(column => column.HeaderText == "Title");
				Assert.Contains("Price asked", (string)grid.Rows[0].Cells[title.Index].FormattedValue);
			}
		}

		// Vehicle form › Activities: opening an activity's row (the list raises OpportunityActivityEdit) opens that
		// activity in its own form (it opened the activity's opportunity).
		[Fact]
		public void ActivityHistoryOpensTheActivityOfTheOpenedRow()
		{
			ApplicationUserContext userContext = LogIn();
			DOContact customer = SavedContact(userContext);
			var vehicle = new DOVehicle { VehicleId = Guid.NewGuid(), VehicleClass = VehicleClass.PassengerVehicle, CompanyId = userContext.OwnerCompanyId };
			var opportunity = new DOOpportunity { OpportId = Guid.NewGuid(), CustomerId = customer.Id, CompanyId = userContext.OwnerCompanyId, Active = true };
			var note = new DOOpportunityActivity { OpportActivityId = Guid.NewGuid(), OpportId = opportunity.OpportId, ActivityType = OpportunityActivityType.Note, CustomerId = customer.Id, VehicleId = vehicle.Id, CompanyId = userContext.OwnerCompanyId, Name = "Price asked", StartDate = DateTime.Today, Active = true };
			SaleTabsTests.Database().Save(null, opportunity);
			SaleTabsTests.Database().Save(null, note);
			using (var form = new OpportunityActivitiesForm(userContext, vehicle))
			{
				form.Show();
				var search = Field<Welvorio.RichClient.MC3Controls.View.Opportunity.OpportunityActivitySearch>(form, "m_cOpportunityActivitySearch");
				Field<ViewContainer>(search, "vcrSearchResults").SetHighlightedItem(note.Id);
				OpportunityActivityFormBase opened = Opened<OpportunityActivityFormBase>(() => Invoke(form, "OnCommandInvoked", search, new CommandEventArgs(ViewCommands.OpportunityActivityEdit)));
				Assert.IsType<OpportunityNoteForm>(opened);
				Assert.Equal(note.Id, opened.CurrentDataObject.Id);
				form.Close();
			}
		}

		// Opportunity form › Activities: deleting a sale, once confirmed, asks its reason in a dialog titled "Sale delete
		// reason" (the prompt, "Reason for deleting the sale:", stood in the title bar).
		[Fact]
		public void OpportunitySaleDeleteAsksItsReasonUnderItsTitle()
		{
			ApplicationUserContext userContext = LogIn();
			var opportunity = new DOOpportunity { OpportId = Guid.NewGuid(), CustomerId = SavedContact(userContext).Id, CompanyId = userContext.OwnerCompanyId, Active = true };
			var sale = new DOSale { SaleId = Guid.NewGuid(), SaleNo = 35001, RecordType = SaleRecordType.Sale, OpportId = opportunity.OpportId, CompanyId = userContext.OwnerCompanyId, SalesPersonId = userContext.OwnerId, SaleDate = DateTime.Today, Name = "Crm sale" };
			SaleTabsTests.Database().Save(null, opportunity);
			SaleTabsTests.Database().Save(null, sale);
			string title = null;
			using (var form = new OpportunityForm(userContext, new BFTrade(userContext).SelectOpportunity(opportunity.Id, true)))
			using (var answer = new Timer { Interval = 100 })
			{
				form.Show();
				answer.Tick += (sender, e) =>
				{
					Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.GetType().Name == "MessageBoxForm" && open.Visible);
					if (box != null)
						box.DialogResult = DialogResult.Yes;
					Form reason = Application.OpenForms.OfType<Welvorio.RichClient.MC3Controls.Dialog.CustomTextDialog>().FirstOrDefault(open => open.Visible);
					if (reason != null)
					{
						title = reason.Text;
						reason.Close();
					}
				};
				answer.Start();
				Invoke(form, "DeleteActivityResult", form.CurrentDataObject, new DOOpportunityActivity { OpportActivityId = sale.SaleId, ActivityType = OpportunityActivityType.Sale });
			}
			Assert.Equal("Sale delete reason", title);
		}

		// Opportunity form › Activities: an incoming e-mail (as a vehicle's Activities › Incoming e-mail logs it) opens
		// in its activity form when its row is opened.
		[Fact]
		public void OpportunityFormOpensItsIncomingEmailActivity()
		{
			ApplicationUserContext userContext = LogIn();
			DOContact customer = SavedContact(userContext);
			var opportunity = new DOOpportunity { OpportId = Guid.NewGuid(), CustomerId = customer.Id, CompanyId = userContext.OwnerCompanyId, Active = true };
			var email = new DOOpportunityActivity { OpportActivityId = Guid.NewGuid(), OpportId = opportunity.OpportId, ActivityType = OpportunityActivityType.IncomingEmail, CustomerId = customer.Id, CompanyId = userContext.OwnerCompanyId, Name = "Brochure asked", StartDate = DateTime.Today, Active = true };
			SaleTabsTests.Database().Save(null, opportunity);
			SaleTabsTests.Database().Save(null, email);
			using (var form = new OpportunityForm(userContext, new BFTrade(userContext).SelectOpportunity(opportunity.Id, true)))
			{
				form.Show();
				var activities = Field<Welvorio.RichClient.MC3Controls.View.Opportunity.OpportunityActivities>(form, "opportunityActivities");
				Field<ViewContainer>(activities, "_opportunityActivityResultScrollableTable").SetHighlightedItem(email.Id);
				OpportunityActivityFormBase opened = Opened<OpportunityActivityFormBase>(() => Invoke(form, "opportunityActivities_CommandInvoked", activities, new CommandEventArgs(ViewCommands.OpportunityActivityEdit)));
				Assert.IsType<OpportunityIncomingEmailForm>(opened);
				Assert.Equal(email.Id, opened.CurrentDataObject.Id);
			}
		}

		// Opportunity form › Activities: a row deleted in the list (its Delete key) is deleted once confirmed.
		[Fact]
		public void OpportunityFormDeletesItsActivityRow()
		{
			ApplicationUserContext userContext = LogIn();
			DOContact customer = SavedContact(userContext);
			var opportunity = new DOOpportunity { OpportId = Guid.NewGuid(), CustomerId = customer.Id, CompanyId = userContext.OwnerCompanyId, Active = true };
			var note = new DOOpportunityActivity { OpportActivityId = Guid.NewGuid(), OpportId = opportunity.OpportId, ActivityType = OpportunityActivityType.Note, CustomerId = customer.Id, CompanyId = userContext.OwnerCompanyId, Name = "Rang back", StartDate = DateTime.Today, Active = true };
			SaleTabsTests.Database().Save(null, opportunity);
			SaleTabsTests.Database().Save(null, note);
			using (var form = new OpportunityForm(userContext, new BFTrade(userContext).SelectOpportunity(opportunity.Id, true)))
			using (var answer = new Timer { Interval = 100 })
			{
				form.Show();
				answer.Tick += (sender, e) =>
				{
					Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.GetType().Name == "MessageBoxForm" && open.Visible);
					if (box != null)
						box.DialogResult = DialogResult.Yes;
				};
				answer.Start();
				var activities = Field<Welvorio.RichClient.MC3Controls.View.Opportunity.OpportunityActivities>(form, "opportunityActivities");
				ViewContainer list = Field<ViewContainer>(activities, "_opportunityActivityResultScrollableTable");
				list.SetHighlightedItem(note.Id);
				Invoke(list, "OnRowsDeleted", (object)new[] { note.Id });
			}
			Assert.Null(new BFTrade(userContext).SelectOpportunityActivity(note.Id, true));
		}

		// Finance calculator: it opens with no price and offers the periods the rules repay in; the amount to finance
		// (under its caption) follows the deposit and a fortnightly term's repayment the interest rate.
		[Fact]
		public void FinanceCalculatorResultFollowsItsInputs()
		{
			ApplicationUserContext userContext = LogIn();
			DOContact customer = SavedContact(userContext);
			DOOpportunityActivityFinanceCalc calc = new BFTrade(userContext).CreateFinanceCalc(customer, null);
			using (var form = new FinanceCalculatorForm(userContext, calc))
			{
				var view = Field<FinanceCalculator>(form, "financeCalc");
				AppComboBox period = Field<AppComboBox>(view, "cboInterestPeriod");
				Assert.Equal("", ((AppTextBox)Field<AppDecimalBox>(view, "decVehicleAmount")).Value);
				Assert.Equal(new[] { (int)TimePeriod.Week, (int)TimePeriod.Fortnight, (int)TimePeriod.Month }, Enumerable.Range(0, period.CountItems()).Select(i => ((DOLookupInternal)period.GetItem(i)).Member));
				Field<AppDecimalBox>(view, "decVehicleAmount").Value = 10000m;
				Field<AppDecimalBox>(view, "decCashPayment").Value = 2000m;
				AppTextBox purchaseAmount = Field<AppTextBox>(view, "txtPurchaseAmount");
				Assert.Equal(new[] { "Amount to Finance", 8000m.ToString("N2") }, new[] { purchaseAmount.Caption, purchaseAmount.Value });
				period.SelectedMember = (int)TimePeriod.Fortnight;
				Field<AppDecimalBox>(view, "decInterestCount").Value = 12m;
				string interestFree = Field<AppTextBox>(view, "txtRepayment").Value;
				Field<AppDecimalBox>(view, "decInterestRate").Value = 12m;
				Assert.NotEqual(interestFree, Field<AppTextBox>(view, "txtRepayment").Value);
			}
		}

		// Contact form › Basics: a new contact's salutation Mrs ticks the gender Female (it ticked Male), and Mr Male.
		[Fact]
		public void SalutationTicksTheGenderItNames()
		{
			ApplicationUserContext userContext = LogIn();
			using (var form = new ContactForm(userContext, new BFCompany(userContext).CreateContact(ContactType.Private)))
			{
				form.Show();
				var basics = Field<ContactBasics>(form, "ucBasics");
				Field<AppComboBox>(basics, "cboSalutation").SelectedMember = (int)Salutation.Mrs;
				Assert.True(Field<AppRadioButton>(basics, "rbFemale").Value);
				Field<AppComboBox>(basics, "cboSalutation").SelectedMember = (int)Salutation.Mr;
				Assert.True(Field<AppRadioButton>(basics, "rbMale").Value);
			}
		}

		// Contact form › Email: the address already in use is looked for among active contacts only; a
		// contact made inactive with that address is not offered.
		[Fact]
		public void ContactsOfAnEmailAreTheActiveOnes()
		{
			ApplicationUserContext userContext = LogIn();
			var company = new BFCompany(userContext);
			string email = "crm" + Guid.NewGuid().ToString("N") + "@example.com";
			DOContact active = SavedContact(userContext);
			DOContact inactive = SavedContact(userContext);
			DOContact activeBefore = company.SelectContact(active.Id);
			active.PrimaryEmail = email;
			company.SaveContactBase(activeBefore, active);
			DOContact inactiveBefore = company.SelectContact(inactive.Id);
			inactive.PrimaryEmail = email;
			inactive.Active = false;
			company.SaveContactBase(inactiveBefore, inactive);

			Assert.Equal(new[] { active.Id }, company.SelectContacts(email).Cast<DOBase>().Select(t => t.Id).ToArray());
		}
	}
}
