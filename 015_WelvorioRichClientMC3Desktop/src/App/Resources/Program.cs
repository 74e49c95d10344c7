/*
 * Starts the desktop client by hooking global error handlers, working out an encryption key and
 * connection string, signing the user in and then running the Home form. The key and connection
 * string come from the command-line arguments when both are present; otherwise an account number
 * (from arguments, stored settings or a connection dialog) and credentials are used to fetch them.
 * The signed-in context is kept in a static field that HandleException also reads, so
 * authorization errors after sign-in can open an API authorization dialog. Each path that fails to
 * reach Home ends in Application.Exit.
 */
using System;
using System.Threading;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Desktop;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.AppConfig;
using GarveRo.Core.Common.Cryptography;
using Welvorio.Utilities.Common.Text;
using GarveRo.Core.Common.Exceptions;
using System.Security.Principal;
using System.Diagnostics;
using System.Net;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using System.Security.Authentication;
using Resources;

namespace App.Resources {
	static class Bootstrapper {
		private static ApplicationUserContext userContext;

		[STAThread]
		[HandleProcessCorruptedStateExceptions]
		static void Main(string[] args) {
			try {
				Application.ThreadException += ApplicationThreadException;
				System.Windows.Threading.Dispatcher.CurrentDispatcher.UnhandledException += Dispatcher_UnhandledException;
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				Application.DoEvents();

				// The |= adds TLS 1.1 and 1.2 to whatever protocols are already enabled rather
				// than replacing them.
				ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
				ArgsHelper.ParseDebuggerMode(args);
				var encryptionKey = String.Empty;
				var connectionString = String.Empty;
				ArgsHelper.ParseConnectionCode(args, out encryptionKey, out connectionString);
				// A connection string passed without a key is paired with ArgsHelper.K.
				if (!String.IsNullOrEmpty(connectionString) && String.IsNullOrEmpty(encryptionKey)) {
					encryptionKey = ArgsHelper.K;
				}
				// A connection string from the arguments is dropped unless the internal address
				// check passes, which sends start-up down the account-number path below.
				if (!String.IsNullOrWhiteSpace(connectionString) && !(new BFCompany(new ApplicationUserContext())).IsInternalIPAddress()) {
					connectionString = String.Empty;
				}

				var accountNo = 0;
				var username = String.Empty;
				var password = String.Empty;
				var clientId = Guid.Empty;
				var adTenantId = Guid.Empty;
				ArgsHelper.ParseCredentials(args, out accountNo, out username, out password, out clientId, out adTenantId);

				// This block runs only when either the connection string or the key is still
				// missing.
				if (String.IsNullOrWhiteSpace(connectionString) || String.IsNullOrWhiteSpace(encryptionKey)) {
					if (accountNo == 0) {
						accountNo = ClientAppSettings.GetAccountNo();
					}
					if (accountNo == 0) {
						ConnectionStringDialog dialog = new ConnectionStringDialog(userContext);
						dialog.ShowDialog();

						accountNo = dialog.AccountNo;
						username = dialog.Username;
						password = dialog.Password;
						encryptionKey = dialog.EncryptionKey;
						connectionString = dialog.ConnectionString;
					}
					else {
						// With an account number and both credentials, the key and connection
						// string are fetched using the hashed password. SelectConfigVersion then
						// runs against a context built from them, so a bad result fails here and
						// lands in the catch.
						if (!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password)) {
							try {
								BFDealerzone bfDealerzone = new BFDealerzone(new ApplicationUserContext());
								bfDealerzone.GetAccountData(accountNo, username, Hashing.ComputeHash(password), out encryptionKey, out connectionString);

								BFEnvironment dc = new BFEnvironment(new ApplicationUserContext(encryptionKey, connectionString));
								dc.SelectConfigVersion();
							}
							catch (Exception e) {
								// Answering No leaves the key and connection string as they were,
								// so the check below decides whether start-up goes on.
								if (MessageBox.Show(String.Format(StringTable.ConnectionStringManagerFailToAccessServer, e.Message), StringTable.ExceptionTitleConnection, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
									ConnectionStringDialog dialog = new ConnectionStringDialog(userContext);
									dialog.ShowDialog();

									accountNo = dialog.AccountNo;
									username = dialog.Username;
									password = dialog.Password;
									encryptionKey = dialog.EncryptionKey;
									connectionString = dialog.ConnectionString;
								}
							}
						}
					}
					// The stored account number is tried again in case the connection dialog left
					// it at zero.
					if (accountNo == 0) {
						accountNo = ClientAppSettings.GetAccountNo();
					}
				}
				// Sign-in goes ahead on a positive account number alone, or on a zero account
				// number when both the key and the connection string are present.
				if (accountNo > 0 || !(String.IsNullOrEmpty(connectionString) || String.IsNullOrEmpty(encryptionKey))) {
					SecurityDialog securityDialog = new SecurityDialog(username, password);
					securityDialog.AccountNo = accountNo;
					securityDialog.EncryptionKey = encryptionKey;
					securityDialog.ConnectionString = connectionString;
					securityDialog.ClientId = clientId;
					securityDialog.AdTenantId = adTenantId;

					// If the silent attempt returns OK, the short-circuit means the visible dialog
					// is never shown.
					if (securityDialog.SilentDialog() == DialogResult.OK || securityDialog.ShowDialog() == DialogResult.OK) {
						accountNo = securityDialog.AccountNo;
						encryptionKey = securityDialog.EncryptionKey;
						connectionString = securityDialog.ConnectionString;
						// This local context, not the static field, feeds the cache rebuild below.
						ApplicationUserContext userContext = AppFormBase.ValidateDatabase(encryptionKey, connectionString);

						// Splash and cache errors are swallowed, so start-up goes on without a
						// rebuilt cache.
						try {
							SplashDialog.OpenSplash();
							var progressEventHandler = SplashDialog.GetProgressEventHandler();

							BFEnvironment bf = new BFEnvironment(userContext);
							bf.RebuildInitialCache(progressEventHandler);
						}
						catch {

						}

						// The static field is set here, after sign-in, which is what lets
						// HandleException offer the API authorization dialog from now on.
						Bootstrapper.userContext = securityDialog.DialogUserContext;

						var contactBusiness = new BFCompany(Bootstrapper.userContext);
						Bootstrapper.userContext.OwnerContact = contactBusiness.SelectContact(Bootstrapper.userContext.OwnerId);
						Bootstrapper.userContext.OwnerCompany = contactBusiness.SelectCompany(Bootstrapper.userContext.OwnerCompanyId);

						if (securityDialog.DialogUserContext.OwnerContact.SecurityFlagsMustResetPassword) {
							// The splash goes before the change is asked for, as Home_Load closes it
							// before Home shows.
							SplashDialog.CloseSplash();
							MessageBox.Show(StringTable.LoginBlockedPasswordChangeMessage, StringTable.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
							// The copy is taken before the password dialog edits the contact, so
							// SaveContactBase receives both the earlier and the changed state.
							var contactClone = (DOContact)securityDialog.DialogUserContext.OwnerContact.Copy();

							var passwordDialog = new ChangePasswordDialog(securityDialog.DialogUserContext, securityDialog.DialogUserContext.OwnerContact);
							// Cancelling the forced change ends the application without opening
							// Home.
							if (passwordDialog.ShowDialog() != DialogResult.OK) {
								MessageBox.Show(StringTable.LoginUnableToChangePasswordMessage, StringTable.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
								Application.Exit();

								return;
							}
							securityDialog.DialogUserContext.OwnerContact.SecurityFlagsMustResetPassword = false;
							contactBusiness.SaveContactBase(contactClone, securityDialog.DialogUserContext.OwnerContact);
							MessageBox.Show(StringTable.LoginPasswordChangedMessage, StringTable.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
						}

						Application.Run(new Home(Bootstrapper.userContext));
					}
					else {
						Application.Exit();
					}
				}
				else {
					Application.Exit();
				}

			}
			catch (System.Exception e) {
				// Any exception escaping start-up or Home is shown and then closes the
				// application.
				HandleException(e);
				Application.Exit();
			}

		}

		static void Dispatcher_UnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e) {
			HandleException(e.Exception);
			// Marking it handled keeps the dispatcher running after the message is shown.
			e.Handled = true;
		}

		static void ApplicationThreadException(object sender, ThreadExceptionEventArgs e) {
			HandleException(e.Exception);
		}

		static void HandleException(System.Exception e)
		{
			ProductUpdateException productUpdateException = e as ProductUpdateException;
			// The dialog title is built from the exception's type name with a regex replacement
			// taken from the string table.
			string title = Regex.Replace(e.GetType().Name, StringTable.ExceptionNameRegexPattern, StringTable.ExceptionNameRegexReplacement).Trim();

			// An update exception offers to open a page whose address is built from the
			// application and database versions plus the user's domain, machine and user names.
			// The application closes whichever answer is given.
			if (productUpdateException != null) {
				if (MessageBox.Show(StringTable.UpdatePublishedMessage, e.Message, MessageBoxButtons.YesNo, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
					Process.Start(String.Format(StringTable.UpdatePublishedIssueUrlFormat, productUpdateException.ApplicationVersion.ToString(), productUpdateException.DatabaseVersion.ToString(), System.Environment.UserDomainName, System.Environment.MachineName, System.Environment.UserName));
				}
				Application.Exit();
			}
			else if (e is AuthenticationException || e is UnauthorizedAccessException) {
				// Before sign-in the static context is still null, so only the warning shows.
				MessageBox.Show(StringTable.NoLogCredentials, StringTable.TitleAuthorizations, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				if (Bootstrapper.userContext != null) {
					DOContact wsUser = new BFCompany(Bootstrapper.userContext).SelectContact(Bootstrapper.userContext.OwnerId);
					APIAuthDialog apiauthDialog = new APIAuthDialog(Bootstrapper.userContext, wsUser);
					apiauthDialog.ShowDialog();
				}

			}
			else if (e is NullReferenceException) {
				// Null-reference and access-violation errors show the full ToString, including the
				// stack trace, not just the message.
				MessageBox.Show(e.ToString(), title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			else if (e is AccessViolationException) {
				MessageBox.Show(e.ToString(), title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			else if (e is ValidationException) {
				ValidationException validationException = e as ValidationException;

				// An empty ExceptionTitle falls back to the generic validation title.
				MessageBox.Show(e.Message, validationException.ExceptionTitle != string.Empty ? validationException.ExceptionTitle : StringTable.ValidationExceptionTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else {
				// Any other exception shows only its message.
				MessageBox.Show(e.Message, title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

	}
}
