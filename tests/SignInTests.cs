using System;
using System.Reflection;
using System.Windows.Forms;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Cryptography;
using Welvorio.RichClient.MC3Controls.Dialog;
using Xunit;

namespace Dealership.Tests
{
	/// <summary>
	/// Sign-in by account number: the login with an account number and no connection string (the start with
	/// AccountNo= alone, or the connection dialog's Dealer Login) finds the account's database through the
	/// Dealerzone stand-in without a stored Dealerzone login, then logs in there with the key it hands out.
	/// </summary>
	public class SignInTests : IDisposable
	{
		public void Dispose()
		{
			TestState.ClearAmbientTransaction();
		}

		[Fact]
		public void LoginByAccountNumberFindsTheDatabaseAndRefusesAWrongPassword()
		{
			MethodInfo authenticate = typeof(SecurityDialog).GetMethod("Authenticate", BindingFlags.NonPublic | BindingFlags.Instance);
			using (var dialog = new SecurityDialog("dealer", "wrong-password") { AccountNo = 1001 })
			{
				Assert.Contains("password is incorrect", Assert.Throws<TargetInvocationException>(() => authenticate.Invoke(dialog, null)).InnerException.Message);
				Assert.Null(dialog.CurrentUserContext);
			}
			TestState.ClearAmbientTransaction();
			using (var dialog = new SecurityDialog("dealer", "dealer-password") { AccountNo = 1001 })
			{
				authenticate.Invoke(dialog, null);
				Assert.Contains("Initial Catalog=Dealership", dialog.ConnectionString);
				Assert.NotNull(dialog.CurrentUserContext);
				Assert.Equal(DialogResult.OK, dialog.DialogResult);
				// The account's key reads the seed's secrets, as the extension step's Autobase row reads its ID.
				var dealership = (DOContactBase)new BFCompany(dialog.CurrentUserContext).SelectDealershipsAdmin().Get(dialog.CurrentUserContext.OwnerCompanyId);
				Assert.Equal("DEALER1", Hashing.Decrypt(dealership.ContactExtDealership.TMUsername, dialog.EncryptionKey));
			}
		}

		// The connection dialog's OK with no option chosen and no account asks whether to change the settings,
		// and Yes keeps it open (the error escaped its closing, so the question never came).
		[Fact]
		public void ConnectionDialogOkWithoutAnAccountAsksToChangeTheSettings()
		{
			var shown = new System.Collections.Generic.List<string>();
			using (var dialog = new ConnectionStringDialog(new Welvorio.Utilities.BusinessUtilities.Session.ApplicationUserContext()) { DialogResult = DialogResult.OK })
			using (TestState.Answer(DialogResult.Yes, shown))
			{
				var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
				TestState.Invoke(dialog, "OnFormClosing", closing);
				Assert.True(closing.Cancel);
				Assert.Contains("Enter an account number", Assert.Single(shown));
			}
		}

		// Yes to that question keeps the dialog open, so that the account can be entered.
		[Fact]
		public void ConnectionDialogStaysOpenWhenTheSettingsAreToBeChanged()
		{
			bool stayed = false;
			using (var dialog = new ConnectionStringDialog(new Welvorio.Utilities.BusinessUtilities.Session.ApplicationUserContext()))
			using (TestState.Answer(DialogResult.Yes, new System.Collections.Generic.List<string>()))
			{
				dialog.Shown += (sender, e) => dialog.BeginInvoke((Action)(() =>
				{
					((Button)dialog.AcceptButton).PerformClick();
					dialog.BeginInvoke((Action)(() => { stayed = true; dialog.DialogResult = DialogResult.Cancel; }));
				}));
				dialog.ShowDialog();
				Assert.True(stayed);
			}
		}
	}
}
