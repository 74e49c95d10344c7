namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    using Welvorio.RichClient.MC3Controls.View.Base;

    partial class ContactExtensionDealershipAccConfig
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.contentPanel = new System.Windows.Forms.Panel();
            this.OrganisationsvGroupBox = new AppGroupBox();
            this.RefreshvCommandButton = new AppButton();
            this.NoAPIAppLabel = new AppLabel();
            this.UseOAuth20CommandButton = new AppButton();
            this.OrganisationsvDropDownList = new AppComboBox();
            this.btnUpdateAuthorization = new AppButton();
            this.UseAuthorizationAppCheckBox = new AppCheckBox();
            this.UseCertCheckBox = new AppCheckBox();
            this.customerSecretAppCheckBox = new AppTextBox();
            this.customerAppCheckBox = new AppTextBox();
            this.btnNewCert = new AppButton();
            this.certCheckBox = new AppTextBox();
            this.grpbxEmailSettings = new AppGroupBox();
            this.ReplyToEmailOverrideTextBox = new AppTextBox();
            this.contentPanel.SuspendLayout();
            this.OrganisationsvGroupBox.SuspendLayout();
            this.grpbxEmailSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.grpbxEmailSettings);
            this.contentPanel.Controls.Add(this.OrganisationsvGroupBox);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 0);
            this.contentPanel.Name = "panelControls";
            this.contentPanel.Size = new System.Drawing.Size(438, 354);
            this.contentPanel.TabIndex = 0;
            // 
            // OrganisationsvGroupBox
            // 
            this.OrganisationsvGroupBox.Controls.Add(this.RefreshvCommandButton);
            this.OrganisationsvGroupBox.Controls.Add(this.NoAPIAppLabel);
            this.OrganisationsvGroupBox.Controls.Add(this.UseOAuth20CommandButton);
            this.OrganisationsvGroupBox.Controls.Add(this.OrganisationsvDropDownList);
            this.OrganisationsvGroupBox.Controls.Add(this.btnUpdateAuthorization);
            this.OrganisationsvGroupBox.Controls.Add(this.UseAuthorizationAppCheckBox);
            this.OrganisationsvGroupBox.Controls.Add(this.UseCertCheckBox);
            this.OrganisationsvGroupBox.Controls.Add(this.customerSecretAppCheckBox);
            this.OrganisationsvGroupBox.Controls.Add(this.customerAppCheckBox);
            this.OrganisationsvGroupBox.Controls.Add(this.btnNewCert);
            this.OrganisationsvGroupBox.Controls.Add(this.certCheckBox);
            this.OrganisationsvGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.OrganisationsvGroupBox.Location = new System.Drawing.Point(0, 0);
            this.OrganisationsvGroupBox.Name = "OrganisationsvGroupBox";
            this.OrganisationsvGroupBox.Size = new System.Drawing.Size(438, 290);
            this.OrganisationsvGroupBox.TabIndex = 0;
            this.OrganisationsvGroupBox.TabStop = false;
            this.OrganisationsvGroupBox.Text = "Select account to use from disable to store in this Site.";
            // 
            // RefreshvCommandButton
            // 
            this.RefreshvCommandButton.Caption = "Refresh Organisations";
            this.RefreshvCommandButton.Location = new System.Drawing.Point(160, 128);
            this.RefreshvCommandButton.Name = "RefreshvCommandButton";
            this.RefreshvCommandButton.Size = new System.Drawing.Size(200, 22);
            this.RefreshvCommandButton.TabIndex = 22;
            this.RefreshvCommandButton.Click += new global::System.EventHandler(this.libtnXeroOrganisationChangeDelete_Click);
            // 
            // NoAPIAppLabel
            // 
            this.NoAPIAppLabel.Caption = "Select one";
            this.NoAPIAppLabel.ImageSize = new System.Drawing.Size(0, 0);
            this.NoAPIAppLabel.Location = new System.Drawing.Point(20, 43);
            this.NoAPIAppLabel.Name = "NoAPIAppLabel";
            this.NoAPIAppLabel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.NoAPIAppLabel.Size = new System.Drawing.Size(134, 22);
            this.NoAPIAppLabel.TabIndex = 21;
            this.NoAPIAppLabel.TabStop = false;
            // 
            // UseOAuth20CommandButton
            // 
            this.UseOAuth20CommandButton.Caption = "Link to Xero";
            this.UseOAuth20CommandButton.Location = new System.Drawing.Point(160, 100);
            this.UseOAuth20CommandButton.Name = "UseOAuth20CommandButton";
            this.UseOAuth20CommandButton.Size = new System.Drawing.Size(200, 22);
            this.UseOAuth20CommandButton.TabIndex = 2;
            this.UseOAuth20CommandButton.Click += new global::System.EventHandler(this.libtnConnectToXero_Click);
            // 
            // OrganisationsvDropDownList
            // 
            this.OrganisationsvDropDownList.Caption = "OAuth20 Organisation";
            this.OrganisationsvDropDownList.DropDownWidth = 200;
            this.OrganisationsvDropDownList.Location = new System.Drawing.Point(20, 72);
            this.OrganisationsvDropDownList.Name = "OrganisationsvDropDownList";
            this.OrganisationsvDropDownList.Size = new System.Drawing.Size(340, 22);
            this.OrganisationsvDropDownList.TabIndex = 1;
            // 
            // btnUpdateAuthorization
            // 
            this.btnUpdateAuthorization.Caption = "Update Authorization";
            this.btnUpdateAuthorization.Location = new System.Drawing.Point(160, 44);
            this.btnUpdateAuthorization.Name = "btnUpdateAuthorization";
            this.btnUpdateAuthorization.Size = new System.Drawing.Size(200, 22);
            this.btnUpdateAuthorization.TabIndex = 3;
            this.btnUpdateAuthorization.Click += new global::System.EventHandler(this.btnUpdateAuthorization_Click);
            // 
            // UseAuthorizationAppCheckBox
            // 
            this.UseAuthorizationAppCheckBox.Caption = "Use Authorization";
            this.UseAuthorizationAppCheckBox.Location = new System.Drawing.Point(20, 20);
            this.UseAuthorizationAppCheckBox.Name = "UseAuthorizationAppCheckBox";
            this.UseAuthorizationAppCheckBox.Size = new System.Drawing.Size(340, 18);
            this.UseAuthorizationAppCheckBox.TabIndex = 0;
            this.UseAuthorizationAppCheckBox.ValueChanged += new global::System.EventHandler(this.rdbtnCustomSettings_ValueChanged);
            // 
            // UseCertCheckBox
            // 
            this.UseCertCheckBox.Caption = "Use Public / Private Key";
            this.UseCertCheckBox.Location = new System.Drawing.Point(20, 154);
            this.UseCertCheckBox.Name = "UseCertCheckBox";
            this.UseCertCheckBox.Size = new System.Drawing.Size(340, 18);
            this.UseCertCheckBox.TabIndex = 4;
            this.UseCertCheckBox.ValueChanged += new global::System.EventHandler(this.rdbtnCustomSettings_ValueChanged);
            // 
            // customerSecret
            // 
            this.customerSecretAppCheckBox.Caption = "Customer Secret";
            this.customerSecretAppCheckBox.Location = new System.Drawing.Point(20, 234);
            this.customerSecretAppCheckBox.Name = "customerSecret";
            this.customerSecretAppCheckBox.Size = new System.Drawing.Size(340, 22);
            this.customerSecretAppCheckBox.TabIndex = 7;
            // 
            // customerApp
            // 
            this.customerAppCheckBox.Caption = "Customer Key";
            this.customerAppCheckBox.Location = new System.Drawing.Point(20, 206);
            this.customerAppCheckBox.Name = "customerApp";
            this.customerAppCheckBox.Size = new System.Drawing.Size(340, 22);
            this.customerAppCheckBox.TabIndex = 6;
            // 
            // btnNewCert
            // 
            this.btnNewCert.Caption = "Generate and Install New Public / Private Key";
            this.btnNewCert.Location = new System.Drawing.Point(160, 262);
            this.btnNewCert.Name = "btnNewCert";
            this.btnNewCert.Size = new System.Drawing.Size(200, 22);
            this.btnNewCert.TabIndex = 8;
            this.btnNewCert.Click += new global::System.EventHandler(this.btnNewCert_Click);
            // 
            // cert
            // 
            this.certCheckBox.Caption = "Public / Private Certificate";
            this.certCheckBox.Location = new System.Drawing.Point(20, 178);
            this.certCheckBox.Multiline = true;
            this.certCheckBox.Name = "cert";
            this.certCheckBox.Size = new System.Drawing.Size(340, 22);
            this.certCheckBox.TabIndex = 5;
            // 
            // grpbxEmailSettings
            // 
            this.grpbxEmailSettings.Controls.Add(this.ReplyToEmailOverrideTextBox);
            this.grpbxEmailSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpbxEmailSettings.Location = new System.Drawing.Point(0, 290);
            this.grpbxEmailSettings.Name = "grpbxEmailSettings";
            this.grpbxEmailSettings.Size = new System.Drawing.Size(438, 61);
            this.grpbxEmailSettings.TabIndex = 3;
            this.grpbxEmailSettings.TabStop = false;
            this.grpbxEmailSettings.Text = "Accounting Email Settings:";
            // 
            // ReplyToEmailOverrideTextBox
            // 
            this.ReplyToEmailOverrideTextBox.Caption = "Reply To Email Override";
            this.ReplyToEmailOverrideTextBox.Location = new System.Drawing.Point(20, 31);
            this.ReplyToEmailOverrideTextBox.Name = "ReplyToEmailOverrideTextBox";
            this.ReplyToEmailOverrideTextBox.Size = new System.Drawing.Size(357, 24);
            this.ReplyToEmailOverrideTextBox.TabIndex = 8;
            this.ReplyToEmailOverrideTextBox.DisplayUpdated += new global::Welvorio.Utilities.Common.Events.BooleanEventHandler(this.ReplyToEmailOverrideTextBox_DisplayUpdated);
            // 
            // ContactExtensionDealershipAccConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.contentPanel);
            this.Name = "ContactExtensionDealershipAccConfig";
            this.Size = new System.Drawing.Size(438, 354);
            this.contentPanel.ResumeLayout(false);
            this.OrganisationsvGroupBox.ResumeLayout(false);
            this.grpbxEmailSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel contentPanel;
        private AppGroupBox OrganisationsvGroupBox;
        private AppTextBox certCheckBox;
        private AppTextBox customerSecretAppCheckBox;
        private AppTextBox customerAppCheckBox;
        private AppButton btnNewCert;
        private AppCheckBox UseCertCheckBox;
        private AppCheckBox UseAuthorizationAppCheckBox;
        private AppButton btnUpdateAuthorization;
        private AppButton UseOAuth20CommandButton;
        private AppComboBox OrganisationsvDropDownList;
        private AppLabel NoAPIAppLabel;
        private AppButton RefreshvCommandButton;
        private AppGroupBox grpbxEmailSettings;
        private AppTextBox ReplyToEmailOverrideTextBox;
    }
}
