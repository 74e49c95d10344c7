/*
 * Fixed-size 560 by 540 dialog. A ContactExtensionDealershipDeliveryConfig module fills the client
 * area above an OK and Cancel strip, and those buttons close the form with their DialogResult.
 */
namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Welvorio.RichClient.MC3Controls.View.Base;

    public class ContactExtensionDealershipDeliveryConfigForm : AppFormBase
    {
        /// <summary>
        /// The caption is always the Text set in InitializeComponent, whatever data object is
        /// passed.
        /// </summary>
        protected override string GetFormCaption(GarveRo.Core.DataObjects.DOBase dataObject)
        {
            return this.Text;
        }

        public ContactExtensionDealershipDeliveryConfigForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Passes the user context and dealership extension to the base. InitializeComponentApp is
        /// called after InitializeComponent, so the hosted module already exists when the base runs
        /// its setup.
        /// </summary>
        public ContactExtensionDealershipDeliveryConfigForm(Welvorio.Utilities.BusinessUtilities.Session.ApplicationUserContext userContext, Welvorio.Package.Core.DataObjects.DOContactExtDealership contactExtDealership) : 
                base(userContext, contactExtDealership)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //
            // Additional initialization
            //
            this.InitializeComponentApp();
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when disposing and the container exists, then
            // always lets the base release its own resources.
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
            this.panelControls = new System.Windows.Forms.Panel();
            this.cancelAppButton = new AppButton();
            this.okAppButton = new AppButton();
            this.selectionModule = new ContactExtensionDealershipDeliveryConfig();
            this.panelClientArea = new System.Windows.Forms.Panel();
            this.panelControls.SuspendLayout();
            this.panelClientArea.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControls
            // 
            this.panelControls.Controls.Add(this.cancelAppButton);
            this.panelControls.Controls.Add(this.okAppButton);
            this.panelControls.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControls.Location = new System.Drawing.Point(3, 463);
            this.panelControls.Name = "panelControls";
            this.panelControls.Size = new System.Drawing.Size(538, 35);
            this.panelControls.TabIndex = 1;
            // 
            // cancelAppButton
            // 
            this.cancelAppButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelAppButton.Caption = "Cancel";
            this.cancelAppButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelAppButton.Location = new System.Drawing.Point(330, 3);
            this.cancelAppButton.Name = "cancelAppButton";
            this.cancelAppButton.Size = new System.Drawing.Size(93, 28);
            this.cancelAppButton.TabIndex = 0;
            // 
            // okAppButton
            // 
            this.okAppButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.okAppButton.Caption = "Ok";
            this.okAppButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okAppButton.Location = new System.Drawing.Point(431, 3);
            this.okAppButton.Name = "okAppButton";
            this.okAppButton.Size = new System.Drawing.Size(93, 28);
            this.okAppButton.TabIndex = 1;
            // 
            // selectionModule
            // 
            this.selectionModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionModule.Location = new System.Drawing.Point(3, 3);
            this.selectionModule.Name = "selectionModule";
            this.selectionModule.Size = new System.Drawing.Size(532, 454);
            this.selectionModule.TabIndex = 0;
            // 
            // panelClientArea
            // 
            this.panelClientArea.Controls.Add(this.selectionModule);
            this.panelClientArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClientArea.Location = new System.Drawing.Point(3, 3);
            this.panelClientArea.Name = "panelClientArea";
            this.panelClientArea.Padding = new System.Windows.Forms.Padding(3);
            this.panelClientArea.Size = new System.Drawing.Size(538, 460);
            this.panelClientArea.TabIndex = 0;
            // 
            // ContactExtensionDealershipDeliveryConfigForm
            // 
            this.AcceptButton = this.okAppButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelAppButton;
            this.ClientSize = new System.Drawing.Size(544, 501);
            this.Controls.Add(this.panelClientArea);
            this.Controls.Add(this.panelControls);
            this.MaximumSize = new System.Drawing.Size(560, 540);
            this.MinimumSize = new System.Drawing.Size(560, 540);
            this.Name = "ContactExtensionDealershipDeliveryConfigForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "Motorcycle Connect 3 Configuration";
            this.panelControls.ResumeLayout(false);
            this.panelClientArea.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelControls;
        private AppButton cancelAppButton;
        private ContactExtensionDealershipDeliveryConfig selectionModule;
        private AppButton okAppButton;
        private System.Windows.Forms.Panel panelClientArea;
    }
}
