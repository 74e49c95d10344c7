/*
 * Shows a fixed-size dialog with a ContactExtensionDealershipAccConfig view filling the upper area
 * and an OK/Cancel strip along the bottom. The interactive constructor hands the user context and
 * the DOContactExtDealership record to AppFormBase, builds the designer controls, and then calls
 * InitializeComponentApp. The two buttons carry DialogResult OK and Cancel and are set as the
 * form's AcceptButton and CancelButton, so Enter and Escape close the dialog with those results.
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
    public class ContactExtensionDealershipAccConfigForm : AppFormBase
    {
        #region Fields

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton App01CancelButton;
        private ContactExtensionDealershipAccConfig appContactExtensionDealershipAccConfig1;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton App00AcceptButton;
        private System.Windows.Forms.Panel panel2;

        #endregion Fields

        #region Methods

        #region Constructors

        #region ContactExtensionDealershipAccConfigForm

        /// <summary>
        /// Builds only the controls; no user context or record reaches the base class.
        /// </summary>
        public ContactExtensionDealershipAccConfigForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Interactive Form Constructor
        /// </summary>
        /// <param name="userContext">User Context</param>
        /// <param name="contactExtDealership">Contact Extension Dealership Acc Config Data Object</param>
        public ContactExtensionDealershipAccConfigForm(ApplicationUserContext userContext,
            DOContactExtDealership contactExtDealership) : base(userContext, contactExtDealership)
        {
            InitializeComponent();
            // Called after InitializeComponent so that every designer control already exists when
            // it runs.
            InitializeComponentApp();
        }

        #endregion ContactExtensionDealershipAccConfigForm

        #endregion Constructors

        #region InitializeComponentApp

        #endregion InitializeComponentApp

        #region InitializeNonUI

        #endregion InitializeNonUI

        #region Form Overrides

        /// <summary>
        /// Provides a caption to the form based on the type of data object passed.
        /// </summary>
        /// <param name="dataObject">The data object being represented.</param>
        /// <returns>Data object specific form caption.</returns>
        protected override string GetFormCaption(DOBase dataObject)
        {
            // Returns the form's current Text, which InitializeComponent sets to a fixed title;
            // the dataObject argument is not read.
            return Text;
        }

        #endregion

        #region Dispose

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose call, not from a finalizer;
            // base.Dispose runs in both cases.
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
        /// panel1 is added after panel2, and WinForms docks the last-added control first, so the
        /// 35-pixel button strip takes the bottom before panel2 fills the rest. For example, the
        /// 518x452 client less 3-pixel padding leaves 512x446, which puts panel1 at y 3+446-35 =
        /// 414 and leaves panel2 a height of 411. Equal minimum and maximum sizes of 534x491 stop
        /// the window being resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.App00AcceptButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.App01CancelButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.appContactExtensionDealershipAccConfig1 = new Welvorio.RichClient.MC3Controls.View.Contact.ContactExtensionDealershipAccConfig();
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
            this.panel1.Location = new System.Drawing.Point(3, 414);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(512, 35);
            this.panel1.TabIndex = 1;
            // 
            // App00AcceptButton
            // 
            this.App00AcceptButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.App00AcceptButton.Caption = "OK";
            this.App00AcceptButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.App00AcceptButton.Location = new System.Drawing.Point(304, 3);
            this.App00AcceptButton.Name = "App00AcceptButton";
            this.App00AcceptButton.Size = new System.Drawing.Size(93, 28);
            this.App00AcceptButton.TabIndex = 0;
            // 
            // App01CancelButton
            // 
            this.App01CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.App01CancelButton.Caption = "Cancel";
            this.App01CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.App01CancelButton.Location = new System.Drawing.Point(405, 3);
            this.App01CancelButton.Name = "App01CancelButton";
            this.App01CancelButton.Size = new System.Drawing.Size(93, 28);
            this.App01CancelButton.TabIndex = 1;
            // 
            // appContactExtensionDealershipAccConfig1
            // 
            this.appContactExtensionDealershipAccConfig1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.appContactExtensionDealershipAccConfig1.Location = new System.Drawing.Point(3, 3);
            this.appContactExtensionDealershipAccConfig1.Name = "appContactExtensionDealershipAccConfig1";
            this.appContactExtensionDealershipAccConfig1.Size = new System.Drawing.Size(506, 405);
            this.appContactExtensionDealershipAccConfig1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.appContactExtensionDealershipAccConfig1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(3);
            this.panel2.Size = new System.Drawing.Size(512, 411);
            this.panel2.TabIndex = 0;
            // 
            // ContactExtensionDealershipAccConfigForm
            // 
            this.AcceptButton = this.App00AcceptButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.App01CancelButton;
            this.ClientSize = new System.Drawing.Size(518, 452);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.MaximumSize = new System.Drawing.Size(534, 491);
            this.MinimumSize = new System.Drawing.Size(534, 491);
            this.Name = "ContactExtensionDealershipAccConfigForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "Contact Extension Dealership Acc Config";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion InitializeComponent

        #endregion Methods
    }
}
