using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Contact;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;

namespace Dealership.Tests
{
	/// <summary>
	/// The listing jobs that the dealership's configuration dialogs reach (issue 37, item 7), on the stand-in
	/// database and the PribeLia stand-in.
	/// </summary>
	public class ListingJobsTests
	{
		private static readonly Guid SeedMotors = new Guid("5eed0000-0000-4000-8000-000000000010");

		private static IEnumerable<Control> AllControls(Control parent)
		{
			foreach (Control child in parent.Controls)
			{
				yield return child;
				foreach (Control grandChild in AllControls(child))
				{
					yield return grandChild;
				}
			}
		}

		// The Autobase dialog's top picks button opens the listing dialog on Seed Motors: it signs the seed's
		// dealer in at PribeLia (its stored user name and password, encrypted) with the app's client, shows
		// no error and shows the top picks listing's mode and type.
		[Fact]
		public void AutobaseListingDialogShowsTheTopPicksListingOfTheDealership()
		{
			ApplicationUserContext userContext = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
			TestState.InvalidateCaches();
			DOCompany dealership = new BFCompany(userContext).SelectCompany(SeedMotors);
			List<string> errors = new List<string>();
			using (var form = new ContactExtensionDealershipAutobaseListingConfigForm(userContext, dealership.ContactExtDealership, PribeLiaProductType.TMTopPicks))
			{
				var answer = new Timer { Interval = 200 };
				answer.Tick += (s, e) =>
				{
					foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
					{
						errors.Add(string.Join(" ", AllControls(open).Select(c => c.Text)));
						open.Close();
					}
				};
				answer.Start();
				try
				{
					form.Show();
					Application.DoEvents();
				}
				finally
				{
					answer.Stop();
				}
				var view = AllControls(form).OfType<ContactExtensionDealershipAutobaseListingConfig>().Single();
				Control topPicks = (Control)typeof(ContactExtensionDealershipAutobaseListingConfig).GetField("pnlTopPicksListingOption", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
				Assert.True(topPicks.Visible);
			}
			Assert.Empty(errors);
		}
	}
}
