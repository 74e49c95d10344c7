/*
 * A modal dialog that shows an email template's subject in a single-line box and its body in a
 * multiline box, and returns both through read-only properties once ShowDialog returns. The
 * constructor builds every control. EmailSubject and EmailBody read the boxes live, so they return
 * whatever the boxes hold at the moment they are read, whichever button closed the dialog. When
 * allowEdit is false, both boxes are read-only and OK is disabled, so the dialog can only end with
 * a Cancel result.
 */
using System.Drawing;
using System.Windows.Forms;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    /// <summary>
    /// Edits the subject and body of an email template. OK returns them in EmailSubject and
    /// EmailBody; when editing is not allowed both are shown read-only.
    /// </summary>
    public class EmailDesignerForm : Form
    {
        private readonly TextBox subjectTextBox = new TextBox();
        private readonly TextBox bodyTextBox = new TextBox();

        public EmailDesignerForm(ApplicationUserContext userContext, string subject, string body, bool allowEdit)
        {
            CurrentUserContext = userContext;
            Text = "Email Designer";
            Size = new Size(720, 560);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            subjectTextBox.Dock = DockStyle.Top;
            // A null subject or body becomes an empty box, so the properties then return an empty
            // string rather than null.
            subjectTextBox.Text = subject ?? string.Empty;
            subjectTextBox.ReadOnly = !allowEdit;
            bodyTextBox.Dock = DockStyle.Fill;
            bodyTextBox.Multiline = true;
            bodyTextBox.AcceptsReturn = true;
            bodyTextBox.AcceptsTab = true;
            bodyTextBox.ScrollBars = ScrollBars.Both;
            // With word wrap off and both scroll bars shown, long body lines stay as typed and
            // scroll sideways.
            bodyTextBox.WordWrap = false;
            bodyTextBox.Text = body ?? string.Empty;
            bodyTextBox.ReadOnly = !allowEdit;

            Label subjectLabel = new Label { Text = "Subject:", Dock = DockStyle.Top, Height = 18 };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 36, Width = ClientSize.Width };
            // OK sits at x 532 and Cancel at x 616. Their Top|Right anchors keep that distance
            // from the panel's right edge, and the docked panel widens with the form.
            Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(532, 6), Enabled = allowEdit };
            Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(616, 6) };
            buttons.Controls.AddRange(new Control[] { okButton, cancelButton });
            // CancelButton makes Escape close the dialog with Cancel. No AcceptButton is set, so
            // Enter in the body adds a line instead of pressing OK.
            CancelButton = cancelButton;

            // Docked controls are laid out in reverse of the order they are added. The bottom
            // panel docks first, then the label and the subject box at the top, and the Fill body
            // takes what remains.
            Controls.Add(bodyTextBox);
            Controls.Add(subjectTextBox);
            Controls.Add(subjectLabel);
            Controls.Add(buttons);
        }

        public ApplicationUserContext CurrentUserContext { get; private set; }

        public string EmailSubject
        {
            get { return subjectTextBox.Text; }
        }

        public string EmailBody
        {
            get { return bodyTextBox.Text; }
        }
    }
}
