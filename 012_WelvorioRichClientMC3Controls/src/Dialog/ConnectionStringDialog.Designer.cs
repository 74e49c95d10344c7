using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.AppConfig;
using Welvorio.Utilities.Common.Cryptography;
using Welvorio.Utilities.Common.Text;
using BFEnvironment = Welvorio.Package.Core.BusinessFacade.BFEnvironment;
using CFHashing = GarveRo.Core.Common.Cryptography.Hashing;

namespace Welvorio.RichClient.MC3Controls.Dialog {
	using Resources = Welvorio.RichClient.MC3Controls.Properties.Resources;
	public class ConnectionStringDialog:AppFormBase {

		#region [ Constructors ]

		public ConnectionStringDialog() {

			InitializeComponent2();

			accountNo.ShowCaption = true;
			accountNo.ShowDescription = true;
			username.ShowCaption = true;
			password.ShowCaption = true;
			connectionString.ShowCaption = true;
		}

		public ConnectionStringDialog(ApplicationUserContext userContext)
				: base(userContext, null) {
			InitializeComponent2();
			InitializeComponentApp();

			accountNo.ShowCaption = true;
			accountNo.ShowDescription = true;
			username.ShowCaption = true;
			password.ShowCaption = true;
			connectionString.ShowCaption = true;
		}

		#endregion

		#region [ Properties ]

		public int AccountNo {
			get {
				return (int)accountNo.Value;
			}
			set {
				accountNo.Value = value;
			}
		}

		public string Username {
			get {
				return username.Value;
			}
			set {
				username.Value = value;
			}
		}

		public string Password {
			get {
				return password.Value;
			}
			set {
				password.Value = value;
			}
		}

		public string EncryptionKey {
			get {
				return _EncryptionKey;
			}
			set {
				_EncryptionKey = value;
			}
		}

		public string ConnectionString {
			get {
				return _ConnectionString;
			}
			set {
				_ConnectionString = value;
			}
		}

		public Guid ClientId {
			get {
				return _ClientId;
			}
			set{
				_ClientId = value;
			}
		}

		#endregion

		#region [ Methods ]

		protected override void Dispose(bool disposing) {

			if (disposing) {

				if (components != null) {

					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent2() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ConnectionStringDialog));
			panelRoot = new Panel();
			connectionString = new AppTextBox();
			demoCarsExpress = new AppCheckBox();
			demoMotorcycle = new AppCheckBox();
			panelSelectConnection = new AppLabel();
			demoCars = new AppCheckBox();
			panelHelp = new AppLabel();
			tabControl = new TabControl();
			tabPageAccount = new TabPage();
			panelData = new Panel();
			linkResetLogin = new Label();
			password = new AppTextBox();
			username = new AppTextBox();
			accountNo = new AppDecimalBox();
			panelEnterAccountInfo = new AppLabel();
			tabPageConnection = new TabPage();
			tabPageSelect = new TabPage();
			panel1 = new Panel();
			panelSelectOption = new Panel();
			panelLinks = new Panel();
			btnCancel = new AppButton();
			btnOk = new AppButton();
			appHelpLabel1 = new AppLabel();
			panel2 = new Panel();
			panelControl = new Panel();
			panelRoot.SuspendLayout();
			tabControl.SuspendLayout();
			tabPageAccount.SuspendLayout();
			panelData.SuspendLayout();
			tabPageConnection.SuspendLayout();
			tabPageSelect.SuspendLayout();
			panel1.SuspendLayout();
			panelLinks.SuspendLayout();
			panelSelectOption.SuspendLayout();
			panel2.SuspendLayout();
			panelControl.SuspendLayout();
			SuspendLayout();
			// 
			// panelRoot
			// 
			panelRoot.Controls.Add(connectionString);
			panelRoot.Dock = DockStyle.Fill;
			panelRoot.Location = new Point(3, 3);
			panelRoot.Name = "panelRoot";
			panelRoot.Size = new Size(544, 211);
			panelRoot.TabIndex = 0;
			// 
			// connectionString
			// 
			connectionString.Caption = "ConnectionString";
			connectionString.CaptionWidth = 144;
			connectionString.Location = new Point(14, 13);
			connectionString.Multiline = true;
			connectionString.Name = "connectionString";
			connectionString.ShowCaption = false;
			connectionString.Size = new Size(507, 79);
			connectionString.TabIndex = 4;
			connectionString.TextBoxHeight = 69;
			// 
			// demoCarsExpress
			// 
			demoCarsExpress.Caption = "Demo Cars Express";
			demoCarsExpress.Location = new Point(136, 3);
			demoCarsExpress.Name = "demoCarsExpress";
			demoCarsExpress.Size = new Size(117, 22);
			demoCarsExpress.TabIndex = 1;
			demoCarsExpress.ValueChanged += demoCarsExpress_ValueChanged;
			// 
			// demoMotorcycle
			// 
			demoMotorcycle.Caption = "Demo Motorcycle";
			demoMotorcycle.Location = new Point(260, 3);
			demoMotorcycle.Name = "demoMotorcycle";
			demoMotorcycle.Size = new Size(106, 22);
			demoMotorcycle.TabIndex = 2;
			demoMotorcycle.ValueChanged += demoMotorcycle_ValueChanged;
			// 
			// panelSelectConnection
			// 
			panelSelectConnection.Caption = "Select Default Connection";
			panelSelectConnection.Location = new Point(14, 13);
			panelSelectConnection.Name = "panelSelectConnection";
			panelSelectConnection.Size = new Size(137, 25);
			panelSelectConnection.TabIndex = 0;
			panelSelectConnection.TabStop = false;
			// 
			// demoCars
			// 
			demoCars.Caption = "Demo Cars";
			demoCars.Location = new Point(4, 3);
			demoCars.Name = "demoCars";
			demoCars.Size = new Size(124, 22);
			demoCars.TabIndex = 0;
			demoCars.ValueChanged += demoCars_ValueChanged;
			// 
			// panelHelp
			// 
			panelHelp.Caption = resources.GetString("panelHelp.Caption");
			panelHelp.Dock = DockStyle.Top;
			panelHelp.Location = new Point(8, 8);
			panelHelp.Name = "panelHelp";
			panelHelp.Size = new Size(503, 78);
			panelHelp.TabIndex = 0;
			panelHelp.TabStop = false;
			// 
			// tabControl
			// 
			tabControl.Controls.Add(tabPageAccount);
			tabControl.Controls.Add(tabPageConnection);
			tabControl.Controls.Add(tabPageSelect);
			tabControl.Dock = DockStyle.Fill;
			tabControl.Location = new Point(0, 0);
			tabControl.Name = "tabControl";
			tabControl.SelectedIndex = 0;
			tabControl.Size = new Size(558, 245);
			tabControl.TabIndex = 0;
			tabControl.SelectedIndexChanged += tabControl_SelectedIndexChanged;
			// 
			// tabPageAccount
			// 
			tabPageAccount.Controls.Add(panelData);
			tabPageAccount.Location = new Point(4, 24);
			tabPageAccount.Name = "tabPageAccount";
			tabPageAccount.Padding = new Padding(3);
			tabPageAccount.Size = new Size(550, 217);
			tabPageAccount.TabIndex = 1;
			tabPageAccount.Text = "Dealer Login";
			tabPageAccount.UseVisualStyleBackColor = true;
			// 
			// panelData
			// 
			panelData.Controls.Add(linkResetLogin);
			panelData.Controls.Add(password);
			panelData.Controls.Add(username);
			panelData.Controls.Add(accountNo);
			panelData.Controls.Add(panelEnterAccountInfo);
			panelData.Dock = DockStyle.Fill;
			panelData.Location = new Point(3, 3);
			panelData.Name = "panelData";
			panelData.Size = new Size(544, 211);
			panelData.TabIndex = 0;
			// 
			// linkResetLogin
			// 
			linkResetLogin.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			linkResetLogin.BackColor = Color.Transparent;
			linkResetLogin.Cursor = Cursors.Hand;
			linkResetLogin.Font = new Font("Arial", 9F, FontStyle.Underline);
			linkResetLogin.ForeColor = Color.Blue;
			linkResetLogin.Location = new Point(131, 159);
			linkResetLogin.Name = "linkResetLogin";
			linkResetLogin.Size = new Size(174, 15);
			linkResetLogin.TabIndex = 12;
			linkResetLogin.Text = "Reset Login";
			linkResetLogin.Click += new EventHandler(linkResetLogin_Click);
			// 
			// password
			// 
			password.Caption = "Password";
			password.CaptionWidth = 120;
			password.Location = new Point(14, 130);
			password.Name = "password";
			password.PasswordChar = '*';
			password.ShowCaption = false;
			password.Size = new System.Drawing.Size(507, 26);
			password.TabIndex = 3;
			password.TextBoxHeight = 26;
			// 
			// username
			// 
			username.Caption = "Username";
			username.CaptionWidth = 120;
			username.Location = new Point(14, 98);
			username.Name = "username";
			username.ShowCaption = false;
			username.Size = new System.Drawing.Size(507, 26);
			username.TabIndex = 2;
			username.TextBoxHeight = 26;
			// 
			// accountNo
			// 
			accountNo.BlankValue = 0;
			accountNo.Caption = "Dealer No";
			accountNo.CaptionWidth = 120;
			accountNo.Description = "Account Number";
			accountNo.Location = new Point(14, 45);
			accountNo.MaxLength = 4;
			accountNo.Name = "accountNo";
			accountNo.Precision = 0;
			accountNo.ShowCaption = false;
			accountNo.Size = new Size(507, 47);
			accountNo.TabIndex = 1;
			accountNo.TextBoxHeight = 26;
			// 
			// panelEnterAccountInfo
			// 
			panelEnterAccountInfo.Caption = "Enter Dealerzone.com account information";
			panelEnterAccountInfo.Location = new Point(14, 13);
			panelEnterAccountInfo.Name = "panelEnterAccountInfo";
			panelEnterAccountInfo.Size = new Size(507, 25);
			panelEnterAccountInfo.TabIndex = 0;
			panelEnterAccountInfo.TabStop = false;
			// 
			// tabPageConnection
			// 
			tabPageConnection.Controls.Add(panelRoot);
			tabPageConnection.Location = new Point(4, 24);
			tabPageConnection.Name = "tabPageConnection";
			tabPageConnection.Padding = new Padding(3);
			tabPageConnection.Size = new Size(550, 217);
			tabPageConnection.TabIndex = 0;
			tabPageConnection.Text = "Custom Connection";
			tabPageConnection.UseVisualStyleBackColor = true;
			// 
			// tabPageSelect
			// 
			tabPageSelect.Controls.Add(panel1);
			tabPageSelect.Location = new Point(4, 24);
			tabPageSelect.Name = "tabPageSelect";
			tabPageSelect.Padding = new Padding(3);
			tabPageSelect.Size = new Size(550, 217);
			tabPageSelect.TabIndex = 2;
			tabPageSelect.Text = "Select Connection";
			tabPageSelect.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			panel1.Controls.Add(panelSelectConnection);
			panel1.Controls.Add(panelLinks);
			panel1.Controls.Add(panelSelectOption);
			panel1.Dock = DockStyle.Fill;
			panel1.Location = new Point(3, 3);
			panel1.Name = "panel1";
			panel1.Size = new Size(544, 211);
			panel1.TabIndex = 0;
			// 
			// panelSelectOption
			// 
			panelSelectOption.Controls.Add(demoCarsExpress);
			panelSelectOption.Controls.Add(demoMotorcycle);
			panelSelectOption.Controls.Add(demoCars);
			panelSelectOption.Location = new Point(158, 13);
			panelSelectOption.Name = "panelSelectOption";
			panelSelectOption.Size = new Size(375, 28);
			panelSelectOption.TabIndex = 1;
			// 
			// panelLinks
			// 
			panelLinks.Controls.Add(panelHelp);
			panelLinks.Location = new Point(14, 47);
			panelLinks.Name = "panelLinks";
			panelLinks.Padding = new Padding(8, 8, 8, 8);
			panelLinks.Size = new Size(519, 125);
			panelLinks.TabIndex = 1;
			// 
			// btnCancel
			// 
			btnCancel.Caption = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(462, 3);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(96, 26);
			btnCancel.TabIndex = 2;
			// 
			// btnOk
			// 
			btnOk.Caption = "OK";
			btnOk.DialogResult = DialogResult.OK;
			btnOk.Location = new Point(359, 3);
			btnOk.Name = "btnOk";
			btnOk.Size = new Size(96, 26);
			btnOk.TabIndex = 1;
			// 
			// appHelpLabel1
			// 
			appHelpLabel1.Caption = "To learn more about changing password functionality:";
			appHelpLabel1.HelpTopic = "AppSettings_ConnectionStringDialog";
			appHelpLabel1.Image = AppImage.Help;
			appHelpLabel1.Location = new Point(5, 3);
			appHelpLabel1.Name = "appHelpLabel1";
			appHelpLabel1.Size = new Size(348, 19);
			appHelpLabel1.TabIndex = 0;
			// 
			// panel2
			// 
			panel2.Controls.Add(tabControl);
			panel2.Dock = DockStyle.Fill;
			panel2.Location = new Point(3, 3);
			panel2.Name = "panel2";
			panel2.Size = new Size(558, 245);
			panel2.TabIndex = 0;
			// 
			// panelControl
			// 
			panelControl.Controls.Add(btnOk);
			panelControl.Controls.Add(appHelpLabel1);
			panelControl.Controls.Add(btnCancel);
			panelControl.Dock = DockStyle.Bottom;
			panelControl.Location = new Point(3, 248);
			panelControl.Name = "panelControl";
			panelControl.Size = new Size(558, 30);
			panelControl.TabIndex = 0;
			// 
			// ConnectionStringDialog
			// 
			AcceptButton = btnOk;
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			CancelButton = btnCancel;
			ClientSize = new Size(564, 281);
			Controls.Add(panel2);
			Controls.Add(panelControl);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "ConnectionStringDialog";
			Padding = new Padding(3);
			RightToLeft = RightToLeft.No;
			StartPosition = FormStartPosition.CenterScreen;
			Text = resources.GetString("$this.Text");
			panelRoot.ResumeLayout(false);
			tabControl.ResumeLayout(false);
			tabPageAccount.ResumeLayout(false);
			panelData.ResumeLayout(false);
			tabPageConnection.ResumeLayout(false);
			tabPageSelect.ResumeLayout(false);
			panel1.ResumeLayout(false);
			panelLinks.ResumeLayout(false);
			panelSelectOption.ResumeLayout(false);
			panel2.ResumeLayout(false);
			panelControl.ResumeLayout(false);
			ResumeLayout(false);
		}

		protected override void BindFormData(DOBase dataObject) {
			//Intentionally left empty
		}

		protected override void OnFormClosing(System.Windows.Forms.FormClosingEventArgs e) {

			if (DialogResult == System.Windows.Forms.DialogResult.OK) {

				int accountNo = 0;
				string encryptionKey = string.Empty;
				string connectionString = string.Empty;

				try {

					Cursor.Current = Cursors.WaitCursor;

					if (demoCars.Value) {

						ClientAppSettings.SetAccountNoDemoCars();
						accountNo = ClientAppSettings.GetAccountNo();
					} else if (demoCarsExpress.Value) {

						ClientAppSettings.SetAccountNoDemoCarsExpress();
						accountNo = ClientAppSettings.GetAccountNo();
					} else if (demoMotorcycle.Value) {

						ClientAppSettings.SetAccountNoDemoMotorcycle();
						accountNo = ClientAppSettings.GetAccountNo();
					} else if (this.connectionString.Value.Trim().Length > 0) {

						string[] args = this.connectionString.Value.Split(new[] { Symbols.TabCharacter }, StringSplitOptions.RemoveEmptyEntries);

						if (args.Length == 1) {

							encryptionKey = ArgsHelper.K;
							connectionString = args[0];
						} else if (args.Length == 2) {

							connectionString = args[0];
							encryptionKey = args[1];
							Hashing.TryDecrypt(encryptionKey, out encryptionKey, ArgsHelper.K);
						}

						if (!string.IsNullOrEmpty(connectionString)) {

							try {

								string decryptedConnectionString = string.Empty;

								if (Hashing.TryDecrypt(connectionString, out decryptedConnectionString, encryptionKey)) {

									connectionString = decryptedConnectionString;
								}

								this.AccountNo = 0;

								ClientAppSettings.SetAccountNo(0);
							} catch {

							}
						}
					} else {

						if (this.accountNo.Value > 0 && (username.Value.Trim().Length > 0) && (password.Value.Trim().Length > 0)) {

							ApplicationUserContext userContext = new ApplicationUserContext(string.Empty, string.Empty, GarveRo.Core.Common.Session.UserInterface.SmartClient);

							BFDealerzone bfDealerzone = GetBFDealerzone(userContext);

							HelloWorldUnderProxyTest(bfDealerzone);

							var passwordUserNameKey = CFHashing.ComputeHash(password.Value);
							bfDealerzone.GetAccountData((int)this.accountNo.Value, this.username.Value, passwordUserNameKey, out encryptionKey, out connectionString);

							ClientAppSettings.SetAccountNo((int)this.accountNo.Value);
						} else {

							throw new Exception(Resources.ConnectionStringDialogException1);
						}
					}
				} catch (Exception ex) {

					if (MessageBox.Show(string.Format(Resources.ConnectionStringDialogMessage3, ex.Message), Resources.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes) {

						e.Cancel = true;
					}
				} finally {

					Cursor.Current = Cursors.Default;
				}

				try {

					if (accountNo > 0) {

						this.AccountNo = accountNo;
					}

					if (!(string.IsNullOrEmpty(encryptionKey) || string.IsNullOrEmpty(connectionString))) {

						ApplicationUserContext userContext = new ApplicationUserContext(encryptionKey, connectionString, GarveRo.Core.Common.Session.UserInterface.SmartClient);

						BFEnvironment bfEnvironment = new BFEnvironment (userContext);

						bfEnvironment.SelectConfigVersion(false);

						EncryptionKey = encryptionKey;
						ConnectionString = connectionString;
					}
				} catch (Exception ex) {

					if (MessageBox.Show(string.Format(Resources.ConnectionStringDialogMessage3, ex.Message), Resources.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes) {

						e.Cancel = true;
					}
				}
			}
		}

		private void HelloWorldUnderProxyTest(BFDealerzone bfDealerzone) {

			try {

				bfDealerzone.HelloWorld();
			} catch (Exception ex) {

				bool rethrow = true;

				if (ex.InnerException is WebException) {

					WebException webException = (WebException)ex.InnerException;

					if (webException.Status == WebExceptionStatus.ProtocolError && ((HttpWebResponse)webException.Response).StatusCode == HttpStatusCode.ProxyAuthenticationRequired && new ProxyAuthDialog(CurrentUserContext).ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {

						rethrow = false;
					}
				}

				if (rethrow) {

					throw;
				}
			}
		}

		private void SetCheck(AppCheckBox change) {

			if (!IsBinding) {

				try {

					IsBinding = true;

					if (change != demoCars) {

						demoCars.Value = false;
					}

					if (change != demoCarsExpress) {

						demoCarsExpress.Value = false;
					}

					if (change != demoMotorcycle) {

						demoMotorcycle.Value = false;
					}
				} finally {

					IsBinding = false;
				}
			}
		}

		private void demoCars_ValueChanged(object sender, EventArgs e) {

			SetCheck(demoCars);
		}

		private void demoCarsExpress_ValueChanged(object sender, EventArgs e) {

			SetCheck(demoCarsExpress);
		}

		private void demoMotorcycle_ValueChanged(object sender, EventArgs e) {

			SetCheck(demoMotorcycle);
		}

		private void tabControl_SelectedIndexChanged(object sender, EventArgs e) {

			SetCheck(null);
		}

		private void linkResetLogin_Click(object sender, EventArgs e) {

			if (accountNo.Value != decimal.Zero && !string.IsNullOrWhiteSpace(username.Value)) {

				if (ShowMessage(Resources.ApplicationName, String.Format(Resources.ConnectionStringDialogMessage2, username.Value, AccountNo, Environment.NewLine, Environment.NewLine), MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes) {

					try {

						System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

						ApplicationUserContext userContext = new ApplicationUserContext(string.Empty, string.Empty, GarveRo.Core.Common.Session.UserInterface.SmartClient);

						BFElbelioAPI bfElbelioAPI = GetBFElbelioAPI(userContext);

						bfElbelioAPI.ResetPasswordRequest((int)accountNo.Value, username.Value);
					} finally {

						System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					}

					ShowMessage(Resources.Information, Resources.ConnectionStringDialogMessage1, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				}
			} else {

				ShowMessage(Resources.ConnectionStringDialogMessage4, Resources.ConnectionStringDialogMessage5,  MessageBoxButtons.OK,  System.Windows.Forms.MessageBoxIcon.Warning);
			}
		}

		#endregion

		#region [ Components ]

		private string _EncryptionKey;
		private string _ConnectionString;
		private Guid _ClientId;
		private Panel panelRoot;
		private AppTextBox connectionString;
		private AppCheckBox demoCarsExpress;
		private AppCheckBox demoMotorcycle;
		private AppLabel panelSelectConnection;
		private AppCheckBox demoCars;
		private AppLabel panelHelp;
		private TabControl tabControl;
		private TabPage tabPageConnection;
		private TabPage tabPageAccount;
		private Panel panelData;
		private Label linkResetLogin;
		private AppTextBox password;
		private AppTextBox username;
		private AppDecimalBox accountNo;
		private AppLabel panelEnterAccountInfo;
		private TabPage tabPageSelect;
		private Panel panel1;
		private Panel panelSelectOption;
		private Panel panelLinks;
		private AppButton btnCancel;
		private AppButton btnOk;
		private AppLabel appHelpLabel1;
		private Panel panel2;
		private Panel panelControl;

		private Container components;

		#endregion
	}
}
