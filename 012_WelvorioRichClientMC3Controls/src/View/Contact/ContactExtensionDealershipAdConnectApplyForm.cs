/*
 * Fixed-size 780 by 580 dialog. It shows a ContactExtensionDealershipAdConnectApply module below a
 * help strip, with OK and Cancel buttons that set the DialogResult and act as the accept and
 * cancel buttons.
 */
namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Welvorio.RichClient.MC3Controls.View.Base;

    public class ContactExtensionDealershipAdConnectApplyForm : AppFormBase
    {
        public ContactExtensionDealershipAdConnectApplyForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the user context and dealership extension to the base, then calls
        /// InitializeComponentApp only after the controls exist.
        /// </summary>
        public ContactExtensionDealershipAdConnectApplyForm(Welvorio.Utilities.BusinessUtilities.Session.ApplicationUserContext userContext, Welvorio.Package.Core.DataObjects.DOContactExtDealership contactExtDealership) :
                base(userContext, contactExtDealership)
        {
            InitializeComponent();
            this.InitializeComponentApp();
        }

        /// <summary>
        /// This override is empty and does not call the base, so base.OnFormClosing does not run
        /// and the FormClosing event is not raised from here.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControls = new System.Windows.Forms.Panel();
            this.cancelAppButton = new AppButton();
            this.okAppButton = new AppButton();
            this.selectionModule = new ContactExtensionDealershipAdConnectApply();
            this.panelClientArea = new System.Windows.Forms.Panel();
            this.panelMessageContainer = new System.Windows.Forms.Panel();
            this.HelpAppLabel = new AppLabel();
            this.panelControls.SuspendLayout();
            this.panelClientArea.SuspendLayout();
            this.panelMessageContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControls
            // 
            this.panelControls.Controls.Add(this.cancelAppButton);
            this.panelControls.Controls.Add(this.okAppButton);
            this.panelControls.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControls.Location = new System.Drawing.Point(3, 503);
            this.panelControls.Name = "panelControls";
            this.panelControls.Size = new System.Drawing.Size(758, 35);
            this.panelControls.TabIndex = 1;
            // 
            // cancelAppButton
            // 
            this.cancelAppButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelAppButton.Caption = "Cancel";
            this.cancelAppButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelAppButton.Location = new System.Drawing.Point(550, 3);
            this.cancelAppButton.Name = "cancelAppButton";
            this.cancelAppButton.Size = new System.Drawing.Size(93, 28);
            this.cancelAppButton.TabIndex = 1;
            // 
            // okAppButton
            // 
            this.okAppButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.okAppButton.Caption = "Ok";
            this.okAppButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okAppButton.Location = new System.Drawing.Point(651, 3);
            this.okAppButton.Name = "okAppButton";
            this.okAppButton.Size = new System.Drawing.Size(93, 28);
            this.okAppButton.TabIndex = 2;
            // 
            // selectionModule
            // 
            this.selectionModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionModule.Location = new System.Drawing.Point(3, 38);
            this.selectionModule.Name = "selectionModule";
            this.selectionModule.Size = new System.Drawing.Size(752, 459);
            this.selectionModule.TabIndex = 0;
            // 
            // panelClientArea
            // 
            this.panelClientArea.Controls.Add(this.selectionModule);
            this.panelClientArea.Controls.Add(this.panelMessageContainer);
            this.panelClientArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClientArea.Location = new System.Drawing.Point(3, 3);
            this.panelClientArea.Name = "panelClientArea";
            this.panelClientArea.Padding = new System.Windows.Forms.Padding(3);
            this.panelClientArea.Size = new System.Drawing.Size(758, 500);
            this.panelClientArea.TabIndex = 0;
            // 
            // panelMessageContainer
            // 
            this.panelMessageContainer.BackColor = System.Drawing.SystemColors.Info;
            this.panelMessageContainer.Controls.Add(this.HelpAppLabel);
            this.panelMessageContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMessageContainer.Location = new System.Drawing.Point(3, 3);
            this.panelMessageContainer.Name = "panelMessageContainer";
            this.panelMessageContainer.Size = new System.Drawing.Size(752, 35);
            this.panelMessageContainer.TabIndex = 2;
            // 
            // HelpAppLabel
            // 
            this.HelpAppLabel.BackColor = System.Drawing.Color.Transparent;
            this.HelpAppLabel.Caption = "1. Create an ad using Ad Connect (step 4 in the Ad Connect Quick Start guide) " +
    "and note the Campaign UUID and Secret Key of the Campaign.";
            this.HelpAppLabel.Location = new System.Drawing.Point(8, 8);
            this.HelpAppLabel.Name = "HelpAppLabel";
            this.HelpAppLabel.Size = new System.Drawing.Size(733, 18);
            this.HelpAppLabel.TabIndex = 6;
            this.HelpAppLabel.TabStop = false;
            // 
            // ContactExtensionDealershipAdConnectApply
            // 
            this.AcceptButton = this.okAppButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelAppButton;
            this.ClientSize = new System.Drawing.Size(764, 541);
            this.Controls.Add(this.panelClientArea);
            this.Controls.Add(this.panelControls);
            this.MaximumSize = new System.Drawing.Size(780, 580);
            this.MinimumSize = new System.Drawing.Size(780, 580);
            this.Name = "ContactExtensionDealershipAdConnectApply";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "AdConnect";
            this.panelControls.ResumeLayout(false);
            this.panelClientArea.ResumeLayout(false);
            this.panelMessageContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelControls;
        private AppButton okAppButton;
        private ContactExtensionDealershipAdConnectApply selectionModule;
        private AppButton cancelAppButton;
        private System.Windows.Forms.Panel panelClientArea;
        private System.Windows.Forms.Panel panelMessageContainer;
        private AppLabel HelpAppLabel;
    }
}
