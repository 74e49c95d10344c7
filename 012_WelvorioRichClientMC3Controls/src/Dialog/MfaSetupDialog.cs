/*
 * Walks a user through enrolling an authenticator app: the dialog shows a QR code, or on request
 * an account name and key to type by hand, and collects a six-digit code. The setup data either
 * comes in through the three-string constructor or is fetched in BindFormData from the API
 * facade's SetupMfa, which may first require an identity check through MfaDialog. On OK,
 * OnFormClosing checks the code's length. When the dialog fetched the data itself, it also
 * verifies the code with VerifyMfa and can keep the dialog open for another attempt. The
 * hasSetupData flag set at construction decides which path both methods take.
 */
using System;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
	public class MfaSetupDialog : Welvorio.RichClient.MC3Controls.View.Base.AppFormBase
	{
		private Welvorio.RichClient.MC3Controls.View.Base.AppButton okButton;

		private Welvorio.RichClient.MC3Controls.View.Base.AppButton cancelButton;

		private System.Windows.Forms.Panel mainPanel;

		private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox mfaCodeTextBox;

		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel step1Label;

		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel step1HeaderLabel;

		private System.Windows.Forms.Label toggleManualEntryLabel;

		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel step2HeaderLabel;

		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel step2Label;

		private System.Windows.Forms.Label downloadAppLabel;

		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel step3HeaderLabel;

		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel step3Label;

		private System.Windows.Forms.PictureBox qrCodePictureBox;

		private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox manualEntryKeyTextBox;

		private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox accountNameTextBox;

		private Welvorio.RichClient.MC3Controls.View.Base.AppButton copyAccountNameButton;

		private Welvorio.RichClient.MC3Controls.View.Base.AppButton copyManualEntryKeyButton;

		private System.ComponentModel.Container components;

		private string returnValueCode;

		private string manualEntryKey;

		private string qrCodeSetupImageUrl;

		private string accountName;

		/// <summary>
		/// True only after the three-string constructor; it makes BindFormData skip the server
		/// calls and OnFormClosing skip verification.
		/// </summary>
		private bool hasSetupData;

		/// <summary>
		/// Filled from GetDeviceIdForDesktop in BindFormData and again in OnFormClosing, then
		/// passed to SetupMfa, MfaDialog and VerifyMfa.
		/// </summary>
		private string deviceId;

		public Welvorio.Utilities.BusinessUtilities.Session.ApplicationUserContext DialogUserContext
		{
			get
			{
				return CurrentUserContext;
			}
		}

		public MfaSetupDialog()
		{
			InitializeComponent();
		}

		protected override string GetFormCaption(GarveRo.Core.DataObjects.DOBase dataObject)
		{
			return baa.bij.FW();
		}

		/// <summary>
		/// Leaves hasSetupData false, so BindFormData casts CurrentDataObject to DOContactBase and
		/// requests the setup data itself.
		/// </summary>
		public MfaSetupDialog(Welvorio.Utilities.BusinessUtilities.Session.ApplicationUserContext userContext, Welvorio.Package.Core.DataObjects.DOContactBase contact)
			: base(userContext, contact)
		{
			InitializeComponent();
			InitializeComponentApp();
		}

		/// <summary>
		/// Marks the setup data as supplied, so BindFormData shows these values as given and
		/// OnFormClosing returns the typed code without verifying it.
		/// </summary>
		public MfaSetupDialog(string manualEntryKey, string qrCodeSetupImageUrl, string accountName)
		{
			this.manualEntryKey = manualEntryKey;
			this.qrCodeSetupImageUrl = qrCodeSetupImageUrl;
			this.accountName = accountName;
			hasSetupData = true;
			InitializeComponent();
			InitializeComponentApp();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			okButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			cancelButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			mainPanel = new System.Windows.Forms.Panel();
			copyManualEntryKeyButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			copyAccountNameButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			accountNameTextBox = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
			manualEntryKeyTextBox = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
			qrCodePictureBox = new System.Windows.Forms.PictureBox();
			step3HeaderLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			step3Label = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			toggleManualEntryLabel = new System.Windows.Forms.Label();
			step2HeaderLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			step2Label = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			downloadAppLabel = new System.Windows.Forms.Label();
			step1HeaderLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			step1Label = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			mfaCodeTextBox = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
			mainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)qrCodePictureBox).BeginInit();
			SuspendLayout();
			okButton.Caption = baa.bij.eP();
			okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			okButton.Location = new System.Drawing.Point(221, 373);
			okButton.Name = baa.bij.ep();
			okButton.Size = new System.Drawing.Size(96, 26);
			okButton.TabIndex = 1;
			cancelButton.Caption = baa.bij.Eq();
			cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			cancelButton.Location = new System.Drawing.Point(324, 373);
			cancelButton.Name = baa.bij.ER();
			cancelButton.Size = new System.Drawing.Size(96, 26);
			cancelButton.TabIndex = 2;
			mainPanel.BackColor = System.Drawing.Color.Transparent;
			mainPanel.Controls.Add(copyManualEntryKeyButton);
			mainPanel.Controls.Add(copyAccountNameButton);
			mainPanel.Controls.Add(accountNameTextBox);
			mainPanel.Controls.Add(manualEntryKeyTextBox);
			mainPanel.Controls.Add(qrCodePictureBox);
			mainPanel.Controls.Add(step3HeaderLabel);
			mainPanel.Controls.Add(step3Label);
			mainPanel.Controls.Add(toggleManualEntryLabel);
			mainPanel.Controls.Add(step2HeaderLabel);
			mainPanel.Controls.Add(step2Label);
			mainPanel.Controls.Add(downloadAppLabel);
			mainPanel.Controls.Add(step1HeaderLabel);
			mainPanel.Controls.Add(step1Label);
			mainPanel.Controls.Add(mfaCodeTextBox);
			mainPanel.Controls.Add(cancelButton);
			mainPanel.Controls.Add(okButton);
			mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			mainPanel.Location = new System.Drawing.Point(0, 0);
			mainPanel.Name = baa.bij.eL();
			mainPanel.Size = new System.Drawing.Size(434, 411);
			mainPanel.TabIndex = 0;
			copyManualEntryKeyButton.BackColor = System.Drawing.Color.White;
			copyManualEntryKeyButton.Location = new System.Drawing.Point(394, 122);
			copyManualEntryKeyButton.Name = baa.bij.Fw();
			copyManualEntryKeyButton.Size = new System.Drawing.Size(26, 26);
			copyManualEntryKeyButton.TabIndex = 31;
			copyManualEntryKeyButton.Click += new System.EventHandler(CopyManualEntryKeyButton_Click);
			copyAccountNameButton.BackColor = System.Drawing.Color.White;
			copyAccountNameButton.Location = new System.Drawing.Point(394, 90);
			copyAccountNameButton.Name = baa.bij.FX();
			copyAccountNameButton.Size = new System.Drawing.Size(26, 26);
			copyAccountNameButton.TabIndex = 30;
			copyAccountNameButton.Click += new System.EventHandler(CopyAccountNameButton_Click);
			accountNameTextBox.Caption = baa.bij.Fx();
			accountNameTextBox.CaptionWidth = 120;
			accountNameTextBox.Location = new System.Drawing.Point(81, 92);
			accountNameTextBox.Name = baa.bij.FY();
			accountNameTextBox.Size = new System.Drawing.Size(307, 26);
			accountNameTextBox.TabIndex = 29;
			accountNameTextBox.TextBoxHeight = 23;
			manualEntryKeyTextBox.Caption = baa.bij.Fy();
			manualEntryKeyTextBox.CaptionWidth = 120;
			manualEntryKeyTextBox.Location = new System.Drawing.Point(81, 124);
			manualEntryKeyTextBox.Name = baa.bij.FZ();
			manualEntryKeyTextBox.Size = new System.Drawing.Size(307, 26);
			manualEntryKeyTextBox.TabIndex = 28;
			manualEntryKeyTextBox.TextBoxHeight = 23;
			qrCodePictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			qrCodePictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			qrCodePictureBox.Location = new System.Drawing.Point(134, 95);
			qrCodePictureBox.Name = baa.bij.Fz();
			qrCodePictureBox.Size = new System.Drawing.Size(170, 170);
			qrCodePictureBox.TabIndex = 27;
			qrCodePictureBox.TabStop = false;
			step3HeaderLabel.Caption = baa.bij.fA();
			step3HeaderLabel.Font = new System.Drawing.Font(baa.bij.db(), 9f, System.Drawing.FontStyle.Bold);
			step3HeaderLabel.ImageSize = new System.Drawing.Size(0, 0);
			step3HeaderLabel.Location = new System.Drawing.Point(23, 305);
			step3HeaderLabel.Name = baa.bij.fa();
			step3HeaderLabel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			step3HeaderLabel.Size = new System.Drawing.Size(52, 29);
			step3HeaderLabel.TabIndex = 26;
			step3HeaderLabel.TabStop = false;
			step3Label.Caption = baa.bij.fB();
			step3Label.ImageSize = new System.Drawing.Size(0, 0);
			step3Label.Location = new System.Drawing.Point(81, 305);
			step3Label.Name = baa.bij.ea();
			step3Label.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			step3Label.Size = new System.Drawing.Size(331, 29);
			step3Label.TabIndex = 25;
			step3Label.TabStop = false;
			toggleManualEntryLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			toggleManualEntryLabel.BackColor = System.Drawing.Color.Transparent;
			toggleManualEntryLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			toggleManualEntryLabel.Font = new System.Drawing.Font(baa.bij.db(), 9f, System.Drawing.FontStyle.Underline);
			toggleManualEntryLabel.ForeColor = System.Drawing.Color.Blue;
			toggleManualEntryLabel.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			toggleManualEntryLabel.Location = new System.Drawing.Point(12, 275);
			toggleManualEntryLabel.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
			toggleManualEntryLabel.Name = baa.bij.fb();
			toggleManualEntryLabel.Size = new System.Drawing.Size(408, 18);
			toggleManualEntryLabel.TabIndex = 20;
			toggleManualEntryLabel.Text = baa.bij.fC();
			toggleManualEntryLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			toggleManualEntryLabel.Click += new System.EventHandler(ToggleManualEntryLabel_Click);
			step2HeaderLabel.Caption = baa.bij.fc();
			step2HeaderLabel.Font = new System.Drawing.Font(baa.bij.db(), 9f, System.Drawing.FontStyle.Bold);
			step2HeaderLabel.ImageSize = new System.Drawing.Size(0, 0);
			step2HeaderLabel.Location = new System.Drawing.Point(23, 60);
			step2HeaderLabel.Name = baa.bij.eb();
			step2HeaderLabel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			step2HeaderLabel.Size = new System.Drawing.Size(52, 29);
			step2HeaderLabel.TabIndex = 19;
			step2HeaderLabel.TabStop = false;
			step2Label.Caption = baa.bij.fD();
			step2Label.ImageSize = new System.Drawing.Size(0, 0);
			step2Label.Location = new System.Drawing.Point(81, 60);
			step2Label.Name = baa.bij.fd();
			step2Label.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			step2Label.Size = new System.Drawing.Size(331, 29);
			step2Label.TabIndex = 18;
			step2Label.TabStop = false;
			downloadAppLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			downloadAppLabel.BackColor = System.Drawing.Color.Transparent;
			downloadAppLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			downloadAppLabel.Font = new System.Drawing.Font(baa.bij.db(), 9f, System.Drawing.FontStyle.Underline);
			downloadAppLabel.ForeColor = System.Drawing.Color.Blue;
			downloadAppLabel.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			downloadAppLabel.Location = new System.Drawing.Point(82, 36);
			downloadAppLabel.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
			downloadAppLabel.Name = baa.bij.fE();
			downloadAppLabel.Size = new System.Drawing.Size(201, 18);
			downloadAppLabel.TabIndex = 17;
			downloadAppLabel.Text = baa.bij.fe();
			downloadAppLabel.Click += new System.EventHandler(DownloadAppLabel_Click);
			step1HeaderLabel.Caption = baa.bij.fF();
			step1HeaderLabel.Font = new System.Drawing.Font(baa.bij.db(), 9f, System.Drawing.FontStyle.Bold);
			step1HeaderLabel.ImageSize = new System.Drawing.Size(0, 0);
			step1HeaderLabel.Location = new System.Drawing.Point(23, 12);
			step1HeaderLabel.Name = baa.bij.Fe();
			step1HeaderLabel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			step1HeaderLabel.Size = new System.Drawing.Size(52, 29);
			step1HeaderLabel.TabIndex = 15;
			step1HeaderLabel.TabStop = false;
			step1Label.Caption = baa.bij.ff();
			step1Label.ImageSize = new System.Drawing.Size(0, 0);
			step1Label.Location = new System.Drawing.Point(81, 12);
			step1Label.Name = baa.bij.FS();
			step1Label.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			step1Label.Size = new System.Drawing.Size(264, 29);
			step1Label.TabIndex = 14;
			step1Label.TabStop = false;
			mfaCodeTextBox.Caption = baa.bij.fG();
			mfaCodeTextBox.CaptionWidth = 120;
			mfaCodeTextBox.Location = new System.Drawing.Point(81, 336);
			mfaCodeTextBox.Name = baa.bij.Ff();
			mfaCodeTextBox.Size = new System.Drawing.Size(339, 26);
			mfaCodeTextBox.TabIndex = 6;
			mfaCodeTextBox.TextBoxHeight = 23;
			mfaCodeTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(MfaCodeTextBox_KeyUp);
			AcceptButton = okButton;
			AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
			BackColor = System.Drawing.Color.White;
			CancelButton = cancelButton;
			ClientSize = new System.Drawing.Size(434, 411);
			Controls.Add(mainPanel);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MaximumSize = new System.Drawing.Size(450, 450);
			MinimizeBox = false;
			MinimumSize = new System.Drawing.Size(450, 122);
			Name = baa.bij.fg();
			RightToLeft = System.Windows.Forms.RightToLeft.No;
			Text = baa.bij.fH();
			Shown += new System.EventHandler(MfaSetupDialog_Shown);
			mainPanel.ResumeLayout(performLayout: false);
			((System.ComponentModel.ISupportInitialize)qrCodePictureBox).EndInit();
			ResumeLayout(performLayout: false);
		}

		/// <summary>
		/// Reads the text box directly, so it holds the typed code on both paths, even where
		/// ReturnValueCode stays null.
		/// </summary>
		public string Mfa
		{
			get
			{
				return mfaCodeTextBox.Value;
			}
		}

		/// <summary>
		/// Set only in OnFormClosing on the supplied-data path.
		/// </summary>
		public string ReturnValueCode
		{
			get
			{
				return returnValueCode;
			}
			private set
			{
				returnValueCode = value;
			}
		}

		protected override void BindFormData(GarveRo.Core.DataObjects.DOBase dataObject)
		{
			copyAccountNameButton.SetImage(Welvorio.Utilities.Common.Resources.ClientImages.IconCopy);
			copyManualEntryKeyButton.SetImage(Welvorio.Utilities.Common.Resources.ClientImages.IconCopy);
			// The first SetupMfa call passes an empty code and MfaType.None. It either returns the
			// setup data directly or fails with an MfaException, and that exception's message
			// decides whether the identity check below runs.
			if (!hasSetupData)
			{
				Welvorio.Package.Core.DataObjects.DOContactBase dOContactBase = (Welvorio.Package.Core.DataObjects.DOContactBase)CurrentDataObject;
				Welvorio.Package.Core.BusinessFacade.BFEnvironment bFEnvironment = GetBFEnvironment(CurrentUserContext);
				Welvorio.Package.Core.BusinessFacade.BFElbelioAPI bFElbelioAPI = GetBFElbelioAPI(CurrentUserContext);
				Welvorio.Package.Core.DataObjects.DTI.DTIMfaSetup dTIMfaSetup = new Welvorio.Package.Core.DataObjects.DTI.DTIMfaSetup();
				deviceId = bFEnvironment.GetDeviceIdForDesktop();
				try
				{
					dTIMfaSetup = bFElbelioAPI.SetupMfa(deviceId, string.Empty, Welvorio.Package.Core.DataObjects.MfaType.None);
				}
				catch (Welvorio.Utilities.Common.Exceptions.MfaException ex)
				{
					// Only one specific message leads into the verification loop; any other
					// MfaException goes back to the caller.
					if (!(ex.Message == baa.bij.ex()))
					{
						throw ex;
					}
					// The exception's second custom field is handed unchanged to each MfaDialog
					// created in the loop.
					string customField = ex.CustomField2;
					Welvorio.Package.Core.DataObjects.MfaType mfaType = Welvorio.Package.Core.DataObjects.MfaType.SmsText;
					bool setupCompleted = false;
					bool reset = false;
					string verificationCode = string.Empty;
					int attempts = 0;
					// Each pass shows MfaDialog, then retries SetupMfa. Retry switches to email
					// and sets reset, so a later OK also uses email; OK alone uses SMS; any other
					// result aborts with a SecurityException. After Retry, SetupMfa still runs
					// with the last entered code, which is empty on the first pass.
					while (!setupCompleted)
					{
						using MfaDialog mfaDialog = new MfaDialog(CreateSecureAccessCode: false, deviceId, dOContactBase.ContactId, customField, reset);
						System.Windows.Forms.DialogResult dialogResult = mfaDialog.ShowDialog(this);
						switch (dialogResult)
						{
						case System.Windows.Forms.DialogResult.Retry:
							reset = true;
							mfaType = Welvorio.Package.Core.DataObjects.MfaType.Email;
							break;
						case System.Windows.Forms.DialogResult.OK:
							verificationCode = mfaDialog.ReturnValueCode;
							mfaType = ((!reset) ? Welvorio.Package.Core.DataObjects.MfaType.SmsText : Welvorio.Package.Core.DataObjects.MfaType.Email);
							break;
						default:
							throw new GarveRo.Core.Common.Exceptions.SecurityException(baa.bij.Fa());
						}
						try
						{
							System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
							dTIMfaSetup = bFElbelioAPI.SetupMfa(deviceId, verificationCode, mfaType);
							setupCompleted = true;
							System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
						}
						catch (Welvorio.Utilities.Common.Exceptions.MfaException ex2)
						{
							System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
							string message = ex2.Message;
							// The first message compared here is swallowed, so the loop shows
							// MfaDialog again. Two other messages ask whether to try again and
							// abort on No; anything else is rethrown.
							if (!(message == baa.bij.eX()))
							{
								if (!(message == baa.bij.FB()) && !(message == baa.bij.ex()))
								{
									throw ex2;
								}
								if (ShowMessage(baa.bij.FC(), string.Format(baa.bij.Fb(), ex2.Message), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Hand) != System.Windows.Forms.DialogResult.Yes)
								{
									throw new GarveRo.Core.Common.Exceptions.SecurityException(baa.bij.Fa());
								}
							}
						}
						finally
						{
							// Runs on success and failure alike, but the counter rises only while
							// setup is unfinished, so the sixth failed pass (attempts reaches 6,
							// and 6 > 5) throws instead of looping.
							if (!setupCompleted && ++attempts > 5)
							{
								throw new GarveRo.Core.Common.Exceptions.SecurityException(baa.bij.Fa());
							}
						}
					}
				}
				GetBFCompany(CurrentUserContext);
				// Reached only after a successful SetupMfa; the account name is a fixed prefix
				// followed by the contact's username.
				manualEntryKey = dTIMfaSetup.ManualEntryKey;
				qrCodeSetupImageUrl = dTIMfaSetup.QrCodeSetupImageUrl;
				accountName = baa.bij.fh() + dOContactBase.Username;
			}
			// The key, account name and copy buttons all start hidden so the QR code is the
			// default view; ToggleManualEntryLabel_Click swaps them in.
			accountNameTextBox.Value = accountName;
			manualEntryKeyTextBox.Value = manualEntryKey;
			manualEntryKeyTextBox.Enabled = true;
			manualEntryKeyTextBox.ReadOnly = true;
			manualEntryKeyTextBox.Visible = false;
			accountNameTextBox.ReadOnly = true;
			accountNameTextBox.Enabled = true;
			accountNameTextBox.ReadOnly = true;
			accountNameTextBox.Visible = false;
			copyManualEntryKeyButton.Visible = false;
			copyAccountNameButton.Visible = false;
			// The image data is a string with one substring replaced before Base64 decoding, so
			// the rest must be valid Base64 or FromBase64String throws. The picture box gets a
			// Bitmap copy because an image from Image.FromStream needs its stream kept open, and
			// both the stream and that image are disposed here.
			using (System.IO.MemoryStream stream = new System.IO.MemoryStream(Convert.FromBase64String(qrCodeSetupImageUrl.Replace(baa.bij.fI(), baa.bij.Bb()))))
			{
				using (System.Drawing.Image image = System.Drawing.Image.FromStream(stream))
				{
					qrCodePictureBox.Image = new System.Drawing.Bitmap(image);
				}
				qrCodePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			}
			mfaCodeTextBox.Focus();
		}

		protected override void OnFormClosing(System.Windows.Forms.FormClosingEventArgs e)
		{
			if (DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				// Closes other than OK skip every check. The code must be exactly six characters;
				// a five-character entry, for example, throws a ValidationException out of the
				// closing handler.
				if (string.IsNullOrWhiteSpace(mfaCodeTextBox.Value) || mfaCodeTextBox.Value.Length != 6)
				{
					throw new GarveRo.Core.Common.Exceptions.ValidationException(baa.bij.fi());
				}
				if (hasSetupData)
				{
					ReturnValueCode = mfaCodeTextBox.Value;
					return;
				}
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				Welvorio.Package.Core.BusinessFacade.BFEnvironment bFEnvironment = GetBFEnvironment(CurrentUserContext);
				deviceId = bFEnvironment.GetDeviceIdForDesktop();
				Welvorio.Package.Core.BusinessFacade.BFElbelioAPI bFElbelioAPI = GetBFElbelioAPI(CurrentUserContext);
				try
				{
					// A successful VerifyMfa shows a confirmation, and the form then closes with
					// OK.
					bFElbelioAPI.VerifyMfa(deviceId, mfaCodeTextBox.Value);
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					ShowMessage(baa.bij.fJ(), baa.bij.fj(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				}
				catch (Welvorio.Utilities.Common.Exceptions.MfaException ex)
				{
					// Only one failure message offers a retry. No sets the result to Abort and
					// throws; Yes clears the field and cancels the close so the user can type a
					// new code.
					if (ex.Message != baa.bij.fK())
					{
						throw ex;
					}
					if (ShowMessage(baa.bij.FC(), string.Format(baa.bij.Fb(), ex.Message), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Hand) != System.Windows.Forms.DialogResult.Yes)
					{
						DialogResult = System.Windows.Forms.DialogResult.Abort;
						throw new GarveRo.Core.Common.Exceptions.SecurityException(baa.bij.Fa());
					}
					mfaCodeTextBox.Value = string.Empty;
					mfaCodeTextBox.Focus();
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Chooses the view from the picture box's current visibility and changes step2Label's
		/// caption to match the view now shown.
		/// </summary>
		private void ToggleManualEntryLabel_Click(object sender, EventArgs e)
		{
			if (qrCodePictureBox.Visible)
			{
				qrCodePictureBox.Hide();
				manualEntryKeyTextBox.Show();
				accountNameTextBox.Show();
				copyManualEntryKeyButton.Show();
				copyAccountNameButton.Show();
				toggleManualEntryLabel.Text = baa.bij.fk();
				step2Label.Caption = baa.bij.fL();
			}
			else
			{
				qrCodePictureBox.Show();
				manualEntryKeyTextBox.Hide();
				accountNameTextBox.Hide();
				copyManualEntryKeyButton.Hide();
				copyAccountNameButton.Hide();
				toggleManualEntryLabel.Text = baa.bij.fl();
				step2Label.Caption = baa.bij.fD();
			}
		}

		/// <summary>
		/// Empty or whitespace values are ignored without a message; otherwise the value goes to
		/// the clipboard and a message names what was copied.
		/// </summary>
		private void CopyToClipboard(string caption, string value)
		{
			if (!string.IsNullOrWhiteSpace(value))
			{
				System.Windows.Forms.Clipboard.SetText(value);
				ShowMessage(baa.bij.fM(), caption + baa.bij.fm(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			}
		}

		private void CopyManualEntryKeyButton_Click(object sender, EventArgs e)
		{
			// Uses the same caption text as the manual key text box.
			CopyToClipboard(baa.bij.Fy(), manualEntryKeyTextBox.Value);
		}

		private void CopyAccountNameButton_Click(object sender, EventArgs e)
		{
			CopyToClipboard(baa.bij.Fx(), accountNameTextBox.Value);
		}

		private void DownloadAppLabel_Click(object sender, EventArgs e)
		{
			// Formats a target from two fixed strings and hands it to the shell through
			// Process.Start.
			System.Diagnostics.Process.Start(string.Format(baa.bij.fN(), baa.bij.fn()));
		}

		private void MfaCodeTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		/// <summary>
		/// Puts the cursor in the code field when the form first appears.
		/// </summary>
		private void MfaSetupDialog_Shown(object sender, EventArgs e)
		{
			mfaCodeTextBox.Focus();
		}
	}
}
