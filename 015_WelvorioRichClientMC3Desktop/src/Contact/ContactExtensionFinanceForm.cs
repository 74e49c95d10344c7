/*
 * Hosts a ContactExtensionFinance view in a dialog with OK and Cancel buttons. The constructor
 * gives the user context and the extension to AppFormBase, and Persist has the view fill the
 * original object.
 */
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Contact;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Contact
{
    /// <summary>
    /// Dialog for a finance company's terms (the contact and company forms' finance command), hosting
    /// the ContactExtensionFinance view, as ContactExtensionUserForm hosts the user's. OK writes the
    /// edits into the extension it was opened with; the contact's save stores it.
    /// </summary>
    public class ContactExtensionFinanceForm : AppFormBase
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private AppButton App00AcceptButton;
        private AppButton App01CancelButton;
        private ContactExtensionFinance appContactExtensionFinance1;

        /// <summary>
        /// Builds only the layout, without InitializeComponentApp or a data object.
        /// </summary>
        public ContactExtensionFinanceForm()
        {
            InitializeComponent();
        }

        public ContactExtensionFinanceForm(ApplicationUserContext userContext, DOContactExtFin contactExtFin)
            : base(userContext, contactExtFin)
        {
            InitializeComponent();
            InitializeComponentApp();
        }

        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
            // The extension the caller handed in receives the edits.
            appContactExtensionFinance1.Fill(originalDataObject);
        }

        /// <summary>
        /// AcceptButton and CancelButton map Enter and Esc to OK and Cancel, and each button's
        /// DialogResult closes the form with that result. panel1 is added after panel2, so the
        /// bottom-docked button bar claims its strip before panel2 fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.App00AcceptButton = new AppButton();
            this.App01CancelButton = new AppButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.appContactExtensionFinance1 = new ContactExtensionFinance();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            this.panel1.Controls.Add(this.App00AcceptButton);
            this.panel1.Controls.Add(this.App01CancelButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(444, 35);
            this.panel1.TabIndex = 1;
            this.App00AcceptButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.App00AcceptButton.Caption = "OK";
            this.App00AcceptButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.App00AcceptButton.Location = new System.Drawing.Point(236, 3);
            this.App00AcceptButton.Name = "App00AcceptButton";
            this.App00AcceptButton.Size = new System.Drawing.Size(93, 28);
            this.App00AcceptButton.TabIndex = 0;
            this.App01CancelButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.App01CancelButton.Caption = "Cancel";
            this.App01CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.App01CancelButton.Location = new System.Drawing.Point(337, 3);
            this.App01CancelButton.Name = "App01CancelButton";
            this.App01CancelButton.Size = new System.Drawing.Size(93, 28);
            this.App01CancelButton.TabIndex = 1;
            this.appContactExtensionFinance1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.appContactExtensionFinance1.Name = "appContactExtensionFinance1";
            this.appContactExtensionFinance1.TabIndex = 0;
            this.panel2.Controls.Add(this.appContactExtensionFinance1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(3);
            this.panel2.TabIndex = 0;
            this.AcceptButton = this.App00AcceptButton;
            this.CancelButton = this.App01CancelButton;
            this.ClientSize = new System.Drawing.Size(444, 470);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ContactExtensionFinanceForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "Contact Extension Finance";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
