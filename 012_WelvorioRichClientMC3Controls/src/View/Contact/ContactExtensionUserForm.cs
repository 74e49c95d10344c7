/*
 * Shows a fixed-size dialog hosting the ContactExtensionUserCommission view above an OK/Cancel
 * strip. The interactive constructor passes the user context and DOContactExtUser to AppFormBase,
 * builds the controls, then calls InitializeComponentApp. The buttons are the form's AcceptButton
 * and CancelButton and carry DialogResult OK and Cancel, so Enter and Escape close the dialog with
 * those results.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.DataObjects;
using System.Windows.Forms.DataVisualization.Charting;

namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    public class ContactExtensionUserForm : AppFormBase
    {
        #region Fields

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton App01CancelButton;
        private ContactExtensionUserCommission appContactExtensionUserCommission1;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton App00AcceptButton;
        private System.Windows.Forms.Panel panel2;

        #endregion Fields

        #region Methods

        #region Constructors

        #region ContactExtensionUserForm

        /// <summary>
        /// Builds only the controls; no record or user context reaches the base class.
        /// </summary>
        public ContactExtensionUserForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Interactive Form Constructor
        /// </summary>
        /// <param name="userContext">User Context</param>
        /// <param name="contactExtUser">Contact Extension User Data Object</param>
        public ContactExtensionUserForm(ApplicationUserContext userContext,
            DOContactExtUser contactExtUser) : base(userContext, contactExtUser)
        {
            InitializeComponent();
            // Runs after InitializeComponent so the hosted commission view already exists.
            InitializeComponentApp();
        }

        #endregion ContactExtensionUserForm

        #endregion Constructors

        #region Dispose

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        #endregion Dispose

        #region InitializeComponent

        /// <summary>
        /// panel1 is added last and so is docked first, taking the bottom 35 pixels of the 618x381
        /// area left by the 3-pixel form padding (y 349); panel2 fills the remaining 346. panel2's
        /// own 3-pixel padding then gives the hosted view 618-6 by 346-6, that is 612x340.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.App00AcceptButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.App01CancelButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.appContactExtensionUserCommission1 = new Welvorio.RichClient.MC3Controls.View.Contact.ContactExtensionUserCommission();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.App00AcceptButton);
            this.panel1.Controls.Add(this.App01CancelButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 349);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(618, 35);
            this.panel1.TabIndex = 1;
            // 
            // App00AcceptButton
            // 
            this.App00AcceptButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.App00AcceptButton.Caption = "OK";
            this.App00AcceptButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.App00AcceptButton.Location = new System.Drawing.Point(410, 3);
            this.App00AcceptButton.Name = "App00AcceptButton";
            this.App00AcceptButton.Size = new System.Drawing.Size(93, 28);
            this.App00AcceptButton.TabIndex = 0;
            // 
            // App01CancelButton
            // 
            this.App01CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.App01CancelButton.Caption = "Cancel";
            this.App01CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.App01CancelButton.Location = new System.Drawing.Point(511, 3);
            this.App01CancelButton.Name = "App01CancelButton";
            this.App01CancelButton.Size = new System.Drawing.Size(93, 28);
            this.App01CancelButton.TabIndex = 1;
            // 
            // appContactExtensionUserCommission1
            // 
            this.appContactExtensionUserCommission1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.appContactExtensionUserCommission1.Location = new System.Drawing.Point(3, 3);
            this.appContactExtensionUserCommission1.Name = "appContactExtensionUserCommission1";
            this.appContactExtensionUserCommission1.Size = new System.Drawing.Size(612, 340);
            this.appContactExtensionUserCommission1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.appContactExtensionUserCommission1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(3);
            this.panel2.Size = new System.Drawing.Size(618, 346);
            this.panel2.TabIndex = 0;
            // 
            // ContactExtensionUserForm
            // 
            this.AcceptButton = this.App00AcceptButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.App01CancelButton;
            this.ClientSize = new System.Drawing.Size(624, 387);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.MaximumSize = new System.Drawing.Size(640, 426);
            this.MinimumSize = new System.Drawing.Size(640, 426);
            this.Name = "ContactExtensionUserForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "Contact Extension User";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion InitializeComponent

        #region InitializeNonUI

        #endregion InitializeNonUI

        #endregion Methods
    }
}
