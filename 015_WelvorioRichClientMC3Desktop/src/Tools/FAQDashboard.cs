/*
 * Shows a fixed dialog frame. InitializeComponent docks a panel with a Close button along the
 * bottom. That button has DialogResult.Cancel and is the CancelButton, so it closes the dialog on
 * a click or on Esc.
 */
namespace Welvorio.RichClient.MC3Desktop.Tools
{
    using System.Drawing;
    using System.Windows.Forms;
    using GarveRo.Core.DataObjects;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.Utilities.BusinessUtilities.Session;

    /// <summary>
    /// The FAQ window that Home's FAQ command opens as a dialog. Its questions and answers are not
    /// in the source, so it shows its frame and a Close button only.
    /// </summary>
    public class FAQDashboard : AppFormBase
    {
        private Panel buttonPanel;
        private AppButton closeButton;

        public FAQDashboard()
        {
            InitializeComponent();
        }

        public FAQDashboard(ApplicationUserContext userContext)
            : base(userContext, null)
        {
            InitializeComponent();
            InitializeComponentApp();
        }

        protected override string GetFormCaption(DOBase dataObject)
        {
            // Returns Text, so the caption is the "Frequently Asked Questions" set in
            // InitializeComponent.
            return Text;
        }

        private void InitializeComponent()
        {
            buttonPanel = new Panel();
            closeButton = new AppButton();
            buttonPanel.SuspendLayout();
            SuspendLayout();

            closeButton.DialogResult = DialogResult.Cancel;
            closeButton.Location = new Point(510, 8);
            closeButton.Name = "closeButton";
            closeButton.Size = new Size(80, 26);
            closeButton.Text = "Close";

            buttonPanel.Controls.Add(closeButton);
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.Name = "buttonPanel";
            buttonPanel.Size = new Size(600, 42);

            CancelButton = closeButton;
            ClientSize = new Size(600, 400);
            Controls.Add(buttonPanel);
            MinimizeBox = false;
            Name = "FAQDashboard";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Frequently Asked Questions";
            buttonPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
