using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Contact;
using Welvorio.RichClient.MC3Desktop.Contact;
using Welvorio.RichClient.MC3Desktop.Opportunity;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;

namespace Dealership.Tests
{
	/// <summary>
	/// The contact and company forms (Home: CommandContactNewPrivate, CommandContactNewBusinessCompany)
	/// saving through their own save path (the views' values written back, the contact validated and
	/// saved), and the opportunity form (Home: CommandOpportunityModify) listing its activities, on the
	/// stand-in.
	/// </summary>
	public class ContactOpportunityFormsTests
	{
		private static ApplicationUserContext Context()
		{
			return new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
		}

		[Fact]
		public void ContactAndCompanyFormsSaveWhatTheirViewsShow()
		{
			ApplicationUserContext context = Context();
			BFCompany company = new BFCompany(context);
			string name = "Contact" + Guid.NewGuid().ToString("N");

			DOContact contact = company.CreateContact(ContactType.Private);
			contact.FirstName = "Ana";
			contact.Name = name;
			using (var form = new ContactForm(context, contact))
			{
				form.Save();
			}

			DOCompany business = company.CreateCompany(ContactType.Business);
			business.Name = name + " Ltd";
			using (var form = new CompanyForm(context, business))
			{
				form.Save();
			}

			DOBaseCollection found = company.SearchContacts(ContactView.ByName, name, ContactType.Private, ContactType.Business);
			Assert.Equal(2, found.Count);
			Assert.NotNull(found.Get(contact.Id));
			Assert.NotNull(found.Get(business.Id));
		}
	
		// A phone another company has is warned of once when the company form's Phone box is left for its Email
		// box (AppTextBox selects its inner box on Enter, after which Mono raised Phone's Leave again), and the
		// focus move ends in the Email box.
		[Fact]
		public void PhoneAnotherCompanyHasIsWarnedOfOnceOnLeavingIt()
		{
			ApplicationUserContext context = TestState.LogInAdministrator("Company");
			BFCompany company = new BFCompany(context);
			DOCompany other = company.CreateCompany(ContactType.Business);
			other.Name = "Contact" + Guid.NewGuid().ToString("N");
			other.Phone = "09" + new Random().Next(1000000, 9999999);
			company.SaveContactBase(null, other);
			var shown = new List<string>();
			using (var form = new CompanyForm(context, company.CreateCompany(ContactType.Business)))
			using (TestState.Answer(DialogResult.OK, shown))
			{
				form.Show();
				var basics = TestState.Field<CompanyBasics>(form, "companyBasics");
				AppTextBox phone = TestState.Field<AppTextBox>(basics, "phoneTextBox");
				AppTextBox email = TestState.Field<AppTextBox>(basics, "emailTextBox");
				TestState.Field<TextBox>(phone, "textBox").Select();
				phone.Value = other.Phone;
				TestState.Field<TextBox>(email, "textBox").Select();
				TestState.PumpUntil(() => shown.Count > 1, 2);
				Assert.Contains(other.Name, Assert.Single(shown));
				Assert.Same(email, basics.ActiveControl);
				Assert.Same(TestState.Field<TextBox>(email, "textBox"), email.ActiveControl);
			}
		}

		// An employee opened from the company form's Employees list (a row double-clicked: the list's row-select
		// command) opens that employee's contact form (CompanyForm's employee edit branch).
		[Fact]
		public void EmployeeOpenedFromTheCompanysListOpensTheirContactForm()
		{
			ApplicationUserContext context = TestState.LogInAdministrator("Company");
			BFCompany company = new BFCompany(context);
			DOCompany business = company.CreateCompany(ContactType.Business);
			DOContact employee = company.CreateContact(ContactType.Business);
			employee.Name = business.Name = "Contact" + Guid.NewGuid().ToString("N");
			company.SaveContactBase(null, employee);
			business.AddEmployee(employee);
			company.SaveContactBase(null, business);
			using (var form = new CompanyForm(context, (DOCompany)company.SelectContactBase(business.Id, true)))
			{
				form.Show();
				var employees = TestState.Field<ViewContainer>(TestState.Field<CompanyBasics>(form, "companyBasics"), "employeesViewContainer");
				TestState.PumpUntil(() => employees.GetIds().Length == 1);
				Guid opened = Guid.Empty;
				TestState.WhileOpen<ContactForm>(() => TestState.Invoke(employees, "OnRowsSelected", new object[] { employees.GetIds() }), contact =>
				{
					opened = ((DOContact)contact.CurrentDataObject).Id;
					contact.Close();
				});
				Assert.Equal(employee.Id, opened);
			}
		}

		// A finance company's terms (CompanyForm's finance command: ContactExtensionFinanceForm): the dialog shows the
		// terms and OK writes them back into the extension, which the company's save stores.
		[Fact]
		public void FinanceTermsEditedInTheirDialogAreSavedWithTheCompany()
		{
			ApplicationUserContext context = Context();
			BFCompany company = new BFCompany(context);
			DOCompany financier = company.CreateCompany(ContactType.Business);
			financier.Name = "Contact" + Guid.NewGuid().ToString("N") + " Finance";
			company.SaveContactBase(null, financier);

			DOContactExtFin terms = company.CreateContactExtFin(financier);
			terms.InterestRate = 9.5m;
			terms.AdminFee = 120m;
			terms.CostSecRegTaxStatusEnum = terms.CostEstTaxStatusEnum = terms.CostReferralTaxStatusEnum = terms.AdminTaxStatusEnum = TaxStatusEnum.IncludingTax;
			terms.BuyAdminTaxStatusEnum = terms.BuyCostSecRegTaxStatusEnum = terms.BuyCostEstTaxStatusEnum = terms.BuyCostReferralTaxStatusEnum = TaxStatusEnum.IncludingTax;
			terms.Sequence = 1;
			using (var form = new ContactExtensionFinanceForm(context, terms))
			{
				form.Save();
			}
			company.SaveContactBase(null, financier);

			DOContactExtFin saved = company.SelectCompany(financier.Id).ContactExtFin;
			Assert.Equal(9.5m, saved.InterestRate);
			Assert.Equal(120m, saved.AdminFee);
			Assert.Equal(1, saved.Sequence);
		}

		// A vehicle's Activities › Add activity › Price my trade: the PMT tab's Price My Trade button keeps
		// the height it is laid out in (a lower button shows no caption under Mono).
		[Fact]
		public void PriceMyTradeFormKeepsItsButtonsHeight()
		{
			var context = new ApplicationUserContext(new BFCompany(Context()).Login("dealer", "dealer-password", "domain", "person", "machine", UserInterface.ElbeLioDesktop, Guid.NewGuid()), UserInterface.ElbeLioDesktop);
			DOOpportunityActivity activity = new BFTrade(context).CreateOpportunityActivity(OpportunityActivityType.PriceMyTrade, null, null);
			using (Form form = OpportunityActivityFormBase.CreateOpportunityActivityForm(context, activity))
			{
				form.Show();
				Assert.Equal(22, form.Controls.Find("btnPriceMyTrade", true)[0].Height);
			}
		}

		// The opportunity form's activity list (OpportunityActivities.Bind: BFTrade.SearchOpportunityActivities)
		// finds the opportunity's activities and not another opportunity's. The rows are written straight to the
		// stand-in: the rules refuse activity saves at the licence check. (The view's grid shows none: its
		// definition, "Opportunity Activity Result" of the setup views, is not in the source.)
		[Fact]
		public void OpportunityFormListsTheActivitiesOfItsOpportunity()
		{
			ApplicationUserContext context = Context();
			BFCompany company = new BFCompany(context);
			DAEnvironment database = new DAEnvironment(new UserSessionContextBase("key", SqlStandInTests.ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(SqlStandInTests.ConnectionString), null);
			DOContact customer = company.CreateContact(ContactType.Private);
			customer.FirstName = "Ana";
			customer.Name = "Contact" + Guid.NewGuid().ToString("N");
			company.SaveContactBase(null, customer);
			DOOpportunity opportunity = new DOOpportunity { OpportId = Guid.NewGuid(), CustomerId = customer.Id, Active = true };
			DOOpportunity other = new DOOpportunity { OpportId = Guid.NewGuid(), CustomerId = customer.Id, Active = true };
			database.Save(null, opportunity);
			database.Save(null, other);
			DOOpportunityActivity note = new DOOpportunityActivity { OpportActivityId = Guid.NewGuid(), OpportId = opportunity.OpportId, ActivityType = OpportunityActivityType.Note, CustomerId = customer.Id, Name = "Called back", Active = true };
			DOOpportunityActivity elsewhere = new DOOpportunityActivity { OpportActivityId = Guid.NewGuid(), OpportId = other.OpportId, ActivityType = OpportunityActivityType.Note, CustomerId = customer.Id, Active = true };
			database.Save(null, note);
			database.Save(null, elsewhere);

			DOBaseCollection listed = new BFTrade(context).SearchOpportunityActivities(opportunity.Id, Guid.Empty);
			Assert.NotNull(listed.Get(note.Id));
			Assert.Null(listed.Get(elsewhere.Id));
		}

		// The price-my-trade activity's vehicle (PMT tab): the trade's model shows beside Model and its
		// variant beside Variant (the two captions were crossed).
		[Fact]
		public void PriceMyTradeShowsTheModelBesideModelAndTheVariantBesideVariant()
		{
			ApplicationUserContext context = Context();
			DOOpportunityActivity activity = new BFTrade(context).CreateOpportunityActivity(OpportunityActivityType.PriceMyTrade, null, null);
			activity.PriceMyTradeModel = "Corolla";
			activity.PriceMyTradeVariant = "GX";
			using (var view = new Welvorio.RichClient.MC3Controls.View.Opportunity.PriceMyTradeBasics())
			{
				view.Initialize(context);
				view.Bind(activity);
				Assert.Equal("Corolla", Boxes(view, "Model"));
				Assert.Equal("GX", Boxes(view, "Variant"));
			}
		}

		// The price-my-trade activity's fuel type shows beside Fuel Type (its box read Body).
		[Fact]
		public void PriceMyTradeShowsTheFuelTypeBesideFuelType()
		{
			ApplicationUserContext context = Context();
			DOOpportunityActivity activity = new BFTrade(context).CreateOpportunityActivity(OpportunityActivityType.PriceMyTrade, null, null);
			activity.PriceMyTradeFuelType = "Diesel";
			using (var view = new Welvorio.RichClient.MC3Controls.View.Opportunity.PriceMyTradeBasics())
			{
				view.Initialize(context);
				view.Bind(activity);
				Assert.Equal("Diesel", Boxes(view, "Fuel Type"));
			}
		}


		// The price-my-trade activity's ownership box, ticked for a trade with money owing on it (the
		// tick opens Amount Owed and Financier), reads "The vehicle is financed" (it read "The vehicle
		// is not financed").
		[Fact]
		public void PriceMyTradeOwingBoxSaysTheVehicleIsFinanced()
		{
			ApplicationUserContext context = Context();
			DOOpportunityActivity activity = new BFTrade(context).CreateOpportunityActivity(OpportunityActivityType.PriceMyTrade, null, null);
			activity.PriceMyTradeFinanceIsOwing = true;
			using (var view = new Welvorio.RichClient.MC3Controls.View.Opportunity.PriceMyTradeBasics())
			{
				view.Initialize(context);
				view.Bind(activity);
				AppCheckBox owing = TestState.Field<AppCheckBox>(view, "tgsIsOwing");
				Assert.True(owing.Value);
				Assert.Equal("The vehicle is financed", owing.Caption);
			}
		}

		// The incoming SMS activity (a vehicle's Activities > Add activity > Incoming SMS) is titled
		// Incoming SMS (it read Incoming Email, the incoming e-mail form's title).
		[Fact]
		public void IncomingSmsActivityIsTitledIncomingSms()
		{
			ApplicationUserContext context = Context();
			DOOpportunityActivity activity = new BFTrade(context).CreateOpportunityActivity(OpportunityActivityType.IncomingSMS, null, null);
			using (Form form = Welvorio.RichClient.MC3Desktop.Opportunity.OpportunityActivityFormBase.CreateOpportunityActivityForm(context, activity))
			{
				form.Show();
				Assert.Equal("Incoming SMS", form.Text);
				form.Close();
			}
		}
		// An opportunity whose sale has just been made (OpportunityForm.AddActivity, the configuration's
		// OpportAutoWonOnSaleCreated on) asks "Mark this opportunity as won?" under the title "Question"
		// (the question stood in the title bar, "Question" as the text).
		[Fact]
		public void WinOnSaleQuestionStandsUnderItsTitle()
		{
			ApplicationUserContext context = new ApplicationUserContext(new BFCompany(Context()).Login("dealer", "dealer-password", "domain", "person", "machine", UserInterface.ElbeLioDesktop, Guid.NewGuid()), UserInterface.ElbeLioDesktop);
			DOOpportunity opportunity = SavedOpportunity(context);
			DOSale sale = new BFTrade(context).CreateSale(SaleRecordType.Sale);
			sale.ModifiedDate = sale.CreatedDate;
			DOConfigContainer config = new BFEnvironment(context).SelectConfigContainer();
			bool autoWon = config.OpportAutoWonOnSaleCreated;
			var shown = new List<string>();
			using (var form = new OpportunityForm(context, opportunity))
			using (var answer = new Timer { Interval = 100 })
			{
				answer.Tick += (s, e) =>
				{
					Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
					if (box == null)
						return;
					shown.Add(box.Text);
					shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
					box.DialogResult = DialogResult.No;
				};
				form.Show();
				answer.Start();
				try
				{
					config.OpportAutoWonOnSaleCreated = true;
					TestState.Invoke(form, "AddActivity", opportunity, sale, null);
				}
				finally
				{
					config.OpportAutoWonOnSaleCreated = autoWon;
				}
			}
			Assert.Equal(new[] { "Question", "Mark this opportunity as won?" }, shown);
		}

		// The opportunity form's Status tiles: the estimated value's tile is headed Value (it read
		// Probability, the heading of the probability tile beside it).
		[Fact]
		public void OpportunityValueTileIsHeadedValue()
		{
			ApplicationUserContext context = Context();
			DOOpportunity opportunity = new DOOpportunity { OpportId = Guid.NewGuid(), EstValue = 15000m };
			using (var view = new Welvorio.RichClient.MC3Controls.View.Opportunity.OpportunityProgress())
			{
				view.Initialize(context);
				view.Bind(opportunity);
				AppLabel amount = TestState.AllControls(view).OfType<AppLabel>().Single(label => label.Caption.Contains("15,000.00"));
				AppLabel heading = amount.Parent.Controls.OfType<AppLabel>().Single(label => label != amount);
				Assert.Equal("Value", heading.Caption);
			}
		}

		// The opportunity form's Status list: Won sets the status that the rules' save closes as won
		// (SaveOpportunity's Bought branch: a closed date, the won reasons); Bought was a status of its own,
		// so an opportunity closed as Won was refused as of an unknown status.
		[Fact]
		public void OpportunityClosedAsWonIsClosedByTheRulesAsWon()
		{
			ApplicationUserContext context = Context();
			DOOpportunity opportunity = new DOOpportunity { OpportId = Guid.NewGuid(), StatusEnum = OpportunityStatus.Open };
			using (var view = new Welvorio.RichClient.MC3Controls.View.Opportunity.OpportunityProgress())
			{
				view.Initialize(context);
				view.Bind(opportunity);
				AppComboBox status = TestState.Field<AppComboBox>(view, "status");
				status.SelectedIndex = Enumerable.Range(0, status.CountItems()).Single(i => ((DOLookupInternal)status.GetItem(i)).Name == "Won");
				Assert.Equal(OpportunityStatus.Bought, opportunity.StatusEnum);
			}
		}

		// The opportunity form's Status list: a won opportunity set to Lost drops its won reason, which is none of
		// the lost reasons (it stayed, and was saved with the lost status).
		[Fact]
		public void OpportunityMovedFromWonToLostDropsItsWonReason()
		{
			ApplicationUserContext context = Context();
			var environment = new BFEnvironment(context);
			DOLookupExternal reason = environment.CreateLookupExternal(0, LookupExternalCollection.OpportunityClosedReasonWon);
			reason.Name = "Won reason " + new Random().Next(1000000).ToString("D6");
			environment.SaveLookupExternal(null, reason);
			try
			{
				DOOpportunity opportunity = new DOOpportunity { OpportId = Guid.NewGuid(), StatusEnum = OpportunityStatus.Won, ClosedReasonId = reason.Id };
				using (var view = new Welvorio.RichClient.MC3Controls.View.Opportunity.OpportunityProgress())
				{
					view.Initialize(context);
					view.Bind(opportunity);
					AppComboBox status = TestState.Field<AppComboBox>(view, "status");
					status.SelectedIndex = Enumerable.Range(0, status.CountItems()).Single(i => ((DOLookupInternal)status.GetItem(i)).Name == "Lost");
					Assert.NotEqual(reason.Id, opportunity.ClosedReasonId);
				}
			}
			finally
			{
				environment.DeleteLookupExternal((DOLookupExternal)environment.SelectLookupExternal(reason.Id) ?? reason);
			}
		}

		// The opportunity form's Customer group: the customer's e-mail address stands beside Email (its
		// caption read Alternative Phone).
		[Fact]
		public void OpportunityCustomerEmailStandsBesideEmail()
		{
			ApplicationUserContext context = Context();
			DOContact customer = new BFCompany(context).CreateContact(ContactType.Private);
			customer.PrimaryEmail = "ana@example.test";
			using (var view = new Welvorio.RichClient.MC3Controls.View.Opportunity.OpportunityBasics())
			{
				view.Initialize(context);
				view.BindCustomer(customer);
				Assert.Equal("Email", CaptionBeside(view, customer.PrimaryEmail));
			}
		}

		// The opportunity form's Activities buttons (Email, Print) keep the height they are laid out in
		// (a lower button shows no caption under Mono).
		[Fact]
		public void OpportunityFormKeepsItsButtonsHeight()
		{
			ApplicationUserContext context = new ApplicationUserContext(new BFCompany(Context()).Login("dealer", "dealer-password", "domain", "person", "machine", UserInterface.ElbeLioDesktop, Guid.NewGuid()), UserInterface.ElbeLioDesktop);
			using (var form = new OpportunityForm(context, SavedOpportunity(context)))
			{
				form.Show();
				Assert.Equal(22, form.Controls.Find("_opportunityActivityResultEmailButton", true)[0].Height);
			}
		}

		// An activity's Customer group (the opportunity form's More › Create Phone Activity, a follow-up):
		// the customer's name stands beside Customer: (its caption read Store:, the dealership box's caption).
		[Fact]
		public void ActivityCustomerStandsBesideCustomer()
		{
			ApplicationUserContext context = Context();
			DOContact customer = new BFCompany(context).CreateContact(ContactType.Private);
			customer.Name = "Testington";
			DOOpportunityActivity activity = new BFTrade(context).CreateOpportunityActivity(OpportunityActivityType.FollowUp, customer, null);
			using (var view = new Welvorio.RichClient.MC3Controls.View.Opportunity.ActivityBasics())
			{
				view.Initialize(context);
				view.Bind(activity);
				Assert.Equal("Customer:", CaptionBeside(view, customer.Caption));
			}
		}

		// An opportunity stored without a customer (written straight to the stand-in), read back as the
		// form opens it.
		private static DOOpportunity SavedOpportunity(ApplicationUserContext context)
		{
			DOOpportunity opportunity = new DOOpportunity { OpportId = Guid.NewGuid(), Active = true };
			new DAEnvironment(new UserSessionContextBase("key", SqlStandInTests.ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(SqlStandInTests.ConnectionString), null).Save(null, opportunity);
			return new BFTrade(context).SelectOpportunity(opportunity.Id, true);
		}

		// The caption of the label left of the label that shows value.
		private static string CaptionBeside(Control view, string value)
		{
			AppLabel shown = TestState.AllControls(view).OfType<AppLabel>().Single(label => label.Caption == value);
			return shown.Parent.Controls.OfType<AppLabel>().Single(label => label.Top == shown.Top && label.Left < shown.Left).Caption;
		}


		// The vehicle wanted activity's File › Save saves the activity (the save goes on to the licence check), as
		// the other activity forms' do (it did nothing: the form's commands reached no handler).
		[Fact]
		public void VehicleWantedActivityFileSaveSavesTheActivity()
		{
			ApplicationUserContext context = Context();
			DOOpportunityActivity activity = new BFTrade(context).CreateOpportunityActivity(OpportunityActivityType.VehicleWanted, null, null);
			using (Form form = Welvorio.RichClient.MC3Desktop.Opportunity.OpportunityActivityFormBase.CreateOpportunityActivityForm(context, activity))
			{
				form.Show();
				ToolStripMenuItem file = (ToolStripMenuItem)TestState.Field<MenuStrip>(form, "mainMenu").Items[0];
				var refused = Assert.Throws<GarveRo.Core.Common.Exceptions.ValidationException>(() => file.DropDownItems[0].PerformClick());
				Assert.Contains("licence", refused.Message);
				form.Close();
			}
		}
		// The price-my-trade activity's Dealerzone button beside Registration Number (PMT tab) opens the Dealerzone
		// vehicle check for the trade's registration (it did nothing: its command reached no branch).
		[Fact]
		public void PriceMyTradeDealerzoneButtonOpensTheVehicleCheck()
		{
			ApplicationUserContext context = TestState.LogInAdministrator("Pmt");
			DOOpportunityActivity activity = new BFTrade(context).CreateOpportunityActivity(OpportunityActivityType.PriceMyTrade, null, null);
			using (Form form = OpportunityActivityFormBase.CreateOpportunityActivityForm(context, activity))
			{
				form.Show();
				var view = TestState.Field<Welvorio.RichClient.MC3Controls.View.Opportunity.PriceMyTradeBasics>(form, "priceMyTradeBasics");
				((TabControl)view.Parent.Parent).SelectedTab = (TabPage)view.Parent;
				TestState.Field<AppTextBox>(view, "tbxRego").Value = "ABC123";
				bool opened = false;
				try
				{
					TestState.WhileOpen<Welvorio.RichClient.MC3Desktop.Tools.DealerzoneVehicleCheckForm>(() => TestState.Field<AppButton>(view, "bfrmBorder").PerformClick(), check => { opened = true; check.Close(); });
				}
				finally
				{
					TestState.ClearAmbientTransaction();
				}
				Assert.True(opened);
				form.Close();
			}
		}
		// The values of the text boxes captioned caption, joined.
		private static string Boxes(Control view, string caption)
		{
			var values = new List<string>();
			foreach (Control control in TestState.AllControls(view))
			{
				AppTextBox box = control as AppTextBox;
				if (box != null && box.Caption == caption)
				{
					values.Add(box.Value);
				}
			}
			return string.Join(",", values);
		}
	}
}
