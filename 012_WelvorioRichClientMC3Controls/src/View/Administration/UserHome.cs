/*
 * Shows and edits a user's own contact details and reports or changes their multi-factor
 * authentication (MFA) state. Bind copies the contact into the text boxes and refreshes the MFA
 * label. Fill copies the boxes back, checks the email last, and may return before saving it. Both
 * button handlers call Fill first so their dialogs see unsaved edits. The MFA handler refreshes
 * the status again when its dialog closes.
 */
using System;
using System.Windows.Forms;
using System.Net.Mail;
using System.ComponentModel;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.Dialog;
using GarveRo.Core.Common;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{

	/// <summary>
	/// Provides the default screen for user administration.
	/// </summary>
	public class UserHome : AppViewBase
	{
		private AppTextBox txtFirstName;
		private AppTextBox txtMiddleName;
		private AppTextBox txtUserID;
        private AppTextBox txtName;
		private AppButton btnPassword;
		private AppTextBox txtPhone;
		private AppTextBox txtMobile;
		private AppTextBox txtEmail;
        private AppLabel lblMobile;
        private IContainer components;
		private ContextMenuStrip contextMenuStrip;
		private ToolStripMenuItem mnuCopyMessage;
		private AppLabel lblMFAEnabled;
		private AppButton btnMfaStatus;
		private AppLabel lblMfaWhyNeeded;
		private OpenFileDialog openFileDialog;
        /// <summary>
        /// Contact from the last Bind; both button handlers fill edits into it and pass it to their
        /// dialogs, so Bind must run before either button is used.
        /// </summary>
        DOContactBase _dom;
        private DOContactBase _Contact
        {
            get{ return _dom; }
        }

		//###########################
		public UserHome()
		{
			InitializeComponent();
		}
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.openFileDialog = new OpenFileDialog();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuCopyMessage = new ToolStripMenuItem();
			this.lblMFAEnabled = new AppLabel();
			this.lblMfaWhyNeeded = new AppLabel();
			this.btnMfaStatus = new AppButton();
			this.lblMobile = new AppLabel();
			this.txtEmail = new AppTextBox();
			this.txtMobile = new AppTextBox();
			this.txtPhone = new AppTextBox();
			this.btnPassword = new AppButton();
			this.txtName = new AppTextBox();
			this.txtFirstName = new AppTextBox();
			this.txtUserID = new AppTextBox();
			this.txtMiddleName = new AppTextBox();
			this.SuspendLayout();
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(61, 4);
			// 
			// mnuCopyMessage
			// 
			this.mnuCopyMessage.Name = "toolStripMenuItem1";
			this.mnuCopyMessage.Size = new System.Drawing.Size(32, 19);
			// 
			// lblMFAEnabled
			//

			this.lblMFAEnabled.Caption = "MFA NOT Configured";
			this.lblMFAEnabled.ForeColor = System.Drawing.Color.Red;
			this.lblMFAEnabled.ImageSize = new System.Drawing.Size(0, 0);
			this.lblMFAEnabled.Location = new System.Drawing.Point(515, 32);
			this.lblMFAEnabled.Name = "lblMFAEnabled";
			this.lblMFAEnabled.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblMFAEnabled.Size = new System.Drawing.Size(80, 22);
			this.lblMFAEnabled.TabIndex = 18;
			this.lblMFAEnabled.TabStop = false;
			// 
			// lblMfaWhyNeeded
			// 
			this.lblMfaWhyNeeded.Caption = "MFA";
			this.lblMfaWhyNeeded.ImageSize = new System.Drawing.Size(0, 0);
			this.lblMfaWhyNeeded.Location = new System.Drawing.Point(260, 31);
			this.lblMfaWhyNeeded.Name = "lblMfaWhyNeeded";
			this.lblMfaWhyNeeded.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblMfaWhyNeeded.Size = new System.Drawing.Size(134, 22);
			this.lblMfaWhyNeeded.TabIndex = 12;
			this.lblMfaWhyNeeded.TabStop = false;
			// 
			// btnMfaStatus
			// 
            this.btnMfaStatus.Caption = "Configure MFA";
			this.btnMfaStatus.Location = new System.Drawing.Point(399, 31);
			this.btnMfaStatus.Name = "btnMfaStatus";
			this.btnMfaStatus.Size = new System.Drawing.Size(110, 22);
			this.btnMfaStatus.TabIndex = 13;
			this.btnMfaStatus.Click += new System.EventHandler(this.btnMfaStatus_Click);
			// 
			// lblMobile
			// 
			this.lblMobile.Caption = "Mobile";
			this.lblMobile.ImageSize = new System.Drawing.Size(0, 0);
			this.lblMobile.Location = new System.Drawing.Point(260, 59);
			this.lblMobile.Name = "lblMobile";
			this.lblMobile.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblMobile.Size = new System.Drawing.Size(134, 22);
			this.lblMobile.TabIndex = 6;
			this.lblMobile.TabStop = false;
			// 
			// txtEmail
			// 
			this.txtEmail.Caption = "Email";
			this.txtEmail.Location = new System.Drawing.Point(3, 115);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(506, 22);
			this.txtEmail.TabIndex = 11;
			// 
			// txtMobile
			// 
			this.txtMobile.Caption = "Mobile";
			this.txtMobile.Location = new System.Drawing.Point(260, 87);
			this.txtMobile.Name = "txtMobile";
			this.txtMobile.Size = new System.Drawing.Size(250, 22);
			this.txtMobile.TabIndex = 10;
			// 
			// txtPhone
			// 
			this.txtPhone.Caption = "Phone";
			this.txtPhone.Location = new System.Drawing.Point(3, 87);
			this.txtPhone.Name = "txtPhone";
			this.txtPhone.Size = new System.Drawing.Size(250, 22);
			this.txtPhone.TabIndex = 9;
			// 
			// btnPassword
			// 
			this.btnPassword.Caption = "Change Password";
			this.btnPassword.Location = new System.Drawing.Point(399, 59);
			this.btnPassword.Name = "btnPassword";
			this.btnPassword.Size = new System.Drawing.Size(110, 22);
			this.btnPassword.TabIndex = 7;
			this.btnPassword.Click += new System.EventHandler(this.btnPassword_Click);
			// 
			// txtName
			// 
			this.txtName.Caption = "Name";
			this.txtName.Location = new System.Drawing.Point(3, 31);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(250, 22);
			this.txtName.TabIndex = 2;
			// 
			// txtFirstName
			// 
			this.txtFirstName.Caption = "Display Name";
			this.txtFirstName.Location = new System.Drawing.Point(4, 3);
			this.txtFirstName.Name = "txtFirstName";
			this.txtFirstName.Size = new System.Drawing.Size(250, 22);
			this.txtFirstName.TabIndex = 0;
			// 
			// txtUserID
			// 
			this.txtUserID.Caption = "User ID";
			this.txtUserID.Location = new System.Drawing.Point(3, 59);
			this.txtUserID.Name = "txtUserID";
			this.txtUserID.Size = new System.Drawing.Size(250, 22);
			this.txtUserID.TabIndex = 5;
			// 
			// txtMiddleName
			// 
			this.txtMiddleName.Caption = "MI";
			this.txtMiddleName.Location = new System.Drawing.Point(259, 3);
			this.txtMiddleName.Name = "txtMiddleName";
			this.txtMiddleName.Size = new System.Drawing.Size(250, 22);
			this.txtMiddleName.TabIndex = 1;
			// 
			// UserHome
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.lblMFAEnabled);
			this.Controls.Add(this.lblMfaWhyNeeded);
			this.Controls.Add(this.btnMfaStatus);
			this.Controls.Add(this.lblMobile);
			this.Controls.Add(this.txtEmail);
			this.Controls.Add(this.txtMobile);
			this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.btnPassword);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.txtFirstName);
			this.Controls.Add(this.txtUserID);
			this.Controls.Add(this.txtMiddleName);
			this.Font = new System.Drawing.Font("Segoe UI", 8.15f);
			this.Name = "UserHome";
			this.Size = new System.Drawing.Size(603, 155);
			this.ValidationStatus = ControlValidationStatus.None;
			this.ResumeLayout(false);
		}
		#endregion

		//###########################
		public override void Bind(DOBase doBase)
		{
            DOContactBase doContactBase = doBase as DOContactBase;
			if (doContactBase != null)
			{
                this._dom = doContactBase;
                txtFirstName.Value = doContactBase.FirstName;
                txtMiddleName.Value = doContactBase.MiddleName;
                txtName.Value = doContactBase.Name;
                txtUserID.Value = doContactBase.Username;
                txtPhone.Value = doContactBase.Phone;
                txtMobile.Value = doContactBase.Mobile;
				txtEmail.Value = doContactBase.PrimaryEmail;
                // The user ID is locked; Fill still copies it back, so it round-trips unchanged.
                txtUserID.ReadOnly = true;
                txtUserID.Enabled = false;

				BindMFAStatus();
            }
		}

		//###########################
		private void BindMFAStatus()
		{
			var busCo = this.GetBFCompany(this.CurrentUserContext);

			if (busCo.UserHasMfaSetup())
			{
				this.lblMFAEnabled.Caption = "MFA Configured";
				this.lblMFAEnabled.ForeColor = System.Drawing.Color.Green;
			}
			else
			{
				this.lblMFAEnabled.Caption = "MFA NOT Configured";
				this.lblMFAEnabled.ForeColor = System.Drawing.Color.Red;
			}

			// Overrides the caption but keeps the colour chosen above, so a user without setup
			// sees a red "MFA Not Needed"; the return also skips the support-login check.
			if (busCo.MfaAlwaysOffForUser())
			{
				this.lblMFAEnabled.Caption = "MFA Not Needed";
				this.btnMfaStatus.Hide();
				return;
			}
			// A support login is shown as configured whatever the setup check returned, and its
			// MFA button is hidden.
			if (busCo.IsInternalSupportLogin())
			{
				this.lblMFAEnabled.Caption = "MFA Configured";
				this.lblMFAEnabled.ForeColor = System.Drawing.Color.Green;
				this.btnMfaStatus.Hide();
			}
		}

		//###########################
		public override void Fill(DOBase doBase)
		{
			BFCompany busCo = this.GetBFCompany( CurrentUserContext );

			DOContactBase userBase = doBase as DOContactBase;
			if (userBase != null)
			{
				// These fields are copied before the email checks, so they stay on the contact
				// even when a check below returns early.
				userBase.FirstName = txtFirstName.Value;
				userBase.MiddleName = txtMiddleName.Value;
				userBase.Name = txtName.Value;
				userBase.Username = txtUserID.Value;
				userBase.Phone = txtPhone.Value;
				userBase.Mobile = txtMobile.Value;

				if (!string.IsNullOrWhiteSpace(this.txtEmail.Value))
				{
					try
					{
						// The MailAddress constructor throws on malformed text; only the parse
						// matters and the object is discarded. Blank text skips this check.
						var mailAddress = new MailAddress(this.txtEmail.Value);
					}
					catch
					{
						string invalidEmail = this.txtEmail.Value;
						this.txtEmail.Value = userBase.PrimaryEmail;
						ShowMessage("Error","Invalid Email Address: " + invalidEmail + ". Please enter a valid email address.", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}

				// A blank email is accepted only when MFA is not required for the user.
				if (string.IsNullOrWhiteSpace(this.txtEmail.Value)
					&& busCo.MfaRequiredForUser())
				{
					this.txtEmail.Value = userBase.PrimaryEmail;
					ShowMessage("Error", "A Primary Email is required for Multi-Factor Authentication.", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// The conditions short-circuit, so the MFA dialog appears only when the email
				// really changed and MFA is required; any result but OK puts the stored address
				// back.
				if (userBase.PrimaryEmail != this.txtEmail.Value
					&& busCo.MfaRequiredForUser()
					&& this.RequestMfaOkToCommitBecausePrimaryEmailChanged() != DialogResult.OK)
				{
					this.txtEmail.Value = userBase.PrimaryEmail;
					ShowMessage("Error", "Canceling changing the Primary Email without confirming with MFA.  Change Primary Email back to " + userBase.PrimaryEmail + ".", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// Reached only after every check passes; when MFA is not required, a cleared box
				// saves a blank address.
				userBase.PrimaryEmail = this.txtEmail.Value;
            }
		}


		//###########################
		private void btnPassword_Click(object sender, System.EventArgs e)
		{
            // Fill first so the dialog gets the latest edits; a rejected email leaves the stored
            // address in place.
            Fill(this._Contact);
            ChangePasswordDialog dialog = new ChangePasswordDialog(this.CurrentUserContext, this._Contact);
			dialog.ShowDialog(this);
			dialog.Dispose();
		}

		//###########################
		private void btnMfaStatus_Click(object sender, EventArgs e)
		{
            // After Fill, PrimaryEmail holds either the accepted new address or the previous one.
            Fill(this._Contact);
            var busCo = this.GetBFCompany(this.CurrentUserContext);

			// Users without MFA get the setup dialog and others the configuration form; both paths
			// throw if the primary email is blank.
			if (!busCo.UserHasMfaSetup())
			{
				if (string.IsNullOrWhiteSpace(this._Contact.PrimaryEmail))
				{
					throw new Exception("Enter PRIMARY EMAIL before configuring MFA");
				}
                MfaSetupDialog dialog = new MfaSetupDialog(this.CurrentUserContext, this._Contact);
				dialog.ShowDialog(this);
				dialog.Dispose();
			}
			else
			{
				if (string.IsNullOrWhiteSpace(this._Contact.PrimaryEmail))
				{
					throw new Exception("Enter PRIMARY EMAIL before configuring MFA");
				}
                var form = new MfaConfigure(this.CurrentUserContext, this._Contact);
				form.ShowDialog(this);
				form.Dispose();
			}
			// Refreshes the label and button, since the dialog may have changed the setup.
			this.BindMFAStatus();
		}

		//###########################
		private DialogResult _DialogResult;
		/// <summary>
		/// An OK result is cached in _DialogResult, so later calls return OK without showing the
		/// dialog; a cancel is not cached, so the next changed email prompts again.
		/// </summary>
		private DialogResult RequestMfaOkToCommitBecausePrimaryEmailChanged()
		{
			if (this._DialogResult == DialogResult.OK) return this._DialogResult;

			// The dialog is built for GetCurrentUser's result, not for the bound contact.
			var popup = this.GetBFCompany(this.CurrentUserContext).GetCurrentUser(false);
			MfaDialog dialog = new MfaDialog(this.CurrentUserContext, popup, false);
			this._DialogResult = dialog.ShowDialog(this); 
			dialog.Dispose();
			return this._DialogResult;
		}
    }
}
