using System;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Desktop.Contact;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;

namespace Dealership.Tests
{
	/// <summary>
	/// The contact and company forms (Home: CommandContactNewPrivate, CommandContactNewBusinessCompany)
	/// saving through their own save path (the views' values written back, the contact validated and
	/// saved), on the stand-in.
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
			string name = "i15d" + Guid.NewGuid().ToString("N");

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
	}
}
