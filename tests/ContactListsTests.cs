using System;
using System.Reflection;
using System.Windows.Forms;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;

namespace Dealership.Tests
{
	/// <summary>
	/// The contact lists as a logged-in user sees them: the Contacts tab's Find lists a saved contact in its grid.
	/// </summary>
	public class ContactListsTests
	{
		// The Contacts tab as Home shows it: the user picks the type, searches the contact's name and the grid
		// lists it; the Type cell's value and text.
		private static Tuple<ContactType, string> TypeListed(ApplicationUserContext userContext, ContactType type, DOContactBase contact)
		{
			using (var form = new Form())
			using (var tab = new TabContacts())
			{
				// Home adds the tab to its content panel before initializing and binding it.
				form.Controls.Add(tab);
				tab.Initialize(userContext);
				tab.Bind(null);
				SaleTabsTests.Field<AppComboBox>(tab, "_cboType").SelectedGuid = new BFEnvironment(userContext).SelectLookupInternal(LookupInternalCollection.ContactType, (int)type).Id;
				SaleTabsTests.Field<AppTextBox>(tab, "_txtSearch").Value = contact.Name;
				typeof(TabContacts).GetMethod("btnSearch_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tab, new object[] { null, EventArgs.Empty });
				var grid = SaleTabsTests.Field<ViewContainer>(tab, "_viewContainer");
				TestState.PumpUntil(() => grid.HasItem(contact.ContactId), 60);
				Assert.True(grid.HasItem(contact.ContactId));
				var view = SaleTabsTests.Field<AppDataView>(grid, "grdView");
				DataGridViewCell cell = view.GetViewState().Rows[Array.IndexOf(view.GetRows(), contact.ContactId)].Cells["ContactType"];
				return Tuple.Create((ContactType)cell.Value, (string)cell.FormattedValue);
			}
		}

		// Browse contacts (Home's Contacts tab): the user searches customers and suppliers (Both) for a
		// customer's name and the tab's grid lists it under its own type (the grid's layout is the contacts
		// list's, ViewDefinitions.MainContact).
		[Fact]
		public void ContactsTabFindListsASavedContact()
		{
			SaleTabsTests.AsDealershipUser((userContext, dealershipId) =>
			{
				string name = "Customer " + Guid.NewGuid().ToString("N");
				var contact = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.Customer, ParentId = dealershipId, FirstName = "Ana", Name = name, Active = true };
				SaleTabsTests.Database().Save(null, contact);
				Assert.Equal(ContactType.Customer, TypeListed(userContext, ContactType.Both, contact).Item1);
			});
		}

		// Browse contacts: the type list's Passenger (private and business contacts, the seed's row of
		// ContactType.Passenger) lists a private contact Home makes, and its Type cell reads its one type name.
		[Fact]
		public void ContactsTabPassengerTypeListsAPrivateContactByItsType()
		{
			SaleTabsTests.AsDealershipUser((userContext, dealershipId) =>
			{
				DOContact contact = new BFCompany(userContext).CreateContact(ContactType.Private);
				contact.ParentId = dealershipId;
				contact.FirstName = "Ana";
				contact.Name = "Private " + Guid.NewGuid().ToString("N");
				SaleTabsTests.Database().Save(null, contact);
				Tuple<ContactType, string> type = TypeListed(userContext, ContactType.Passenger, contact);
				Assert.Equal(ContactType.Private, type.Item1);
				Assert.Contains(type.Item2, Enum.GetNames(typeof(ContactType)));
			});
		}

		// Browse contacts: the Type column names a type as the type list (the filter) does, not by whichever of
		// ContactType's aliases Mono's text picks: the signed-in user an Employee, a supplier Home makes (under
		// ContactType.Contact) a Supplier, a company a Company.
		[Fact]
		public void ContactsTabTypeColumnNamesTypesAsItsFilter()
		{
			SaleTabsTests.AsDealershipUser((userContext, dealershipId) =>
			{
				Assert.Equal("Employee", TypeListed(userContext, ContactType.Employee, userContext.OwnerContact).Item2);
				foreach (ContactType made in new[] { ContactType.Contact, ContactType.Company })
				{
					DOCompany company = new BFCompany(userContext).CreateCompany(made);
					company.ParentId = dealershipId;
					company.Name = "Company " + Guid.NewGuid().ToString("N");
					SaleTabsTests.Database().Save(null, company);
					Assert.Equal(made == ContactType.Company ? "Company" : "Supplier", TypeListed(userContext, made, company).Item2);
				}
			});
		}
	}
}
