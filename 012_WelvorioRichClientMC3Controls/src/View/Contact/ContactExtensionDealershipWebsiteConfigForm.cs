/*
 * Hosts the dealership website configuration view in a fixed-size form, with an OK/Cancel bar
 * along the bottom. The view fills the area above the bar. The two buttons carry DialogResult
 * values and are also the form's AcceptButton and CancelButton, so when the form is shown modally
 * a click, Enter or Esc closes it with OK or Cancel. The two-argument constructor hands the user
 * context and dealership record to AppFormBase, then calls InitializeComponentApp once the
 * controls exist.
 */
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using System.ComponentModel;
using System.Windows.Forms;
namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    /// <summary>
    /// Dialog form built on AppFormBase. It has no event handlers of its own, because the button
    /// DialogResult values drive closing.
    /// </summary>
    public class ContactExtensionDealershipWebsiteConfigForm : AppFormBase
    {
        private IContainer components;
        private Panel panel1;
        private AppButton cmdOK;
        private ContactExtensionDealershipWebsiteConfig contactExtensionDealershipWebsiteConfig1;
        private AppButton cmdCancel;
        private Panel panelFill;

        /// <summary>
        /// Builds the controls only. Unlike the other constructor, it passes no user context or
        /// record to the base and does not call InitializeComponentApp.
        /// </summary>
        public ContactExtensionDealershipWebsiteConfigForm()
        {
            InitializeMyComponent();
        }

        /// <summary>
        /// InitializeComponentApp runs after InitializeMyComponent, so it sees the fully built
        /// control tree.
        /// </summary>
        public ContactExtensionDealershipWebsiteConfigForm(ApplicationUserContext userContext, DOContactExtDealership contactExtDealership): base(userContext, contactExtDealership)
        {
            InitializeMyComponent();
            InitializeComponentApp();
        }

        /// <summary>
        /// Ignores the data object and returns the Text assigned in InitializeMyComponent, so the
        /// caption does not change with the record.
        /// </summary>
        protected override string GetFormCaption(DOBase dataObject)
        {
            return this.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a bottom button bar and a fill panel around the embedded view. The form is 1004
        /// by 461 in client size, with 3 pixels of padding on every side.
        /// </summary>
        private void InitializeMyComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdOK = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.cmdCancel = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.contactExtensionDealershipWebsiteConfig1 = new ContactExtensionDealershipWebsiteConfig();
            this.panelFill = new System.Windows.Forms.Panel();
            panel1.SuspendLayout();
            panelFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmdOK);
            this.panel1.Controls.Add(this.cmdCancel);
            // Bottom docking pins the 35-pixel button bar under the view.
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 423);
            this.panel1.Name = ConstantUserInterface.ContactExtensionDealershipWebsiteConfigForm.Panel1;
            this.panel1.Size = new System.Drawing.Size(998, 35);
            this.panel1.TabIndex = 1;
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdOK.Caption = ConstantUserInterface.ContactExtensionDealershipWebsiteConfigForm.OK;
            // A button with DialogResult set closes a modal form with that result when clicked, so
            // no click handler is needed.
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(790, 3);
            this.cmdOK.Name = ConstantUserInterface.ContactExtensionDealershipWebsiteConfigForm.CmdOK;
            this.cmdOK.Size = new System.Drawing.Size(93, 28);
            this.cmdOK.TabIndex = 0;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdCancel.Caption = ConstantUserInterface.ContactExtensionDealershipWebsiteConfigForm.Cancel;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(891, 3);
            this.cmdCancel.Name = ConstantUserInterface.ContactExtensionDealershipWebsiteConfigForm.CmdCancel;
            this.cmdCancel.Size = new System.Drawing.Size(93, 28);
            this.cmdCancel.TabIndex = 1;
            // 
            // contactExtensionDealershipWebsiteConfig1
            // 
            this.contactExtensionDealershipWebsiteConfig1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contactExtensionDealershipWebsiteConfig1.Location = new System.Drawing.Point(3, 3);
            this.contactExtensionDealershipWebsiteConfig1.Name = ConstantUserInterface.ContactExtensionDealershipWebsiteConfigForm.ContactExtensionDealershipWebsiteConfig1;
            this.contactExtensionDealershipWebsiteConfig1.Size = new System.Drawing.Size(992, 414);
            this.contactExtensionDealershipWebsiteConfig1.TabIndex = 0;
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.contactExtensionDealershipWebsiteConfig1);
            this.panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFill.Location = new System.Drawing.Point(3, 3);
            this.panelFill.Name = ConstantUserInterface.ContactExtensionDealershipWebsiteConfigForm.PanelFill;
            this.panelFill.Padding = new System.Windows.Forms.Padding(3);
            this.panelFill.Size = new System.Drawing.Size(998, 420);
            this.panelFill.TabIndex = 0;
            // 
            // ContactExtensionDealershipWebsiteConfigForm
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(1004, 461);
            // panel1 is added last, so docking handles it first and it takes the bottom 35 pixels;
            // panelFill then fills the rest.
            this.Controls.Add(this.panelFill);
            this.Controls.Add(this.panel1);
            // Equal minimum and maximum sizes fix the window at 1020 by 500, so it cannot be
            // resized.
            this.MaximumSize = new System.Drawing.Size(1020, 500);
            this.MinimumSize = new System.Drawing.Size(1020, 500);
            this.Name = ConstantUserInterface.ContactExtensionDealershipWebsiteConfigForm.Name;
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = ConstantUserInterface.ContactExtensionDealershipWebsiteConfigForm.Text;
            panel1.ResumeLayout(false);
            panelFill.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
