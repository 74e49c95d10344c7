using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Contact;
using Welvorio.RichClient.MC3Desktop;
using Welvorio.RichClient.MC3Desktop.Tools;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Cryptography;
using Xunit;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
	/// <summary>
	/// The listing jobs that the dealership's configuration dialogs reach, on the stand-in
	/// database and the PribeLia stand-in.
	/// </summary>
	public class ListingJobsTests : IDisposable
	{
		// The Autobase listing dialog asks the Dealerzone service for a package's price (Mono's WCF leaves an
		// ambient transaction on the thread, which later tests' connections would enlist in).
		public void Dispose()
		{
			TestState.ClearAmbientTransaction();
		}

		private static readonly Guid SeedMotors = new Guid("5eed0000-0000-4000-8000-000000000010");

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

		// A dealership of the test's own, inactive so that no other job lists it, whose Autobase account is the
		// PribeLia stand-in's dealer (user name and password encrypted with the session's key), as the wizard's
		// extension step hands it to the Autobase dialog.
		private static DOCompany AutobaseDealership(ApplicationUserContext userContext, bool integrated)
		{
			var database = new DAEnvironment(new UserSessionContextBase("key", SqlStandInTests.ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(SqlStandInTests.ConnectionString), null);
			DOCompany company = new DOCompany { ContactId = Guid.NewGuid(), ContactType = ContactType.Dealership, Name = "Autobase dealership", Active = false };
			company.ParentId = company.ContactId;
			database.Save(null, company);
			database.Save(null, new DOContactExtDealership { ContactExtDealershipId = Guid.NewGuid(), ContactId = company.ContactId, TMUsername = Hashing.Encrypt("DEALER1", "key"), TMPassword = Hashing.Encrypt("dealer-password", "key"), TMEnableApiIntegration = integrated });
			TestState.InvalidateCaches();
			return new BFCompany(userContext).SelectCompany(company.ContactId);
		}

		// Opening the Autobase dialog of a dealership whose integration is on pulls nothing: its Bind ticked
		// "Synchronize dealership vehicles" and the box's handler, taking that for the user's tick, ran the
		// configuration sync (a pull from PribeLia, a save and its box) before the dialog showed.
		[Fact]
		public void OpeningTheAutobaseDialogOfAnIntegratedDealershipPullsNothing()
		{
			ApplicationUserContext userContext = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
			var shown = new List<string>();
			using (Answer(DialogResult.OK, shown))
			using (var form = new ContactExtensionDealershipAutobaseConfigForm(userContext, AutobaseDealership(userContext, true)))
			{
				form.Show();
				Application.DoEvents();
			}
			Assert.Empty(shown);
		}

		// The Autobase dialog shows its Package and Configuration rows' Update... buttons whole: the dialog
		// was narrower than the Autobase view and cut them to a sliver at its right edge.
		[Fact]
		public void AutobaseDialogShowsItsUpdateButtonsWhole()
		{
			ApplicationUserContext userContext = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
			using (Answer(DialogResult.OK, new List<string>()))
			using (var form = new ContactExtensionDealershipAutobaseConfigForm(userContext, AutobaseDealership(userContext, false)))
			{
				form.Show();
				Application.DoEvents();
				foreach (string name in new[] { "btnSuperFeatured", "btnTopPicks", "btnVisibility" })
				{
					AppButton button = AllControls(form).OfType<AppButton>().Single(b => b.Name == name);
					Assert.True(form.RectangleToClient(button.RectangleToScreen(button.ClientRectangle)).Right <= form.ClientSize.Width, name);
				}
			}
		}

		// The Autobase dialog's Update Account, Account ticked, OK: the pull from PribeLia ends in the box
		// "Configuration has been synchronized successfully." under the title "Autobase Configuration Sync"
		// (the sentence stood in the title bar, the title as the text).
		[Fact]
		public void AutobaseConfigurationSyncSaysSoUnderItsTitle()
		{
			ApplicationUserContext userContext = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
			var shown = new List<string>();
			using (var form = new ContactExtensionDealershipAutobaseConfigForm(userContext, AutobaseDealership(userContext, false)))
			using (var answer = new Timer { Interval = 100 })
			{
				form.Show();
				answer.Tick += (s, e) =>
				{
					Form sync = Application.OpenForms.OfType<ContactExtensionDealershipAutobaseSyncForm>().FirstOrDefault(f => f.Visible);
					if (sync != null && !Field<AppCheckBox>(sync, "accountCheckBox").Value)
					{
						Field<AppCheckBox>(sync, "accountCheckBox").Value = true;
						sync.BeginInvoke(new Action(((Button)sync.AcceptButton).PerformClick));
					}
					Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
					if (box == null)
						return;
					shown.Add(box.Text);
					shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
					box.DialogResult = DialogResult.OK;
				};
				answer.Start();
				AllControls(form).OfType<AppButton>().Single(button => button.Name == "btnUpdate").PerformClick();
			}
			Assert.Equal(new[] { "Autobase Configuration Sync", "Configuration has been synchronized successfully." }, shown);
		}

		// Configure Autobase Listings (the Autobase dialog's Visibility Update...) lists the seeded packages of
		// featured and super featured listings, each a number of listings; the one chosen, confirmed, is added
		// to the dealership's super featured limit on OK. Both lists were empty (no PribeLiaPackageType or
		// PribeLiaPremiumType rows), so no listing could be added.
		[Fact]
		public void AutobaseListingDialogListsPackagesAndAddsTheChosenOne()
		{
			ApplicationUserContext userContext = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
			DOContactExtDealership dealership = AutobaseDealership(userContext, false).ContactExtDealership;
			using (Answer(DialogResult.Yes, new List<string>()))
			using (var form = new ContactExtensionDealershipAutobaseListingConfigForm(userContext, dealership, PribeLiaProductType.TMSuperFeatured))
			{
				var view = AllControls(form).OfType<ContactExtensionDealershipAutobaseListingConfig>().Single();
				AppComboBox featured = Field<AppComboBox>(view, "cbAutobaseFeaturedlimit");
				AppComboBox superFeatured = Field<AppComboBox>(view, "cbAutobaseSuperfeaturedLimit");
				Assert.Contains(Enumerable.Range(0, featured.CountItems()).Select(featured.GetItem), item => item.Id != Guid.Empty);
				var package = Enumerable.Range(0, superFeatured.CountItems()).Select(superFeatured.GetItem).Cast<DOLookupExternal>().First(item => item.Id != Guid.Empty);
				superFeatured.SelectedGuid = package.Id;
				form.Save();
				Assert.Equal(int.Parse(package.Code), dealership.TMProductSuperFeaturedLimit);
			}
		}

		// Choosing 10 listings in Configure Autobase Listings shows the Dealerzone price of a super featured
		// listing at that quantity (for a user with the Dealerzone stand-in's login); the stand-in had no
		// GetPribeLiaProductPrice, so a box "No such operation: .../GetPribeLiaProductPrice" showed and the fee
		// read "Unit price not available".
		[Fact]
		public void AutobaseListingDialogShowsTheChosenPackagesPrice()
		{
			ApplicationUserContext userContext = LogInAdministrator("Autobase price");
			var shown = new List<string>();
			using (Answer(DialogResult.OK, shown))
			using (var form = new ContactExtensionDealershipAutobaseListingConfigForm(userContext, AutobaseDealership(userContext, false).ContactExtDealership, PribeLiaProductType.TMSuperFeatured))
			{
				var view = AllControls(form).OfType<ContactExtensionDealershipAutobaseListingConfig>().Single();
				AppComboBox superFeatured = Field<AppComboBox>(view, "cbAutobaseSuperfeaturedLimit");
				superFeatured.SelectedGuid = Enumerable.Range(0, superFeatured.CountItems()).Select(superFeatured.GetItem).Cast<DOLookupExternal>().Single(item => item.Code == "10").Id;
				Assert.Equal("Inc GST price: 22.00 each", Field<AppLabel>(view, "lblTMSuperFeaturedLimitFee").Caption);
			}
			Assert.Empty(shown);
		}

		// In one wizard session, Synchronize dealership vehicles (the configuration sync, which saves the
		// dealership and shows it reloaded) and then 10 listings in Configure Autobase Listings (Visibility's
		// Update..., Yes), Autobase OK and the wizard's Update store the limit; it stayed 0.
		[Fact]
		public void AutobaseListingChosenAfterTheSyncIsSavedByTheWizard()
		{
			ApplicationUserContext userContext = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
			DOCompany dealership = AutobaseDealership(userContext, false);
			using (Answer(DialogResult.Yes, new List<string>()))
			using (var form = new ContactExtensionDealershipAutobaseConfigForm(userContext, dealership))
			{
				form.Show();
				Application.DoEvents();
				var view = AllControls(form).OfType<ContactExtensionDealershipAutobaseConfig>().Single();
				Field<AppCheckBox>(view, "chkDeallocate").Value = true;
				WhileOpen<ContactExtensionDealershipAutobaseListingConfigForm>(() => Field<AppButton>(view, "btnTopPicks").PerformClick(), listing =>
				{
					AppComboBox superFeatured = Field<AppComboBox>(AllControls(listing).OfType<ContactExtensionDealershipAutobaseListingConfig>().Single(), "cbAutobaseSuperfeaturedLimit");
					superFeatured.SelectedGuid = Enumerable.Range(0, superFeatured.CountItems()).Select(superFeatured.GetItem).Cast<DOLookupExternal>().Single(item => item.Code == "10").Id;
					((Button)listing.AcceptButton).PerformClick();
				});
				((Button)form.AcceptButton).PerformClick();
			}
			new BFCompany(userContext).SaveCompany(null, dealership);
			TestState.InvalidateCaches();
			Assert.Equal(10, new BFCompany(userContext).SelectCompany(dealership.ContactId).ContactExtDealership.TMProductSuperFeaturedLimit);
		}

		// Purchase Autobase Package (the Autobase dialog's Package Update...) lists only the packages an Autobase
		// product sells, and OK buys each at the PribeLia stand-in; it listed AutoConnect, Dealer and
		// PremiumDealer too, whose OK said "No Autobase product sells this package".
		[Fact]
		public void AutobasePurchaseListsOnlyThePackagesItBuys()
		{
			ApplicationUserContext userContext = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
			using (var form = new ContactExtensionDealershipAutobasePurchaseForm(userContext, AutobaseDealership(userContext, false).ContactExtDealership))
			{
				ComboBox packages = Field<ComboBox>(form, "packageComboBox");
				Assert.Equal(new object[] { PribeLiaPackageType.Basic, PribeLiaPackageType.Torque, PribeLiaPackageType.Turbo }, packages.Items.Cast<object>());
				for (int i = 0; i < packages.Items.Count; i++)
				{
					packages.SelectedIndex = i;
					form.Save();
				}
			}
		}

		// Advert inbox (Home's advert inbox command): a saved advert of a publication is found by its name
		// under that publication.
		[Fact]
		public void AdvertInboxListsASavedAdvertOfItsPublication()
		{
			ApplicationUserContext userContext = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
			userContext.OwnerContact = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.User, Active = true };
			string tag = Guid.NewGuid().ToString("N");
			BFInterface adverts = new BFInterface(userContext);
			DOAdvertSpec publication = adverts.CreateAdvertSpec();
			publication.Name = "Listing publication " + tag;
			adverts.SaveAdvertSpec(null, publication);
			DOAdvert advert = adverts.CreateAdvert(publication);
			advert.Name = "Listing advert " + tag;
			adverts.SaveAdvert(null, advert);

			using (var home = new Home { CurrentUserContext = userContext })
			{
				typeof(Home).GetMethod("InvokeCommand", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(home, new object[] { home, new CommandEventArgs(Welvorio.RichClient.MC3Desktop.Constants.CommandAdministrationAdvertInbox) });
				AdvertInboxForm inbox = home.OwnedForms.OfType<AdvertInboxForm>().Single();
				Field<AppTextBox>(inbox, "textSearch").Value = tag;
				Field<AppComboBox>(inbox, "comboPublication").SelectedGuid = publication.AdvertSpecId;
				Field<AppButton>(inbox, "buttonSearch").PerformClick();

				ViewContainer list = AllControls(inbox).OfType<ViewContainer>().Single();
				Assert.Equal(advert.Id, Assert.Single(list.GetObjects().Cast<DOAdvert>()).Id);
				inbox.Dispose();
			}
		}

		// Advert specifications (Home's configure adverts command): Add, a name, then Finish saves the spec,
		// and the wizard's list shows it with its edit and print templates.
		[Fact]
		public void AdvertSpecWizardSavesAndListsASpec()
		{
			ApplicationUserContext userContext = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
			userContext.OwnerContact = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.User, Active = true };
			string name = "Listing spec " + Guid.NewGuid().ToString("N");
			List<DOAdvertSpec> listed = null;
			using (var home = new Home { CurrentUserContext = userContext })
			{
				// The wizard is Home's dialog: a timer on its message loop fills it in, then notes its list and closes it.
				var drive = new Timer { Interval = 300 };
				drive.Tick += (s, e) =>
				{
					Form wizard = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Owner == home);
					if (wizard == null)
					{
						return;
					}
					drive.Stop();
					AllControls(wizard).OfType<Button>().First(button => button.Name == "btnAdd").PerformClick();
					AllControls(wizard).OfType<AppTextBox>().First(box => box.Name == "tbName").Value = name;
					AllControls(wizard).OfType<Button>().First(button => button.Name == "btnNext").PerformClick();
					listed = AllControls(wizard).OfType<ViewContainer>().Single().GetObjects().Cast<DOAdvertSpec>().ToList();
					wizard.Close();
				};
				drive.Start();
				typeof(Home).GetMethod("InvokeCommand", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(home, new object[] { home, new CommandEventArgs(Welvorio.RichClient.MC3Desktop.Constants.CommandAdministrationConfigureAdverts) });
				drive.Stop();
			}
			Assert.Contains(listed, spec => spec.Name == name && spec.EditTemplateCaption == "None" && spec.PrintTemplateCaption == "None");
		}
	}
}
