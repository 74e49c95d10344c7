/*
 * Lets the user edit one contact in a dialog. The overrides show the contact in the UserHome view,
 * copy the edits back into it, and save it through the company facade before signalling the
 * change.
 */
namespace Welvorio.RichClient.MC3Desktop.Administration.User
{
    using System.Drawing;
    using System.Windows.Forms;
    using GarveRo.Core.DataObjects;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.RichClient.MC3Controls.View.Administration;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.Utilities.BusinessUtilities.Session;

    /// <summary>
    /// The signed-in user's own profile, opened from the user label on Home: the UserHome view
    /// (names, phones, email, MFA set-up) with OK and Cancel. OK saves the contact and raises
    /// ObjectChanged with it.
    /// </summary>
    public class UserFormHome : AppFormBase
    {
        private UserHome userHome;
        private Panel buttonPanel;
        private AppButton okButton;
        private AppButton cancelButton;

        public UserFormHome()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The layout is built first, then InitializeComponentApp runs. The parameterless
        /// constructor skips that second call.
        /// </summary>
        public UserFormHome(ApplicationUserContext userContext, DOContact contact)
            : base(userContext, contact)
        {
            InitializeComponent();
            InitializeComponentApp();
        }

        /// <summary>
        /// With no data object, the caption keeps the form's current Text.
        /// </summary>
        protected override string GetFormCaption(DOBase dataObject)
        {
            return dataObject != null ? dataObject.Caption : Text;
        }

        /// <summary>
        /// The view is initialized with the user context before every bind, not just once.
        /// </summary>
        protected override void BindFormData(DOBase dataObject)
        {
            userHome.Initialize(CurrentUserContext);
            userHome.Bind(dataObject);
        }

        protected override void FillFormData(DOBase dataObject)
        {
            userHome.Fill(dataObject);
        }

        /// <summary>
        /// Both contacts are cast to DOContactBase. ObjectChanged is raised only after the save
        /// returns, so a save that throws raises nothing.
        /// </summary>
        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
            GetBFCompany(CurrentUserContext).SaveContactBase((DOContactBase)originalDataObject, (DOContactBase)currentDataObject);
            OnObjectChanged();
        }

        /// <summary>
        /// OK has DialogResult None, so clicking it does not close the form by itself. Cancel
        /// closes the form with Cancel, and Enter and Esc map to OK and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            userHome = new UserHome();
            buttonPanel = new Panel();
            okButton = new AppButton();
            cancelButton = new AppButton();
            buttonPanel.SuspendLayout();
            SuspendLayout();

            userHome.Dock = DockStyle.Fill;
            userHome.Name = "userHome";

            okButton.DialogResult = DialogResult.None;
            okButton.Location = new Point(420, 8);
            okButton.Name = "okButton";
            okButton.Size = new Size(80, 26);
            okButton.Text = "OK";

            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(510, 8);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(80, 26);
            cancelButton.Text = "Cancel";

            buttonPanel.Controls.Add(okButton);
            buttonPanel.Controls.Add(cancelButton);
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.Name = "buttonPanel";
            buttonPanel.Size = new Size(603, 42);

            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(603, 197);
            Controls.Add(userHome);
            Controls.Add(buttonPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "UserFormHome";
            buttonPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
