/*
 * Lets the signed-in user pick roles in the UserRoles view and saves them on OK. The base form
 * drives the view: Bind when loading, Fill when collecting, then Persist. Persist saves the base
 * form's original and current objects, then fills the same roles into the contact instance the
 * caller passed in, so that object reflects the choice once the dialog closes.
 */
namespace Welvorio.RichClient.MC3Controls.Dialog
{
    using System.Drawing;
    using System.Windows.Forms;
    using GarveRo.Core.DataObjects;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.RichClient.MC3Controls.View.Administration;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.Utilities.BusinessUtilities.Session;

    /// <summary>
    /// The user's roles, asked for on Home's load when the signed-in user has none: the UserRoles
    /// view (the user's CRM groups) with OK and Cancel. OK saves the contact and puts the chosen
    /// roles on the contact it was opened with, so the caller sees them once the dialog closes.
    /// </summary>
    public class UserRolesDialog : AppFormBase
    {
        private readonly DOContactBase ownerContact;
        private UserRoles userRoles;
        private Panel buttonPanel;
        private AppButton okButton;
        private AppButton cancelButton;

        public UserRolesDialog()
        {
            InitializeComponent();
        }

        public UserRolesDialog(ApplicationUserContext userContext, DOContactBase contact)
            : base(userContext, contact)
        {
            // This is the caller's own instance, kept apart from the copies the base form saves,
            // so Persist can write the roles back into it.
            this.ownerContact = contact;
            InitializeComponent();
            InitializeComponentApp();
        }

        protected override string GetFormCaption(DOBase dataObject)
        {
            // The caption is always the fixed Text, whatever the bound contact is.
            return Text;
        }

        protected override void BindFormData(DOBase dataObject)
        {
            // Initialize must come before Bind so the view has the context it loads roles with.
            userRoles.Initialize(CurrentUserContext);
            userRoles.Bind(dataObject);
        }

        protected override void FillFormData(DOBase dataObject)
        {
            userRoles.Fill(dataObject);
        }

        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
            GetBFCompany(CurrentUserContext).SaveContactBase((DOContactBase)originalDataObject, (DOContactBase)currentDataObject);
            // Runs only after SaveContactBase returns. If the save throws, the caller's contact
            // keeps its old roles.
            userRoles.Fill(ownerContact);
        }

        private void InitializeComponent()
        {
            userRoles = new UserRoles();
            buttonPanel = new Panel();
            okButton = new AppButton();
            cancelButton = new AppButton();
            buttonPanel.SuspendLayout();
            SuspendLayout();

            userRoles.Dock = DockStyle.Fill;
            userRoles.Name = "userRoles";

            okButton.DialogResult = DialogResult.None;
            okButton.Location = new Point(380, 8);
            okButton.Name = "okButton";
            okButton.Size = new Size(80, 26);
            okButton.Text = "OK";

            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(470, 8);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(80, 26);
            cancelButton.Text = "Cancel";

            buttonPanel.Controls.Add(okButton);
            buttonPanel.Controls.Add(cancelButton);
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.Name = "buttonPanel";
            buttonPanel.Size = new Size(560, 42);

            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(560, 342);
            Controls.Add(userRoles);
            Controls.Add(buttonPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "UserRolesDialog";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Select Your Roles";
            buttonPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
