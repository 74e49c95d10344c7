using System;
using System.Reflection;
using System.Windows.Forms;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Xunit;

namespace Dealership.Tests
{
	/// <summary>
	/// The contact lists as a logged-in user sees them: the Contacts tab's Find lists a saved contact in its grid.
	/// </summary>
	public class ContactListsTests
	{
		// Browse contacts (Home's Contacts tab): the user searches customers and suppliers (Both) for a
		// customer's name and the tab's grid lists it under its own type (the grid's layout is the contacts
		// list's, ViewDefinitions.MainContact).
		[Fact]
		public void ContactsTabFindListsASavedContact()
		{
			SaleTabsTests.AsDealershipUser((userContext, dealershipId) =>
			{
				string name = "i15j " + Guid.NewGuid().ToString("N");
				var contact = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.Customer, ParentId = dealershipId, FirstName = "Ana", Name = name, Active = true };
				SaleTabsTests.Database().Save(null, contact);

				using (var form = new Form())
				using (var tab = new TabContacts())
				{
					// Home adds the tab to its content panel before initializing and binding it.
					form.Controls.Add(tab);
					tab.Initialize(userContext);
					tab.Bind(null);
					SaleTabsTests.Field<AppComboBox>(tab, "_cboType").SelectedGuid = new BFEnvironment(userContext).SelectLookupInternal(LookupInternalCollection.ContactType, (int)ContactType.Both).Id;
					SaleTabsTests.Field<AppTextBox>(tab, "_txtSearch").Value = name;
					typeof(TabContacts).GetMethod("btnSearch_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tab, new object[] { null, EventArgs.Empty });
					var grid = SaleTabsTests.Field<ViewContainer>(tab, "_viewContainer");
					TestState.PumpUntil(() => grid.HasItem(contact.ContactId), 60);
					Assert.True(grid.HasItem(contact.ContactId));
					var view = SaleTabsTests.Field<AppDataView>(grid, "grdView");
					Assert.Equal(ContactType.Customer, (ContactType)view.GetViewState().Rows[Array.IndexOf(view.GetRows(), contact.ContactId)].Cells["ContactType"].Value);
				}
			});
		}
	}
}
