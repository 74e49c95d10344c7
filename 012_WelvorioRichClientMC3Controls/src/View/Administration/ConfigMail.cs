/*
 * Edits the outgoing mail settings in a DOConfigContainer: internal versus custom server settings,
 * server, SSL, credentials, sender and BCC address. Bind copies the stored values into the
 * controls while IsBinding is set, then enables or disables the server controls once. Fill copies
 * every value back. A radio change made by the user re-runs that enabling step. The test button
 * raises a command through OnCommandInvoked and does not send mail itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
	public class ConfigMail : AppViewBase
	{
		private AppTextBox serverTextBox;
		private AppTextBox usernameTextBox;
		private AppTextBox passwordTextBox;
		private AppLabel credentialsLabel;
		private AppLabel senderLabel;
		private AppTextBox fromTextBox;
		private AppTextBox bccTextBox;
		private AppLabel bccLabel;
		private AppButton testButton;
		private AppCheckBox enableSslCheckBox;
		private Panel settingsModePanel;
		private AppRadioButton customSettingsRadioButton;
		private AppRadioButton internalSettingsRadioButton;
		private AppLabel settingsModeLabel;
		private IContainer components;

		public ConfigMail()
		{
			InitializeComponent();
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
			serverTextBox = new AppTextBox();
			usernameTextBox = new AppTextBox();
			passwordTextBox = new AppTextBox();
			credentialsLabel = new AppLabel();
			senderLabel = new AppLabel();
			fromTextBox = new AppTextBox();
			bccTextBox = new AppTextBox();
			bccLabel = new AppLabel();
			testButton = new AppButton();
			enableSslCheckBox = new AppCheckBox();
			settingsModePanel = new Panel();
			internalSettingsRadioButton = new AppRadioButton();
			customSettingsRadioButton = new AppRadioButton();
			settingsModeLabel = new AppLabel();
			settingsModePanel.SuspendLayout();
			SuspendLayout();
			serverTextBox.Caption = baa.bij.BiK();
			serverTextBox.Location = new Point(3, 26);
			serverTextBox.Name = baa.bij.Bik();
			serverTextBox.Size = new Size(360, 22);
			serverTextBox.TabIndex = 2;
			usernameTextBox.Caption = baa.bij.BiL();
			usernameTextBox.Location = new Point(3, 113);
			usernameTextBox.Name = baa.bij.Bil();
			usernameTextBox.Size = new Size(363, 22);
			usernameTextBox.TabIndex = 5;
			passwordTextBox.Caption = baa.bij.BiM();
			passwordTextBox.Location = new Point(3, 141);
			passwordTextBox.Name = baa.bij.Bim();
			passwordTextBox.PasswordChar = '*';
			passwordTextBox.Size = new Size(363, 22);
			passwordTextBox.TabIndex = 6;
			credentialsLabel.Caption = baa.bij.BiN();
			credentialsLabel.Location = new Point(3, 76);
			credentialsLabel.Name = baa.bij.Bin();
			credentialsLabel.Padding = new Padding(0, 3, 0, 0);
			credentialsLabel.Size = new Size(363, 32);
			credentialsLabel.TabIndex = 4;
			credentialsLabel.TabStop = false;
			senderLabel.Caption = baa.bij.BiO();
			senderLabel.Location = new Point(3, 169);
			senderLabel.Name = baa.bij.Fe();
			senderLabel.Padding = new Padding(0, 3, 0, 0);
			senderLabel.Size = new Size(366, 32);
			senderLabel.TabIndex = 7;
			senderLabel.TabStop = false;
			fromTextBox.Caption = baa.bij.Bio();
			fromTextBox.Location = new Point(3, 206);
			fromTextBox.Name = baa.bij.BiP();
			fromTextBox.Size = new Size(363, 22);
			fromTextBox.TabIndex = 8;
			bccTextBox.Caption = baa.bij.Bip();
			bccTextBox.Location = new Point(3, 271);
			bccTextBox.Name = baa.bij.BiQ();
			bccTextBox.Size = new Size(363, 22);
			bccTextBox.TabIndex = 10;
			bccLabel.Caption = baa.bij.Biq();
			bccLabel.Location = new Point(3, 234);
			bccLabel.Name = baa.bij.eb();
			bccLabel.Padding = new Padding(0, 3, 0, 0);
			bccLabel.Size = new Size(366, 32);
			bccLabel.TabIndex = 9;
			bccLabel.TabStop = false;
			testButton.Caption = baa.bij.BiR();
			testButton.Location = new Point(3, 299);
			testButton.Name = baa.bij.Bir();
			testButton.Size = new Size(120, 22);
			testButton.TabIndex = 11;
			testButton.Click += new EventHandler(TestButton_Click);
			enableSslCheckBox.Caption = baa.bij.BiS();
			enableSslCheckBox.Location = new Point(143, 54);
			enableSslCheckBox.Name = baa.bij.Bis();
			enableSslCheckBox.Size = new Size(220, 17);
			enableSslCheckBox.TabIndex = 3;
			settingsModePanel.Controls.Add(internalSettingsRadioButton);
			settingsModePanel.Controls.Add(customSettingsRadioButton);
			settingsModePanel.Location = new Point(143, 3);
			settingsModePanel.Name = baa.bij.dA();
			settingsModePanel.Size = new Size(220, 22);
			settingsModePanel.TabIndex = 1;
			internalSettingsRadioButton.Caption = baa.bij.ma();
			internalSettingsRadioButton.Location = new Point(3, 0);
			internalSettingsRadioButton.Name = baa.bij.BiT();
			internalSettingsRadioButton.Size = new Size(80, 17);
			internalSettingsRadioButton.TabIndex = 0;
			internalSettingsRadioButton.ValueChanged += new EventHandler(InternalSettingsRadioButton_ValueChanged);
			customSettingsRadioButton.Caption = baa.bij.Bit();
			customSettingsRadioButton.Location = new Point(89, 0);
			customSettingsRadioButton.Name = baa.bij.BiU();
			customSettingsRadioButton.Size = new Size(80, 17);
			customSettingsRadioButton.TabIndex = 1;
			customSettingsRadioButton.ValueChanged += new EventHandler(CustomSettingsRadioButton_ValueChanged);
			settingsModeLabel.Caption = baa.bij.Biu();
			settingsModeLabel.Location = new Point(3, 3);
			settingsModeLabel.Name = baa.bij.FS();
			settingsModeLabel.Padding = new Padding(0, 3, 0, 0);
			settingsModeLabel.Size = new Size(137, 18);
			settingsModeLabel.TabIndex = 0;
			settingsModeLabel.TabStop = false;
			AutoScaleDimensions = new SizeF(6f, 13f);
			Controls.Add(settingsModeLabel);
			Controls.Add(settingsModePanel);
			Controls.Add(enableSslCheckBox);
			Controls.Add(testButton);
			Controls.Add(bccTextBox);
			Controls.Add(bccLabel);
			Controls.Add(fromTextBox);
			Controls.Add(senderLabel);
			Controls.Add(serverTextBox);
			Controls.Add(passwordTextBox);
			Controls.Add(usernameTextBox);
			Controls.Add(credentialsLabel);
			Name = baa.bij.BiV();
			Size = new Size(577, 339);
			settingsModePanel.ResumeLayout(false);
			ResumeLayout(false);
		}

		public override void Bind(DOBase doBase)
		{
			DOConfigContainer container = doBase as DOConfigContainer;
			if (container != null)
			{
				try
				{
					// Setting the radio values below fires ValueChanged. IsBinding makes those
					// handlers skip the refresh, and finally clears it even if a setter throws.
					IsBinding = true;
					internalSettingsRadioButton.Value = container.ConfigGeneral.OutgoingMailFlagsUseInternalSettings;
					// Only the internal flag is stored, so the custom radio is always the inverse
					// of it.
					customSettingsRadioButton.Value = !internalSettingsRadioButton.Value;
					serverTextBox.Value = container.ConfigGeneral.OutgoingMailServer;
					enableSslCheckBox.Value = container.ConfigGeneral.OutgoingMailFlagsEnableSSL;
					usernameTextBox.Value = container.ConfigGeneral.OutgoingMailServerUsername;
					passwordTextBox.Value = container.ConfigGeneral.OutgoingMailServerPassword;
					fromTextBox.Value = container.ConfigGeneral.OutgoingMailFrom;
					bccTextBox.Value = container.ConfigGeneral.OutgoingMailBCC;
					// Refreshes once, after both radio values are final, so control states match
					// the loaded mode.
					UpdateServerControls();
				}
				finally
				{
					IsBinding = false;
				}
			}
		}

		public override void Fill(DOBase doBase)
		{
			DOConfigContainer container = doBase as DOConfigContainer;
			if (container != null)
			{
				// The custom choice is implied by this flag being false. Server and credential
				// values are written even while their controls are disabled.
				container.ConfigGeneral.OutgoingMailFlagsUseInternalSettings = internalSettingsRadioButton.Value;
				container.ConfigGeneral.OutgoingMailServer = serverTextBox.Value;
				container.ConfigGeneral.OutgoingMailFlagsEnableSSL = enableSslCheckBox.Value;
				container.ConfigGeneral.OutgoingMailServerUsername = usernameTextBox.Value;
				container.ConfigGeneral.OutgoingMailServerPassword = passwordTextBox.Value;
				container.ConfigGeneral.OutgoingMailFrom = fromTextBox.Value;
				container.ConfigGeneral.OutgoingMailBCC = bccTextBox.Value;
			}
		}

		private void InternalSettingsRadioButton_ValueChanged(object sender, EventArgs e)
		{
			if (!IsBinding)
			{
				UpdateServerControls();
			}
		}

		private void CustomSettingsRadioButton_ValueChanged(object sender, EventArgs e)
		{
			if (!IsBinding)
			{
				UpdateServerControls();
			}
		}

		private void TestButton_Click(object sender, EventArgs e)
		{
			// The command carries only a name. The current field values are not passed, so the
			// handler must get them some other way, such as by calling Fill.
			Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs commandArgs = new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(baa.bij.Biv());
			OnCommandInvoked(sender, commandArgs);
		}

		/// <summary>
		/// With internal settings, server, SSL and credential controls are disabled but keep their
		/// values. Sender and BCC fields stay enabled in both modes.
		/// </summary>
		private void UpdateServerControls()
		{
			if (internalSettingsRadioButton.Value)
			{
				serverTextBox.Enabled = false;
				enableSslCheckBox.Enabled = false;
				credentialsLabel.Enabled = false;
				usernameTextBox.Enabled = false;
				passwordTextBox.Enabled = false;
				return;
			}
			serverTextBox.Enabled = true;
			enableSslCheckBox.Enabled = true;
			credentialsLabel.Enabled = true;
			usernameTextBox.Enabled = true;
			passwordTextBox.Enabled = true;
		}
	}
}
