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
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Desktop;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
	/// <summary>
	/// The start: a user of a dealership logs in, the context is made as Program.cs makes it, and Home,
	/// built for it, opens its first tab (the notification inbox) through its tab strip.
	/// </summary>
	public class StartTests
	{
		// A connection string of its own keeps the rules' caches (keyed by it) apart from other tests'.
		private static readonly string ConnectionString = SqlStandInTests.ConnectionString + ";Application Name=StartTests";

		[Fact]
		public void HomeForALoggedInUserOpensTheHomeTabFromItsTabStrip()
		{
			var database = new DAEnvironment(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(ConnectionString), null);
			var currency = new DOCurrency { CurrencyId = Guid.NewGuid(), ExchangeRate = 1m };
			var taxStatus = new DOTaxStatus { TaxStatusId = Guid.NewGuid() };
			database.Save(null, currency);
			database.Save(null, taxStatus);
			var config = new DOConfigGeneral { ConfigGeneralId = Guid.NewGuid(), BaseCurrencyId = currency.Id, BaseTaxStatusId = taxStatus.Id, Licence = "<Licence version=\"0\" />" };
			DOBaseCollection replaced = TestState.ReplaceSingleRow(database, config);
			try
			{
			string suffix = Guid.NewGuid().ToString("N");
			var dealership = new DOCompany { ContactId = Guid.NewGuid(), ContactType = ContactType.Dealership, Name = "Start " + suffix, LegalReference = "Start " + suffix, Active = true };
			dealership.ParentId = dealership.ContactId;
			database.Save(null, dealership);
			var user = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.User, ParentId = dealership.ContactId, Username = "start" + suffix, Password = Hashing.ComputeHash("S3cret"), Name = "Start", SalesStatusIncludeGroups = true, Active = true };
			database.Save(null, user);
			TestState.InvalidateCaches();

			UserSessionContextBase session = new BFCompany(new ApplicationUserContext("key", ConnectionString)).Login(user.Username, "S3cret", "domain", "person", "machine", UserInterface.ElbeLioDesktop, Guid.NewGuid());
			var userContext = TestState.SignedIn(new ApplicationUserContext(session, UserInterface.ElbeLioDesktop));
			var company = new BFCompany(userContext);
			userContext.OwnerContact = company.SelectContact(userContext.OwnerId);
			userContext.OwnerCompany = company.SelectCompany(userContext.OwnerCompanyId);

			using (var home = new Home(userContext))
			{
				var tabStrip = Field<TabHeaderStrip>(home, "mainTabHeaderPanel");
				var content = Field<Panel>(home, "panelContent");
				Assert.Empty(content.Controls);

				tabStrip.SetActiveTabHeader(TabHeaderEnum.Home, null, string.Empty);

				Assert.Equal(TabHeaderEnum.Home, tabStrip.ActiveTabHeader);
				Assert.IsType<TabHome>(Assert.Single(content.Controls.Cast<Control>()));
				Assert.Equal(dealership.Name, Field<AppLabel>(home, "bannerLabelName").Caption);
			}
			}
			finally
			{
				TestState.RestoreSingleRow(database, config, replaced);
			}
		}

		// The login as the start runs it (SecurityDialog's accept: Authenticate, through the Elbelio
		// stand-in's account 1001): a wrong password is refused with the login's failure message (the
		// stand-in's 403 is not taken for an MFA set-up) and no user context is made; the right one
		// makes it and closes the dialog with OK.
		[Fact]
		public void LoginRefusesAWrongPasswordWithItsMessageAndAcceptsTheRightOne()
		{
			var database = new DAEnvironment(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(ConnectionString), null);
			var version = new DOConfigVersion { ConfigVersionId = Guid.NewGuid(), Major = 0, Minor = 0, Active = true };
			DOBaseCollection replaced = TestState.ReplaceSingleRow(database, version);
			try
			{
				MethodInfo authenticate = typeof(SecurityDialog).GetMethod("Authenticate", BindingFlags.NonPublic | BindingFlags.Instance);
				using (var dialog = new SecurityDialog("dealer", "wrong-password") { AccountNo = 1001, EncryptionKey = "key", ConnectionString = ConnectionString })
				{
					var refusal = Assert.Throws<TargetInvocationException>(() => authenticate.Invoke(dialog, null)).InnerException;
					Assert.IsType<NotImplementedException>(refusal);
					Assert.Contains("password", refusal.Message);
					Assert.Null(dialog.CurrentUserContext);
					Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
				}
				using (var dialog = new SecurityDialog("dealer", "dealer-password") { AccountNo = 1001, EncryptionKey = "key", ConnectionString = ConnectionString })
				{
					authenticate.Invoke(dialog, null);
					Assert.NotNull(dialog.CurrentUserContext);
					Assert.Equal(DialogResult.OK, dialog.DialogResult);
				}
			}
			finally
			{
				TestState.RestoreSingleRow(database, version, replaced);
			}
		}

		// The forced password change as the start makes it (Program.cs, a user flagged to reset): the
		// change dialog's OK hashes the typed password onto the user, and the user saved with its flag
		// cleared is stored so.
		[Fact]
		public void ForcedPasswordChangeIsSavedWithTheFlagCleared()
		{
			var database = new DAEnvironment(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(ConnectionString), null);
			var user = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.User, Username = "reset" + Guid.NewGuid().ToString("N"), Password = Hashing.ComputeHash("Old-S3cret"), Name = "Reset", Active = true };
			user.SecurityFlagsMustResetPassword = true;
			database.Save(null, user);
			var context = new ApplicationUserContext("key", ConnectionString);
			var company = new BFCompany(context);
			DOContact owner = company.SelectContact(user.Id);
			Assert.True(owner.SecurityFlagsMustResetPassword);

			var contactClone = (DOContact)owner.Copy();
			using (var dialog = new ChangePasswordDialog(context, owner))
			{
				Field<AppTextBox>(dialog, "currentPassword").Value = "New-S3cret";
				Field<AppTextBox>(dialog, "confirmPassword").Value = "New-S3cret";
				typeof(ChangePasswordDialog).GetMethod("OnFormAccept", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, null);
				Assert.Equal(DialogResult.OK, dialog.DialogResult);
			}
			owner.SecurityFlagsMustResetPassword = false;
			company.SaveContactBase(contactClone, owner);

			DOContact saved = company.SelectContact(user.Id);
			Assert.False(saved.SecurityFlagsMustResetPassword);
			Assert.Equal(Hashing.ComputeHash("New-S3cret"), saved.Password);
		}

		// The change dialog as the start shows it names what it asks for (it showed its fields' names:
		// "currentPassword" for the new password, "btnOk", and "ChangePasswordDialog.Text" as its title).
		[Fact]
		public void ForcedPasswordChangeDialogShowsItsCaptions()
		{
			var context = new ApplicationUserContext("key", ConnectionString);
			var owner = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.User, Username = "reset", Name = "Reset" };
			var shown = new string[4];
			using (var dialog = new ChangePasswordDialog(context, owner))
			{
				WhileOpen<ChangePasswordDialog>(() => dialog.ShowDialog(), open =>
				{
					shown = new[] { open.Text, Field<AppTextBox>(open, "currentPassword").Caption, Field<AppTextBox>(open, "confirmPassword").Caption, ((Button)open.AcceptButton).Text };
					open.Close();
				});
			}
			Assert.Equal(new[] { "Change password", "New password", "Confirm password", "OK" }, shown);
		}
	}
}
