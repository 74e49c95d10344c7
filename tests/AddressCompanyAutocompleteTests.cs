using System;
using System.Linq;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Contact;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Desktop.Administration.Dealership;
using Welvorio.RichClient.MC3Desktop.Contact;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
	/// <summary>
	/// The address and company search-as-you-type boxes: what is typed is looked up, after the
	/// box's pause, at the Elbelio stand-in (signed in as the login signs in), and its matches listed.
	/// </summary>
	public class AddressCompanyAutocompleteTests
	{
		// The box's list once its debounced look-up has run on the UI thread's messages.
		private static DOBase[] Typed(AppTextBox box, string text)
		{
			box.Value = text;
			PumpUntil(() => box.AutocompleteVisible);
			Assert.True(box.AutocompleteVisible);
			return box.AutocompleteSource.Cast<DOBase>().ToArray();
		}

		// Picks the list's row as a click on it does.
		private static void Choose(AppTextBox box, int row)
		{
			Field<ListBox>(box, "autocompleteList").SelectedIndex = row;
			Invoke(box, "SelectAutocompleteRow");
		}

		// Dealership wizard › physical address: "120 queen" lists the one matching address; choosing
		// it fills the street, post code and its coordinates, each in its own box.
		[Fact]
		public void DealershipPhysicalAddressListsTheTypedAddressesMatches()
		{
			ApplicationUserContext context = LogInAdministrator("Autocomplete");
			var wizardContext = new WizardContextDealership(context, VehicleClass.None);
			wizardContext.CurrentEntity = new BFCompany(context).CreateCompany(ContactType.Dealership);
			using (var step = new WizardStepDealershipPhysicalAddress(context, wizardContext))
			{
				step.WizardOpened(AppWizardButton.Next);
				PhysicalAddress view = Field<PhysicalAddress>(step, "physicalAddress1");
				AppTextBox search = Field<AppTextBox>(view, "_PhysicalAddress2Control");
				Assert.Equal("120, Queen Street, Auckland Central, Auckland", Assert.Single(Typed(search, "120 queen")).Caption);
				Choose(search, 0);
				Assert.Equal("1010", Field<AppTextBox>(view, "_PhysicalPostCodeControl").Value);
				Assert.Equal("-36.849", Field<AppTextBox>(view, "_Latitude").Value);
			}
		}

		// Company form: "harbour" typed as the company's name lists the two companies of that name;
		// choosing the first fills its details, its e-mail address among them.
		[Fact]
		public void CompanyNameListsTheTypedNamesMatches()
		{
			ApplicationUserContext context = LogInAdministrator("Autocomplete");
			using (var form = new CompanyForm(context, new BFCompany(context).CreateCompany(ContactType.Business)))
			{
				form.Show();
				CompanyBasics basics = Field<CompanyBasics>(form, "companyBasics");
				AppTextBox name = Field<AppTextBox>(basics, "companyNameTextBox");
				Assert.Equal(new[] { "Harbour City Motors Limited", "Harbour Finance Limited" }, Typed(name, "harbour").Select(m => m.Caption));
				Choose(name, 0);
				Assert.Equal("9429041234561", Field<AppTextBox>(basics, "nzbnTextBox").Value);
				Assert.Equal("sales@harbourcitymotors.example", Field<AppTextBox>(basics, "emailTextBox").Value);
			}
		}

		// The suggestion list, which is no child of its box (a drop-down of its own), goes with the box's form: left
		// over, it was disposed by the finalizer's thread (Mono's control host disposes its control there), its window
		// off the screen's thread.
		[Fact]
		public void ClosedCompanyFormTakesItsNameSuggestionsWithIt()
		{
			ApplicationUserContext context = LogInAdministrator("Autocomplete");
			var form = new CompanyForm(context, new BFCompany(context).CreateCompany(ContactType.Business));
			form.Show();
			AppTextBox name = Field<AppTextBox>(Field<CompanyBasics>(form, "companyBasics"), "companyNameTextBox");
			Assert.NotEmpty(Typed(name, "harbour"));
			form.Close();
			Assert.True(Field<ListBox>(name, "autocompleteList").IsDisposed);
		}
	}
}
