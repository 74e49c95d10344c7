using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarveRo.Core.Common.Cryptography;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Tools;
using Welvorio.RichClient.MC3Desktop.Contact;
using Welvorio.RichClient.MC3Desktop.Opportunity;
using Welvorio.RichClient.MC3Desktop.Tools;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;

namespace Dealership.Tests
{
	/// <summary>
	/// Contacts, CRM and opportunities as a user reaches them (issue 35): the contact form's employer, the
	/// Contacts tab's items, the contact form's opportunity menu, the tab strip's quick actions, a vehicle's
	/// activity history and the finance calculator.
	/// </summary>
	public class ContactsCrmTests
	{
		private static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		/// <summary>A system administrator of a dealership of the test's own, logged in; the seed's configuration.</summary>
		private static ApplicationUserContext LogIn()
		{
			var database = new DAEnvironment(new UserSessionContextBase("key", SqlStandInTests.ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(SqlStandInTests.ConnectionString), null);
			string suffix = Guid.NewGuid().ToString("N");
			var dealership = new DOCompany { ContactId = Guid.NewGuid(), ContactType = ContactType.Dealership, Name = "Crm " + suffix, LegalReference = "Crm " + suffix, Active = true };
			dealership.ParentId = dealership.ContactId;
			database.Save(null, dealership);
			var user = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.User, ParentId = dealership.ContactId, Username = "crm" + suffix, Password = Hashing.ComputeHash("S3cret"), Name = "Crm", IsSysAdmin = true, Active = true };
			database.Save(null, user);
			TestState.InvalidateCaches();
			TestState.EnsureTaxStatus(TaxStatusEnum.None);
			UserSessionContextBase session = new BFCompany(new ApplicationUserContext("key", SqlStandInTests.ConnectionString)).Login(user.Username, "S3cret", "domain", "person", "machine", UserInterface.ElbeLioDesktop, Guid.NewGuid());
			var userContext = new ApplicationUserContext(session, UserInterface.ElbeLioDesktop);
			userContext.OwnerContact = new BFCompany(userContext).SelectContact(userContext.OwnerId);
			userContext.OwnerCompany = new BFCompany(userContext).SelectCompany(userContext.OwnerCompanyId);
			return userContext;
		}

		private static DOContact SavedContact(ApplicationUserContext userContext)
		{
			var company = new BFCompany(userContext);
			DOContact contact = company.CreateContact(ContactType.Private);
			contact.FirstName = "Ana";
			contact.Name = "i35" + Guid.NewGuid().ToString("N");
			company.SaveContactBase(null, contact);
			return company.SelectContact(contact.Id);
		}

		// Runs action while a timer waits for a form of type TForm, hands it to seen and closes it.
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
	}
}
