/*
 * Lets the user either sign in with an existing login or enter details for a new account, choosing
 * between the two with a pair of radio buttons. The buttons sit in different group boxes, and
 * WinForms groups radio buttons per container, so the two CheckedChanged handlers keep them
 * exclusive by hand. IsBinding stops those handlers from reacting while Bind sets the buttons.
 * UpdateDisplay then enables only the text boxes of the chosen mode, and Fill reads back just
 * those fields.
 */
namespace Welvorio.RichClient.NorlaRio.View.Extensions;

#region Using Directives

using System;
using System.ComponentModel;
using System.Windows.Forms;

using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

#endregion

public class DealerzoneUser : AppViewBase {
	#region Private Fields

	#region Controls

	private GroupBox createAccountFields;
	private GroupBox loginFields;
	private AppTextBox firstNameTextBox;
	private AppTextBox lastNameTextBox;
	private AppTextBox registerEmailAddressTextBox;
	private AppTextBox checkPasswordTextBox;
	private AppTextBox confirmPasswordTextBox;
	private RadioButton createAccountRadioButton;
	private RadioButton loginRadioButton;
	private AppTextBox loginEmailAddressTextBox;
	private AppTextBox loginPasswordTextBox;
	private IContainer components;

	#endregion

	#endregion

	public DealerzoneUser() => InitializeComponent();

	#region Methods

	#region Dispose

	protected override void Dispose(Boolean disposing) {
		if (disposing) {
			if (components != null) {
				components.Dispose();
			}
		}

		base.Dispose(disposing);
	}

	#endregion

	#region InitializeComponent

	/// <summary>
	/// loginFields is added last, so it docks first and takes the top 120 pixels;
	/// createAccountFields fills the remaining 328 - 120 = 208.
	/// </summary>
	private void InitializeComponent() {
		createAccountFields = new GroupBox();
		createAccountRadioButton = new RadioButton();
		confirmPasswordTextBox = new AppTextBox();
		checkPasswordTextBox = new AppTextBox();
		registerEmailAddressTextBox = new AppTextBox();
		lastNameTextBox = new AppTextBox();
		firstNameTextBox = new AppTextBox();
		loginFields = new GroupBox();
		loginRadioButton = new RadioButton();
		loginPasswordTextBox = new AppTextBox();
		loginEmailAddressTextBox = new AppTextBox();
		createAccountFields.SuspendLayout();
		loginFields.SuspendLayout();
		SuspendLayout();
		// 
		// createAccountFields
		// 
		createAccountFields.Controls.Add(createAccountRadioButton);
		createAccountFields.Controls.Add(confirmPasswordTextBox);
		createAccountFields.Controls.Add(checkPasswordTextBox);
		createAccountFields.Controls.Add(registerEmailAddressTextBox);
		createAccountFields.Controls.Add(lastNameTextBox);
		createAccountFields.Controls.Add(firstNameTextBox);
		createAccountFields.Dock = DockStyle.Fill;
		createAccountFields.Location = new System.Drawing.Point(0, 120);
		createAccountFields.Name = nameof(createAccountFields);
		createAccountFields.Size = new System.Drawing.Size(789, 208);
		createAccountFields.TabIndex = 1;
		createAccountFields.TabStop = false;
		createAccountFields.Text = "Account Info";
		// 
		// createAccountRadioButton
		// 
		createAccountRadioButton.AutoSize = true;
		createAccountRadioButton.Location = new System.Drawing.Point(30, 21);
		createAccountRadioButton.Name = nameof(createAccountRadioButton);
		createAccountRadioButton.Size = new System.Drawing.Size(139, 18);
		createAccountRadioButton.TabIndex = 5;
		createAccountRadioButton.Text = "New account to create";
		createAccountRadioButton.UseVisualStyleBackColor = true;
		createAccountRadioButton.CheckedChanged += CreateAccountRadioButtonCheckChanged;
		// 
		// confirmPasswordTextBox
		// 
		confirmPasswordTextBox.Caption = "Confirm Password";
		confirmPasswordTextBox.Location = new System.Drawing.Point(404, 105);
		confirmPasswordTextBox.Name = nameof(confirmPasswordTextBox);
		confirmPasswordTextBox.PasswordChar = '*';
		confirmPasswordTextBox.Size = new System.Drawing.Size(340, 24);
		confirmPasswordTextBox.TabIndex = 4;
		confirmPasswordTextBox.TextBoxHeight = 24;
		confirmPasswordTextBox.ValidationStatus = ControlValidationStatus.Highlighted;
		// 
		// checkPasswordTextBox
		// 
		checkPasswordTextBox.Caption = "Password";
		checkPasswordTextBox.Location = new System.Drawing.Point(30, 105);
		checkPasswordTextBox.Name = nameof(checkPasswordTextBox);
		checkPasswordTextBox.PasswordChar = '*';
		checkPasswordTextBox.Size = new System.Drawing.Size(340, 24);
		checkPasswordTextBox.TabIndex = 3;
		checkPasswordTextBox.TextBoxHeight = 24;
		checkPasswordTextBox.ValidationStatus = ControlValidationStatus.Highlighted;
		// 
		// registerEmailAddressTextBox
		// 
		registerEmailAddressTextBox.Caption = "Email Address";
		registerEmailAddressTextBox.Location = new System.Drawing.Point(30, 75);
		registerEmailAddressTextBox.Name = nameof(registerEmailAddressTextBox);
		registerEmailAddressTextBox.Size = new System.Drawing.Size(340, 24);
		registerEmailAddressTextBox.TabIndex = 2;
		registerEmailAddressTextBox.TextBoxHeight = 24;
		registerEmailAddressTextBox.ValidationStatus = ControlValidationStatus.Highlighted;
		// 
		// lastNameTextBox
		// 
		lastNameTextBox.Caption = "Last Name";
		lastNameTextBox.Location = new System.Drawing.Point(404, 45);
		lastNameTextBox.Name = nameof(lastNameTextBox);
		lastNameTextBox.Size = new System.Drawing.Size(340, 24);
		lastNameTextBox.TabIndex = 1;
		lastNameTextBox.TextBoxHeight = 24;
		lastNameTextBox.ValidationStatus = ControlValidationStatus.Highlighted;
		// 
		// firstNameTextBox
		// 
		firstNameTextBox.Caption = "First Name";
		firstNameTextBox.Location = new System.Drawing.Point(30, 45);
		firstNameTextBox.Name = nameof(firstNameTextBox);
		firstNameTextBox.Size = new System.Drawing.Size(340, 24);
		firstNameTextBox.TabIndex = 0;
		firstNameTextBox.TextBoxHeight = 24;
		firstNameTextBox.ValidationStatus = ControlValidationStatus.Highlighted;
		// 
		// loginFields
		// 
		loginFields.Controls.Add(loginRadioButton);
		loginFields.Controls.Add(loginPasswordTextBox);
		loginFields.Controls.Add(loginEmailAddressTextBox);
		loginFields.Dock = DockStyle.Top;
		loginFields.Location = new System.Drawing.Point(0, 0);
		loginFields.Name = nameof(loginFields);
		loginFields.Size = new System.Drawing.Size(789, 120);
		loginFields.TabIndex = 0;
		loginFields.TabStop = false;
		loginFields.Text = "Your MEDTrader login";
		// 
		// loginRadioButton
		// 
		loginRadioButton.AutoSize = true;
		loginRadioButton.Location = new System.Drawing.Point(30, 21);
		loginRadioButton.Name = nameof(loginRadioButton);
		loginRadioButton.Size = new System.Drawing.Size(207, 18);
		loginRadioButton.TabIndex = 2;
		loginRadioButton.Text = "I already have a MEDTrader login";
		loginRadioButton.UseVisualStyleBackColor = true;
		loginRadioButton.CheckedChanged += LoginRadioButtonCheckChanged;
		// 
		// loginPasswordTextBox
		// 
		loginPasswordTextBox.Caption = "Password";
		loginPasswordTextBox.Location = new System.Drawing.Point(30, 75);
		loginPasswordTextBox.Name = nameof(loginPasswordTextBox);
		loginPasswordTextBox.PasswordChar = '*';
		loginPasswordTextBox.Size = new System.Drawing.Size(340, 24);
		loginPasswordTextBox.TabIndex = 1;
		loginPasswordTextBox.TextBoxHeight = 24;
		loginPasswordTextBox.ValidationStatus = ControlValidationStatus.Highlighted;
		// 
		// loginEmailAddressTextBox
		// 
		loginEmailAddressTextBox.Caption = "Email Address";
		loginEmailAddressTextBox.Location = new System.Drawing.Point(30, 45);
		loginEmailAddressTextBox.Name = nameof(loginEmailAddressTextBox);
		loginEmailAddressTextBox.Size = new System.Drawing.Size(340, 24);
		loginEmailAddressTextBox.TabIndex = 0;
		loginEmailAddressTextBox.TextBoxHeight = 24;
		loginEmailAddressTextBox.ValidationStatus = ControlValidationStatus.Highlighted;
		// 
		// DealerzoneUser
		// 
		AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
		Controls.Add(createAccountFields);
		Controls.Add(loginFields);
		Name = nameof(DealerzoneUser);
		Size = new System.Drawing.Size(789, 328);
		createAccountFields.ResumeLayout(false);
		createAccountFields.PerformLayout();
		loginFields.ResumeLayout(false);
		loginFields.PerformLayout();
		ResumeLayout(false);
	}

	#endregion

	#region Bind

	/// <summary>
	/// Only the fields of the chosen mode are loaded; the other group's boxes keep their earlier
	/// values. Any exception is caught and not rethrown, after IsBinding has been cleared.
	/// </summary>
	public override void Bind(DOBase doBase) {
		if (doBase is DODealerzoneUser doUser) {
			try {
				IsBinding = true;

				if (doUser.IsNewUser) {
					createAccountRadioButton.Checked = true;
					loginRadioButton.Checked = false;

					firstNameTextBox.Value = doUser.FirstName;
					lastNameTextBox.Value = doUser.LastName;
					registerEmailAddressTextBox.Value = doUser.EmailAddress;
					checkPasswordTextBox.Value = doUser.Password;
					confirmPasswordTextBox.Value = doUser.ConfirmPassword;
				} else {
					createAccountRadioButton.Checked = false;
					loginRadioButton.Checked = true;

					loginEmailAddressTextBox.Value = doUser.EmailAddress;
					loginPasswordTextBox.Value = doUser.Password;
				}

				// This call is needed because the radio handlers skipped their own UpdateDisplay
				// while IsBinding was true.
				UpdateDisplay();
				IsBinding = false;
			} catch {
				IsBinding = false;
			}
		}
	}

	#endregion

	#region Fill

	/// <summary>
	/// The login branch leaves FirstName, LastName and ConfirmPassword on the object untouched.
	/// </summary>
	public override void Fill(DOBase doBase) {
		if (doBase is DODealerzoneUser doUser) {
			if (createAccountRadioButton.Checked) {
				doUser.IsNewUser = true;
				doUser.FirstName = firstNameTextBox.Value;
				doUser.LastName = lastNameTextBox.Value;
				doUser.EmailAddress = registerEmailAddressTextBox.Value;
				doUser.Password = checkPasswordTextBox.Value;
				doUser.ConfirmPassword = confirmPasswordTextBox.Value;
			} else {
				doUser.IsNewUser = false;
				doUser.EmailAddress = loginEmailAddressTextBox.Value;
				doUser.Password = loginPasswordTextBox.Value;
			}
		}
	}

	#endregion

	#region Event Handlers

	/// <summary>
	/// When the user checks this button, the handler unchecks the login button. That fires the
	/// login handler, which sets this button to true again; since the value does not change, no
	/// further event is raised and the loop stops.
	/// </summary>
	private void CreateAccountRadioButtonCheckChanged(Object sender, EventArgs e) {
		if (!IsBinding) {
			loginRadioButton.Checked = !createAccountRadioButton.Checked;
			UpdateDisplay();
		}
	}

	private void LoginRadioButtonCheckChanged(Object sender, EventArgs e) {
		if (!IsBinding) {
			createAccountRadioButton.Checked = !loginRadioButton.Checked;
			UpdateDisplay();
		}
	}

	#endregion

	#region UpdateDisplay

	/// <summary>
	/// Each group's text boxes are enabled only while their own radio button is checked.
	/// </summary>
	private void UpdateDisplay() {
		firstNameTextBox.Enabled = createAccountRadioButton.Checked;
		lastNameTextBox.Enabled = createAccountRadioButton.Checked;
		registerEmailAddressTextBox.Enabled = createAccountRadioButton.Checked;
		checkPasswordTextBox.Enabled = createAccountRadioButton.Checked;
		confirmPasswordTextBox.Enabled = createAccountRadioButton.Checked;

		loginEmailAddressTextBox.Enabled = loginRadioButton.Checked;
		loginPasswordTextBox.Enabled = loginRadioButton.Checked;
	}

	#endregion

	#endregion
}
