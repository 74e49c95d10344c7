using System;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Newtonsoft.Json.Linq;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Opportunity;
using Welvorio.RichClient.MC3Desktop.Opportunity;
using Welvorio.RichClient.MC3Desktop.Tools;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Constants;
using Xunit;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
	/// <summary>
	/// Activities and the finance calculator: the calculator's save finds the customer's latest open
	/// opportunity through the first commit's ? query, an outgoing e-mail activity's mail goes out through the seed's
	/// mail server, and the activity forms' Next Action list holds what its Add New saves.
	/// </summary>
	public class ActivitiesFinanceCalcTests
	{
		private static DAEnvironment Database()
		{
			return new DAEnvironment(new UserSessionContextBase("key", SqlStandInTests.ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(SqlStandInTests.ConnectionString), null);
		}

		private static DOContact SavedContact(ApplicationUserContext userContext)
		{
			var company = new BFCompany(userContext);
			DOContact contact = company.CreateContact(ContactType.Private);
			contact.FirstName = "Mere";
			contact.Name = "Finance" + Guid.NewGuid().ToString("N");
			contact.PrimaryEmail = contact.Name + "@example.com";
			company.SaveContactBase(null, contact);
			return company.SelectContact(contact.Id);
		}

		// Calculator Save (contact form › Opportunities › Workup): the save looks up the customer's latest open
		// opportunity, finds none and makes one, whose save meets the licence check.
		[Fact]
		public void FinanceCalculatorSaveGoesOnToTheLicenceCheck()
		{
			ApplicationUserContext userContext = TestState.LogInAdministrator("Calc");
			var trade = new BFTrade(userContext);
			DOOpportunityActivityFinanceCalc calc = trade.CreateFinanceCalc(SavedContact(userContext), null);
			calc.Vehicle1Amount = 25000m;
			var refused = Assert.Throws<ValidationException>(() => trade.SaveFinanceCalc(null, calc));
			Assert.Contains("licence", refused.Message);
		}

		// Finance calculator (contact form › Opportunities › Workup) of a user holding the quote report's right but not the
		// finance quote report's: the bottom View report button, which launches the finance quote report, is off as the
		// toolbar's View report is (the button read the quote report's right).
		[Fact]
		public void FinanceCalculatorReportButtonNeedsTheFinanceQuoteReportRight()
		{
			ApplicationUserContext userContext = TestState.LogInAdministrator("Calc");
			DOContact customer = SavedContact(userContext);
			var user = (DOContact)Database().SelectById(typeof(DOContact), userContext.OwnerId);
			var before = (DOContact)user.Copy();
			user.IsSysAdmin = false;
			user.SecurityRightIds = new[] { ExternalConstants.ReportSpecId_OpportunityQuote };
			Database().Save(before, user);
			InvalidateCaches();
			using (var form = new FinanceCalculatorForm(userContext, new BFTrade(userContext).CreateFinanceCalc(customer, null)))
				Assert.False(AllControls(form).OfType<AppButton>().Single(button => button.Caption == "View report").Enabled);
		}

		// The latest opportunity query binds its ? placeholders in order (customer, status, dealership) and takes
		// the newest open one of the dealership.
		[Fact]
		public void LatestOpportunityIsTheCustomersNewestOpenOneOfTheDealership()
		{
			ApplicationUserContext userContext = TestState.LogInAdministrator("Calc");
			Guid customer = SavedContact(userContext).Id, dealership = userContext.OwnerCompanyId;
			DAEnvironment database = Database();
			Func<OpportunityStatus, Guid, int, DOOpportunity> saved = (status, company, year) =>
			{
				var opportunity = new DOOpportunity { OpportId = Guid.NewGuid(), CustomerId = customer, StatusEnum = status, CompanyId = company, OpenDate = new DateTime(year, 1, 1), Active = true };
				database.Save(null, opportunity);
				return opportunity;
			};
			saved(OpportunityStatus.Open, dealership, 2020);
			DOOpportunity latest = saved(OpportunityStatus.Open, dealership, 2021);
			saved(OpportunityStatus.Open, Guid.NewGuid(), 2022);
			saved(OpportunityStatus.Won, dealership, 2023);

			Assert.Equal(latest.Id, new BFTrade(userContext).SelectLatestOpportunity(customer, OpportunityStatus.Open, dealership).Id);
		}

		// Finance calc made from an agreement (Opportunity › Activities › New › Finance Calc on an agreement): the
		// agreement's trade-in (payment 3) is the calc's trade-in, not also part of its cash payment.
		[Fact]
		public void FinanceCalcFromAnAgreementTakesTheTradeInPaymentAsNoCash()
		{
			ApplicationUserContext userContext = TestState.LogInAdministrator("Calc");
			DAEnvironment database = Database();
			var agreement = new DOSale { SaleId = Guid.NewGuid(), RecordType = SaleRecordType.Agreement, CompanyId = userContext.OwnerCompanyId, Payment1Amount = 1000m, Payment2Amount = 500m, Payment3Amount = 4000m };
			database.Save(null, agreement);
			database.Save(null, new DOSaleFinance { SaleFinanceId = Guid.NewGuid(), SaleId = agreement.SaleId });
			var activity = new DOOpportunityActivity { OpportActivityId = agreement.SaleId, ActivityType = OpportunityActivityType.AgreementCurrent };

			var calc = (DOOpportunityActivityFinanceCalc)new BFTrade(userContext).CreateOpportunityActivityResult(OpportunityActivityType.FinanceCalc, activity).SourceEntity;
			Assert.Equal(1500m, calc.CashPaymentAmount);
		}

		// A finance calc with a clean vehicle fee and no vehicle, converted to an agreement: the prompt names the
		// fee that was not added and its amount (it gave the breakdown insurance's message and amount).
		[Fact]
		public void FinanceCalcCleanFeeWithoutAVehicleIsPromptedAsTheCleanFee()
		{
			ApplicationUserContext userContext = TestState.LogInAdministrator("Calc");
			var calc = new DOOpportunityActivityFinanceCalc { OpportActivityFinCalc = Guid.NewGuid(), BreakdownInsCost = -1m, CostCleanVehicleFee = 250m };
			Database().Save(null, calc);
			var activity = new DOOpportunityActivity { OpportActivityId = calc.Id, ActivityType = OpportunityActivityType.FinanceCalc };

			var sale = (DOSale)new BFTrade(userContext).CreateOpportunityActivityResult(OpportunityActivityType.AgreementProspect, activity).SourceEntity;
			Assert.Contains("clean vehicle fee of 250.00", sale.Prompt);
		}

		// A list argument binds an IN (?) as its items, and the placeholders after it take the arguments after it.
		[Fact]
		public void ListPlaceholderTakesItsItemsAndTheNextPlaceholderTheNextArgument()
		{
			DAEnvironment database = Database();
			Guid customer = Guid.NewGuid();
			var first = new DOOpportunity { OpportId = Guid.NewGuid(), CustomerId = customer, Active = true };
			var second = new DOOpportunity { OpportId = Guid.NewGuid(), CustomerId = customer, Active = true };
			database.Save(null, first);
			database.Save(null, second);

			DOBaseCollection found = database.SelectWhere(typeof(DOOpportunity), "[OpportId] IN (?) AND [CustomerId] = ?", new[] { first.OpportId, second.OpportId, Guid.NewGuid() }, customer);
			Assert.Equal(new[] { first.Id, second.Id }.OrderBy(id => id), found.Ids.Cast<Guid>().OrderBy(id => id));
		}

		// Outgoing e-mail activity with Send Email ticked: its save sends the mail through the configuration's
		// server (MailDev lists it) before the activity's save meets the licence check.
		[Fact]
		public void OutgoingEmailActivityMailIsListedByTheMailStandIn()
		{
			ApplicationUserContext userContext = TestState.LogInAdministrator("Mail");
			DOContact customer = SavedContact(userContext);
			DOOpportunityActivity activity = new BFTrade(userContext).CreateOpportunityActivity(OpportunityActivityType.OutgoingEmail, customer, null);
			string subject = "Finance options " + Guid.NewGuid().ToString("N");
			using (var form = (OpportunityOutgoingEmailForm)OpportunityActivityFormBase.CreateOpportunityActivityForm(userContext, activity))
			{
				form.Show();
				var view = Field<OutgoingEmailBasics>(form, "outgoingEmailBasics");
				Field<AppTextBox>(view, "tbxSubject").Value = subject;
				Field<AppTextBox>(view, "tbxBody").Value = "Kia ora, the finance options we talked about.";
				view.SendEmail = true;
				view.Fill(form.CurrentDataObject);
				var refused = Assert.Throws<TargetInvocationException>(() => typeof(OpportunityActivityFormBase).GetMethod("Persist", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form.OriginalDataObject, form.CurrentDataObject }));
				Assert.Contains("licence", refused.InnerException.Message);
			}
			using (var web = new WebClient())
			{
				JToken mail = JArray.Parse(web.DownloadString("http://127.0.0.1:10080/api/email")).FirstOrDefault(m => (string)m["subject"] == subject);
				Assert.NotNull(mail);
				Assert.Equal(customer.PrimaryEmail, (string)mail["to"][0]["address"]);
			}
		}

		// Next Action in an activity form lists the next actions that Lead Lookups and the form's own add-new
		// save (OpportunityNextAction).
		[Fact]
		public void NextActionListsTheSavedNextActions()
		{
			ApplicationUserContext userContext = TestState.LogInAdministrator("Next");
			var environment = new BFEnvironment(userContext);
			DOLookupExternal nextAction = environment.CreateLookupExternal(0, LookupExternalCollection.OpportunityNextAction);
			nextAction.Name = "Next action " + Guid.NewGuid().ToString("N");
			environment.SaveLookupExternal(null, nextAction);
			DOOpportunityActivity activity = new BFTrade(userContext).CreateOpportunityActivity(OpportunityActivityType.OutgoingEmail, SavedContact(userContext), null);
			using (var form = OpportunityActivityFormBase.CreateOpportunityActivityForm(userContext, activity))
			{
				form.Show();
				var view = Field<ActivityBasics>(form, "activityBasics");
				var items = Field<ComboBox>(Field<AppComboBox>(view, "cboNextAction"), "m_comboBox").Items.Cast<DOBase>();
				Assert.Contains(items, item => item.ToString() == nextAction.Name);
			}
		}
	}
}
