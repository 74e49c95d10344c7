/*
 * Edits a DOContactBase user record in a WinForms panel and manages its multi-factor
 * authentication flags. Bind loads the lookup lists, copies the contact's fields into the
 * controls, and records the starting state in fields that the change handlers and Fill read later.
 * That state is the original email, the stored MfaRequired flag, the global MFA requirement and
 * whether IsInternalSupportLogin holds. Fill validates the controls and writes them back, adding
 * or removing MfaRequired and MfaAlwaysOff according to that recorded state. Clearing the MFA box
 * or changing an existing email can require the current operator to pass an MFA dialog, and an OK
 * result is cached until the next Bind.
 */
namespace Welvorio.RichClient.MC3Controls.View.Administration
{
	using System;
	using System.ComponentModel;
	using System.Net.Mail;
	using System.Windows.Forms;
	using GarveRo.Core.DataObjects;
	using GarveRo.Core.Common.Exceptions;
	using Welvorio.Package.Core.BusinessFacade;
	using Welvorio.Package.Core.DataObjects;
	using Welvorio.RichClient.MC3Controls.Dialog;
	using Welvorio.RichClient.MC3Controls.View.Base;
	using Utilities.Common.Extensions;

	/// <summary>
	/// User.
	/// </summary>
	public class User : AppViewBase
	{
		private AppTextBox firstName;
		private AppTextBox middleName;
		private AppTextBox username;
		private AppTextBox dealership;
		private AppTextBox referenceNumber;
		private AppComboBox department;
		private AppButton button1;
		private AppTextBox mobile;
		private AppTextBox phone;
		private AppTextBox email;
		private AppLabel label4;
		private AppLabel label3;
		private AppCheckBox mustResetTemp;
		private AppLabel label5;
		private IContainer components;
		private AppTextBox jobTitle;
		private AppCheckBox forceMfa;
		private AppLabel requireMfaNotice;
		private AppCheckBox internalSupportLogin;
		private AppComboBox label6;
		private AppLabel disableMfaNotice;
		private AppButton button2;
		/// <summary>
		/// Set in Bind from IsInternalSupportLogin. When true, the support-login box, the revoke
		/// button and its notice are shown, and Fill manages the MfaAlwaysOff flag.
		/// </summary>
		private bool isInternalUser;
		/// <summary>
		/// True when MFA is required globally. Bind then locks the box, and Fill leaves MfaRequired
		/// untouched.
		/// </summary>
		private bool forceMfaEnabled;
		/// <summary>
		/// Records whether the bound contact already had MfaRequired. Clearing the box asks for
		/// verification only when this is true.
		/// </summary>
		private bool currentForceMfa;
		/// <summary>
		/// Holds the email as loaded by Bind. EmailLeft restores it when a change is rejected.
		/// </summary>
		private string originalEmail;
		/// <summary>
		/// Caches the last MFA dialog result. An OK is reused until the next Bind; any other value
		/// makes VerifyMfaStatus prompt again.
		/// </summary>
		private DialogResult mfaResult;
		/// <summary>
		/// True only while ResetPasswordClicked runs Fill, which lets Fill skip the email check
		/// that applies under the global requirement.
		/// </summary>
		private bool resetPass;

		/// <summary>
		/// User constructor.
		/// </summary>
		public User()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Dispose resources.
		/// </summary>
		/// <param name="disposing">Whether to dispose.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.username = new AppTextBox();
			this.referenceNumber = new AppTextBox();
			this.firstName = new AppTextBox();
			this.middleName = new AppTextBox();
			this.dealership = new AppTextBox();
			this.department = new AppComboBox();
			this.button1 = new AppButton();
			this.mobile = new AppTextBox();
			this.phone = new AppTextBox();
			this.email = new AppTextBox();
			this.label4 = new AppLabel();
			this.label3 = new AppLabel();
			this.mustResetTemp = new AppCheckBox();
			this.label5 = new AppLabel();
			this.jobTitle = new AppTextBox();
			this.forceMfa = new AppCheckBox();
			this.requireMfaNotice = new AppLabel();
			this.internalSupportLogin = new AppCheckBox();
			this.label6 = new AppComboBox();
			this.disableMfaNotice = new AppLabel();
			this.button2 = new AppButton();
			this.SuspendLayout();
			// 
			// username
			// 
			this.username.Caption = AdministrationLocalizationConstants.Username;
			this.username.Location = new System.Drawing.Point(3, 115);
			this.username.Name = "Username";
			this.username.Size = new System.Drawing.Size(250, 22);
			this.username.TabIndex = 8;
			// 
			// referenceNumber
			// 
			this.referenceNumber.Caption = AdministrationLocalizationConstants.IdNumber;
			this.referenceNumber.Location = new System.Drawing.Point(259, 31);
			this.referenceNumber.MaxLength = 4;
			this.referenceNumber.Name = AppViewConstants.TxtReference;
			this.referenceNumber.ShowDescription = true;
			this.referenceNumber.Size = new System.Drawing.Size(250, 22);
			this.referenceNumber.TabIndex = 3;

			// 
			// firstName
			// 
			this.firstName.Caption = AdministrationLocalizationConstants.FirstName;
			this.firstName.Location = new System.Drawing.Point(3, 3);
			this.firstName.Name = "FirstName";
			this.firstName.Size = new System.Drawing.Size(250, 22);
			this.firstName.TabIndex = 0;
			// 
			// middleName
			// 
			this.middleName.Caption = AdministrationLocalizationConstants.MiddleName;
			this.middleName.Location = new System.Drawing.Point(259, 3);
			this.middleName.Name = "MiddleName";
			this.middleName.Size = new System.Drawing.Size(250, 22);
			this.middleName.TabIndex = 1;

			// 
			// dealership
			// 
			this.dealership.Caption = AdministrationLocalizationConstants.LastName;
			this.dealership.Location = new System.Drawing.Point(3, 31);
			this.dealership.Name = "LastName";
			this.dealership.Size = new System.Drawing.Size(250, 22);
			this.dealership.TabIndex = 2;
			// 
			// department
			// 
			this.department.Caption = AdministrationLocalizationConstants.Dealership;
			this.department.DropDownWidth = 366;
			this.department.Location = new System.Drawing.Point(3, 59);
			this.department.Name = AdministrationLocalizationConstants.Department;
			this.department.Size = new System.Drawing.Size(506, 22);
			this.department.TabIndex = 5;
			// 
			// button1
			// 
			this.button1.Caption = AdministrationLocalizationConstants.ResetPassword;
			this.button1.Location = new System.Drawing.Point(142, 143);
			this.button1.Name = AdministrationLocalizationConstants.BtnResetPassword;
			this.button1.Size = new System.Drawing.Size(110, 22);
			this.button1.TabIndex = 10;
			this.button1.Click += new System.EventHandler(this.ResetPasswordClicked);

			// 
			// mobile
			// 
			this.mobile.Caption = AppLocalizationConstants.Mobile;
			this.mobile.Location = new System.Drawing.Point(259, 171);
			this.mobile.Name = "Mobile";
			this.mobile.Size = new System.Drawing.Size(250, 22);
			this.mobile.TabIndex = 13;

			// 
			// phone
			// 
			this.phone.Caption = AdministrationLocalizationConstants.Phone;
			this.phone.Location = new System.Drawing.Point(3, 171);
			this.phone.Name = "Phone";
			this.phone.Size = new System.Drawing.Size(250, 22);
			this.phone.TabIndex = 12;
			// 
			// email
			// 
			this.email.Caption = AppLocalizationConstants.PrimaryEmail;
			this.email.Location = new System.Drawing.Point(3, 199);
			this.email.Name = "Email";
			this.email.Size = new System.Drawing.Size(390, 22);
			this.email.TabIndex = 14;
			this.email.Leave += EmailLeft;
			// 
			// label4
			// 
			this.label4.Caption = AdministrationLocalizationConstants.GenerateNewForEmail;
			this.label4.ImageSize = new System.Drawing.Size(0, 0);
			this.label4.LinkTarget = AdministrationLocalizationConstants.RegisterNewAccount;
			this.label4.Location = new System.Drawing.Point(399, 200);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(120, 21);
			this.label4.TabIndex = 15;
			// 
			// label3
			// 
			this.label3.Caption = AdministrationLocalizationConstants.ResetPassword;
			this.label3.ImageSize = new System.Drawing.Size(0, 0);
			this.label3.Location = new System.Drawing.Point(2, 145);
			this.label3.Name = "label3";
			this.label3.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.label3.Size = new System.Drawing.Size(134, 22);
			this.label3.TabIndex = 9;
			this.label3.TabStop = false;
			// 
			// mustResetTemp
			// 
			this.mustResetTemp.Caption = AdministrationLocalizationConstants.RequireResetPasswordAtNextLogin;
			this.mustResetTemp.Location = new System.Drawing.Point(260, 145);
			this.mustResetTemp.Name = "mustResetTemp";
			this.mustResetTemp.Size = new System.Drawing.Size(249, 17);
			this.mustResetTemp.TabIndex = 11;
			// 
			// label5
			// 
			this.label5.Caption = string.Empty;
			this.label5.ForeColor = System.Drawing.Color.Gray;
			this.label5.ImageSize = new System.Drawing.Size(0, 0);
			this.label5.Location = new System.Drawing.Point(515, 31);
			this.label5.Name = "label5";
			this.label5.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.label5.Size = new System.Drawing.Size(97, 22);
			this.label5.TabIndex = 4;
			this.label5.TabStop = false;

			this.jobTitle.Caption = AppLocalizationConstants.JobTitle;
			this.jobTitle.Location = new System.Drawing.Point(3, 87);
			this.jobTitle.Name = "JobTitle";
			this.jobTitle.Size = new System.Drawing.Size(250, 22);
			this.jobTitle.TabIndex = 6;
			// 
			// label6
			// 
			this.label6.Caption = AdministrationLocalizationConstants.Department;
			this.label6.DropDownWidth = 110;
			this.label6.Location = new System.Drawing.Point(259, 87);
			this.label6.Name = "Department";
			this.label6.Size = new System.Drawing.Size(250, 22);
			this.label6.TabIndex = 7;

			// 
			// forceMfa
			// 
			this.forceMfa.Caption = AdministrationLocalizationConstants.RequireMultiFactorAuthentication;
			this.forceMfa.Location = new System.Drawing.Point(260, 117);
			this.forceMfa.Name = "forceMfa";
			this.forceMfa.Size = new System.Drawing.Size(249, 17);
			this.forceMfa.TabIndex = 16;
			this.forceMfa.ValueChanged += this.ForceMfaCheckedChanged;
			// 
			// requireMfaNotice
			// 
			this.requireMfaNotice.Caption = AdministrationLocalizationConstants.RequireMultiFactorAuthenticationNotice;
			this.requireMfaNotice.ForeColor = System.Drawing.Color.Red;
			this.requireMfaNotice.ImageSize = new System.Drawing.Size(0, 0);
			this.requireMfaNotice.Location = new System.Drawing.Point(515, 115);
			this.requireMfaNotice.Name = "label10";
			this.requireMfaNotice.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.requireMfaNotice.Size = new System.Drawing.Size(179, 31);
			this.requireMfaNotice.TabIndex = 17;
			this.requireMfaNotice.TabStop = false;
			// 
			// internalSupportLogin
			// 
			this.internalSupportLogin.Caption = AdministrationLocalizationConstants.IsSupportLogin;
			this.internalSupportLogin.Location = new System.Drawing.Point(260, 229);
			this.internalSupportLogin.Name = "internalSupportLogin";
			this.internalSupportLogin.Size = new System.Drawing.Size(123, 19);
			this.internalSupportLogin.TabIndex = 18;
			this.internalSupportLogin.ValueChanged += this.InternalSupportLoginChanged;
			// 
			// disableMfaNotice
			// 
			this.disableMfaNotice.Caption = AdministrationLocalizationConstants.DisableMultiFactorAuthenticationNotice;
			this.disableMfaNotice.ForeColor = System.Drawing.Color.Orange;
			this.disableMfaNotice.ImageSize = new System.Drawing.Size(0, 0);
			this.disableMfaNotice.Location = new System.Drawing.Point(3, 227);
			this.disableMfaNotice.Name = "label11";
			this.disableMfaNotice.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.disableMfaNotice.Size = new System.Drawing.Size(134, 31);
			this.disableMfaNotice.TabIndex = 20;
			this.disableMfaNotice.TabStop = false;
			// 
			// button2
			// 
			this.button2.Caption = AdministrationLocalizationConstants.DisableMultiFactorAuthentication;
			this.button2.Location = new System.Drawing.Point(142, 227);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(110, 22);
			this.button2.TabIndex = 21;
			this.button2.Click += this.DisableMFAClicked;
			// 
			// User
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.disableMfaNotice);
			this.Controls.Add(this.internalSupportLogin);
			this.Controls.Add(this.requireMfaNotice);
			this.Controls.Add(this.forceMfa);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.jobTitle);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.mustResetTemp);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.email);
			this.Controls.Add(this.mobile);
			this.Controls.Add(this.phone);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.department);
			this.Controls.Add(this.dealership);
			this.Controls.Add(this.firstName);
			this.Controls.Add(this.username);
			this.Controls.Add(this.middleName);
			this.Controls.Add(this.referenceNumber);
			this.Font = new System.Drawing.Font(AppLocalizationConstants.FontBold, 8.15F);
			this.Name = "User";
			this.Size = new System.Drawing.Size(753, 392);
			this.ResumeLayout(false);

		}

		public override void Bind(DOBase doBase)
		{
			// ForceMfaCheckedChanged returns early while this is set, so the programmatic value
			// changes below cannot trigger its email and MFA prompts. It is cleared at the end
			// even when the object is not a DOContactBase.
			IsBinding = true;
			DOContactBase doContactBase = doBase as DOContactBase;
			if (doContactBase != null)
			{
				// Kept for the button and focus handlers, which fill and act on this same object
				// after Bind.
				SelectedUser = doContactBase;

				var company = this.GetBFCompany(this.CurrentUserContext);
				// Both combo boxes get their items here, before the SelectedGuid assignments below
				// choose from them. The contact's parent and job department ids are also passed to
				// the selects.
				this.department.SetItems(company.SelectDealerships(doContactBase.ParentId, false));
				var environment = this.GetBFEnvironment(this.CurrentUserContext);
				this.label6.SetItems(environment.SelectLookupExternalCollection(VehicleClass.None, LookupExternalCollection.DepartmentsFunctions, doContactBase.JobDepartmentId, true));
				this.firstName.Value = doContactBase.FirstName;
				this.middleName.Value = doContactBase.MiddleName;
				this.dealership.Value = doContactBase.Name;
				this.referenceNumber.Value = doContactBase.Reference;
				this.department.SelectedGuid = doContactBase.ParentId;
				this.jobTitle.Value = doContactBase.JobTitle;
				this.label6.SelectedGuid = doContactBase.JobDepartmentId;
				this.username.Value = doContactBase.Username;
				this.mustResetTemp.Value = doContactBase.SecurityFlagsMustResetPassword;
				this.phone.Value = doContactBase.Phone;
				this.mobile.Value = doContactBase.Mobile;
				this.email.Value = doContactBase.PrimaryEmail;
				this.originalEmail = doContactBase.PrimaryEmail;
				// Records the stored flag separately from the box's value, which the global and
				// always-off rules below may override.
				this.currentForceMfa = doContactBase.SecurityFlags.HasFlag(SecurityFlags.MfaRequired);
				this.forceMfa.Value = this.currentForceMfa;
				this.forceMfa.Enabled = true;
				// Passing the contact checks the bound user's MFA setup. Only when it exists is
				// button2 enabled to revoke it.
				if (company.UserHasMfaSetup(doContactBase))
				{
					this.requireMfaNotice.Caption = AdministrationLocalizationConstants.MultiFactorAuthenticationEnabled;
					this.requireMfaNotice.ForeColor = System.Drawing.Color.Green;
					this.button2.Enabled = true;
				}
				else
				{
					this.requireMfaNotice.Caption = AdministrationLocalizationConstants.RequireMultiFactorAuthenticationNotice;
					this.requireMfaNotice.ForeColor = System.Drawing.Color.Red;
					this.button2.Enabled = false;
				}

				// With a global requirement the box is locked and shows ticked unless the user is
				// exempt through MfaAlwaysOff.
				this.forceMfaEnabled = environment.IsMfaRequiredGlobally();
				if (this.forceMfaEnabled)
				{
					this.forceMfa.Value = !doContactBase.SecurityFlags.HasFlag(SecurityFlags.MfaAlwaysOff);

					this.forceMfa.Enabled = false;
				}

				this.isInternalUser = company.IsInternalSupportLogin();
				if (this.isInternalUser)
				{
					// The support-login box is ticked when the contact is already exempt from MFA.
					this.internalSupportLogin.Show();
					this.internalSupportLogin.Value = doContactBase.SecurityFlags.HasFlag(SecurityFlags.MfaAlwaysOff);
					this.disableMfaNotice.Show();
					this.button2.Show();
				}
				else
				{
					this.internalSupportLogin.Hide();
					this.disableMfaNotice.Hide();
					this.button2.Hide();

					// Without the internal login, an exempt user's box is shown cleared and locked
					// whatever the global setting, with a notice that only an admin can change it.
					// Fill then leaves MfaAlwaysOff as the contact held it.
					if (doContactBase.SecurityFlags.HasFlag(SecurityFlags.MfaAlwaysOff))
					{
						this.forceMfa.Visible = true;
						this.forceMfa.Enabled = false;
						this.forceMfa.Value = false;
						this.requireMfaNotice.Visible = true;
						this.requireMfaNotice.Caption = AdministrationLocalizationConstants.RequireMultiFactorAuthenticationAdminOnly;
						this.requireMfaNotice.ForeColor = System.Drawing.Color.Red;
					}
				}
			}

			// Forgets any earlier MFA verification, so a newly bound user needs a fresh one.
			this.mfaResult = DialogResult.None;

			this.IsBinding = false;
		}

		private DOContactBase SelectedUser { get; set; }

		/// <summary>
		/// Validates the email first, then copies every control into the contact. Throws
		/// ValidationException for a malformed email, or when MFA is demanded and no email is
		/// given.
		/// </summary>
		public override void Fill(DOBase doBase)
		{
			DOContactBase contact = doBase as DOContactBase;
			if (contact != null)
			{
				// A blank email skips the format check. MailAddress throws for a malformed
				// address, and any exception becomes a ValidationException before any field is
				// written.
				if (!string.IsNullOrWhiteSpace(this.email.Value))
				{
					try
					{
						new MailAddress(this.email.Value);
					}
					catch (Exception)
					{
						throw new ValidationException(AdministrationLocalizationConstants.InvalidEmailAddress + this.email.Value + AdministrationLocalizationConstants.DescriptionUseFormat);
					}
				}

				// The mapping matches Bind: dealership supplies Name, department supplies ParentId
				// and label6 supplies JobDepartmentId.
				contact.FirstName = this.firstName.Value;
				contact.MiddleName = this.middleName.Value;
				contact.Name = this.dealership.Value;
				contact.Reference = this.referenceNumber.Value;
				contact.ParentId = this.department.SelectedGuid;

				contact.JobTitle = this.jobTitle.Value;
				contact.JobDepartmentId = this.label6.SelectedGuid;

				contact.Username = this.username.Value;
				contact.SecurityFlagsMustResetPassword = this.mustResetTemp.Value;
				contact.Phone = this.phone.Value;
				contact.Mobile = this.mobile.Value;
				contact.PrimaryEmail = this.email.Value;

				// Toggle forceMfa flags only when this setting is changeable in the UI.
				if (!this.forceMfaEnabled)
				{
					// If forceMfa is enabled, validate that an email address is entered.
					if (this.forceMfa.Value)
					{
						// Adding MfaRequired needs an email. This throw happens after the fields
						// above are already copied onto the contact.
						if (string.IsNullOrWhiteSpace(this.email.Value))
						{
							throw new ValidationException(AdministrationLocalizationConstants.EmailRequired);
						}

						contact.SecurityFlags = contact.SecurityFlags.Add(SecurityFlags.MfaRequired);
					}
					else if (contact.SecurityFlags.HasFlag(SecurityFlags.MfaRequired))
					{
						// The flag is removed only when present, so an unticked box on a user
						// without it leaves the flags as they were.
						contact.SecurityFlags = contact.SecurityFlags.Remove(SecurityFlags.MfaRequired);
					}
				}
				else if (this.forceMfaEnabled && string.IsNullOrWhiteSpace(this.email.Value) && !this.internalSupportLogin.Value && !this.resetPass)
				{
					// Under the global requirement an email is still demanded, unless the
					// support-login box is ticked or a password reset is filling the object.
					throw new ValidationException(AdministrationLocalizationConstants.UsersForcedMfaRequireEmail);
				}

				// Toggle preventMfa flags only for an internal support login.
				if (this.isInternalUser)
				{
						// MfaAlwaysOff is managed only when the support-login box was shown;
						// otherwise the flag keeps whatever value the contact held.
						if (this.internalSupportLogin.Value)
						{
							contact.SecurityFlags = contact.SecurityFlags.Add(SecurityFlags.MfaAlwaysOff);
						}
						else
						{
							contact.SecurityFlags = contact.SecurityFlags.Remove(SecurityFlags.MfaAlwaysOff);
						}
				}
			}
		}

		/// <summary>
		/// ButtonClicked.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">Event.</param>
		private void ResetPasswordClicked(object sender, EventArgs e)
		{
			// Fill runs first so on-screen edits reach SelectedUser before the dialog opens. The
			// finally clears resetPass even when Fill throws, and in that case the dialog is not
			// opened.
			this.resetPass = true;
			try
			{
				this.Fill(this.SelectedUser);
			}
			finally
			{
				this.resetPass = false;
			}
			var dialog = new ChangePasswordDialog(this.CurrentUserContext, this.SelectedUser);
			dialog.ShowDialog(this);
		}

		/// <summary>
		/// Checked Changed.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">Event.</param>
		private void InternalSupportLoginChanged(object sender, EventArgs e)
		{
			// Ticking the support login clears and hides the MFA box and its notice; unticking
			// shows them and ticks the box again.
			this.forceMfa.Value = !this.internalSupportLogin.Value;
			this.forceMfa.Visible = this.forceMfa.Value;
			this.requireMfaNotice.Visible = this.forceMfa.Value;
		}

		/// <summary>
		/// ButtonClicked.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">Event.</param>
		private void DisableMFAClicked(object sender, EventArgs e)
		{
			// Revocation happens only after a Yes. The notice and button then return to the
			// not-set-up state without rebinding.
			if (this.ShowMessage(AdministrationLocalizationConstants.RevokeMfaMessage, AdministrationLocalizationConstants.RevokeMfaTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				this.GetBFCompany(this.CurrentUserContext).RevokeMfaForUser(this.SelectedUser);
				this.requireMfaNotice.Caption = AdministrationLocalizationConstants.RequireMultiFactorAuthenticationNotice;
				this.requireMfaNotice.ForeColor = System.Drawing.Color.Red;
				this.button2.Enabled = false;
			}
		}

		/// <summary>
		/// Checked Changed.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">Event.</param>
		private void ForceMfaCheckedChanged(object sender, EventArgs e)
		{
			if (this.IsBinding)
			{
				return;
			}

			if (this.forceMfa.Value)
			{
				// Ticking the box without an email is refused, and the box is cleared again.
				if (string.IsNullOrWhiteSpace(this.email.Value))
				{
					this.ShowMessage(AdministrationLocalizationConstants.EmailRequired, AdministrationLocalizationConstants.PrimaryEmailMissingFailureMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.forceMfa.Value = false;
				}
			}
			else if (this.currentForceMfa == true)
			{
				// Verification is needed only when the operator has MFA set up and is not exempt.
				// Otherwise the requirement can be cleared freely.
				var bfCompany = this.GetBFCompany(this.CurrentUserContext);
				if (bfCompany.UserHasMfaSetup() && !bfCompany.MfaAlwaysOffForUser())
				{
					// Enough to verify current user. No problem even if target user doesn't have a secure communication
					// channel set up.
					if (this.VerifyMfaStatus() != DialogResult.OK)
					{
						// A failed or cancelled dialog re-ticks the box.
						this.ShowMessage(AdministrationLocalizationConstants.InvalidMfaCode, AdministrationLocalizationConstants.InvalidMfaCodeMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
						this.forceMfa.Value = true;
					}
				}
			}
		}

		/// <summary>
		/// Returns a cached OK without prompting. For any other cached value, it shows MfaDialog
		/// for the current user and stores the new result.
		/// </summary>
		private DialogResult VerifyMfaStatus()
		{
			if (this.mfaResult == DialogResult.OK)
			{
				return this.mfaResult;
			}

			var user = this.GetBFCompany(this.CurrentUserContext).GetCurrentUser(false);
			var dialog = new MfaDialog(this.CurrentUserContext, user, false);
			this.mfaResult = dialog.ShowDialog(this);
			return this.mfaResult;
		}

		/// <summary>
		/// Runs when focus leaves the email box and may revert the value to originalEmail.
		/// </summary>
		private void EmailLeft(object sender, EventArgs e)
		{
			var company = this.GetBFCompany(this.CurrentUserContext);
			// First case: the email was cleared while MfaRequiredForUser holds for the selected
			// user.
			if (string.IsNullOrEmpty(this.email.Value) && company.MfaRequiredForUser(this.SelectedUser))
			{
				this.ShowMessage(AdministrationLocalizationConstants.EmailRequired, AdministrationLocalizationConstants.MfaRequiredWithoutEmailMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.email.Value = this.originalEmail;
			}
			else if (company.UserHasMfaSetup() && !company.MfaAlwaysOffForUser() && !string.IsNullOrEmpty(this.originalEmail) && this.originalEmail != this.email.Value && this.VerifyMfaStatus() != DialogResult.OK)
			{
				// Second case: a previously non-empty email was changed while the operator has MFA
				// set up and is not exempt. Because of the && order, the MFA dialog appears only
				// when the email actually differs, and any result but OK reverts it.
				this.ShowMessage(AdministrationLocalizationConstants.EmailRequired, AdministrationLocalizationConstants.PrimaryEmailChangeToSendMfaMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.email.Value = this.originalEmail;
			}
		}
	}
}
