#pragma warning disable 1591

using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    partial class DealershipContactDetails
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtPhone = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.txtWebsite = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.txtPrimaryEmail = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.txtFax = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.lblLogo = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.logoImageBox = new System.Windows.Forms.PictureBox();
            this.logoContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SaveLogoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageSignatureContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SaveSignatureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnLogoSelect = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.btnLogoClear = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.lblImageSignature = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.btnImageSigClear = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.btnImageSigSelect = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.imageSignatureImageBox = new System.Windows.Forms.PictureBox();
            this.lblImageSignaturePortalDescription = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.websiteVehicleURLFormatTxtbox = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.logoImageBox)).BeginInit();
            this.logoContextMenu.SuspendLayout();
            this.imageSignatureContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageSignatureImageBox)).BeginInit();
            this.SuspendLayout();
            // 
            // txtPhone
            // 
            this.txtPhone.Caption = "Phone:";
            this.txtPhone.Location = new System.Drawing.Point(3, 3);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(420, 24);
            this.txtPhone.TabIndex = 0;
            // 
            // txtWebsite
            // 
            this.txtWebsite.Caption = "Website:";
            this.txtWebsite.Location = new System.Drawing.Point(3, 93);
            this.txtWebsite.Name = "txtWebsite";
            this.txtWebsite.Size = new System.Drawing.Size(420, 24);
            this.txtWebsite.TabIndex = 5;
            // 
            // txtPrimaryEmail
            // 
            this.txtPrimaryEmail.Caption = "Email:";
            this.txtPrimaryEmail.Location = new System.Drawing.Point(3, 63);
            this.txtPrimaryEmail.Name = "txtPrimaryEmail";
            this.txtPrimaryEmail.Size = new System.Drawing.Size(420, 24);
            this.txtPrimaryEmail.TabIndex = 4;
            // 
            // txtFax
            // 
            this.txtFax.Caption = "Fax:";
            this.txtFax.Location = new System.Drawing.Point(3, 33);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(420, 24);
            this.txtFax.TabIndex = 3;
            // 
            // lblLogo
            // 
            this.lblLogo.Caption = "Logo Graphic (200 x 60):";
            this.lblLogo.ImageSize = new System.Drawing.Size(0, 0);
            this.lblLogo.Location = new System.Drawing.Point(3, 153);
            this.lblLogo.Name = "lblLogo";
            this.lblLogo.Size = new System.Drawing.Size(134, 24);
            this.lblLogo.TabIndex = 9;
            this.lblLogo.TabStop = false;
            // 
            // logoImageBox
            // 
            this.logoImageBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.logoImageBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.logoImageBox.ContextMenuStrip = this.logoContextMenu;
            this.logoImageBox.Location = new System.Drawing.Point(143, 153);
            this.logoImageBox.Name = "logoImageBox";
            this.logoImageBox.Size = new System.Drawing.Size(280, 54);
            this.logoImageBox.TabIndex = 10;
            this.logoImageBox.TabStop = false;
            // 
            // logoContextMenu
            // 
            this.logoContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SaveLogoToolStripMenuItem});
            this.logoContextMenu.Name = "logoContextMenu";
            this.logoContextMenu.Size = new System.Drawing.Size(108, 26);
            // 
            // SaveLogoToolStripMenuItem
            // 
            this.SaveLogoToolStripMenuItem.Name = "SaveLogoToolStripMenuItem";
            this.SaveLogoToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.SaveLogoToolStripMenuItem.Text = "Save As...";
            this.SaveLogoToolStripMenuItem.Click += new System.EventHandler(this.saveLogoToolStripMenuItem_Click);
            // 
            // imageSignatureContextMenu
            // 
            this.imageSignatureContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SaveSignatureToolStripMenuItem});
            this.imageSignatureContextMenu.Name = "imageSigContextMenu";
            this.imageSignatureContextMenu.Size = new System.Drawing.Size(108, 26);
            // 
            // SaveSignatureToolStripMenuItem
            // 
            this.SaveSignatureToolStripMenuItem.Name = "SaveSignatureToolStripMenuItem";
            this.SaveSignatureToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.SaveSignatureToolStripMenuItem.Text = "Save As...";
            this.SaveSignatureToolStripMenuItem.Click += new System.EventHandler(this.saveImageSignatureToolStripMenuItem_Click);
            // 
            // btnLogoSelect
            // 
            this.btnLogoSelect.Caption = "Select";
            this.btnLogoSelect.Location = new System.Drawing.Point(363, 212);
            this.btnLogoSelect.Name = "btnLogoSelect";
            this.btnLogoSelect.Size = new System.Drawing.Size(60, 24);
            this.btnLogoSelect.TabIndex = 11;
            this.btnLogoSelect.Click += new System.EventHandler(this.btnLogoSelect_Click);
            // 
            // btnLogoClear
            // 
            this.btnLogoClear.Caption = "Clear";
            this.btnLogoClear.Location = new System.Drawing.Point(143, 212);
            this.btnLogoClear.Name = "btnLogoClear";
            this.btnLogoClear.Size = new System.Drawing.Size(60, 24);
            this.btnLogoClear.TabIndex = 12;
            this.btnLogoClear.Click += new System.EventHandler(this.btnLogoClear_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Image files|*.gif;*.png;*.jpg;*.jpeg;*.bmp|All files|*.*";
            // 
            // lblImageSignature
            // 
            this.lblImageSignature.Caption = "Image Signature (150 x 60):";
            this.lblImageSignature.ImageSize = new System.Drawing.Size(0, 0);
            this.lblImageSignature.LinkTarget = "https://portal.example/";
            this.lblImageSignature.Location = new System.Drawing.Point(442, 246);
            this.lblImageSignature.Name = "lblImageSignature";
            this.lblImageSignature.Size = new System.Drawing.Size(98, 53);
            this.lblImageSignature.TabIndex = 18;
            this.lblImageSignature.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnImageSigClear
            // 
            this.btnImageSigClear.Caption = "Clear";
            this.btnImageSigClear.Location = new System.Drawing.Point(143, 305);
            this.btnImageSigClear.Name = "btnImageSigClear";
            this.btnImageSigClear.Size = new System.Drawing.Size(60, 24);
            this.btnImageSigClear.TabIndex = 22;
            this.btnImageSigClear.Click += new System.EventHandler(this.btnImageSigClear_Click);
            // 
            // btnImageSigSelect
            // 
            this.btnImageSigSelect.Caption = "Select";
            this.btnImageSigSelect.Location = new System.Drawing.Point(363, 305);
            this.btnImageSigSelect.Name = "btnImageSigSelect";
            this.btnImageSigSelect.Size = new System.Drawing.Size(60, 24);
            this.btnImageSigSelect.TabIndex = 21;
            this.btnImageSigSelect.Click += new System.EventHandler(this.btnImageSigSelect_Click);
            // 
            // imageSignatureImageBox
            // 
            this.imageSignatureImageBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.imageSignatureImageBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imageSignatureImageBox.ContextMenuStrip = this.imageSignatureContextMenu;
            this.imageSignatureImageBox.Location = new System.Drawing.Point(143, 246);
            this.imageSignatureImageBox.Name = "imageSignatureImageBox";
            this.imageSignatureImageBox.Size = new System.Drawing.Size(280, 53);
            this.imageSignatureImageBox.TabIndex = 20;
            this.imageSignatureImageBox.TabStop = false;
            // 
            // lblImageSignaturePortalDescription
            // 
            this.lblImageSignaturePortalDescription.Caption = "Image Signature for Customer Portal:";
            this.lblImageSignaturePortalDescription.ImageSize = new System.Drawing.Size(0, 0);
            this.lblImageSignaturePortalDescription.Location = new System.Drawing.Point(3, 246);
            this.lblImageSignaturePortalDescription.Name = "lblImageSignaturePortalDescription";
            this.lblImageSignaturePortalDescription.Size = new System.Drawing.Size(134, 35);
            this.lblImageSignaturePortalDescription.TabIndex = 19;
            this.lblImageSignaturePortalDescription.TabStop = false;
            // 
            // websiteVehicleURLFormatTxtbox
            // 
            this.websiteVehicleURLFormatTxtbox.Caption = "Website Vehicle URL:";
            this.websiteVehicleURLFormatTxtbox.Location = new System.Drawing.Point(3, 123);
            this.websiteVehicleURLFormatTxtbox.Name = "websiteVehicleURLFormatTxtbox";
            this.websiteVehicleURLFormatTxtbox.Size = new System.Drawing.Size(420, 24);
            this.websiteVehicleURLFormatTxtbox.TabIndex = 23;
            // 
            // DealershipContactDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.websiteVehicleURLFormatTxtbox);
            this.Controls.Add(this.btnImageSigClear);
            this.Controls.Add(this.btnImageSigSelect);
            this.Controls.Add(this.imageSignatureImageBox);
            this.Controls.Add(this.lblImageSignaturePortalDescription);
            this.Controls.Add(this.lblImageSignature);
            this.Controls.Add(this.btnLogoClear);
            this.Controls.Add(this.btnLogoSelect);
            this.Controls.Add(this.logoImageBox);
            this.Controls.Add(this.lblLogo);
            this.Controls.Add(this.txtWebsite);
            this.Controls.Add(this.txtPrimaryEmail);
            this.Controls.Add(this.txtFax);
            this.Controls.Add(this.txtPhone);
            this.Name = "DealershipContactDetails";
            this.Size = new System.Drawing.Size(560, 333);
            ((System.ComponentModel.ISupportInitialize)(this.logoImageBox)).EndInit();
            this.logoContextMenu.ResumeLayout(false);
            this.imageSignatureContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageSignatureImageBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private AppTextBox txtPhone;
        private AppTextBox txtWebsite;
        private AppTextBox txtPrimaryEmail;
        private AppTextBox txtFax;
        private AppLabel lblLogo;
        private System.Windows.Forms.PictureBox logoImageBox;
        private AppButton btnLogoSelect;
        private AppButton btnLogoClear;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ContextMenuStrip logoContextMenu;
        private System.Windows.Forms.ToolStripMenuItem SaveLogoToolStripMenuItem;
        private AppLabel lblImageSignature;
        private System.Windows.Forms.ContextMenuStrip imageSignatureContextMenu;
        private System.Windows.Forms.ToolStripMenuItem SaveSignatureToolStripMenuItem;
        private AppLabel lblImageSignaturePortalDescription;
        private System.Windows.Forms.PictureBox imageSignatureImageBox;
        private AppButton btnImageSigSelect;
        private AppButton btnImageSigClear;
        private AppTextBox websiteVehicleURLFormatTxtbox;
    }
}
